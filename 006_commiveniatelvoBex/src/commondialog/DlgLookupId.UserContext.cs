/*
 * Builds a multi-line context description for an ID that the lookup dialog has already resolved,
 * and handles several small dialog events. Each Show…Context method first checks that _lblResult
 * holds text and that Core returns data for the id. If a check fails, it returns and leaves
 * _txtContext unchanged. Otherwise it replaces _txtContext.Text with a header line and appends
 * further lines, each filled by a separate Core query. Editing the ID text or changing the entity
 * combo clears _lblResult, so every Show call returns early until a new result is set. The other
 * handlers reveal the ID entry boxes, step through video frames, place the run menu, and start an
 * external player read from the registry.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using com.mivenia.framework.common;
using com.mivenia.core;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;

namespace com.mivenia.telvoBex.commondialog
{
	/// <summary>
	/// Summary description for DlgLookupId.
	/// </summary>
	public partial class DlgLookupId : Form
	{
        #region controls
        /// <summary>
        /// Shared output box for every Show…Context method. Each method assigns Text once for its
        /// header and only appends after that, so the box shows one entity's context at a time.
        /// </summary>
        private TextBox _txtContext;
        #endregion

        /// <summary>
        /// Resolves the numeric id to a visibility group name and describes it. The optional
        /// details only change the header. The linked asset count and both lists of permitted users
        /// are appended whether or not the details lookup succeeds.
        /// </summary>
        private void ShowVisibilityGroupContext(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The precondition shared by all Show methods: an empty result label means the
                // current ID has not been resolved, so the previous context text is kept.
                if (string.IsNullOrEmpty(_lblResult.Text))
                {
                    return;
                }

                // An id that maps to no group name ends the method here, before anything is
                // written.
                string visibilityGroup = Core.VisibilityGroupForId(id);
                if (string.IsNullOrEmpty(visibilityGroup))
                {
                    return;
                }

                // Both locals must be initialised because they are passed by ref. Their values are
                // used only when GetVisibilityGroupDetails returns true.
                string description = "";
                int colorIndex = 0;
                if (Core.GetVisibilityGroupDetails(visibilityGroup, ref description, ref colorIndex))
                {
                    // A colour index of 0 selects the format without the "with colour" wording.
                    // Both formats still receive the colour name as their second argument. For
                    // example, index 3 produces "Sichtbarkeitsgruppe X mit Farbe" followed by the
                    // name that GetVisibilityGroupColorName returns for 3.
                    _txtContext.Text = string.Format(colorIndex == 0 ? @"Sichtbarkeitsgruppe {0} {1}" : @"Sichtbarkeitsgruppe {0} mit Farbe {1}", visibilityGroup,
                        Core.GetVisibilityGroupColorName(colorIndex));
                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += string.Format("Beschreibung: {0}", description);
                }
                else
                {
                    _txtContext.Text = string.Format("Sichtbarkeitsgruppe: {0}", visibilityGroup);
                }

                _txtContext.Text += Environment.NewLine;
                // The asset count is queried by the numeric id, while the two user lists below are
                // queried by the resolved group name.
                _txtContext.Text += string.Format("Verknüpfte Assets: {0}", Core.CountVisibilityGroupAssets(id));
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += Environment.NewLine;
                // Classic users and web/app users are fetched separately and each list is joined
                // onto a single line by EnumeratorHelper.Join.
                _txtContext.Text += string.Format("berechtigte Classic User: {0}", EnumeratorHelper.Join(Core.GetClassicUsersWithVisibilityGroup(visibilityGroup), false));
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += string.Format("berechtigte Web / App User: {0}", EnumeratorHelper.Join(Core.GetWebUsersWithVisibilityGroup(visibilityGroup), false));
            }
        }

        /// <summary>
        /// Writes a person's profile. The header repeats the result label text and is followed by
        /// the stored first and last name. Each later section appears only when its count is above
        /// zero: authored pictures, pictures showing the person, consent declarations, stored
        /// locations, details, events, and outgoing and incoming links.
        /// </summary>
        private void ShowPersonContext(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(_lblResult.Text))
                {
                    return;
                }

                _txtContext.Text = string.Format("Person: {0}", _lblResult.Text);

                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += Environment.NewLine;
                // A null name object skips only the two name lines. The count-based sections below
                // are still evaluated.
                Core.PersonName personName = Core.GetNameOfPerson(id);
                if (personName != null)
                {
                    _txtContext.Text += string.Format("- Vorname: {0} ", personName.PreName);
                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += string.Format("- Nachname: {0} ", personName.LastName);
                }
                // The count-then-sample pattern used throughout this file: the full count is
                // printed, at most 10 items are fetched for the list, and ", ..." is added when
                // the count exceeds 10. A count of 12 shows ten entries plus ", ...", while a
                // count of exactly 10 shows all ten with no suffix.
                uint countAssetsAsAutor = Core.CountAssetsAsAutor(id);
                if (countAssetsAsAutor > 0)
                {
                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += string.Format(@"- Autor von {0} Bildern: {1} {2}", countAssetsAsAutor, EnumeratorHelper.Join(Core.AssetsPicturedByAutor(id, 10)), countAssetsAsAutor > 10 ? ", ..." : string.Empty);
                }
                uint countAssetsPicturedWithPerson = Core.CountAssetsPicturedWithPerson(id);
                if (countAssetsPicturedWithPerson > 0)
                {
                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += string.Format(@"- abgebildet auf {0} Bildern: {1} {2}", countAssetsPicturedWithPerson, EnumeratorHelper.Join(Core.AssetsPicturedWithPerson(id, 10)), countAssetsPicturedWithPerson > 10 ? ", ..." : string.Empty);
                }
                // Only a single line break comes before this line, so it sits directly under
                // whichever line was written last, without a blank separator.
                uint countAssetsWithDsvgoOfPerson = Core.CountAssetsWithDsvgoOfPerson(id);
                if (countAssetsWithDsvgoOfPerson > 0)
                {
                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += string.Format(@"- DSGVO Einverstänsniserklärungen für {0} Bilder: {1} {2}", countAssetsWithDsvgoOfPerson, EnumeratorHelper.Join(Core.AssetsWithDsgvoOfPerson(id, 10)),
                        countAssetsWithDsvgoOfPerson > 10 ? ", ..." : string.Empty);
                }

                // Locations start a new block after a blank line. Details and events use a single
                // line break, so the three lines form one block.
                uint countLocationsOfPerson = Core.CountLocationsOfPerson(id);
                if (countLocationsOfPerson > 0)
                {
                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += string.Format("Es wurden mit mivenia Family {0} Wohnorte zur Person hinterlegt.", countLocationsOfPerson);
                }

                uint countDetailsOfPerson = Core.CountDetailsOfPerson(id);
                if (countDetailsOfPerson > 0)
                {
                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += string.Format("Es wurden mit mivenia Family {0} Detailinformationen zur Person hinterlegt.", countDetailsOfPerson);
                }

                uint countEventsOfPerson = Core.CountEventsOfPerson(id);
                if (countEventsOfPerson > 0)
                {
                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += string.Format("Es wurden mit mivenia Family {0} Ereignisse zur Person hinterlegt.", countEventsOfPerson);
                }

                // The link count gates the whole outgoing block. Inside it, each category is
                // fetched once to test Any() and again to join its entries, so a category header
                // appears only when it has at least one entry.
                uint countPersonOutLinks = Core.CountPersonOutLinks(id);
                if (countPersonOutLinks > 0)
                {
                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += string.Format("ausgehende Links: {0}", countPersonOutLinks);
                    if (Core.GetPersonKeywordsLinkedOut(id).Any())
                    {
                        _txtContext.Text += Environment.NewLine;
                        _txtContext.Text += string.Format("- Schlagworte: {0}", EnumeratorHelper.Join(Core.GetPersonKeywordsLinkedOut(id), false));
                    }
                    if (Core.GetPersonCategoriesLinkedOut(id).Any())
                    {
                        _txtContext.Text += Environment.NewLine;
                        _txtContext.Text += string.Format("- Kategorien: {0}", EnumeratorHelper.Join(Core.GetPersonCategoriesLinkedOut(id), false));
                    }
                    if (Core.GetPersonLocationsLinkedOut(id).Any())
                    {
                        _txtContext.Text += Environment.NewLine;
                        _txtContext.Text += string.Format("- Orte: {0}", EnumeratorHelper.Join(Core.GetPersonLocationsLinkedOut(id), false));
                    }
                    if (Core.GetPersonPersonsLinkedOut(id).Any())
                    {
                        _txtContext.Text += Environment.NewLine;
                        _txtContext.Text += string.Format("- Personen: {0}", EnumeratorHelper.Join(Core.GetPersonPersonsLinkedOut(id), false));
                    }
                }

                // Mirrors the outgoing block for incoming links, with the same order of categories
                // and the same double fetch per non-empty category.
                uint countPersonInLinks = Core.CountPersonInLinks(id);
                if (countPersonInLinks > 0)
                {
                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += string.Format("eingehende Links: {0}", countPersonInLinks);
                    if (Core.GetPersonKeywordsLinkedIn(id).Any())
                    {
                        _txtContext.Text += Environment.NewLine;
                        _txtContext.Text += string.Format("- Schlagworte: {0}", EnumeratorHelper.Join(Core.GetPersonKeywordsLinkedIn(id), false));
                    }
                    if (Core.GetPersonCategoriesLinkedIn(id).Any())
                    {
                        _txtContext.Text += Environment.NewLine;
                        _txtContext.Text += string.Format("- Kategorien: {0}", EnumeratorHelper.Join(Core.GetPersonCategoriesLinkedIn(id), false));
                    }
                    if (Core.GetPersonLocationsLinkedIn(id).Any())
                    {
                        _txtContext.Text += Environment.NewLine;
                        _txtContext.Text += string.Format("- Orte: {0}", EnumeratorHelper.Join(Core.GetPersonLocationsLinkedIn(id), false));
                    }
                    if (Core.GetPersonPersonsLinkedIn(id).Any())
                    {
                        _txtContext.Text += Environment.NewLine;
                        _txtContext.Text += string.Format("- Personen: {0}", EnumeratorHelper.Join(Core.GetPersonPersonsLinkedIn(id), false));
                    }
                }
            }
        }

        /// <summary>
        /// Describes a special file format by id. A null detail record ends the method without
        /// writing anything. Otherwise the header, the format's properties, and two asset counts
        /// are appended.
        /// </summary>
        private void ShowSpecialFormatContext(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(_lblResult.Text))
                {
                    return;
                }

                Core.SpecialFormatDetail specialFormatDetail = Core.GetSpecialFormatDetailForId(id);
                if (specialFormatDetail == null)
                {
                    return;
                }
                _txtContext.Text = string.Format("Sonderformat {0} ", specialFormatDetail.Beschreibung);

                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += string.Format("- Beschreibung: {0}", specialFormatDetail.Beschreibung);
                _txtContext.Text += Environment.NewLine;
                // The extension is lowercased and prefixed with a dot for display. The asset line
                // further down prints Extension in its stored case.
                _txtContext.Text += string.Format("- Datei-Erweiterung: .{0}", specialFormatDetail.Extension.ToLower());
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += string.Format("- Typ: {0}", specialFormatDetail.TypName);
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += string.Format("- ist aktiv: {0}", specialFormatDetail.IsActive.JaNein());
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += Environment.NewLine;
                // This count is taken per format type, so it can include assets of other
                // extensions that share the type. The count below is taken for this specific
                // format id.
                _txtContext.Text += string.Format("Es gibt {0} Assets mit dem Sonderformat-Typ {1} in der Datenbank.", Core.GetCountAssetsWithSpecialFormatType(specialFormatDetail.Typ), specialFormatDetail.TypName);

                uint countSpecialFormatAssets = Core.CountSpecialFormatAssets(id);
                if (countSpecialFormatAssets > 0)
                {
                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += string.Format(@"Es gibt {0} Assets mit der Dateierweiterung {1}: {2} {3}", countSpecialFormatAssets, specialFormatDetail.Extension, EnumeratorHelper.Join(Core.AssetsWithSpecialFormat(id, 10)), countSpecialFormatAssets > 10 ? ", ..." : string.Empty);
                }
            }
        }

        /// <summary>
        /// Describes a web user by id. A null record, or one whose SuccessfullyRead flag is false,
        /// ends the method without output. Web-side data and permissions come from the detail
        /// object. App permissions and settings are looked up by login. Login statistics are looked
        /// up by the numeric id.
        /// </summary>
        private void ShowWebuserContext(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(_lblResult.Text))
                {
                    return;
                }

                Core.WebuserDetail webuserDetail = Core.WebUserDetailsForId(id);
                if ((webuserDetail == null) || (!webuserDetail.SuccessfullyRead))
                {
                    return;
                }
                _txtContext.Text = string.Format("Webuser: {0}", webuserDetail.Login);

                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += @"persönliche Daten";
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += string.Format("- Login: {0}", webuserDetail.Login);
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += string.Format("- Vorname: {0}", webuserDetail.Vorname);
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += string.Format("- Name: {0}", webuserDetail.Name);
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += string.Format("- Email: {0}", webuserDetail.EMail);
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += string.Format("- Sprache: {0}", webuserDetail.Sprache);
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += Environment.NewLine;
                // Visibility groups for web users are resolved by login, not by id.
                _txtContext.Text += string.Format("Sichtbarkeitsgruppen: {0}", EnumeratorHelper.Join(Core.GetVisibilityGroupsForWebUser(webuserDetail.Login), false));

                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += @"Berechtigungen in der Webapplikation";
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += string.Format("- Administrator-Recht: {0}", webuserDetail.IsAdmin.JaNein());
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += string.Format("- Upload: {0}", webuserDetail.MayUpload.JaNein());
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += string.Format("- Download: {0}", webuserDetail.MayDownload.JaNein());
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += string.Format("- IPTC Daten anzeigen: {0}", webuserDetail.MaySeeIptc.JaNein());

                // The app permission, settings and upload-preset blocks are written only when the
                // login has the APP_MayUse permission. Every value inside is a separate Core
                // lookup by login and permission or setting name.
                if (Core.HasAppuserPermission(webuserDetail.Login, "APP_MayUse"))
                {
                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += @"Berechtigungen in der mivenia App";
                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += string.Format("- Upload: {0}", Core.HasAppuserPermission(webuserDetail.Login, "APP_MayUpload").JaNein());
                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += string.Format("- Autotagging nach Upload: {0}", Core.HasAppuserPermission(webuserDetail.Login, "APP_Autotagging").JaNein());
                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += string.Format("- Download: {0}", Core.HasAppuserPermission(webuserDetail.Login, "APP_MayDownload").JaNein());
                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += string.Format("- Sonderformate: {0}", Core.HasAppuserPermission(webuserDetail.Login, "APP_Specialformat").JaNein());
                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += string.Format("- Beschriftung / löschen eigener Assets: {0}", Core.HasAppuserPermission(webuserDetail.Login, "APP_MayEdit").JaNein());
                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += string.Format("- Beschriftung / löschen aller Assets: {0}", Core.HasAppuserPermission(webuserDetail.Login, "APP_MayEditAll").JaNein());

                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += @"Einstellungen in der mivenia App";
                    _txtContext.Text += Environment.NewLine;
                    // The edition and the upload-preset values are printed exactly as
                    // GetAppUserSetting returns them. The three flag settings below are passed
                    // through JaNein instead.
                    _txtContext.Text += string.Format("- Edition: {0}", Core.GetAppUserSetting(webuserDetail.Login, "LizensierteEdition"));
                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += string.Format("- Bei Upload verschieben: {0}", Core.GetAppUserSetting(webuserDetail.Login, "BeiUploadVerschieben").JaNein());
                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += string.Format("- Autotagging nach Upload: {0}", Core.GetAppUserSetting(webuserDetail.Login, "UploadAutotagging").JaNein());
                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += string.Format("- Element-Auswahllisten bei Suche anzeigen: {0}", Core.GetAppUserSetting(webuserDetail.Login, "TrefferlisteBeiSuche").JaNein());

                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += @"Vorbelegungen der mivenia App für Uploads";
                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += string.Format("- Autor: {0}", Core.GetAppUserSetting(webuserDetail.Login, "VorbelegungUploadAutor"));
                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += string.Format("- Kategorien: {0}", Core.GetAppUserSetting(webuserDetail.Login, "VorbelegungUploadKategorien"));
                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += string.Format("- Schlagworte: {0}", Core.GetAppUserSetting(webuserDetail.Login, "VorbelegungUploadSchlagworte"));
                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += string.Format("- abgebildete Personen: {0}", Core.GetAppUserSetting(webuserDetail.Login, "VorbelegungUploadPersonen"));
                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += string.Format("- Orte: {0}", Core.GetAppUserSetting(webuserDetail.Login, "VorbelegungUploadOrte"));
                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += string.Format("- IPTC Copyright: {0}", Core.GetAppUserSetting(webuserDetail.Login, "VorbelegungUploadIPTCCopyright"));
                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += string.Format("- Sichtbarkeitsgruppen: {0}", Core.GetAppUserSetting(webuserDetail.Login, "VorbelegungUploadSichtbarkeitsgruppen"));
                }
                // The statistics block is written for every web user, including those without app
                // access.
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += "Statistik";
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += string.Format("- Konto gesperrt: {0}", webuserDetail.IsLocked.JaNein());
                _txtContext.Text += Environment.NewLine;
                // APP_MayUse is queried again here, so the statistics show the value even when the
                // app blocks above were skipped.
                _txtContext.Text += string.Format("- darf App verwenden: {0}", Core.HasAppuserPermission(webuserDetail.Login, "APP_MayUse").JaNein());
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += string.Format("- muss Passwort ändern: {0}", webuserDetail.MustChangePassword.JaNein());
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += string.Format("- Anzahl Logins als Webuser: {0}", webuserDetail.CountLogin);
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += string.Format("- Letzter Login als Webuser: {0}", Core.LastLoginWebUser(id));
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += string.Format("- Anzahl Fehlversuche Login als Webuser: {0}", Core.CountErrorsLoginWebUser(id));
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += string.Format("- Anzahl Logins als Appuser: {0}", Core.CountLoginAppUser(id));
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += string.Format("- Letzter Login als Appuser: {0}", Core.LastLoginAppUser(id));
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += string.Format("- Anzahl Fehlversuche Login als Appuser: {0}", Core.CountErrorsLoginAppUser(id));
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += string.Format("- Anzahl Downloads: {0}", webuserDetail.CountDownloads);
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += string.Format("- Anzahl Uploads: {0}", webuserDetail.CountUploads);
            }
        }

        /// <summary>
        /// Describes a classic user. The id is resolved to a user name, and an empty name ends the
        /// method. The output lists the user's visibility groups, then the granted and non-granted
        /// function rights, then login and asset statistics.
        /// </summary>
        private void ShowClassicuserContext(uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(_lblResult.Text))
                {
                    return;
                }

                string classicUser = Core.UserForId(id);
                if (string.IsNullOrEmpty(classicUser))
                {
                    return;
                }

                _txtContext.Text = string.Format("Classic User: {0}", classicUser);
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += "Berechtigungen";
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += string.Format("- Sichtbarkeitsgruppen: {0}", EnumeratorHelper.Join(Core.GetVisibilityGroupsForClassicUser(classicUser), false));
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += "erteilte Funktionsrechte";
                // Two passes over the same Permission.Permissions list: this pass collects the
                // rights the user has, and the next collects those the user lacks. Each pass calls
                // HasClassicUserPermission once per permission.
                foreach (string permission in com.mivenia.core.permission.Permission.Permissions)
                {
                    if (Core.HasClassicUserPermission(classicUser, permission))
                    {
                        _txtContext.Text += Environment.NewLine;
                        _txtContext.Text += string.Format("- {0}", permission);
                    }
                }

                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += "nicht erteilte Funktionsrechte";
                foreach (string permission in com.mivenia.core.permission.Permission.Permissions)
                {
                    if (!Core.HasClassicUserPermission(classicUser, permission))
                    {
                        _txtContext.Text += Environment.NewLine;
                        _txtContext.Text += string.Format("- {0}", permission);
                    }
                }

                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += "Statistik";
                _txtContext.Text += Environment.NewLine;
                // The lock state, login count and last login are looked up by the numeric id,
                // while the rights above are looked up by user name.
                _txtContext.Text += string.Format("- User ist gesperrt: {0}", Core.IsUserLocked(id).JaNein());
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += string.Format("- Anzahl Logins: {0}", Core.CountLoginClassicUser(id));
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += string.Format("- Letzter Login: {0}", Core.LastLoginClassicUser(id));

                // The imported count is printed even when it is zero. The sample list follows only
                // for a positive count and is capped at 10. For example, 25 imports show ten
                // entries followed by ", ...".
                int countImportedAssetsByClassicUser = Core.CountImportedAssetsByClassicUser(id);
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += string.Format("- Anzahl Assets importiert: {0}", countImportedAssetsByClassicUser);
                if (countImportedAssetsByClassicUser > 0)
                {
                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += string.Format(@"- zuletzt importierte Assets: {0} {1}", EnumeratorHelper.Join(Core.AssetsImportedByClassicUser(id, 10)), countImportedAssetsByClassicUser > 10 ? ", ..." : string.Empty);
                }
                _txtContext.Text += Environment.NewLine;
                // Deleted assets are reported only as a number, with no sample list.
                _txtContext.Text += string.Format("- Anzahl Assets gelöscht: {0}", Core.CountDeletedAssetsByClassicUser(id));
                // Marked assets follow the same pattern as imports: the count is always printed,
                // and a sample of up to 10 entries is added when the count is positive.
                int countMarkedAssetsByClassicUser = Core.CountMarkedAssetsByClassicUser(id);
                _txtContext.Text += Environment.NewLine;
                _txtContext.Text += string.Format("- Anzahl Assets markiert: {0}", countMarkedAssetsByClassicUser);
                if (countMarkedAssetsByClassicUser > 0)
                {
                    _txtContext.Text += Environment.NewLine;
                    _txtContext.Text += string.Format(@"- aktuell markierte Assets: {0} {1}", EnumeratorHelper.Join(Core.AssetsMarkedByClassicUser(id, 10)), countMarkedAssetsByClassicUser > 10 ? ", ..." : string.Empty);
                }
            }
        }

        /// <summary>
        /// Reveals the image-ID entry box and moves focus to it so typing goes there. Nothing in
        /// this handler hides it again.
        /// </summary>
        private void TsBildIdLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _txtEnterImageId.Visible = true;
                _txtEnterImageId.Focus();
            }
        }

        /// <summary>
        /// Re-validates the check ID on every edit. The result label is cleared first, so a stale
        /// result never stays next to new input and the Show methods return early.
        /// </summary>
        private void TxtCheckIdTextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _lblResult.Text = string.Empty;
                if (string.IsNullOrEmpty(_txtCheckId.Text))
                {
                    _btnCheckEntitaet.Enabled = false;
                    return;
                }
                uint checkId;
                // Text that fails uint parsing disables the check button. This covers letters,
                // negative numbers such as "-5", and values above uint.MaxValue such as
                // "4294967296".
                if (!uint.TryParse(_txtCheckId.Text, out checkId))
                {
                    _btnCheckEntitaet.Enabled = false;
                    return;
                }
                // The button needs both a selected entity and a non-zero ID. "0" parses
                // successfully but still leaves it disabled, and "42" with an empty entity combo
                // also leaves it disabled.
                _btnCheckEntitaet.Enabled = !string.IsNullOrEmpty(_cbCheckEntitaet.Text) && (checkId != 0);
            }
        }

        /// <summary>
        /// Changing the entity type invalidates any previous result, so the label is cleared before
        /// UpdateEntitaetsResult runs.
        /// </summary>
        private void CbCheckEntitaetSelectedIndexChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _lblResult.Text = string.Empty;
                UpdateEntitaetsResult();
            }
        }

        /// <summary>
        /// Same as the image-ID link: shows the video-ID box and focuses it.
        /// </summary>
        private void TsVideoIdLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _txtEnterVideoId.Visible = true;
                _txtEnterVideoId.Focus();
            }
        }

        /// <summary>
        /// Opens the run menu below the button, or above it when the menu's bottom would pass the
        /// height of the primary screen's working area. For example, a computed Y of 900 with a
        /// menu height of 200 against a working height of 1040 gives 1100 &gt; 1040, so the menu is
        /// shown at offset (0, -200).
        /// </summary>
        private void ButtonRunClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var screenPosition = _buttonRun.PointToScreen(new Point(_buttonRun.Left, _buttonRun.Bottom));
                contextMenuStrip1.Show(_buttonRun, (screenPosition.Y + contextMenuStrip1.Size.Height) > Screen.PrimaryScreen.WorkingArea.Height
                    ? new Point(0, -contextMenuStrip1.Size.Height)
                    : new Point(0, _buttonRun.Height));
            }
        }

        /// <summary>
        /// The four frame buttons each delegate to the matching Goto…Frame method inside a trace
        /// scope. All frame stepping logic lives in those methods.
        /// </summary>
        private void ButtonPreviousFrameClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                GotoPreviousFrame();
            }
        }

        private void ButtonFirstFrameClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                GotoFirstFrame();
            }
        }

        private void ButtonNextFrameClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                GotoNextFrame();
            }
        }

        private void ButtonLastFrameClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                GotoLastFrame();
            }
        }

        /// <summary>
        /// Plays the current video with a player configured per extension under a registry value
        /// named "Sonderformat_" plus the extension. The lowercase name is tried first, then the
        /// uppercase name. For example, "clip.Mp4" tries Sonderformat_mp4 and then
        /// Sonderformat_MP4. A candidate is used only if its value is non-empty and names an
        /// existing file.
        /// </summary>
        private void AbspielenToolStripMenuItemClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Path.GetExtension includes the leading dot and returns an empty string for a
                // name without an extension, which skips both lookups and goes straight to the
                // error message.
                var extension = Path.GetExtension(_currentVideoFileName);
                if (!string.IsNullOrEmpty(extension))
                {
                    extension = extension.Replace(".", "");
                    extension = extension.ToLower();
                    var variableName = "Sonderformat_" + extension;
                    var programm = RegistryAccessor.HKCUReadString(@"Software\VB and VBA Program Settings\PictureDB\picdb", variableName);
                    // Checking File.Exists lets a registry entry pointing to a missing program
                    // fall through to the next candidate or to the message box, instead of being
                    // passed to Process.Start.
                    if (!string.IsNullOrEmpty(programm) && File.Exists(programm))
                    {
                        // The video path is passed in quotes as the argument string, so a path
                        // containing spaces reaches the player as a single argument.
                        System.Diagnostics.Process.Start(programm, "\"" + _currentVideoFileName + "\"");
                        // Returning here is what keeps the error message from appearing after a
                        // successful start.
                        return;
                    }
                    // The retry uses the same key with the extension uppercased, covering settings
                    // stored under that spelling.
                    extension = extension.ToUpper();
                    variableName = "Sonderformat_" + extension;
                    programm = RegistryAccessor.HKCUReadString(@"Software\VB and VBA Program Settings\PictureDB\picdb", variableName);
                    if (!string.IsNullOrEmpty(programm) && File.Exists(programm))
                    {
                        System.Diagnostics.Process.Start(programm, "\"" + _currentVideoFileName + "\"");
                        return;
                    }
                }
                // Reached when the video has no extension or when neither registry spelling names
                // an existing program. The message asks the user to correct the settings and try
                // again.
                XMessageBox.Show(this, @"Fehler beim Abspielen des Videos: " + Environment.NewLine +
                                       @"Für das aktuelle Video wurde noch kein Sonderformat-Player definiert." + Environment.NewLine + Environment.NewLine +
                                       @"Bitte korrigieren Sie die " + XMessageBox.UserLink("Einstellungen") + @" und versuchen es erneut.", @"mivenia Video",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk, false);
            }
        }
    }
}
