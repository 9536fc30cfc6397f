/*
 * Writes vCard text to temporary files, or passes it as a string, and checks the fields the card
 * object derives: names, display text, birthday, occupation, contact data, note, photo, text
 * encodings and several cards in one file. Write saves text under a unique temp name and records
 * the path. xUnit calls Dispose after each test because the class is IDisposable, and it deletes
 * every recorded file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using com.mivenia.vCards;
using com.mivenia.vCards.types;
using Xunit;

namespace Tests
{
  public class VCardTests : IDisposable
  {
    readonly List<string> _files = new List<string>();

    string Write(string text, Encoding encoding)
    {
      string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".vcf");
      File.WriteAllText(file, text, encoding);
      _files.Add(file);
      return file;
    }

    public void Dispose() => _files.ForEach(File.Delete);

    [Fact]
    public void ReadsCardFromFile()
    {
      string png;
      // A 3 by 2 image saved as PNG and then Base64 gives real photo data whose decoded size can
      // be checked.
      using (var bitmap = new Bitmap(3, 2))
      using (var stream = new MemoryStream())
      {
        bitmap.Save(stream, ImageFormat.Png);
        png = Convert.ToBase64String(stream.ToArray());
      }
      // Cuts the Base64 into 60-character pieces joined by CRLF plus a space, which is vCard line
      // folding. (Length + 59) / 60 rounds up, e.g. 130 characters give pieces of 60, 60 and 10.
      string photo = string.Join("\r\n ", Enumerable.Range(0, (png.Length + 59) / 60).Select(i => png.Substring(i * 60, Math.Min(60, png.Length - i * 60))));
      // Covers a grouped property, quoted TYPE lists, escaped commas and newlines, and a note
      // folded across two lines.
      string file = Write("BEGIN:VCARD\r\nVERSION:3.0\r\nN:Berg;Anna;;Dr.;\r\nNICKNAME:Anni,Bergi\r\nX-GENDER:Female\r\n" +
        "BDAY:1980-05-17\r\nTITLE:Engineer\r\nROLE:Lead\r\nORG:ACME;Lab\r\nitem1.EMAIL;TYPE=INTERNET,HOME:anna@example.org\r\n" +
        "TEL;TYPE=\"work,voice\":+49 30 1234\r\nURL:http://example.org\r\nADR;TYPE=HOME:;;Weg 1;Berlin;;10115;DE\r\n" +
        "NOTE:erste Zeile\\nzweite\\, gefal\r\n tet\r\nPHOTO;ENCODING=b;TYPE=PNG:" + photo + "\r\nEND:VCARD\r\n", new UTF8Encoding(false));

      var card = new BusinessCard(file);

      // Display joins prefix, given name, family name and the birth year in parentheses.
      Assert.Equal("Dr. Anna Berg (1980)", card.Display);
      // Only the first of the comma-separated nicknames is expected.
      Assert.Equal("Anni", card.Spitzname);
      Assert.Equal(VCardGender.Female, card.Geschlecht);
      Assert.Equal(new DateTime(1980, 5, 17), card.Birtdate);
      // Combines title, role in brackets and the first organisation part in parentheses.
      Assert.Equal("Engineer [Lead] (ACME)", card.Occupaton);
      Assert.Equal("anna@example.org", card.EmailAddress);
      Assert.Equal("+49 30 1234", card.PhoneNumber);
      Assert.Equal("http://example.org", card.WebsiteUrl);
      Assert.Equal("Berlin", card.Addresses.Single().City);
      // The escaped newline becomes Environment.NewLine, the escaped comma a plain comma, and the
      // folded line joins without its leading space.
      Assert.Equal("erste Zeile" + Environment.NewLine + "zweite, gefaltet", card.Note);
      Assert.Equal(new Size(3, 2), card.Photo.Size);
    }

    [Fact]
    public void QuotedPrintableWithSoftBreakAndCharset()
    {
      // Version 2.1 quoted-printable: a line ending in "=" continues the value, and CHARSET names
      // how the decoded bytes become text. NOTE gives the encoding as a bare parameter.
      var card = BusinessCard.Create("BEGIN:VCARD\r\nVERSION:2.1\r\nN;CHARSET=ISO-8859-1;ENCODING=QUOTED-PRINTABLE:M=FCl=\r\nler;J=FCrgen\r\n" +
        "NOTE;QUOTED-PRINTABLE;CHARSET=UTF-8:a=C3=A4=0D=0Ab\r\nEND:VCARD\r\n");

      Assert.Equal("Müller", card.Nachname);
      Assert.Equal("Jürgen", card.Rufname);
      // The note's encoded line break arrives as a literal CR LF pair.
      Assert.Equal("aä\r\nb", card.Note);
    }

    [Fact]
    public void ReadCardsReadsEveryCardOfAFile()
    {
      // The first card uses a vendor gender property and a compact birthday. The second uses
      // GENDER, a birthday without a year and a tel: URI.
      string file = Write("BEGIN:VCARD\r\nVERSION:2.1\r\nN:Alt;Eva\r\nX-WAB-GENDER:2\r\nBDAY:19800517\r\nEND:VCARD\r\n" +
        "BEGIN:VCARD\r\nVERSION:4.0\r\nN:Neu;Max;;;\r\nGENDER:M\r\nBDAY:--0517\r\nTEL;VALUE=uri:tel:+49-30-1\r\nEND:VCARD\r\n", new UTF8Encoding(false));

      var cards = BusinessCard.ReadCards(file).ToList();

      // The second birthday has no year, so its display omits the year part.
      Assert.Equal(new[] { "Eva Alt (1980)", "Max Neu" }, cards.Select(c => c.Display));
      Assert.Equal(VCardGender.Male, cards[0].Geschlecht);
      Assert.Equal("+49-30-1", cards[1].PhoneNumber);
      // Built from the file, the card holds only the first card.
      Assert.Equal("Eva Alt (1980)", new BusinessCard(file).Display);
    }

    [Fact]
    public void ReadCardLeavesTheFileFree()
    {
      string file = Write("BEGIN:VCARD\r\nVERSION:3.0\r\nN:Berg;Anna\r\nEND:VCARD\r\n", new UTF8Encoding(false));

      Assert.Equal("Anna Berg", BusinessCard.ReadCards(file).Single().Display);
      // Opening with FileShare.None fails if ReadCards left a handle open, so this line is the
      // actual check.
      using (new FileStream(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
    }

    [Theory]
    [InlineData("utf-8")]
    [InlineData("utf-16")]
    [InlineData("utf-16BE")]
    public void GuessesEncodingFromByteOrderMark(string encoding)
    {
      // Each of these encodings writes a byte order mark, and reading without naming an encoding
      // must still decode the umlauts.
      string file = Write("BEGIN:VCARD\r\nVERSION:3.0\r\nN:Weiß;Jürgen\r\nEND:VCARD\r\n", Encoding.GetEncoding(encoding));

      Assert.Equal("Jürgen Weiß", new BusinessCard(file).Display);
    }

    [Fact]
    public void ReadCardsUsesGivenEncoding()
    {
      // Latin-1 has no byte order mark, so the encoding is passed explicitly.
      var latin1 = Encoding.GetEncoding("ISO-8859-1");
      string file = Write("BEGIN:VCARD\r\nVERSION:3.0\r\nN:Müller;Jörg\r\nEND:VCARD\r\n", latin1);

      Assert.Equal("Jörg Müller", BusinessCard.ReadCards(file, latin1).Single().Display);
    }

    [Fact]
    public void MissingFileThrows()
    {
      // Assert.Throws demands exactly Exception, so a derived exception type escaping the
      // constructor would fail the test.
      Assert.Throws<Exception>(() => new BusinessCard(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".vcf")));
    }
  }
}
