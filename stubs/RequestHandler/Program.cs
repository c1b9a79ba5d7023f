// Stands in for the bus's request handler: it has no services, so it answers each envelope with that same envelope.
using System.Net;

string sUrl = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "RequestHandlerUrl.txt")).Trim();
HttpListener oListener = new HttpListener();
oListener.Prefixes.Add(sUrl);
oListener.Start();
Console.WriteLine("Request handler listening at " + sUrl);
while (true)
{
	HttpListenerContext oContext = oListener.GetContext();
	oContext.Request.InputStream.CopyTo(oContext.Response.OutputStream);
	oContext.Response.Close();
}
