// Stands in for the bus's core library: the proxy that posts envelopes to the request handler.
using ESB.Core.Interfaces.Envelope;
using ESB.Core.Util;
using ESB.Core.XMLSchemaClasses.ESBEnvelope;
using System.IO;
using System.Net;
using System.Text;
using System.Xml.Serialization;

namespace ESB.Core.Adaptors.Transport.RequestHandlerProxy
{
	public class Sender
	{
		public IEnvelope ProcessMsgSync(IEnvelope oEnv)
		{
			string sUrl = File.ReadAllText(Path.Combine(ESBGlobalVariables.ESBRootPath, "RequestHandlerUrl.txt")).Trim();
			using (WebClient oClient = new WebClient())
			{
				oClient.Encoding = Encoding.UTF8;
				string sReply = oClient.UploadString(sUrl, oEnv.XML);
				return (Envelope) new XmlSerializer(typeof(Envelope)).Deserialize(new StringReader(sReply));
			}
		}
	}
}
