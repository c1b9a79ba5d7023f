/*
 * Runs an envelope through a real request-handler child process and checks the XML formatter. The
 * first test points the root path at the test binaries so the sender reads the same
 * RequestHandlerUrl.txt as the handler, then checks that the echoed envelope keeps its service
 * name and inline XML.
 */
using ESB.Core.Adaptors.Transport.RequestHandlerProxy;
using ESB.Core.Util;
using ESB.Core.XMLSchemaClasses;
using ESB.Core.XMLSchemaClasses.ESBEnvelope;
using System.Diagnostics;
using System.Xml;
using Xunit;

namespace SampleClient.Tests
{
	public class JobTests
	{
		[Fact]
		public void SendReturnsTheEnvelopeFromTheRequestHandler()
		{
			ESBGlobalVariables.ESBRootPath = AppContext.BaseDirectory;
			Process oHandler = Process.Start(new ProcessStartInfo("dotnet", "RequestHandler.dll") { WorkingDirectory = AppContext.BaseDirectory, RedirectStandardOutput = true });
			try
			{
				// Blocks until the handler prints its listening line, so the post isn't sent
				// before the listener has started.
				oHandler.StandardOutput.ReadLine();
				Envelope env = new Envelope();
				env.ServiceName = "test.Echo";
				// False embeds the order as elements, not text, so the echoed XML holds a literal
				// <item>7</item>.
				env.AddDocument(new InlineDocument("<order><item>7</item></order>", false), false);
				Envelope resultEnv = (Envelope) new Sender().ProcessMsgSync(env);
				Assert.Contains("<ServiceName>test.Echo</ServiceName>", resultEnv.XML);
				Assert.Contains("<item>7</item>", resultEnv.XML);
			}
			finally
			{
				// The handler loops forever, so it is killed in finally even when an assertion
				// fails.
				oHandler.Kill();
			}
		}

		[Fact]
		public void FormatIndentsAndDropsTheDeclaration()
		{
			XMLUtil oUtil = new XMLUtil();
			// Carriage returns are stripped so the expected text matches whatever newline the
			// platform writes.
			Assert.Equal("<a>\n  <b>1</b>\n</a>", oUtil.PrettyFormatXML("<?xml version=\"1.0\"?><a><b>1</b></a>", true).Replace("\r", ""));
			Assert.Throws<XmlException>(() => oUtil.PrettyFormatXML("<a>", true));
		}
	}
}
