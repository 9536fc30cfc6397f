using System;
using System.Collections.Generic;
using com.mivenia.vCards.types;

namespace com.mivenia.vCards.objects
{
  /// <summary>
  /// Die Daten einer gelesenen vCard.
  /// </summary>
  public class VCard
  {
    /// <summary>Namensvorsatz (N, 4. Teil), z.B. Dr.</summary>
    public string NamePrefix { get; set; }
    /// <summary>Namenszusatz (N, 5. Teil)</summary>
    public string NameSuffix { get; set; }
    /// <summary>Vorname (N, 2. Teil)</summary>
    public string GivenName { get; set; }
    /// <summary>Familienname (N, 1. Teil)</summary>
    public string FamilyName { get; set; }
    /// <summary>Geschlecht</summary>
    public VCardGender Gender { get; set; }
    /// <summary>Geburtstag (BDAY), NULL wenn nicht angegeben oder ohne Jahr</summary>
    public DateTime? BirthDate { get; set; }
    /// <summary>Rolle (ROLE)</summary>
    public string Role { get; set; }
    /// <summary>Firma (ORG, 1. Teil)</summary>
    public string Organization { get; set; }
    /// <summary>Berufsbezeichnung (TITLE)</summary>
    public string JobTitle { get; set; }

    /// <summary>Spitznamen (NICKNAME)</summary>
    public List<string> Nicknames { get; } = new List<string>();
    /// <summary>E-Mail Adressen (EMAIL)</summary>
    public List<VCardEmailAddress> EmailAddresses { get; } = new List<VCardEmailAddress>();
    /// <summary>Telefonnummern (TEL)</summary>
    public List<VCardPhone> Phones { get; } = new List<VCardPhone>();
    /// <summary>Webseiten (URL)</summary>
    public List<VCardWebsite> Websites { get; } = new List<VCardWebsite>();
    /// <summary>Adressen (ADR)</summary>
    public List<VCardDeliveryAddress> DeliveryAddresses { get; } = new List<VCardDeliveryAddress>();
    /// <summary>Notizen (NOTE)</summary>
    public List<VCardNote> Notes { get; } = new List<VCardNote>();
    /// <summary>Bilder (PHOTO)</summary>
    public List<VCardPhoto> Photos { get; } = new List<VCardPhoto>();
  }
}
