// Shared by the web-service stand-ins QueryService, ThesaurusService and DebugService (linked into each): an HttpListener
// on this machine that hands every request to the service, and the SOAP envelope of requests and answers.
using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace StandIns
{
    internal static class SoapHost
    {
        public static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        public static readonly XNamespace Tns = "http://tempuri.org/";

        /// <summary>
        /// Listens on prefix until the process ends; an exception in handle answers 500.
        /// </summary>
        public static void Serve(string prefix, string name, string work, Action<HttpListenerRequest, HttpListenerResponse> handle)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine(name + ": " + string.Join(" ", listener.Prefixes) + " " + work);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    handle(context.Request, context.Response);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        /// <summary>
        /// The operation element of a SOAP request (the first element of its body).
        /// </summary>
        public static XElement Operation(HttpListenerRequest request)
        {
            XElement operation = XDocument.Load(request.InputStream).Root.Element(Soap + "Body").Elements().First();
            Console.WriteLine("SOAP " + operation.Name.LocalName);
            return operation;
        }

        public static void Fault(HttpListenerResponse response, string operation)
        {
            response.StatusCode = 500;
            Write(response, new XElement(Soap + "Fault", new XElement("faultcode", "soap:Client"), new XElement("faultstring", "unknown operation " + operation)));
        }

        public static void Write(HttpListenerResponse response, XElement content)
        {
            var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", content));
            byte[] bytes = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + envelope);
            response.ContentType = "text/xml; charset=utf-8";
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
