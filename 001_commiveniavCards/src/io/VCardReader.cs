using System.IO;
using com.mivenia.vCards.objects;

namespace com.mivenia.vCards.io
{
  /// <summary>
  /// Basis der Leser, die eine vCard aus einem Text in ein VCard-Objekt lesen.
  /// </summary>
  public abstract class VCardReader
  {
    /// <summary>
    /// Liest die erste vCard aus dem TextReader in die übergebene VCard. Der TextReader wird nicht geschlossen.
    /// </summary>
    public abstract void ReadInto(VCard card, TextReader reader);

    /// <summary>
    /// Liest die erste vCard aus der Zeichenkette in die übergebene VCard.
    /// </summary>
    public void ReadInto(VCard card, string text)
    {
      using (var reader = new StringReader(text))
      {
        ReadInto(card, reader);
      }
    }
  }
}
