/*
 * Holds the click and double-click handlers of the ID lookup dialog, plus a static import routine
 * for terms. Most handlers get a numeric ID in one of three ways: by parsing the ID text box, by
 * resolving an entry picked in a DlgSelectTree selector through Core, or by parsing text selected
 * in the context box. They then write it into _txtCheckId and the entity combo and refresh the
 * shown result with UpdateEntitaetsResult. The change handlers (rename, delete, approve all) call
 * Core, then either refresh the dialog or report failure in a message box. Import runs from
 * OnTxtImportLinkClicked through HandleImportItems and ImportItems to CheckColumType, and commits
 * only if at least one term was created. Every method runs its body inside a logging tracer scope.
 */
using System;
using System.Windows.Forms;
using System.IO;
using com.mivenia.core;
using com.mivenia.framework.common.logging;
using com.mivenia.telvoBex.settingpanel.@base;
using XMessageBox = com.mivenia.framework.common.ui.XMessageBox;

namespace com.mivenia.telvoBex.commondialog
{
    /// <summary>
    /// Dialog zur Überprüfung einer ID für Nutzer
    /// </summary>
    public partial class DlgLookupId : Form
    {
        #region EventHandler

        /// <summary>
        /// Swaps first name and last name of the person whose ID is in the ID box. Text that is not
        /// a valid unsigned 32-bit number, such as "abc", "-5" or "4294967296", makes TryParse fail
        /// and the click ends silently.
        /// </summary>
        private void OnToggleNameLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                uint iD;
                if (!UInt32.TryParse(_txtCheckId.Text, out iD)) return;

                // On success the result is refreshed so the swapped names show; on failure only a
                // message box appears and the dialog state stays as it was.
                if (Core.TogglePreAndLastName(iD))
                    UpdateEntitaetsResult();
                else
                    XMessageBox.XMessageBox.Show("Person konnte nicht umbenannt werden." + Environment.NewLine +
                        "Bitte prüfen Sie die Logdatei für weitere Details.", "Person umbenennen");
            }
        }

        /// <summary>
        /// Deletes the person whose ID is in the ID box; unparsable text ends the click without a
        /// message, just as in the rename handler.
        /// </summary>
        private void OnLblDeletePersonLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                uint iD;
                if (!UInt32.TryParse(_txtCheckId.Text, out iD)) return;

                if (!Core.DeletePerson(iD))
                    XMessageBox.XMessageBox.Show("Person konnte nicht gelöscht werden." + Environment.NewLine +
                        "Bitte prüfen Sie die Logdatei für weitere Details.", "Person löschen");
                else
                {
                    // The ID box is emptied before the refresh, so it no longer holds the ID of
                    // the person just deleted.
                    _txtCheckId.Text = string.Empty;
                    UpdateEntitaetsResult();
                }
            }
        }

        /// <summary>
        /// Shared pattern of the selector handlers: the selector returns a name, and null or empty
        /// counts as a cancelled choice. Core turns the name into an ID through a ref parameter,
        /// and a false result leaves the dialog unchanged. On success the ID box and entity combo
        /// are filled before UpdateEntitaetsResult runs.
        /// </summary>
        private void OnLblSelectClassicUserLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                string user = DlgSelectTree.SelectClassicUser();
                if (String.IsNullOrEmpty(user)) return;

                // Set to 0 because C# requires a variable passed by ref to be definitely assigned;
                // the value only counts once the Core lookup has returned true.
                uint iD = 0;
                if (!Core.GetClassicUserId(user, ref iD)) return;

                _txtCheckId.Text = iD.ToString();
                _cbCheckEntitaet.Text = ClassicUser;

                UpdateEntitaetsResult();
            }
        }

        /// <summary>
        /// Same flow as the classic user handler, but it resolves a web user and sets the entity
        /// combo to WebUser.
        /// </summary>
        private void OnLblWebUserLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                string webuser = DlgSelectTree.SelectWebuser();
                if (String.IsNullOrEmpty(webuser)) return;

                uint iD = 0;
                if (!Core.GetWebUserId(webuser, ref iD)) return;

                _txtCheckId.Text = iD.ToString();
                _cbCheckEntitaet.Text = WebUser;

                UpdateEntitaetsResult();
            }
        }

        /// <summary>
        /// Same flow for an Urheber, with the entity combo set to DsgvoUrheber.
        /// </summary>
        private void OnLblUrheberLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                string urheber = DlgSelectTree.SelectUrheber();
                if (String.IsNullOrEmpty(urheber)) return;

                uint iD = 0;
                if (!Core.GetUrheberId(urheber, ref iD)) return;

                _txtCheckId.Text = iD.ToString();
                _cbCheckEntitaet.Text = DsgvoUrheber;

                UpdateEntitaetsResult();
            }
        }

        /// <summary>
        /// The DSGVO selector already returns the ID as text, so no Core lookup takes place. For
        /// example "42" parses to 42, while any non-numeric result ends the handler.
        /// </summary>
        private void OnLblSelectDsgvoLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                string dsgvo = DlgSelectTree.SelectDsgvo();
                if (String.IsNullOrEmpty(dsgvo)) return;

                uint iD;
                if (!UInt32.TryParse(dsgvo, out iD)) return;

                _txtCheckId.Text = iD.ToString();
                _cbCheckEntitaet.Text = DsgvoAgreement;

                UpdateEntitaetsResult();
            }
        }

        /// <summary>
        /// Resolves a special format by its description rather than by a name; otherwise it follows
        /// the same pattern.
        /// </summary>
        private void OnLblSonderformatLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                string sonder = DlgSelectTree.SelectSonderformat();
                if (String.IsNullOrEmpty(sonder)) return;

                uint iD = 0;
                if (!Core.GetSpecialFormatIdForDescription(sonder, ref iD)) return;

                _txtCheckId.Text = iD.ToString();
                _cbCheckEntitaet.Text = Sonderformat;

                UpdateEntitaetsResult();
            }
        }

        /// <summary>
        /// Resolves a camera brand to its ID and marks the entity as KameraMarke.
        /// </summary>
        private void OnLblCamerasLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                string marke = DlgSelectTree.SelectKameramarke();
                if (String.IsNullOrEmpty(marke)) return;

                uint iD = 0;
                if (!Core.GetMarkenId(marke, ref iD)) return;

                _txtCheckId.Text = iD.ToString();
                _cbCheckEntitaet.Text = KameraMarke;

                UpdateEntitaetsResult();
            }
        }

        /// <summary>
        /// Resolves a visibility group to its ID and marks the entity as Sichtbarkeitsgruppe.
        /// </summary>
        private void OnLblSichtbarkeitsgruppenLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                string gruppe = DlgSelectTree.SelectSichtbarkeitsgruppe();
                if (String.IsNullOrEmpty(gruppe)) return;

                uint iD = 0;
                if (!Core.GetVisibilityGroupId(gruppe, ref iD)) return;

                _txtCheckId.Text = iD.ToString();
                _cbCheckEntitaet.Text = Sichtbarkeitsgruppe;

                UpdateEntitaetsResult();
            }
        }

        /// <summary>
        /// Takes the currently selected text of the context box as an asset ID, opens the image
        /// tab, hands the ID to TakeId and then clears the combos.
        /// </summary>
        private void OnTxtContextDoubleClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                string id = _txtContext.SelectedText;
                if (string.IsNullOrEmpty(id)) return;

                // Commas become spaces and the result is trimmed, so a selection of "1234,"
                // becomes "1234". A comma inside the number, as in "1,234", becomes "1 234", which
                // uint.TryParse rejects, so nothing happens.
                id = id.Replace(',', ' ');
                id = id.Trim();
                uint iD;
                if (!uint.TryParse(id, out iD)) return;

                // The image tab is selected before TakeId is called.
                _tabAssets.SelectedTab = _tabBild;
                TakeId(iD);

                ClearCombos(null);
            }
        }

        /// <summary>
        /// Closes this dialog first, then opens the special formats settings panel through
        /// DlgCfgManager.
        /// </summary>
        private void OnEditSpecialFormatLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                Close();
                DlgCfgManager.GotoDialog(SettingPanelBase.GetPanelName(SettingPanelBase.SettingPanel.mivenia_Sonderformate), -1);
            }
        }

        /// <summary>
        /// Closes this dialog first, then opens the camera settings panel the same way.
        /// </summary>
        private void OnLblEditMarkeLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                Close();
                DlgCfgManager.GotoDialog(SettingPanelBase.GetPanelName(SettingPanelBase.SettingPanel.mivenia_Cameras), -1);
            }
        }

        /// <summary>
        /// Deletes the consent agreement whose ID is in the ID box; unparsable text ends the click
        /// silently.
        /// </summary>
        private void OnLlDeleteDsgvoLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                uint iD;
                if (!UInt32.TryParse(_txtCheckId.Text, out iD)) return;

                if (!Core.DeleteDsgvoAgreement(iD, true))
                    XMessageBox.XMessageBox.Show(
                        "Einverständniserklärung konnte nicht gelöscht werden." + Environment.NewLine +
                        "Bitte prüfen Sie die Logdatei für weitere Details.", "Einverständniserklärung löschen");
                else
                {
                    _txtCheckId.Text = string.Empty;
                    // Items.Remove compares by Equals, so it only drops an entry stored as a boxed
                    // uint with the same value; if no such entry exists, the list stays unchanged.
                    _cbInvalidIDs.Items.Remove(iD);
                    UpdateEntitaetsResult();
                }
            }
        }

        private void OnTxtImportLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The prompt explains the file format: a header line naming the term type, then
                // one term per line, with persons written as first name,last name.
                DialogResult buttonResult = XMessageBox.XMessageBox.Show(
                    "Begriffe importieren" + Environment.NewLine +
                    Environment.NewLine +
                    "Wählen Sie bitte eine Text-Datei (*.txt) zum Import von Begriffen aus." + Environment.NewLine +
                    "Die Datei hat eine Überschrift und muss pro Zeile einen Begriff enthalten." + Environment.NewLine +
                    "Die Überschrift legt fest, welcher Begriff importiert wird, also z.B.:" + Environment.NewLine +
                    "Schlagwort, Ort, Kategorie, Person" + Environment.NewLine +
                    Environment.NewLine +
                    "Personen werden in der Form Vorname,Nachname angegeben." + Environment.NewLine +
                    Environment.NewLine +
                    "Möchten Sie jetzt eine Text-Datei importieren?", "Begriffe importieren?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, true,
                    "hauptmas.htm#Meldungen");

                // Only an explicit No stops here; any other result goes on to the file picker.
                if (buttonResult == DialogResult.No) return;

                // The filter offers only .txt files and allows a single file; cancelling the
                // picker imports nothing.
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = "Text Dateien (*.txt)|*.txt";
                dlg.Multiselect = false;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    HandleImportItems(dlg.FileName);
                }
            }
        }

        /// <summary>
        /// Shows the outcome of ImportItems. A true result means at least one term was created; the
        /// import is then committed and a message with the counts appears, including the error
        /// count when it is above zero. A false result shows only "no terms created" and does not
        /// commit. That happens for an empty or invalid header, and also when every line was
        /// skipped or failed.
        /// </summary>
        private static void HandleImportItems(string txtFileName)
        {
            using (LogManager.GetTracer(Logger))
            {
                int countCreated;
                int countSkip;
                int countErrors;
                if (ImportItems(txtFileName, out countCreated, out countSkip, out countErrors))
                {
                    if (countErrors > 0)
                    {
                        Core.Commit();
                        XMessageBox.XMessageBox.Show(
                            $"Es wurden {countCreated} Begriffe erzeugt, {countSkip} übersprungen " +
                            $"und es gab {countErrors} Fehler.", "Import von Begriffen", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // Commit runs in both branches, so the created terms are persisted
                        // whether or not some lines failed.
                        Core.Commit();
                        XMessageBox.XMessageBox.Show($"Es wurden {countCreated} Begriffe erzeugt - {countSkip} Zeilen wurde übersprungen.",
                            "Import von Begriffe", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    XMessageBox.XMessageBox.Show("Es wurden keine Begriffe erzeugt.", "Import von Begriffen", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Reads the file line by line and sorts each line into created, skipped or error. The
        /// first line selects the term type. Returns true only if at least one term was created, so
        /// the counts are meaningful on both results but only used by the caller on true.
        /// </summary>
        private static bool ImportItems(string txtFileName, out int countCreated, out int countSkip, out int countErrors)
        {
            using (LogManager.GetTracer(Logger))
            {
                countSkip = 0;
                countCreated = 0;
                countErrors = 0;

                using (StreamReader sr = new StreamReader(txtFileName))
                {
                    string line = sr.ReadLine();
                    if (line == null)
                    {
                        Logger.WarnFormat("Leere Datei wurde nicht importiert");
                        return false;
                    }
                    // The header is trimmed and lowercased before matching, so "  Person " becomes
                    // "person" and is accepted.
                    string headerline = line.Trim().ToLower();

                    Core.ItemType iType;
                    if (!CheckColumType(headerline, out iType))
                    {
                        Logger.WarnFormat("Ungültiger Begriffstyp {0} - darf sein Schlagwort, Ort, Kategorie oder Person", headerline);
                        return false;
                    }

                    // Called once, after the header is validated and before the first line is
                    // processed; it is not reached for empty or invalid files.
                    Core.InitAutomoveBegriffe();

                    // Empty lines are ignored without being counted. Lines are not trimmed here,
                    // so for keyword, location and category imports the raw line is the one that
                    // is checked and inserted.
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (!String.IsNullOrEmpty(line))
                        {
                            // Example: "Anna,Meier" gives 2 parts, "Anna" gives 1 and
                            // "Anna,Meier,Jr" gives 3.
                            string[] splits = line.Split(',');
                            if (iType == Core.ItemType.Person)
                            {
                                // A person line needs exactly two parts; the example
                                // "Anna,Meier,Jr" is skipped and counted.
                                if (splits.Length != 2)
                                {
                                    Logger.WarnFormat("Ungültige Zeile (keine 2 Spalten für Vorname und Name) übersprungen: {0}", line);
                                    countSkip++;
                                }
                                else
                                {
                                    // Each name part is trimmed, so "Anna , Meier" is stored as
                                    // "Anna" and "Meier".
                                    string vorname = splits[0].Trim();
                                    string nachname = splits[1].Trim();

                                    // A person who already exists counts as skipped, and only a
                                    // failed insert counts as an error.
                                    if (!Core.CheckPersonExists(vorname, nachname))
                                    {
                                        if (!Core.InsertPersonQuiet(vorname, nachname))
                                        {
                                            Logger.WarnFormat("Die angegebene Person mit Vorname {0} und Name {1} existiert nicht und konnte nicht angelegt werden", vorname, nachname);
                                            countErrors++;
                                        }
                                        else
                                            countCreated++;
                                    }
                                    else
                                        countSkip++;
                                }
                            }
                            else
                            {
                                // For every type other than person, any comma makes the line
                                // invalid, so "Berlin, Mitte" is skipped instead of being
                                // inserted.
                                if (splits.Length > 1)
                                {
                                    Logger.WarnFormat("Ungültige Zeile: {0} - kein Kommata erlaubt", line);
                                    countSkip++;
                                }
                                else
                                {
                                    // Person never reaches this switch, and it has no default
                                    // branch, so any other type value would be neither counted nor
                                    // inserted.
                                    switch (iType)
                                    {
                                        case Core.ItemType.Schlagworte:
                                            {
                                                if (!Core.CheckKeywordExists(line, false))
                                                {
                                                    if (!Core.InsertKeyword(line))
                                                    {
                                                        Logger.WarnFormat("Das angegebene Quell-Schlagwort {0} existiert nicht und konnte nicht angelegt werden", line);
                                                        countErrors++;
                                                    }
                                                    else
                                                        countCreated++;
                                                }
                                                else
                                                    countSkip++;
                                            }
                                            break;
                                        case Core.ItemType.Kategorien:
                                            {
                                                if (!Core.CheckCategoryExists(line, false))
                                                {
                                                    if (!Core.InsertCategory(line))
                                                    {
                                                        Logger.WarnFormat("Die angegebene Quell-Kategorie {0} existiert nicht und konnte nicht angelegt werden", line);
                                                        countErrors++;
                                                    }
                                                    else
                                                        countCreated++;
                                                }
                                                else
                                                    countSkip++;
                                            }
                                            break;
                                        case Core.ItemType.Orte:
                                            {
                                                if (!Core.CheckLocationExists(line, false))
                                                {
                                                    if (!Core.InsertLocation(line))
                                                    {
                                                        Logger.WarnFormat("Der angegebene Quell-Ort {0} existiert nicht und konnte nicht angelegt werden", line);
                                                        countErrors++;
                                                    }
                                                    else
                                                        countCreated++;
                                                }
                                                else
                                                    countSkip++;
                                            }
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }

                // Example: 3 created, 2 skipped and 1 error gives true, and the caller shows all
                // three counts. A file of duplicates only gives 0 created and returns false, so
                // the caller reports that nothing was created and shows no counts.
                return (countCreated > 0);
            }
        }

        /// <summary>
        /// Maps the lowercased header to a term type. Only the exact singular words match, so
        /// "schlagworte" or "orte" are rejected.
        /// </summary>
        private static bool CheckColumType(string header, out Core.ItemType typ)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The out parameter must be assigned on every path; this preset only matters when
                // the method returns true for "schlagwort".
                typ = Core.ItemType.Schlagworte;
                if (string.IsNullOrEmpty(header)) return false;

                switch (header)
                {
                    case "schlagwort":
                        typ = Core.ItemType.Schlagworte;
                        break;
                    case "ort":
                        typ = Core.ItemType.Orte;
                        break;
                    case "person":
                        typ = Core.ItemType.Person;
                        break;
                    case "kategorie":
                        typ = Core.ItemType.Kategorien;
                        break;
                    default:
                        return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Approves or revokes the audit approval of every asset listed in the handover combo,
        /// depending on the checkbox.
        /// </summary>
        private void OnLlApproveAllLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                int count = 0;
                foreach (object item in _cbHandOverImages.Items)
                {
                    // Each item is unboxed to uint, so the combo must hold boxed uint values; any
                    // other item type throws InvalidCastException.
                    if (Core.ApproveAsset((uint)item, _chkIsApproved.Checked))
                    {
                        // Each change that succeeds is committed at once, so the ones done before
                        // a later failure stay saved; count includes only those successes.
                        Core.Commit();
                        count++;
                    }
                }

                UpdateTooltips();
                // The text of the message follows the checkbox: it reports approval when checked
                // and withdrawal when unchecked.
                XMessageBox.XMessageBox.Show(_chkIsApproved.Checked ? $"Es wurden {count} Assets genehmigt, diese werden ab jetzt " + Environment.NewLine + "beim Audit nicht mehr berücksichtigt." :
                    $"Es wurde für {count} Assets die Audit-Genehmigung entzogen, " + Environment.NewLine + "diese werden ab jetzt wieder beim Audit berücksichtigt.", "Audit-Genehmigung");
            }
        }
        #endregion

        /// <summary>
        /// Opens the asset of the active tab in the classic view. Only one tab can be selected, so
        /// at most one of the two calls runs, and nothing happens when that tab's info object is
        /// null.
        /// </summary>
        private void OnLlShowInClassicLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_tabAssets.SelectedTab == _tabBild && _info != null)
                {
                    Core.ShowImageInClassic(_info.ImageId);
                }
                if (_tabAssets.SelectedTab == _tabVideo && _infoVideo != null)
                {
                    Core.ShowImageInClassic(_infoVideo.ImageId);
                }
            }
        }
    }
}
