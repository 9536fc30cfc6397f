/*
 * Declares the enumerations and delegate types that the core shares, and offers lazy lookups of
 * data-protection agreements, the images linked to them and the persons who have them.
 * GetAgreementsForUrheber queries agreement ids for an author. GetAssignedImagesForUrheber feeds
 * each of those ids to AssignedImageIdOfAgreement and removes duplicate images. Each lookup method
 * except GetPersonsWithAgreement opens a tracer scope. Because these methods are iterators, the
 * query and that scope start only when the caller begins enumerating, and the scope ends when
 * enumeration ends.
 */
using System;
using System.Collections.Generic;
using com.mivenia.framework.common.logging;

namespace com.mivenia.core
{

  public partial class Core
  {
    #region Enumerations

    /// <summary>
    /// The alias members below share values with the German members, so Enum.Parse("Audio") gives
    /// the same value (2) as SonderformatAudio.
    /// </summary>
    public enum AssetType
    {
      Bild = 0,
      Raw = 1,
      SonderformatAudio = 2,
      SonderformatVideo = 3,
      SonderformatDoKument = 4,
      SonderformatGrafik = 5,
      SonderformatSonstiges = 6,
      Dsgvo = 7,
      Unbekannt = 8,

      // Filtercodes der Web-Schnellsuche (Unbekannt = kein Filter)
      Foto = Bild,
      /// <summary>
      /// Unknown equals SonderformatSonstiges (6), not Unbekannt (8).
      /// </summary>
      Unknown = SonderformatSonstiges,
      Audio = SonderformatAudio,
      Video = SonderformatVideo,
      Document = SonderformatDoKument,
      Graph = SonderformatGrafik,
    }

    /// <summary>
    /// The trailing aliases reuse the values of the first four members, so either spelling parses
    /// to the same value.
    /// </summary>
    public enum ImageSource
    {
      DigitalImage = 0,
      AnalogSlide = 1,
      AnalogPhoto = 2,
      Artwork = 3,

      // Namen, unter denen telvoBex die Quellen anspricht
      Dias = AnalogSlide,
      Papierfotos = AnalogPhoto,
      Kunst = Artwork,
    }

    /// <summary>
    /// Members run without gaps from 0 to 19.
    /// </summary>
    private enum Item
    {
      Keywords = 0,
      LinkedKeywords = 1,
      ToplevelKeywords = 2,
      LocationNames = 3,
      LinkedLocationNames = 4,
      ToplevelLocationNames = 5,
      Categories = 6,
      LinkedCategories = 7,
      ToplevelCategories = 8,
      Persons = 9,
      LinkedPersons = 10,
      Authors = 11,
      VisibilityGroups = 12,
      ClassicUser = 13,
      WebUser = 14,
      SpecialFormats = 15,
      CameraMakes = 16,
      CameraModels = 17,
      Dates = 18,
      AssetFileNames = 19,
    }

    /// <summary>
    /// Each alias equals one base member. The separate upper-case members let a case-sensitive
    /// Enum.Parse accept those spellings as well, for example "ORTE" parses to Ort (2).
    /// </summary>
    public enum ItemType
    {
      Schlagwort = 0,
      Kategorie = 1,
      Ort = 2,
      Person = 3,
      Autor = 4,
      Sichtbarkeitsgruppe = 5,
      Urheber = 6,
      Sonderformat = 7,
      Kameramarke = 8,
      Webuser = 9,
      ClassicUser = 10,
      Dsgvo = 11,

      // Namen, unter denen telvoBex und lorneRa die Begriffsarten ansprechen
      Keyword = Schlagwort, Word = Schlagwort, Wort = Schlagwort, Tag = Schlagwort, KEYWORD = Schlagwort,
      Schlagworte = Schlagwort, SCHLAGWORTE = Schlagwort, TypeSchlagwort = Schlagwort,
      Category = Kategorie, CATEGORY = Kategorie, Kategorien = Kategorie, KATEGORIEN = Kategorie, TypeKategorie = Kategorie,
      Location = Ort, LOCATION = Ort, Orte = Ort, ORTE = Ort, TypeOrt = Ort,
      PERSONEN = Person, TypePerson = Person,
      Author = Autor,
      VisibilityGroup = Sichtbarkeitsgruppe,
      Creator = Urheber,
      SpecialFormat = Sonderformat,
      CameraMake = Kameramarke, CameraBrand = Kameramarke,
      WebUser = Webuser,
      /// <summary>
      /// Classicuser differs from ClassicUser only by case, and both have the value 10.
      /// </summary>
      Classicuser = ClassicUser,
    }

    /// <summary>
    /// Takes no arguments and returns a sequence of strings.
    /// </summary>
    public delegate IEnumerable<string> Items();

    #endregion

    #region Data protection agreements

    /// <summary>
    /// Returns the ids of the agreements stored for the given author.
    /// If maxResults is greater than zero, at most maxResults ids are returned.
    /// </summary>
    public static IEnumerable<uint> GetAgreementsForUrheber(uint id, int maxResults = 0)
    {
      // The tracer is disposed when enumeration finishes or the enumerator is disposed, not when
      // the method returns.
      using (LogManager.GetTracer(Logger))
      {
        // For example, maxResults 5 appends " fetch first 5 rows only"; zero or a negative value
        // adds no clause.
        string limit = maxResults > 0 ? string.Format(" fetch first {0} rows only", maxResults) : string.Empty;
        // The author id is passed as the bound parameter $1 rather than formatted into the text.
        List<string> ids = ExecuteQueryReport("select id from dsgvo_agreement where idurheber=$1" + limit, new object[] { id });
        // A null result yields an empty sequence.
        if (ids == null)
        {
          yield break;
        }

        // The cap is applied again here, so no more than maxResults rows are read even if the
        // query returns more.
        int count = ids.Count;
        if (maxResults > 0 && count > maxResults)
        {
          count = maxResults;
        }

        for (int i = 0; i < count; i++)
        {
          uint agreementId;
          // Rows that are not numeric, or that parse to 0, are skipped, so fewer than count ids
          // can come out.
          if (uint.TryParse(ids[i], out agreementId) && agreementId > 0)
          {
            yield return agreementId;
          }
        }
      }
    }

    /// <summary>
    /// Returns the distinct ids of the images assigned to the agreements of the given author.
    /// </summary>
    public static IEnumerable<uint> GetAssignedImagesForUrheber(uint id, int maxResults)
    {
      using (LogManager.GetTracer(Logger))
      {
        // Remembers the image ids already returned, so each image appears once, in the order it is
        // first found.
        HashSet<uint> found = new HashSet<uint>();
        // maxResults limits the agreements read, not the images returned. For example, with a
        // limit of 3 where two agreements share one image, only 2 ids come out.
        foreach (uint agreementId in GetAgreementsForUrheber(id, maxResults))
        {
          uint imageId = AssignedImageIdOfAgreement(agreementId);
          // An image id of 0 is not returned.
          if (imageId > 0 && !found.Contains(imageId))
          {
            found.Add(imageId);
            yield return imageId;
          }
        }
      }
    }

    /// <summary>
    /// Returns the persons for whom an agreement is stored.
    /// </summary>
    public static IEnumerable<string> GetPersonsWithAgreement()
    {
      string list = "";
      // The call fills list with '~'-separated entries. Its int return value is ignored.
      _getPersonListWithAgreement(ref list, "");
      // Empty entries are dropped, so "a~~b~" yields only a and b.
      foreach (string person in list.Split(new char[] { '~' }))
      {
        if (person.Length > 0)
        {
          yield return person;
        }
      }
    }

    /// <summary>
    /// Returns the persons pictured in the given asset as "prename,lastname".
    /// </summary>
    public static IEnumerable<string> GetPicturedPersonNames(uint id)
    {
      using (LogManager.GetTracer(Logger))
      {
        ImageInformation information = ImageInformation.GetAssetInformation(id);
        foreach (PersonName person in information.PicturedPersonNames)
        {
          // Names are joined with a comma and no escaping.
          yield return person.PreName + "," + person.LastName;
        }
      }
    }

    #endregion

    #region EXIF 16: Extended Database Services

    /// <summary>
    /// Returns an int and takes no arguments.
    /// </summary>
    public delegate int ReorgfunktionsDelegate();

    public delegate int DeletefunktionsDelegate(string node);

    /// <summary>
    /// The first argument is the term to move and the second is the target parent term.
    /// </summary>
    public delegate int MovefunktionsDelegate(string unterbrgriff, string oberbegriff);

    public delegate int RenamefunktionsDelegate(string alt, string neu);

    /// <summary>
    /// The callee writes its result into values. GetPersonsWithAgreement calls a method of this
    /// shape with an empty prefix.
    /// </summary>
    public delegate int ListfunktionsDelegate(ref string values, string prefix);

    /// <summary>
    /// Adds a web user id and a guest id to the list shape above.
    /// </summary>
    public delegate int ListfunktionsDelegateForWebuser(ref string values, string prefix, int idWebUser, int idGuest);

    /// <summary>
    /// The callee writes into result, given filter strings for persons, keywords, locations,
    /// categories and dates, plus web user and guest ids.
    /// </summary>
    public delegate int GetBelongingTreeDelegate(ref string result,
                                                    string personen,
                                                    string schlagworte,
                                                    string orte,
                                                    string kategorien,
                                                    string daten,
                                                    int idWebUser, int idGuest);

    #endregion

    #region REMAINING NATIVEINTERFACE-FUNCTIONS

    #region IMAGE FUNCTIONS


    #endregion

    #region STATE FUNCTIONS

    /// <summary>
    /// bIsConnected is true when the connection is up.
    /// </summary>
    public delegate void DatabaseConnectionStateChanged(bool bIsConnected);

    #endregion

    #endregion
  }
}
