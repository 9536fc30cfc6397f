namespace com.mivenia.vCards.types
{
  /// <summary>
  /// Das Geschlecht eines Kontakts, wie es in einer vCard angegeben ist (GENDER, X-GENDER oder X-WAB-GENDER).
  /// </summary>
  public enum VCardGender
  {
    /// <summary>Nicht angegeben oder weder männlich noch weiblich</summary>
    Unknown,
    /// <summary>Männlich</summary>
    Male,
    /// <summary>Weiblich</summary>
    Female
  }
}
