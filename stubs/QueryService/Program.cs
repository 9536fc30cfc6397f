// Stands in for the two outside servers of mivenia Query (lorneRa): the SOAP web service "LorneRa"
// (GetVersions, GetVersionsForKeyword, Upload, CountDownload) and the download site of query
// definition files (.../downloads/Query/<file>). It listens on this machine only and serves the *.pql
// files of one folder: each file is one entry of the list (approved, unless it came by Upload and waits
// in its .info file for approval), a download is the file zipped as SD.csv, an upload is stored there.
// usage: mono QueryService.exe [folder] [prefix]   (default: . and http://127.0.0.1:18731/)
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace QueryService
{
    internal static class Program
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Tns = "http://tempuri.org/";
        private static readonly Dictionary<string, int> Downloads = new Dictionary<string, int>();
        private static string _folder;

        private static void Main(string[] args)
        {
            _folder = Path.GetFullPath(args.Length > 0 ? args[0] : ".");
            var listener = new HttpListener();
            listener.Prefixes.Add(args.Length > 1 ? args[1] : "http://127.0.0.1:18731/");
            listener.Start();
            Console.WriteLine("QueryService: " + string.Join(" ", listener.Prefixes) + " serves " + _folder);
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
            string path = request.Url.AbsolutePath;
            if (request.HttpMethod == "GET" && path.Contains("/downloads/Query/"))
            {
                string file = Path.Combine(_folder, Path.GetFileName(Uri.UnescapeDataString(path)));
                if (!File.Exists(file))
                {
                    response.StatusCode = 404;
                    return;
                }
                byte[] zip = Zip(File.ReadAllBytes(file));
                response.ContentType = "application/zip";
                response.OutputStream.Write(zip, 0, zip.Length);
                Console.WriteLine("GET " + Path.GetFileName(file));
                return;
            }
            if (request.HttpMethod != "POST")
            {
                response.StatusCode = 404;
                return;
            }

            XElement operation = XDocument.Load(request.InputStream).Root.Element(Soap + "Body").Elements().First();
            string name = operation.Name.LocalName;
            Console.WriteLine("SOAP " + name);
            object result;
            switch (name)
            {
                case "GetVersions":
                    result = Infos(null);
                    break;
                case "GetVersionsForKeyword":
                    result = Infos((string)operation.Element(Tns + "keyword") ?? "");
                    break;
                case "CountDownload":
                    string downloaded = (string)operation.Element(Tns + "filename") ?? "";
                    Downloads.TryGetValue(downloaded, out int count);
                    Downloads[downloaded] = count + 1;
                    Console.WriteLine(downloaded + ": " + Downloads[downloaded] + " downloads");
                    result = null;
                    break;
                case "Upload":
                    result = Upload(Convert.FromBase64String((string)operation.Element(Tns + "theFile") ?? ""), operation.Element(Tns + "info"));
                    break;
                default:
                    response.StatusCode = 500;
                    result = new XElement("faultstring", "unknown operation " + name);
                    Write(response, new XElement(Soap + "Fault", new XElement("faultcode", "soap:Client"), result));
                    return;
            }
            Write(response, new XElement(Tns + (name + "Response"), result == null ? null : new XElement(Tns + (name + "Result"), result)));
        }

        private static void Write(HttpListenerResponse response, XElement content)
        {
            var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", content));
            byte[] bytes = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + envelope);
            response.ContentType = "text/xml; charset=utf-8";
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// One StructureQueryFileInfo per *.pql file (with a keyword: the files that contain it,
        /// ignoring case). A file's .info (kept from its upload) gives author, description and
        /// approval; else they come from the file: first description, attribute names used in the SQL.
        /// </summary>
        private static IEnumerable<XElement> Infos(string keyword)
        {
            foreach (string file in Directory.GetFiles(_folder, "*.pql").OrderBy(f => f))
            {
                string[] lines = File.ReadAllLines(file, Encoding.Default).Where(l => l.Trim().Length > 0).ToArray();
                if (keyword != null && !lines.Any(l => l.IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0))
                {
                    continue;
                }
                string[] fields = lines.Length > 0 ? lines[0].Split(';') : new string[0];
                string attributes = string.Join(" ", lines.SelectMany(l => l.Split(';').Skip(1).Take(1))
                    .SelectMany(sql => sql.Split('.').Skip(1).Select(p => p.Split(' ', '.', ',', '(', ')', '-', '=', '+')[0]))
                    .Where(a => a.Length > 0).Distinct());
                XElement stored = File.Exists(file + ".info") ? XElement.Load(file + ".info") : null;
                yield return new XElement(Tns + "StructureQueryFileInfo",
                    new XElement(Tns + "Description", (string)stored?.Element(Tns + "Description") ?? (fields.Length > 2 ? fields[2].TrimStart('~') : "")),
                    new XElement(Tns + "Attributes", (string)stored?.Element(Tns + "Attributes") ?? attributes),
                    new XElement(Tns + "DateiName", Path.GetFileName(file)),
                    new XElement(Tns + "Author", (string)stored?.Element(Tns + "Author") ?? ""),
                    new XElement(Tns + "AuthorMail", (string)stored?.Element(Tns + "AuthorMail") ?? ""),
                    new XElement(Tns + "DatePublished", XmlConvert.ToString(File.GetLastWriteTime(file), XmlDateTimeSerializationMode.RoundtripKind)),
                    new XElement(Tns + "Approved", stored == null ? "true" : (string)stored.Element(Tns + "Approved") ?? "false"),
                    new XElement(Tns + "CountQueries", lines.Length));
            }
        }

        /// <summary>
        /// Stores an uploaded query file and its info; it is listed as not approved until the .info
        /// says otherwise.
        /// </summary>
        private static bool Upload(byte[] content, XElement info)
        {
            string fileName = Path.GetFileName((string)info?.Element(Tns + "DateiName") ?? "");
            if (content.Length == 0 || !fileName.EndsWith(".pql", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            string file = Path.Combine(_folder, fileName);
            File.WriteAllBytes(file, content);
            info.Save(file + ".info");
            Console.WriteLine("Upload " + fileName);
            return true;
        }

        private static byte[] Zip(byte[] content)
        {
            using (var memory = new MemoryStream())
            {
                using (var archive = new ZipArchive(memory, ZipArchiveMode.Create, true))
                using (Stream entry = archive.CreateEntry("SD.csv").Open())
                {
                    entry.Write(content, 0, content.Length);
                }
                return memory.ToArray();
            }
        }
    }
}
