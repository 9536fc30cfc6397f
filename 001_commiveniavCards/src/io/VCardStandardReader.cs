using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using com.mivenia.vCards.objects;
using com.mivenia.vCards.types;

namespace com.mivenia.vCards.io
{
  /// <summary>
  /// Liest vCards der Versionen 2.1, 3.0 und 4.0: gefaltete Zeilen, Gruppen (item1.EMAIL), Parameter
  /// (TYPE=, ENCODING=, CHARSET=, VALUE=), Quoted-Printable, Base64-Bilder und Escapes (\, \; \n).
  /// </summary>
  public class VCardStandardReader : VCardReader
  {
    /// <summary>
    /// Liest die Eigenschaften bis zum ersten END:VCARD in die übergebene VCard.
    /// </summary>
    public override void ReadInto(VCard card, TextReader reader)
    {
      string version = null;
      string line;
      while ((line = ReadLogicalLine(reader, version == "2.1")) != null)
      {
        int colon = IndexOfUnquoted(line, ':', 0);
        if (colon < 0)
        {
          continue;
        }

        // Name and parameters stand before the first colon outside quotes, e.g. item1.TEL;TYPE=HOME:
        var head = SplitUnquoted(line.Substring(0, colon));
        string name = head[0].Trim();
        name = name.Substring(name.LastIndexOf('.') + 1).ToUpperInvariant();
        string value = line.Substring(colon + 1);

        string encoding = null, charset = null, valueType = null;
        for (int i = 1; i < head.Count; i++)
        {
          string parameter = head[i].Trim();
          int eq = parameter.IndexOf('=');
          string key = eq < 0 ? "TYPE" : parameter.Substring(0, eq).Trim().ToUpperInvariant();
          string val = (eq < 0 ? parameter : parameter.Substring(eq + 1)).Trim().Trim('"').ToUpperInvariant();
          // vCard 2.1 also allows the encoding as a bare parameter (PHOTO;JPEG;BASE64:)
          if (key == "ENCODING" || (key == "TYPE" && (val == "QUOTED-PRINTABLE" || val == "BASE64" || val == "B")))
            encoding = val;
          else if (key == "CHARSET")
            charset = val;
          else if (key == "VALUE")
            valueType = val;
        }

        if (name == "END" && value.Trim().Equals("VCARD", StringComparison.OrdinalIgnoreCase))
        {
          break;
        }
        if (name == "PHOTO")
        {
          ReadPhoto(card, value, encoding);
          continue;
        }
        if (encoding == "QUOTED-PRINTABLE")
        {
          value = DecodeQuotedPrintable(value, charset == null ? Encoding.Default : Encoding.GetEncoding(charset));
        }

        var parts = Split(value, ';');
        switch (name)
        {
          case "VERSION":
            version = value.Trim();
            break;
          case "N":
            card.FamilyName = Part(parts, 0);
            card.GivenName = Part(parts, 1);
            card.NamePrefix = Part(parts, 3);
            card.NameSuffix = Part(parts, 4);
            break;
          case "NICKNAME":
            foreach (var nick in Split(value, ','))
            {
              if (nick.Trim().Length > 0)
                card.Nicknames.Add(nick.Trim());
            }
            break;
          case "GENDER":
          case "X-GENDER":
            string sex = value.Trim().ToUpperInvariant();
            card.Gender = sex.StartsWith("M") ? VCardGender.Male : sex.StartsWith("F") ? VCardGender.Female : VCardGender.Unknown;
            break;
          case "X-WAB-GENDER":
            // Outlook: 1 = female, 2 = male
            card.Gender = value.Trim() == "2" ? VCardGender.Male : value.Trim() == "1" ? VCardGender.Female : VCardGender.Unknown;
            break;
          case "BDAY":
            card.BirthDate = ParseDate(value);
            break;
          case "ROLE":
            card.Role = Unescape(value);
            break;
          case "TITLE":
            card.JobTitle = Unescape(value);
            break;
          case "ORG":
            card.Organization = Part(parts, 0);
            break;
          case "EMAIL":
            card.EmailAddresses.Add(new VCardEmailAddress { Address = Unescape(value).Trim() });
            break;
          case "TEL":
            string number = Unescape(value).Trim();
            if (valueType == "URI" && number.StartsWith("tel:", StringComparison.OrdinalIgnoreCase))
              number = number.Substring(4);
            card.Phones.Add(new VCardPhone { FullNumber = number });
            break;
          case "URL":
            card.Websites.Add(new VCardWebsite { Url = Unescape(value).Trim() });
            break;
          case "ADR":
            card.DeliveryAddresses.Add(new VCardDeliveryAddress
            {
              Street = Part(parts, 2), City = Part(parts, 3), Region = Part(parts, 4), PostalCode = Part(parts, 5), Country = Part(parts, 6)
            });
            break;
          case "NOTE":
            card.Notes.Add(new VCardNote { Text = Unescape(value) });
            break;
        }
      }
    }

    #region private utilities
    /// <summary>
    /// Liest eine logische Zeile: Folgezeilen, die mit Leerzeichen oder Tabulator beginnen, werden angehängt
    /// (bei 2.1 bleibt das Leerzeichen erhalten), ebenso die Zeile nach einem weichen Umbruch ("=" am Ende) bei Quoted-Printable.
    /// </summary>
    private static string ReadLogicalLine(TextReader reader, bool keepFoldingSpace)
    {
      string line = reader.ReadLine();
      while (line != null)
      {
        int next = reader.Peek();
        if (next == ' ' || next == '\t')
        {
          string folded = reader.ReadLine();
          line += keepFoldingSpace ? folded : folded.Substring(1);
        }
        else if (line.EndsWith("=") && IsQuotedPrintable(line) && next != -1)
        {
          line = line.Substring(0, line.Length - 1) + reader.ReadLine();
        }
        else
        {
          break;
        }
      }
      return line;
    }

    private static bool IsQuotedPrintable(string line)
    {
      int colon = IndexOfUnquoted(line, ':', 0);
      return colon > 0 && line.Substring(0, colon).ToUpperInvariant().Contains("QUOTED-PRINTABLE");
    }

    private static int IndexOfUnquoted(string text, char c, int start)
    {
      bool quoted = false;
      for (int i = start; i < text.Length; i++)
      {
        if (text[i] == '"')
          quoted = !quoted;
        else if (text[i] == c && !quoted)
          return i;
      }
      return -1;
    }

    private static List<string> SplitUnquoted(string text)
    {
      var result = new List<string>();
      int start = 0, semicolon;
      while ((semicolon = IndexOfUnquoted(text, ';', start)) >= 0)
      {
        result.Add(text.Substring(start, semicolon - start));
        start = semicolon + 1;
      }
      result.Add(text.Substring(start));
      return result;
    }

    /// <summary>
    /// Teilt einen Wert an nicht maskierten Trennzeichen und löst die Escapes \\ \, \; \n auf.
    /// </summary>
    private static List<string> Split(string value, char separator)
    {
      var parts = new List<string>();
      var part = new StringBuilder();
      for (int i = 0; i < value.Length; i++)
      {
        char c = value[i];
        if (c == '\\' && i + 1 < value.Length && "\\,;nN".IndexOf(value[i + 1]) >= 0)
        {
          char escaped = value[++i];
          if (escaped == 'n' || escaped == 'N')
            part.Append(Environment.NewLine);
          else
            part.Append(escaped);
        }
        else if (c == separator)
        {
          parts.Add(part.ToString());
          part.Clear();
        }
        else
        {
          part.Append(c);
        }
      }
      parts.Add(part.ToString());
      return parts;
    }

    private static string Unescape(string value)
    {
      return Split(value, '\0')[0];
    }

    private static string Part(List<string> parts, int index)
    {
      return index < parts.Count ? parts[index].Trim() : string.Empty;
    }

    private static string DecodeQuotedPrintable(string value, Encoding charset)
    {
      var bytes = new List<byte>();
      for (int i = 0; i < value.Length; i++)
      {
        if (value[i] == '=' && i + 2 < value.Length && Uri.IsHexDigit(value[i + 1]) && Uri.IsHexDigit(value[i + 2]))
        {
          bytes.Add(Convert.ToByte(value.Substring(i + 1, 2), 16));
          i += 2;
        }
        else
        {
          bytes.AddRange(charset.GetBytes(value[i].ToString()));
        }
      }
      return charset.GetString(bytes.ToArray());
    }

    /// <summary>
    /// Datum als yyyy-MM-dd oder yyyyMMdd, eine Uhrzeit nach T wird übergangen; ohne Jahr (--MMdd) oder als Text gibt es NULL.
    /// </summary>
    private static DateTime? ParseDate(string value)
    {
      string date = value.Trim();
      int t = date.IndexOf('T');
      if (t > 0)
      {
        date = date.Substring(0, t);
      }
      DateTime result;
      if (DateTime.TryParseExact(date, new[] { "yyyy-MM-dd", "yyyyMMdd" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
      {
        return result;
      }
      return null;
    }

    /// <summary>
    /// Ein Bild ist Base64-kodiert (ENCODING=b/BASE64), eine data:-URI (4.0) oder ein Verweis.
    /// </summary>
    private static void ReadPhoto(VCard card, string value, string encoding)
    {
      value = value.Trim();
      if (encoding == "B" || encoding == "BASE64")
      {
        card.Photos.Add(new VCardPhoto(Convert.FromBase64String(value)));
      }
      else if (value.StartsWith("data:", StringComparison.OrdinalIgnoreCase) && value.Contains(";base64,"))
      {
        card.Photos.Add(new VCardPhoto(Convert.FromBase64String(value.Substring(value.IndexOf(',') + 1))));
      }
      else if (value.Length > 0)
      {
        card.Photos.Add(new VCardPhoto(value));
      }
    }
    #endregion
  }
}
