// Stands in for the vendor's customer web service (Customer.asmx) that PublicLic's ElrevanCustomers.Customer
// calls: a SOAP 1.1 server on this machine's loopback answering IsRegCodeOpen, IsComputerValid,
// RegisterSoftware and SaveCustomerInfo. It refuses every request and never issues a key.
using System;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace LicenceService
{
    public class Program
    {
        const string Ns = "http://tempuri.org/";
        static bool log;

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8731;
            log = true;
            Start(port);
            Console.WriteLine("Licence service stand-in at http://127.0.0.1:" + port + "/Customer.asmx");
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Serves on http://127.0.0.1:port/ until the returned listener is stopped.</summary>
        public static HttpListener Start(int port)
        {
            HttpListener listener = new HttpListener();
            // Every path under the prefix is answered, not only /Customer.asmx as on the real
            // service.
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(() => Serve(listener)) { IsBackground = true }.Start();
            return listener;
        }

        static void Serve(HttpListener listener)
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Answer(ctx);
                }
                catch (Exception)
                {
                    ctx.Response.Abort();
                }
            }
        }

        static void Answer(HttpListenerContext ctx)
        {
            XmlDocument req = new XmlDocument();
            req.Load(ctx.Request.InputStream);
            XmlNamespaceManager nm = new XmlNamespaceManager(req.NameTable);
            nm.AddNamespace("soap", "http://schemas.xmlsoap.org/soap/envelope/");
            XmlNode call = req.SelectSingleNode("/soap:Envelope/soap:Body/*", nm);
            // The operation comes from the body element's name and namespace, and the SOAPAction
            // header is ignored, whereas an ASP.NET .asmx service routes by that header by
            // default.
            string op = call == null || call.NamespaceURI != Ns ? "" : call.LocalName;
            string result;
            switch (op)
            {
                case "IsRegCodeOpen":
                case "SaveCustomerInfo":
                    result = "false";
                    break;
                case "IsComputerValid":
                case "RegisterSoftware":
                    result = "";
                    break;
                default:
                    Reply(ctx, 500, "<soap:Fault><faultcode>soap:Client</faultcode><faultstring>Unknown operation " + System.Security.SecurityElement.Escape(op) + "</faultstring></soap:Fault>");
                    return;
            }
            if (log)
                Console.WriteLine(op + " -> refused");
            Reply(ctx, 200, "<" + op + "Response xmlns=\"" + Ns + "\"><" + op + "Result>" + result + "</" + op + "Result></" + op + "Response>");
        }

        static void Reply(HttpListenerContext ctx, int status, string body)
        {
            byte[] data = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" + body + "</soap:Body></soap:Envelope>");
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = data.Length;
            ctx.Response.OutputStream.Write(data, 0, data.Length);
            ctx.Response.Close();
        }
    }
}
