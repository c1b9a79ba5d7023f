// Stands in for the bus's core library: its global settings and XML helpers.
using System.IO;
using System.Xml;

namespace ESB.Core.Util
{
	public static class ESBGlobalVariables
	{
		public static string ESBRootPath;
	}

	public class XMLUtil
	{
		public string PrettyFormatXML(string sXML, bool bOmitDeclaration)
		{
			XmlDocument oDoc = new XmlDocument();
			oDoc.LoadXml(sXML);
			StringWriter oWriter = new StringWriter();
			using (XmlWriter oXml = XmlWriter.Create(oWriter, new XmlWriterSettings { Indent = true, OmitXmlDeclaration = bOmitDeclaration }))
			{
				oDoc.Save(oXml);
			}
			return oWriter.ToString();
		}
	}
}
