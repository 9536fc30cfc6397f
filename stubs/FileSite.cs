// Shared by the stand-ins QueryService and ThesaurusService (linked into both): an outside exchange of definition files,
// i.e. a download site (.../downloads/<site>/<file>, the file zipped as SD.csv) and the SOAP web service beside it
// (GetVersions, GetVersionsForKeyword, CountDownload, Upload), over the files of one folder with one extension. Each file
// is one entry of the list, which the service builds (from the file, its non-empty lines and the .info kept from its
// upload, if any); an upload is stored in the folder with its info as .info.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace StandIns
{
    internal sealed class FileSite
    {
        private static readonly XNamespace Tns = SoapHost.Tns;
        private readonly string _folder;
        private readonly string _site;
        private readonly string _extension;
        private readonly Func<string, string[], XElement, XElement> _entry;

        /// <summary>Downloads counted per file name (CountDownload).</summary>
        public readonly Dictionary<string, int> Downloads = new Dictionary<string, int>();

        public FileSite(string folder, string site, string extension, Func<string, string[], XElement, XElement> entry)
        {
            _folder = folder;
            _site = site;
            _extension = extension;
            _entry = entry;
        }

        public void Handle(HttpListenerRequest request, HttpListenerResponse response)
        {
            string path = request.Url.AbsolutePath;
            if (request.HttpMethod == "GET" && path.Contains("/downloads/" + _site + "/"))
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

            XElement operation = SoapHost.Operation(request);
            string name = operation.Name.LocalName;
            object result;
            switch (name)
            {
                case "GetVersions":
                    result = Entries(null);
                    break;
                case "GetVersionsForKeyword":
                    result = Entries((string)operation.Element(Tns + "keyword") ?? "");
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
                    SoapHost.Fault(response, name);
                    return;
            }
            SoapHost.Write(response, new XElement(Tns + (name + "Response"), result == null ? null : new XElement(Tns + (name + "Result"), result)));
        }

        /// <summary>
        /// One entry per file (with a keyword: the files that contain it, ignoring case).
        /// </summary>
        private IEnumerable<XElement> Entries(string keyword)
        {
            foreach (string file in Directory.GetFiles(_folder, "*" + _extension).OrderBy(f => f))
            {
                string[] lines = File.ReadAllLines(file, Encoding.Default).Where(l => l.Trim().Length > 0).ToArray();
                if (keyword != null && !lines.Any(l => l.IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0))
                {
                    continue;
                }
                XElement stored = File.Exists(file + ".info") ? XElement.Load(file + ".info") : null;
                yield return _entry(file, lines, stored);
            }
        }

        /// <summary>
        /// Stores an uploaded file and its info; it is listed as not approved until the .info says otherwise.
        /// </summary>
        private bool Upload(byte[] content, XElement info)
        {
            string fileName = Path.GetFileName((string)info?.Element(Tns + "DateiName") ?? "");
            if (content.Length == 0 || !fileName.EndsWith(_extension, StringComparison.OrdinalIgnoreCase))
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
