using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using Encoding = System.Text.Encoding;

namespace com.mivenia.vCards
{
  /// <summary>
  /// Die Klasse BusinessCard stellt ein virtuelle Visitenkarte dar, als Wrapper der auf den VCard-Objekten aufsetzt.
  /// In ihr sind die wichtigsten Eigenschaften der VCard zusammengefasst.
  /// </summary>
  public class BusinessCard
  {
    #region consts
    /// <summary>
    /// Die Markierung einer mit Apple für Macintosh erstellten vCard-Datei
    /// </summary>
    const string MacintoshUdentifierString = "PRODID:-//Apple Inc.//Mac";
    /// <summary>
    /// Die Zeichenkette, die das Ende einer vCard markiert
    /// </summary>
    const string CardEndMarker = "END:VCARD";
    #endregion

    #region private member
    /// <summary>
    /// Die VCard, die diese Wrapper-Klasse ausmacht
    /// </summary>
    readonly objects.VCard _card;
    #endregion

    /// <summary>
    /// Erstellt eine neue Instanz der BusinessCard-Klasse, es wird eine die bestehende VCard übernommen
    /// </summary>
    /// <param name="card">Die VCard, die die Grundlage bildet</param>
    private BusinessCard(objects.VCard card)
    {
      _card = card;
    }
    /// <summary>
    /// Erstellt ein neue BusinessCard, als Wrapper einer VCard.
    /// </summary>
    /// <param name="fileName">Die Datei, aus der die erste vCard gelesen werden soll.</param>
    public BusinessCard(string fileName) : this(fileName, null)
    {

    }

    /// <summary>
    /// Erstellt ein neue BusinessCard, als Wrapper einer VCard.
    /// </summary>
    /// <param name="fileName">Die Datei, aus der die erste vCard gelesen werden soll.</param>
    /// <param name="userEncoding">Eine Encoding-Instanz, die gefunden werden soll. Gibt man hier NULL an, so wird aus dem Dateinamen ein passendes Encoding herausgefunden</param>
    public BusinessCard(string fileName, Encoding userEncoding)
    {
      if (!File.Exists(fileName))
      {
        throw new Exception("File not found: " + fileName);
      }

      //Encoding um die Datei zu Lesen.
      var encoding = userEncoding ?? GuessEncoding(fileName);

      //Der eigentliche VCardReader, der VCard-Objekte erzeugt, nämlich ein VCardStandardReader
      io.VCardReader reader = new io.VCardStandardReader();

      _card = new objects.VCard();

      // Only a file with exactly one card is handed to the reader whole; with zero or several
      // cards the text up to the first end marker is used instead.
      if (CountCards(fileName) == 1)
      {
        using (TextReader source = new StreamReader(fileName, encoding))
        {
          reader.ReadInto(_card, source);
        }
      }
      else
      {
        // For a file with no end marker, FirstCard returns every line of the file, unfolded and
        // trimmed by SafeReadLine.
        reader.ReadInto(_card, FirstCard(fileName, encoding));
      }
    }

    /// <summary>
    /// Erstellt eine neue BusinessCard anhand einer VCard Zeichenkette
    /// </summary>
    /// <param name="data">Die vCard als Zeichenkette</param>
    /// <returns>Die neue BusinessCard die die angegebenen Daten repräsentiert</returns>
    public static BusinessCard Create(string data)
    {
      io.VCardStandardReader reader = new io.VCardStandardReader();

      objects.VCard newCard = new objects.VCard();

      reader.ReadInto(newCard, data);

      return new BusinessCard(newCard);
    }
    /// <summary>
    /// Erzeugt eine Enumeration von BusinessCards, es wird versucht aus dem User-Encoding zu erraten, welches das richtige ist.
    /// </summary>
    /// <param name="fileName">Die Datei, aus der die BusinessCards gelesen werden sollen</param>
    /// <returns>Eine Enumeration von BusinessCards</returns>
    public static IEnumerable<BusinessCard> ReadCards(string fileName)
    {
      return ReadCards(fileName, null);
    }
    /// <summary>
    /// Erzeugt eine Enumeration von BusinessCards, wie man die Karidcehn aus der Datei lesen soll, bestimmt man durch die Angabe eines Encodings
    /// </summary>
    /// <param name="fileName">Die Datei, aus der die BusinessCards gelesen werden sollen</param>
    /// <param name="userEncoding">Das verwendete Encoding, oder NULL, dann wird es erraten.</param>
    /// <returns>Eine Enumeration von BusinessCards</returns>
    public static IEnumerable<BusinessCard> ReadCards(string fileName, Encoding userEncoding)
    {
      Encoding encoding = userEncoding ?? GuessEncoding(fileName);

      List<BusinessCard> theBusinessCards = new List<BusinessCard>();

      // Several cards are split into separate strings and parsed one by one; with one or zero
      // cards the file is read as a single card.
      if (CountCards(fileName) > 1)
      {
        foreach (var card in Cards(fileName, encoding))
        {
          theBusinessCards.Add(Create(card));
        }
      }
      else
      {
        theBusinessCards.Add(new BusinessCard(fileName, encoding));
      }

      return theBusinessCards;
    }

    #region private utilities
    /// <summary>
    /// Erraten des Encodings aus den ersten vier Bytes der Datei
    /// </summary>
    /// <param name="filename">Der Dateiname</param>
    /// <returns>Das erkannte Encoding</returns>
    private static Encoding GuessEncoding(string filename)
    {
      // A file carrying the Macintosh product marker is read as UTF-8 whatever its first bytes
      // are, so this check runs before the byte-order-mark test.
      if (CheckMacintosh(filename))
      {
        return Encoding.UTF8;
      }


      // The array starts zeroed, so for a file shorter than four bytes the missing bytes stay 0
      // and match none of the patterns except possibly the UTF-32BE one.
      byte[] bom = new byte[4];
      using (var file = new FileStream(filename, FileMode.Open, FileAccess.Read))
      {
        file.Read(bom, 0, 4);
      }

      // Analyze the BOM
      if (bom[0] == 0x2b && bom[1] == 0x2f && bom[2] == 0x76) return Encoding.UTF7;
      if (bom[0] == 0xef && bom[1] == 0xbb && bom[2] == 0xbf) return Encoding.UTF8;
      // Checked before the UTF-32 case; a UTF-32LE mark begins with the same two bytes and is
      // therefore read as UTF-16LE.
      if (bom[0] == 0xff && bom[1] == 0xfe) return Encoding.Unicode; //UTF-16LE
      if (bom[0] == 0xfe && bom[1] == 0xff) return Encoding.BigEndianUnicode; //UTF-16BE
      // UTF32Encoding(true, true) means big-endian with a byte order mark.
      if (bom[0] == 0 && bom[1] == 0 && bom[2] == 0xfe && bom[3] == 0xff) return new UTF32Encoding(true, true); //UTF-32BE
      // Without a recognised mark the system's ANSI code page is used.
      return Encoding.Default;
    }
    /// <summary>
    /// Prüft, ob die angegebene Datei von einem Mac aus geschrieben wurde
    /// </summary>
    /// <param name="filename">Der Dateiname</param>
    /// <returns>Der Rückgabewert ist TRUE, wenn die Datei von einem Mac aus geschrieben wurde, ansonsten FALSE</returns>
    private static bool CheckMacintosh(string filename)
    {
      using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
      {
        using (StreamReader reader = new StreamReader(fs, Encoding.Default))
        {

          string line;
          while ((line = reader.ReadLine()) != null)
          {
            // The marker has to stand at the start of a line; the whole file is scanned until it
            // is found.
            if (line.StartsWith(MacintoshUdentifierString))
            {
              return true;
            }
          }
        }
      }

      return false;
    }
    /// <summary>
    /// Zählt die Anzahl der BusinessCards in der übergebenen Datei
    /// </summary>
    /// <param name="filename">Der Dateiname</param>
    /// <returns>Die Anzahl der BusinessCards, die in der übergebenen Datei gelesen wurden.</returns>
    private static int CountCards(string filename)
    {
      int i = 0;
      using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
      {
        // The count always reads with Encoding.Default, whatever encoding was guessed or given,
        // since only the ASCII end marker has to be recognised.
        using (StreamReader reader = new StreamReader(fs, Encoding.Default))
        {
          while (true)
          {
            var line = SafeReadLine(reader);
            if (line == null)
            {
              break;
            }

            // Cards are counted by their end markers only, case-insensitively; a file with no
            // "END:VCARD" line counts as zero cards.
            if (line.StartsWith(CardEndMarker, StringComparison.OrdinalIgnoreCase))
            {
              i++;
            }
          }
        }
      }

      return i;
    }
    /// <summary>
    /// Liest die erste BusinessCard in einer Datei mit evtl. mehreren Karten.
    /// </summary>
    /// <param name="filename">Der Dateiname</param>
    /// <param name="encoding">Das Encoding mit dem die Datei geöffnet wurde.</param>
    /// <returns>Die erste VCard in der übergebenen Datei</returns>
    private static string FirstCard(string filename, Encoding encoding)
    {
      StringBuilder result = new StringBuilder();
      using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
      {
        using (StreamReader reader = new StreamReader(fs, encoding))
        {
          string line;
          while ((line = SafeReadLine(reader)) != null)
          {
            result.AppendLine(line);
            // Reading stops at the first end marker, so later cards in the file are never read.
            if (line.StartsWith(CardEndMarker, StringComparison.OrdinalIgnoreCase))
            {
              //Die anderen vCards sind uns egal, wieso weiter Lesen?
              result.AppendLine(Environment.NewLine);
              break;
            }
          }
        }
      }

      return result.ToString();
    }

    /// <summary>
    /// Eigene readLine-Methode, die sicherstellt, dass PHOTO-Zeilen in einem vCard-konformen Format vorliegen, nämlich in eine Zeile geschrieben.
    /// </summary>
    /// <param name="reader">Der TextReader, der gelesen wird</param>
    /// <returns>Eine einzelne Zeile, bzw. eine PHOTO-Zeile.</returns>
    private static string SafeReadLine(TextReader reader)
    {
      var result = reader.ReadLine();
      if (result == null)
      {
        return null;
      }

      // PHOTO lines are unfolded here: each following line that starts with a tab or space is a
      // continuation, so its first character is dropped and the rest appended. Without this, a
      // base64 photo spread over many lines would be read as many separate properties.
      if (result.StartsWith("PHOTO;"))
      {
        string photoLines = result;
        while (true)
        {
          // Peek returns -1 at end of stream, which is neither tab nor space, so the loop always
          // ends at end of file.
          int next = reader.Peek();
          if (next != '\t' && next != ' ')
          {
            break;
          }

          string nextLine = reader.ReadLine();

          if (nextLine != null)
          {
            photoLines += nextLine.Substring(1);
          }

        }
        result = photoLines;
      }
      else
      {
        // Non-PHOTO lines are trimmed, so an indented "END:VCARD" still matches the marker; PHOTO
        // lines are left untrimmed so their continuation data stays intact.
        result = result.Trim();
      }

      return result;
    }

    /// <summary>
    /// Erzeugt eine Enumeration mit allen VCards in der übergebenen Datei, wie man sie lesen soll, bestimmt man durch die Angabe eines Encodings
    /// </summary>
    /// <param name="filename">Der Dateiname</param>
    /// <param name="userEncoding">Das verwendete Encoding</param>
    /// <returns>Eine Auflistung aller VCards in der übergebenen Datei</returns>
    private static IEnumerable<string> Cards(string filename, Encoding userEncoding)
    {
      List<string> allCards = new List<string>();
      StringBuilder thisCard = new StringBuilder();
      using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
      {
        using (StreamReader reader = new StreamReader(fs, userEncoding))
        {
          while (true)
          {
            var line = SafeReadLine(reader);
            if (line == null)
            {
              break;
            }
            // Every line, the end marker included, goes into the current card; lines after the
            // last end marker are collected but never added to the list.
            thisCard.AppendLine(line);
            if (line.StartsWith(CardEndMarker, StringComparison.OrdinalIgnoreCase))
            {

              // AppendLine(Environment.NewLine) writes two line breaks, leaving a blank line after
              // each card.
              thisCard.AppendLine(Environment.NewLine);
              allCards.Add(thisCard.ToString());
              thisCard = new StringBuilder();
            }

          }
        }
      }

      // An array is returned so callers get a fixed snapshot instead of the working list.
      return allCards.ToArray();

    }
    #endregion

    #region public properties

    #region DisplayName
    /// <summary>
    /// Berechnet den Anzeigenamen der vCard (Prefix FirstName LastName Suffix (BirthDate.Year)), jeder nicht angegebene Eintrag wird ignoriert.
    /// </summary>
    public string Display
    {
      get
      {
        // Without a prefix a single space is used; it is removed by the final Trim.
        string preFix = string.IsNullOrEmpty(NamensVorsatz) ? " " : NamensVorsatz + " ";
        string postFix = string.IsNullOrEmpty(NamensZusatz) ? string.Empty : " " + NamensZusatz;

        // Example: prefix "Dr.", given name "Anna", family name "Berg", born 1980 gives "Dr. Anna
        // Berg (1980)".
        string years = Birtdate.HasValue ? " (" + Birtdate.Value.Year + ")" : string.Empty;

        // If the given name is empty two spaces stand between prefix and family name; only the
        // outer spaces are trimmed.
        return (preFix + Rufname + " " + Nachname + postFix + years).Trim();
      }
    }
    #endregion
    #region NamensVorsatz
    /// <summary>
    /// Gibt den Namensvorsatz des Kontakts an, z.B. Dr.
    /// </summary>
    public string NamensVorsatz
    {
      get
      {
        return _card.NamePrefix;
      }
    }
    #endregion
    #region NamensZusatz
    /// <summary>
    /// Gibt den Namenszusatz des Kontakts an, z.B. Prof.
    /// </summary>
    public string NamensZusatz
    {
      get
      {
        return _card.NameSuffix;
      }
    }
    #endregion
    #region Rufname
    /// <summary>
    /// Gibt den Vornamen/Rufnamen des Kontakts an.
    /// </summary>
    public string Rufname
    {
      get
      {
        return _card.GivenName;
      }
    }
    #endregion
    #region Spitzname
    /// <summary>
    /// Gibt den Spitznamen des Kontakts an.
    /// </summary>
    public string Spitzname
    {
      get
      {
        // An empty string is returned rather than null when there is no nickname.
        if (_card.Nicknames.Count > 0)
        {
          return _card.Nicknames[0];
        }
        return string.Empty;
      }
    }
    #endregion
    #region Nachname
    /// <summary>
    /// Gibt den Familiennamen des Kontakts an.
    /// </summary>
    public string Nachname
    {
      get
      {
        return _card.FamilyName;
      }
    }
    #endregion
    #region Geschlecht
    /// <summary>
    /// Gibt das Geschlecht des Kontakts an.
    /// </summary>
    public types.VCardGender Geschlecht
    {
      get
      {
        return _card.Gender;
      }
    }
    #endregion
    #region Geburtstag
    /// <summary>
    /// Gibt das Geburtstag des Kontakts an.
    /// </summary>
    public DateTime? Birtdate
    {
      get
      {
        return _card.BirthDate;
      }
    }
    #endregion
    #region Tätigkeit
    /// <summary>
    /// Gibt die Tätigkeit des Kontakts an. "Beruf [Rolle](Firma)"
    /// </summary>
    public string Occupaton
    {
      get
      {
        // Example: job title "Engineer", role "Lead", organisation "ACME" gives "Engineer [Lead]
        // (ACME)"; without a role there is no space before the bracket.
        string role = string.IsNullOrEmpty(_card.Role) ? string.Empty : " [" + _card.Role + "] ";
        string company = string.IsNullOrEmpty(_card.Organization) ? string.Empty : "(" + _card.Organization + ")";

        return _card.JobTitle + role + company;
      }
    }
    #endregion

    #region EmailAddress
    /// <summary>
    /// Gibt die Anzahl der E-Mail Addressen im Kontakt an.
    /// </summary>
    public int CountEmails
    {
      get
      {
        return _card.EmailAddresses.Count;
      }
    }
    /// <summary>
    /// Gibt die erste E-Mail Addresse im Kontakt an.
    /// </summary>
    public string EmailAddress
    {
      get
      {
        var col = _card.EmailAddresses;
        // An empty string stands for "no address"; the same pattern is used for phone, website and
        // note below.
        if (col == null || col.Count == 0)
        {
          return string.Empty;
        }
        else
        {
          return col[0].Address;
        }
      }
    }
    /// <summary>
    /// Gibt alle E-Mail Addressen im Kontakt an.
    /// </summary>
    public IEnumerable<objects.VCardEmailAddress> Emails
    {
      get
      {
        foreach (var email in _card.EmailAddresses)
        {
          yield return email;
        }
      }
    }

    #endregion

    #region phone number

    /// <summary>
    /// Gibt die Anzahl der Telefonnummern im Kontakt an.
    /// </summary>
    public int CountPhones
    {
      get
      {
        return _card.Phones.Count;
      }
    }
    /// <summary>
    /// Gibt die erste Telefonnummern im Kontakt an.
    /// </summary>
    public string PhoneNumber
    {
      get
      {
        var col = _card.Phones;
        if (col == null || col.Count == 0)
        {
          return string.Empty;
        }
        else
        {
          return col[0].FullNumber;
        }
      }
    }
    /// <summary>
    /// Gibt alle Telefonnummern im Kontakt an.
    /// </summary>
    public IEnumerable<objects.VCardPhone> Phones
    {
      get
      {
        foreach (var phone in _card.Phones)
        {
          yield return phone;
        }
      }
    }

    #endregion

    #region website url
    /// <summary>
    /// Gibt die Anzahl der Webseiten im Kontakt an.
    /// </summary>
    public int CountWebsites
    {
      get
      {
        return _card.Websites.Count;
      }
    }
    /// <summary>
    /// Gibt die erste Webseite im Kontakt an.
    /// </summary>
    public string WebsiteUrl
    {
      get
      {
        var col = _card.Websites;
        if (col == null || col.Count == 0)
        {
          return string.Empty;
        }
        else
        {
          return col[0].Url;
        }
      }
    }
    /// <summary>
    /// Gibt alle Webseiten im Kontakt an.
    /// </summary>
    public IEnumerable<objects.VCardWebsite> Websites
    {
      get
      {
        foreach (var website in _card.Websites)
        {
          yield return website;
        }
      }
    }

    #endregion

    #region address
    /// <summary>
    /// Gibt die Anzahl der Addresses im Kontakt an.
    /// </summary>
    public int CountAddresses
    {
      get
      {
        return _card.DeliveryAddresses.Count;
      }
    }
    /// <summary>
    /// Gibt alle Adressen im Kontakt an.
    /// </summary>
    public IEnumerable<objects.VCardDeliveryAddress> Addresses
    {
      get
      {
        foreach (var address in _card.DeliveryAddresses)
        {
          yield return address;
        }
      }
    }
    #endregion

    #region note
    /// <summary>
    /// Gibt die Anzahl der Notizen im Kontakt an.
    /// </summary>
    public int CountNotes
    {
      get
      {
        return _card.Notes.Count;
      }
    }
    /// <summary>
    /// Gibt die erste Notiz im Kontakt an.
    /// </summary>
    public string Note
    {
      get
      {
        var col = _card.Notes;
        if (col == null || col.Count == 0)
        {
          return string.Empty;
        }
        else
        {
          return col[0].Text;
        }
      }
    }
    /// <summary>
    /// Gibt alle Notizen im Kontakt an.
    /// </summary>
    public IEnumerable<objects.VCardNote> Notes
    {
      get
      {
        foreach (var note in _card.Notes)
        {
          yield return note;
        }
      }
    }

    #endregion

    #region photo
    /// <summary>
    /// Gibt die Anzahl der Bilder im Kontakt an.
    /// </summary>
    public int CountPhotos
    {
      get
      {
        return _card.Photos.Count;
      }
    }
    /// <summary>
    /// Gibt das erste Bild im Kontakt an.
    /// </summary>
    public Bitmap Photo
    {
      get
      {
        var col = _card.Photos;
        if (col == null || col.Count == 0)
        {
          // Unlike the text properties, a missing photo gives null.
          return null;
        }
        else
        {
          return col[0].GetBitmap();
        }
      }
    }
    /// <summary>
    /// Gibt alle Bilder im Kontakt an.
    /// </summary>
    public IEnumerable<Bitmap> Photos
    {
      get
      {
        foreach (var photo in _card.Photos)
        {
          // A bitmap is made anew for every item as the enumeration runs, so enumerating twice
          // builds new bitmaps.
          yield return photo.GetBitmap();
        }
      }
    }
    #endregion

    #endregion
  }
}
