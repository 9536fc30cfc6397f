// Stands in for the outside server of the diagnose and feedback upload (telvoBex: DlgDiagnose, tip feedback): the SOAP
// web service "MiveniaDebugService" with its one operation Upload(theFile, info). It listens on this machine only and
// stores each upload in one folder: the ZIP as <time>_<module>.zip and the DebugInfo beside it as .info (XML).
// usage: mono DebugService.exe [folder] [prefix]   (default: . and http://127.0.0.1:18732/)
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace DebugService
{
    internal static class Program
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Tns = "http://tempuri.org/";
        private static string _folder;

        private static void Main(string[] args)
        {
            _folder = Path.GetFullPath(args.Length > 0 ? args[0] : ".");
            Directory.CreateDirectory(_folder);
            var listener = new HttpListener();
            listener.Prefixes.Add(args.Length > 1 ? args[1] : "http://127.0.0.1:18732/");
            listener.Start();
            Console.WriteLine("DebugService: " + string.Join(" ", listener.Prefixes) + " stores into " + _folder);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Handle(context.Request, context.Response);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        private static void Handle(HttpListenerRequest request, HttpListenerResponse response)
        {
            if (request.HttpMethod != "POST")
            {
                response.StatusCode = 404;
                return;
            }
            XElement operation = XDocument.Load(request.InputStream).Root.Element(Soap + "Body").Elements().First();
            string name = operation.Name.LocalName;
            Console.WriteLine("SOAP " + name);
            if (name != "Upload")
            {
                response.StatusCode = 500;
                Write(response, new XElement(Soap + "Fault", new XElement("faultcode", "soap:Client"), new XElement("faultstring", "unknown operation " + name)));
                return;
            }
            bool stored = Upload(Convert.FromBase64String((string)operation.Element(Tns + "theFile") ?? ""), operation.Element(Tns + "info"));
            Write(response, new XElement(Tns + "UploadResponse", new XElement(Tns + "UploadResult", stored)));
        }

        private static void Write(HttpListenerResponse response, XElement content)
        {
            var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", content));
            byte[] bytes = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + envelope);
            response.ContentType = "text/xml; charset=utf-8";
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Stores the uploaded data and its DebugInfo; an empty upload is refused.
        /// </summary>
        private static bool Upload(byte[] content, XElement info)
        {
            if (content.Length == 0)
            {
                return false;
            }
            string module = string.Concat(((string)info?.Element(Tns + "ModuleName") ?? "unbekannt").Select(c => Path.GetInvalidFileNameChars().Contains(c) || c == ' ' ? '_' : c));
            string file = Path.Combine(_folder, DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + "_" + module + ".zip");
            File.WriteAllBytes(file, content);
            (info ?? new XElement(Tns + "info")).Save(Path.ChangeExtension(file, ".info"));
            Console.WriteLine("Upload " + Path.GetFileName(file) + " (" + content.Length + " bytes) from " + (string)info?.Element(Tns + "AuthorMail"));
            return true;
        }
    }
}
