// Stands in for the two outside servers of the telvoBex thesaurus tool (DlgThesaurus): the SOAP web service "MinoVan"
// (GetVersions, GetVersionsForKeyword, CountDownload, Upload) and the download site of structure definition files
// (.../downloads/Thesaurus/<file>). It listens on this machine only and serves the *.csv files of one folder: each file
// is one StructureFileInfo (its tree type from the file name: "Ort..." places, "Kategorie..." categories, else
// keywords; approved unless its .info says otherwise), a download is the file zipped as SD.csv, an upload is stored
// there with its info as .info.
// usage: mono ThesaurusService.exe [folder] [prefix]   (default: . and http://127.0.0.1:18733/)
using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using StandIns;

namespace ThesaurusService
{
    internal static class Program
    {
        private static readonly XNamespace Tns = SoapHost.Tns;
        private static FileSite _site;

        private static void Main(string[] args)
        {
            string folder = Path.GetFullPath(args.Length > 0 ? args[0] : ".");
            _site = new FileSite(folder, "Thesaurus", ".csv", Info);
            SoapHost.Serve(args.Length > 1 ? args[1] : "http://127.0.0.1:18733/", "ThesaurusService", "serves " + folder, _site.Handle);
        }

        /// <summary>
        /// The StructureFileInfo of a *.csv file. A file's .info gives description, author, category and approval; else
        /// the description is the file name.
        /// </summary>
        private static XElement Info(string file, string[] lines, XElement stored)
        {
            string fileName = Path.GetFileName(file);
            string type = fileName.StartsWith("Ort", StringComparison.OrdinalIgnoreCase) ? "OrtBaum"
                : fileName.StartsWith("Kategorie", StringComparison.OrdinalIgnoreCase) ? "KategorieBaum" : "SchlagwortBaum";
            string changed = XmlConvert.ToString(File.GetLastWriteTime(file), XmlDateTimeSerializationMode.RoundtripKind);
            _site.Downloads.TryGetValue(fileName, out int downloads);
            return new XElement(Tns + "StructureFileInfo",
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
}
