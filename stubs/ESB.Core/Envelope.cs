// Stands in for the bus's core library: the envelope and the documents it carries.
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace ESB.Core.Interfaces.Envelope
{
	public interface IEnvelope
	{
		string XML { get; }
	}
}

namespace ESB.Core.XMLSchemaClasses
{
	public class InlineDocument
	{
		[XmlText]
		public string Text;
		[XmlAnyElement]
		public XmlElement Xml;

		public InlineDocument()
		{
		}

		// bAsText carries sDocument as text; otherwise its XML goes into the envelope as elements.
		public InlineDocument(string sDocument, bool bAsText)
		{
			if (bAsText)
			{
				Text = sDocument;
			}
			else
			{
				XmlDocument oDoc = new XmlDocument();
				oDoc.LoadXml(sDocument);
				Xml = oDoc.DocumentElement;
			}
		}
	}
}

namespace ESB.Core.XMLSchemaClasses.ESBEnvelope
{
	public class Envelope : Interfaces.Envelope.IEnvelope
	{
		public string ServiceName;
		public List<InlineDocument> Documents = new List<InlineDocument>();

		public void AddDocument(InlineDocument oDoc, bool bReplace)
		{
			if (bReplace)
			{
				Documents.Clear();
			}
			Documents.Add(oDoc);
		}

		public string XML
		{
			get
			{
				StringWriter oWriter = new StringWriter();
				new XmlSerializer(typeof(Envelope)).Serialize(oWriter, this);
				return oWriter.ToString();
			}
		}
	}
}
