// Stands in for the two outside servers of the telvoBex thesaurus tool (DlgThesaurus): the SOAP web service "MinoVan"
// (GetVersions, GetVersionsForKeyword, CountDownload, Upload) and the download site of structure definition files
// (.../downloads/Thesaurus/<file>). It listens on this machine only and serves the *.csv files of one folder: each file
// is one StructureFileInfo (its tree type from the file name: "Ort..." places, "Kategorie..." categories, else
// keywords; approved unless its .info says otherwise), a download is the file zipped as SD.csv, an upload is stored
// there with its info as .info.
// usage: mono ThesaurusService.exe [folder] [prefix]   (default: . and http://127.0.0.1:18733/)
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace ThesaurusService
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
            listener.Prefixes.Add(args.Length > 1 ? args[1] : "http://127.0.0.1:18733/");
            listener.Start();
            Console.WriteLine("ThesaurusService: " + string.Join(" ", listener.Prefixes) + " serves " + _folder);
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
            if (request.HttpMethod == "GET" && path.Contains("/downloads/Thesaurus/"))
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
                    Write(response, new XElement(Soap + "Fault", new XElement("faultcode", "soap:Client"), new XElement("faultstring", "unknown operation " + name)));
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
        /// One StructureFileInfo per *.csv file (with a keyword: the files that contain it, ignoring case). A file's
        /// .info gives description, author, category and approval; else the description is the file name.
        /// </summary>
        private static IEnumerable<XElement> Infos(string keyword)
        {
            foreach (string file in Directory.GetFiles(_folder, "*.csv").OrderBy(f => f))
            {
                string[] lines = File.ReadAllLines(file, Encoding.Default).Where(l => l.Trim().Length > 0).ToArray();
                if (keyword != null && !lines.Any(l => l.IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0))
                {
                    continue;
                }
                string fileName = Path.GetFileName(file);
                string type = fileName.StartsWith("Ort", StringComparison.OrdinalIgnoreCase) ? "OrtBaum"
                    : fileName.StartsWith("Kategorie", StringComparison.OrdinalIgnoreCase) ? "KategorieBaum" : "SchlagwortBaum";
                XElement stored = File.Exists(file + ".info") ? XElement.Load(file + ".info") : null;
                string changed = XmlConvert.ToString(File.GetLastWriteTime(file), XmlDateTimeSerializationMode.RoundtripKind);
                Downloads.TryGetValue(fileName, out int downloads);
                yield return new XElement(Tns + "StructureFileInfo",
                    new XElement(Tns + "Type", type),
                    new XElement(Tns + "Description", (string)stored?.Element(Tns + "Description") ?? Path.GetFileNameWithoutExtension(file)),
                    new XElement(Tns + "DateiName", fileName),
                    new XElement(Tns + "Author", (string)stored?.Element(Tns + "Author") ?? ""),
                    new XElement(Tns + "AuthorMail", (string)stored?.Element(Tns + "AuthorMail") ?? ""),
                    new XElement(Tns + "DatePublished", XmlConvert.ToString(File.GetCreationTime(file), XmlDateTimeSerializationMode.RoundtripKind)),
                    new XElement(Tns + "DateLastUpdate", changed),
                    new XElement(Tns + "Approved", stored == null ? "true" : (string)stored.Element(Tns + "Approved") ?? "false"),
                    new XElement(Tns + "CountItems", lines.Length),
                    new XElement(Tns + "Kategorie", (string)stored?.Element(Tns + "Kategorie") ?? ""),
                    new XElement(Tns + "InformAuthor", "false"),
                    new XElement(Tns + "CountDownloads", downloads));
            }
        }

        /// <summary>
        /// Stores an uploaded structure definition file and its info; it is listed as not approved until the .info
        /// says otherwise.
        /// </summary>
        private static bool Upload(byte[] content, XElement info)
        {
            string fileName = Path.GetFileName((string)info?.Element(Tns + "DateiName") ?? "");
            if (content.Length == 0 || !fileName.EndsWith(".csv", StringComparison.OrdinalIgnoreCase))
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
