using System.Drawing;
using System.IO;
using System.Net;

namespace com.mivenia.vCards.objects
{
  /// <summary>Eine E-Mail Adresse einer vCard (EMAIL)</summary>
  public class VCardEmailAddress
  {
    /// <summary>Die Adresse</summary>
    public string Address { get; set; }
  }

  /// <summary>Eine Telefonnummer einer vCard (TEL)</summary>
  public class VCardPhone
  {
    /// <summary>Die Nummer, wie sie angegeben ist</summary>
    public string FullNumber { get; set; }
  }

  /// <summary>Eine Webseite einer vCard (URL)</summary>
  public class VCardWebsite
  {
    /// <summary>Die Adresse der Webseite</summary>
    public string Url { get; set; }
  }

  /// <summary>Eine Postanschrift einer vCard (ADR: Postfach;Zusatz;Straße;Ort;Region;PLZ;Land)</summary>
  public class VCardDeliveryAddress
  {
    /// <summary>Straße</summary>
    public string Street { get; set; }
    /// <summary>Ort</summary>
    public string City { get; set; }
    /// <summary>Region/Bundesland</summary>
    public string Region { get; set; }
    /// <summary>Postleitzahl</summary>
    public string PostalCode { get; set; }
    /// <summary>Land</summary>
    public string Country { get; set; }
  }

  /// <summary>Eine Notiz einer vCard (NOTE)</summary>
  public class VCardNote
  {
    /// <summary>Der Text der Notiz</summary>
    public string Text { get; set; }
  }

  /// <summary>Ein Bild einer vCard (PHOTO), eingebettet oder als Verweis</summary>
  public class VCardPhoto
  {
    readonly byte[] _data;
    readonly string _url;

    /// <summary>Ein eingebettetes Bild</summary>
    public VCardPhoto(byte[] data)
    {
      _data = data;
    }

    /// <summary>Ein Bild, auf das verwiesen wird</summary>
    public VCardPhoto(string url)
    {
      _url = url;
    }

    /// <summary>
    /// Erzeugt das Bild; ein Verweis wird dazu geladen.
    /// </summary>
    public Bitmap GetBitmap()
    {
      byte[] data = _data;
      if (data == null)
      {
        using (var client = new WebClient())
        {
          data = client.DownloadData(_url);
        }
      }
      // The stream must stay open as long as the bitmap lives.
      return new Bitmap(new MemoryStream(data));
    }
  }
}
