// Stand-in for the vendor's updates web service, which is not available: answers the SOAP call
// GetUpdates(version) of PhotoTag's ServicePhotoTag proxy on http://localhost:<port>/.
// It knows the newest version and its text; a client with an older version gets the text,
// any other gets an empty reply.
//   mono updates.exe <port> <newest version> <text, or @file holding it>
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml.Linq;

public class UpdatesServer
{
    static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
    static readonly XNamespace Tns = "http://tempuri.org/";

    readonly HttpListener _listener = new HttpListener();
    readonly Version _newest;
    readonly string _text;

    public UpdatesServer(int port, string newest, string text)
    {
        _newest = ParseVersion(newest);
        _text = text;
        _listener.Prefixes.Add("http://localhost:" + port + "/");
    }

    static Version ParseVersion(string version)
    {
        Version v;
        return Version.TryParse(version.Contains(".") ? version : version + ".0", out v) ? v : new Version(0, 0);
    }

    public void Run()
    {
        _listener.Start();
        while (_listener.IsListening)
        {
            HttpListenerContext context = _listener.GetContext();
            try
            {
                Answer(context);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("updates: " + e.Message);
                context.Response.StatusCode = 500;
            }
            context.Response.Close();
        }
    }

    void Answer(HttpListenerContext context)
    {
        XDocument request = XDocument.Load(context.Request.InputStream);
        XElement call = request.Root.Element(Soap + "Body").Element(Tns + "GetUpdates");
        string version = (string)call.Element(Tns + "version") ?? "";
        string reply = ParseVersion(version) < _newest ? _text : "";

        XDocument response = new XDocument(new XElement(Soap + "Envelope",
            new XAttribute(XNamespace.Xmlns + "soap", Soap),
            new XElement(Soap + "Body",
                new XElement(Tns + "GetUpdatesResponse",
                    new XElement(Tns + "GetUpdatesResult", reply)))));
        byte[] body = Encoding.UTF8.GetBytes(response.ToString());
        context.Response.ContentType = "text/xml; charset=utf-8";
        context.Response.ContentLength64 = body.Length;
        context.Response.OutputStream.Write(body, 0, body.Length);
    }

    static int Main(string[] args)
    {
        if (args.Length != 3)
        {
            Console.Error.WriteLine("usage: updates.exe <port> <newest version> <text or @file>");
            return 2;
        }
        string text = args[2].StartsWith("@") ? File.ReadAllText(args[2].Substring(1)) : args[2];
        new UpdatesServer(int.Parse(args[0]), args[1], text).Run();
        return 0;
    }
}
