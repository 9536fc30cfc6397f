/*
 * Exercises several small libraries: the MinoVan spell checker and thesaurus, MiveniaShell's video
 * details and link check, ExifAnalyzer and FileInformation, and the XMP reader and writer. xUnit
 * builds a new instance for each test, so every test gets its own temporary folder from the
 * constructor, and Dispose deletes it with all its content. Test files are made with
 * System.Drawing and with outside programs (ffmpeg, exiftool, ln) started through Run. The user
 * dictionary file lies outside that folder, so the test that writes to it puts its earlier content
 * back itself. FileInformation's root path and exclusions are static and stay set after their
 * test.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Xml;
using com.mivenia.gfx.xmp;
using com.mivenia.metadata;
using com.mivenia.minoVan;
using com.mivenia.shell;
using Xunit;

namespace Tests
{
  public class SmallLibrariesTests : IDisposable
  {
    /// <summary>
    /// A fresh GUID per instance keeps tests that run at the same time, or repeated runs, from
    /// sharing a folder.
    /// </summary>
    readonly string _dir = Path.Combine(Path.GetTempPath(), "smalllibs-" + Guid.NewGuid().ToString("N"));

    public SmallLibrariesTests() => Directory.CreateDirectory(_dir);

    public void Dispose() => Directory.Delete(_dir, true);

    /// <summary>
    /// UseShellExecute = false starts the program found on PATH directly and lets WaitForExit give
    /// its exit code. A tool that is not installed makes Process.Start throw instead of returning a
    /// code.
    /// </summary>
    static int Run(string program, string args)
    {
      using (var process = Process.Start(new ProcessStartInfo(program, args) { UseShellExecute = false }))
      {
        process.WaitForExit();
        return process.ExitCode;
      }
    }

    // ---- 013 MinoVan: spell check (WeCantSpell.Hunspell) and thesaurus (MyThes) over dict/de_DE.*

    [Fact]
    public void SpellCheckSuggestsCorrection()
    {
      using (var minoVan = new MinoVan("de_DE"))
      {
        minoVan.CurrentWord = "Strase";
        Assert.False(minoVan.IsCorrect);
        Assert.Contains("Straße", minoVan.Corrections);
        Assert.Equal(1, minoVan.CountWrong);
      }
    }

    [Fact]
    public void SpellCheckRulesAndThesaurus()
    {
      using (var minoVan = new MinoVan("de_DE"))
      {
        // only a suggestion differing in letter case is taken as the correct word
        minoVan.CurrentWord = "katze";
        Assert.True(minoVan.HasCorrectWord);
        Assert.Equal("Katze", minoVan.CorrectWord);
        Assert.Equal(1, minoVan.CountWrongCase);
        // brackets are stripped; a correct word gets its meanings and synonyms, annotations cut off
        minoVan.CurrentWord = "(Haus)";
        Assert.True(minoVan.IsCorrect);
        Assert.Equal("Haus", minoVan.CorrectWord);
        Assert.Contains("Haus...", minoVan.Meanings);
        Assert.Contains("Behausung", minoVan.AllSynonyms);
        // multi-part input: one wrong part makes it wrong, without suggestions
        minoVan.CurrentWord = "Wohnzimmer Tsch";
        Assert.False(minoVan.IsCorrect);
        Assert.Empty(minoVan.Corrections);
        Assert.Equal("kein Vorschlag zur Korrektur von 'Wohnzimmer Tsch'", minoVan.CorrectWord);
        // Input of nothing but spaces counts as correct, so blank text is never reported as a
        // spelling error.
        minoVan.CurrentWord = "  ";
        Assert.True(minoVan.IsCorrect);
      }
    }

    [Fact]
    public void UserDictionaryIsKeptAcrossInstances()
    {
      string file = null, before = null;
      try
      {
        using (var minoVan = new MinoVan("de_DE"))
        {
          // The file's earlier content is kept in before and restored in finally. A null before
          // means the file did not exist, so finally deletes the file instead.
          file = minoVan.FileNameUserDictionary;
          before = File.Exists(file) ? File.ReadAllText(file) : null;
          minoVan.CurrentWord = "Quarkwolkig";
          // Add gives true for a new word and false for one already there, so the second call
          // tests the duplicate case.
          Assert.True(minoVan.Add());
          Assert.False(minoVan.Add());
        }
        // A new instance, made after the first is disposed, must still accept the word and list it
        // among the entries.
        using (var minoVan = new MinoVan("de_DE"))
        {
          minoVan.CurrentWord = "Quarkwolkig";
          Assert.True(minoVan.IsCorrect);
          Assert.Contains("Quarkwolkig", minoVan.UserDictionaryEntries);
        }
      }
      finally
      {
        if (before != null) File.WriteAllText(file, before);
        else if (file != null) File.Delete(file);
      }
    }

    [Fact]
    public void MissingDictionaryIsReported()
    {
      var ex = Assert.Throws<ApplicationException>(() => new MinoVan("xx_XX"));
      Assert.Contains("xx_XX.a", ex.Message);
    }

    // ---- 005 MiveniaShell: video details and links through the Shell32 stand-in (ffprobe, file attributes)

    [Fact]
    public void VideoDurationThroughShell()
    {
      string video = Path.Combine(_dir, "v.mp4");
      // ffmpeg's lavfi testsrc makes a clip of 3 seconds at 320x240 and 10 frames per second. The
      // shell then reports its length as hh:mm:ss, giving 00:00:03.
      Assert.Equal(0, Run("ffmpeg", "-v error -nostdin -f lavfi -i testsrc=duration=3:size=320x240:rate=10 \"" + video + "\""));
      Assert.True(MiveniaShell.GetVideoAttributes(new FileInfo(video), out var duration, out var width, out var height));
      Assert.Equal("00:00:03", duration);
      Assert.Equal("320", width);
      Assert.Equal("240", height);
    }

    [Fact]
    public void ShellErrorPathsAndLinks()
    {
      string text = Path.Combine(_dir, "a.txt"), link = Path.Combine(_dir, "b.txt");
      File.WriteAllText(text, "x");
      // A text file has no video details. The call returns false and gives an empty duration.
      Assert.False(MiveniaShell.GetVideoAttributes(new FileInfo(text), out var duration, out _, out _));
      Assert.Equal("", duration);
      // A file inside a folder that does not exist throws, rather than returning false.
      Assert.ThrowsAny<Exception>(() => MiveniaShell.GetVideoAttributes(new FileInfo(Path.Combine(_dir, "no", "v.mp4")), out _, out _, out _));
      Assert.Equal(0, Run("ln", "-s \"" + text + "\" \"" + link + "\""));
      Assert.True(MiveniaShell.IsSymbolicLink(link));
      Assert.False(MiveniaShell.IsSymbolicLink(text));
      // A missing path is simply no link, not an error.
      Assert.False(MiveniaShell.IsSymbolicLink(Path.Combine(_dir, "no", "c.txt")));
      // FileInformation marks the symbolic link as not needed.
      Assert.False(new FileInformation(link).IsNeeded);
    }

    // ---- 007 metadata: exiftool output read by ExifAnalyzer, folder rules of FileInformation

    string Jpeg()
    {
      // The bitmap alone has no EXIF date. exiftool writes DateTimeOriginal into the file in
      // place, and -overwrite_original keeps no backup copy beside it.
      string file = Path.Combine(_dir, "p.jpg");
      using (var bitmap = new Bitmap(8, 6))
        bitmap.Save(file, ImageFormat.Jpeg);
      Assert.Equal(0, Run("exiftool", "-q -overwrite_original -DateTimeOriginal=\"2020:01:02 03:04:05\" \"" + file + "\""));
      return file;
    }

    [Fact]
    public void ExifDataOfJpeg()
    {
      var exif = new ExifAnalyzer(Jpeg());
      Assert.True(exif.HasExifData);
      Assert.Equal("2020:01:02 03:04:05", exif.DateTimeOriginal);
      // The width 8 is that of the bitmap made in Jpeg, looked up by tag name in the File section.
      Assert.Equal("8", exif.GetTagByNameAndSectionIgnoreCase("ImageWidth", "File"));
      // No tag name or value may keep a line break from the exiftool output.
      Assert.DoesNotContain(exif, t => t.Name.Contains("\n") || t.Value.Contains("\n"));
      // The date moves from 2020:01:02 to 2020:01:03, so the third argument counts days. The test
      // sets Filename to itself before reading the date again.
      exif.TimeShift(0, 0, 1, 0, 0, 0);
      exif.Filename = exif.Filename;
      Assert.Equal("2020:01:03 03:04:05", exif.DateTimeOriginal);
      Assert.False(exif.GetGPSData());
    }

    [Fact]
    public void ExifOfMissingFileIsEmpty()
    {
      var exif = new ExifAnalyzer(Path.Combine(_dir, "none.jpg"));
      Assert.False(exif.HasMetaData);
      Assert.Equal("", exif.DateTimeOriginal);
      // Unlike ExifAnalyzer, FileInformation throws for a missing file. Assert.Throws needs
      // exactly the type Exception here.
      Assert.Throws<Exception>(() => new FileInformation(Path.Combine(_dir, "none.jpg")));
    }

    [Fact]
    public void DurationReadsSecondsAndMinutes()
    {
      // 12.4 seconds give 13. The minute form 2:05 gives 2*60+5 = 125.
      var info = new FileInformation(Jpeg()) { DurationAsString = "12.4 s" };
      Assert.Equal(13, info.Duration);
      info.DurationAsString = "2:05";
      Assert.Equal(125, info.Duration);
    }

    [Fact]
    public void ExcludedFolderRejectsPath()
    {
      // These settings are static, so they remain in force for any later test that uses
      // FileInformation.
      FileInformation.RootPath = "/archiv";
      FileInformation.Exclude("privat");
      // privat is rejected as a folder two levels below the root. After the checks,
      // IncludedFolders holds urlaub, the folder of the accepted path.
      Assert.False(FileInformation.IsNeededPath("/archiv/2020/privat/a.jpg"));
      Assert.True(FileInformation.IsNeededPath("/archiv/2020/urlaub/a.jpg"));
      Assert.Contains("urlaub", FileInformation.IncludedFolders);
    }

    // ---- 018 gfx.xmp: an XMP packet split into schema wrappers, edited and written back

    const string Packet = "<?xpacket begin='' id='W5M0MpCehiHzreSzNTczkc9d'?><x:xmpmeta xmlns:x='adobe:ns:meta/'>" +
      "<rdf:RDF xmlns:rdf='http://www.w3.org/1999/02/22-rdf-syntax-ns#'>" +
      "<rdf:Description rdf:about='' xmlns:photoshop='http://ns.adobe.com/photoshop/1.0/' photoshop:City='Berlin'/>" +
      "<rdf:Description rdf:about='' xmlns:dc='http://purl.org/dc/elements/1.1/'>" +
      "<dc:title><rdf:Alt><rdf:li xml:lang='de'>Titel</rdf:li><rdf:li xml:lang='x-default'>Title</rdf:li></rdf:Alt></dc:title>" +
      "<dc:subject><rdf:Bag><rdf:li>Hafen</rdf:li><rdf:li>Abend</rdf:li></rdf:Bag></dc:subject></rdf:Description>" +
      "<rdf:Description rdf:about='' xmlns:xap='http://ns.adobe.com/xap/1.0/'><xap:Rating>3</xap:Rating></rdf:Description>" +
      "</rdf:RDF></x:xmpmeta><?xpacket end='w'?>";

    static XmpMetadata Read(string packet)
    {
      var doc = new XmlDocument();
      doc.LoadXml(packet);
      return new XmpMetadata(doc);
    }

    [Fact]
    public void XmpPacketIsRead()
    {
      // Each rdf:Description is read by its own schema wrapper. The Alt title gives the x-default
      // entry (Title, not the German Titel), and Bag items are joined with ", ". A schema missing
      // from the packet, such as tiff, gives null values.
      var xmp = Read(Packet);
      Assert.Equal("Berlin", xmp.XmpPhotoshopMetadata.City);
      Assert.Equal("Title", xmp.XmpDcMetadata.Title);
      Assert.Equal("Hafen, Abend", xmp.XmpDcMetadata.Subject);
      Assert.Equal("3", xmp.XmpBasicMetadata.Rating);
      Assert.Null(xmp.XmpTiffMetadata.Make);
    }

    [Fact]
    public void XmpChangesAreWrittenBack()
    {
      var xmp = Read(Packet);
      // The assertions after reading the written file back show three rules. Values are stored
      // trimmed, comma lists gain a space after each comma, and an empty string removes the
      // property.
      xmp.XmpPhotoshopMetadata.City = " Hamburg ";
      xmp.XmpPhotoshopMetadata.SupplementalCategories = "Reise,Nord";
      xmp.XmpExifMetadata.UserComment = "Kommentar";
      xmp.XmpPhotoshopMetadata.Category = "";
      // The test brings the edits into the XML with UpdateXmpSegment first and only then writes
      // the segment.
      xmp.UpdateXmpSegment();
      string file = Path.Combine(_dir, "x.xmp");
      using (var writer = new StreamWriter(file))
        xmp.WriteXmpSegment(writer, true);
      var again = Read(File.ReadAllText(file));
      Assert.Equal("Hamburg", again.XmpPhotoshopMetadata.City);
      Assert.Equal("Reise, Nord", again.XmpPhotoshopMetadata.SupplementalCategories);
      Assert.Equal("Kommentar", again.XmpExifMetadata.UserComment);
      Assert.Null(again.XmpPhotoshopMetadata.Category);
      // The dc schema, which was not edited, survives the rewrite unchanged.
      Assert.Equal("Hafen, Abend", again.XmpDcMetadata.Subject);
    }
  }
}
