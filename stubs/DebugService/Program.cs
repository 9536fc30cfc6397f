// Stands in for the outside server of the diagnose and feedback upload (telvoBex: DlgDiagnose, tip feedback): the SOAP
// web service "MiveniaDebugService" with its one operation Upload(theFile, info). It listens on this machine only and
// stores each upload in one folder: the ZIP as <time>_<module>.zip and the DebugInfo beside it as .info (XML).
// usage: mono DebugService.exe [folder] [prefix]   (default: . and http://127.0.0.1:18732/)
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using StandIns;

namespace DebugService
{
    internal static class Program
    {
        private static readonly XNamespace Tns = SoapHost.Tns;
        private static string _folder;

        private static void Main(string[] args)
        {
            _folder = Path.GetFullPath(args.Length > 0 ? args[0] : ".");
            Directory.CreateDirectory(_folder);
            SoapHost.Serve(args.Length > 1 ? args[1] : "http://127.0.0.1:18732/", "DebugService", "stores into " + _folder, Handle);
        }

        private static void Handle(HttpListenerRequest request, HttpListenerResponse response)
        {
            if (request.HttpMethod != "POST")
            {
                response.StatusCode = 404;
                return;
            }
            XElement operation = SoapHost.Operation(request);
            string name = operation.Name.LocalName;
            if (name != "Upload")
            {
                SoapHost.Fault(response, name);
                return;
            }
            bool stored = Upload(Convert.FromBase64String((string)operation.Element(Tns + "theFile") ?? ""), operation.Element(Tns + "info"));
            SoapHost.Write(response, new XElement(Tns + "UploadResponse", new XElement(Tns + "UploadResult", stored)));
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
