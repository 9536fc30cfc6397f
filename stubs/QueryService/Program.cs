// Stands in for the two outside servers of mivenia Query (lorneRa): the SOAP web service "LorneRa"
// (GetVersions, GetVersionsForKeyword, Upload, CountDownload) and the download site of query
// definition files (.../downloads/Query/<file>). It listens on this machine only and serves the *.pql
// files of one folder: each file is one entry of the list (approved, unless it came by Upload and waits
// in its .info file for approval), a download is the file zipped as SD.csv, an upload is stored there.
// usage: mono QueryService.exe [folder] [prefix]   (default: . and http://127.0.0.1:18731/)
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using StandIns;

namespace QueryService
{
    internal static class Program
    {
        private static readonly XNamespace Tns = SoapHost.Tns;

        private static void Main(string[] args)
        {
            string folder = Path.GetFullPath(args.Length > 0 ? args[0] : ".");
            var site = new FileSite(folder, "Query", ".pql", Info);
            SoapHost.Serve(args.Length > 1 ? args[1] : "http://127.0.0.1:18731/", "QueryService", "serves " + folder, site.Handle);
        }

        /// <summary>
        /// The StructureQueryFileInfo of a *.pql file. A file's .info (kept from its upload) gives author, description and
        /// approval; else they come from the file: first description, attribute names used in the SQL.
        /// </summary>
        private static XElement Info(string file, string[] lines, XElement stored)
        {
            string[] fields = lines.Length > 0 ? lines[0].Split(';') : new string[0];
            string attributes = string.Join(" ", lines.SelectMany(l => l.Split(';').Skip(1).Take(1))
                .SelectMany(sql => sql.Split('.').Skip(1).Select(p => p.Split(' ', '.', ',', '(', ')', '-', '=', '+')[0]))
                .Where(a => a.Length > 0).Distinct());
            return new XElement(Tns + "StructureQueryFileInfo",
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
}
