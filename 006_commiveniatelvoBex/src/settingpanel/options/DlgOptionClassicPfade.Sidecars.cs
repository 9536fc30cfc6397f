/*
 * Lets the user edit nine sidecar rows, shown three at a time as sets 1 to 3, and pick folders or
 * editor programs for the panel's other path fields. The _currentSidecarSet field ties the sidecar
 * code together. StoreSideCars saves that set's rows through Core, ActivateSideCarSet enables only
 * that set's controls and passes the number to Core, and EnableSidecarSlider sets the prev and
 * next buttons from it. A page change must store with the old number, change the field, activate,
 * then call ReadSidCars to refill the boxes. Each picker button hands one text box by reference to
 * SelectFolder or SelectFile with a dialog title.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using com.mivenia.framework.common.logging;
using com.mivenia.framework.common;
using com.mivenia.framework.common.ui;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.core;

namespace com.mivenia.telvoBex.settingpanel.options
{
    public partial class DlgOptionClassicPfade : SettingPanelBase
    {

        /// <summary>
        /// Calls ClearToolTips before registering the texts below, so a repeated call sets up this
        /// list again instead of adding it on top of what was registered before.
        /// </summary>
        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                ClearToolTips();
                AdditionalToolTip(_btnClearBildeditoren, "Alle Angaben zu Bildeditoren löschen");
                AdditionalToolTip(_btnClearZusatzdateien, "Alle Angaben zu den aktiven Zusatzdateien löschen");
                AdditionalToolTip(_btnSelectArbeitsverzeichnis, "Arbeitsverzeichnis auswählen");
                AdditionalToolTip(_btnSelectBildeditor_Pfad_1, "Bildeditor_Pfad_1 Verzeichnis auswählen");
                AdditionalToolTip(_btnSelectBildeditor_Pfad_2, "Bildeditor_Pfad_2 Verzeichnis auswählen");
                AdditionalToolTip(_btnSelectBildeditor_Pfad_3, "Bildeditor_Pfad_3 Verzeichnis auswählen");
                AdditionalToolTip(_btnSelectDatenbankverzeichnis, "Datenbankverzeichnis auswählen");
                AdditionalToolTip(_btnSelectEigeneAbfragenVerzeichnis, "Verzeichnis für eigene Abfragen auswählen");
                AdditionalToolTip(_btnSelectPapierkorb, "Verzeichnis für Papierkorb auswählen");
                AdditionalToolTip(_btnSelectAutoUpdateVerzeichnis, "Verzeichnis für automatische Client Updates (ZID) auswählen");


                // Each of the nine sidecar path buttons gets its own text; the buttons themselves
                // are enabled or disabled per set by ToggleSideCarSet.
                AdditionalToolTip(_btnSelectZusatzdatei_SidePfad_1, "Zusatzdatei_SidePfad_1 Verzeichnis auswählen");
                AdditionalToolTip(_btnSelectZusatzdatei_SidePfad_2, "Zusatzdatei_SidePfad_2 Verzeichnis auswählen");
                AdditionalToolTip(_btnSelectZusatzdatei_SidePfad_3, "Zusatzdatei_SidePfad_3 Verzeichnis auswählen");
                AdditionalToolTip(_btnSelectZusatzdatei_SidePfad_4, "Zusatzdatei_SidePfad_4 Verzeichnis auswählen");
                AdditionalToolTip(_btnSelectZusatzdatei_SidePfad_5, "Zusatzdatei_SidePfad_5 Verzeichnis auswählen");
                AdditionalToolTip(_btnSelectZusatzdatei_SidePfad_6, "Zusatzdatei_SidePfad_6 Verzeichnis auswählen");
                AdditionalToolTip(_btnSelectZusatzdatei_SidePfad_7, "Zusatzdatei_SidePfad_7 Verzeichnis auswählen");
                AdditionalToolTip(_btnSelectZusatzdatei_SidePfad_8, "Zusatzdatei_SidePfad_8 Verzeichnis auswählen");
                AdditionalToolTip(_btnSelectZusatzdatei_SidePfad_9, "Zusatzdatei_SidePfad_9 Verzeichnis auswählen");

                AdditionalToolTip(_btnSelectBackupverzeichnis , "Backup Verzeichnis auswählen");
                AdditionalToolTip(_btnSelectBackupverzeichnisAssets, "Backup Verzeichnis für Assets auswählen");

                // The prev and next buttons page through the three sidecar sets; whether each one
                // is clickable is decided by EnableSidecarSlider.
                AdditionalToolTip(_btnActivatePrev, "Aktiviert das vorige Set von Zusatzdaien");
                AdditionalToolTip(_btnActivateNext, "Aktiviert das nächste Set von Zusatzdaien");

                // These tooltips go on labels rather than buttons, and AdditionalToolTip is called
                // for them in the same way.
                AdditionalToolTip(_lblToolAnzeigen, "Wechsel zur mivenia Ablageverwaltung");
                AdditionalToolTip(_lblToolEmptyTrash, "löscht alle im Papierkorb abgelegten Dateien");
                AdditionalToolTip(_lblToolEmptyCache, "löscht alle im Arbeitsverzeichnis abgelegten Dateien");
            }
        }

        /// <summary>
        /// Reads a string from the current user's registry under the picdb key, using the value
        /// name "sideCarEditor_" plus the trimmed extension, with an empty default. For example, "
        /// xmp " looks up "sideCarEditor_xmp". The text box is written only when the result is
        /// non-empty, so a missing or empty registry value leaves the box's current text as it was.
        /// Trim is called on the extension, so it must not be null.
        /// </summary>
        private static void GetSideCarPathFromRegistry(string sideCarErweiterung, ref XTextBox path)
        {
            using (LogManager.GetTracer(Logger))
            {
                string sideCarPath = RegistryAccessor.HKCUReadString("Software\\VB and VBA Program Settings\\PictureDB\\picdb", "sideCarEditor_" + sideCarErweiterung.Trim(), String.Empty);
                if (!string.IsNullOrEmpty(sideCarPath))
                {
                    path.Text = sideCarPath;
                }
            }
        }

        /// <summary>
        /// Leaves exactly one of the three sets editable when set is 1, 2 or 3; for any other
        /// number all nine rows end up disabled, because ToggleSideCarSet ignores unknown numbers.
        /// </summary>
        private void ActivateSideCarSet(int set)
        {
            using (LogManager.GetTracer(Logger))
            {
                // All three sets are disabled first so the set that was active before loses its
                // enabled state, whichever it was.
                ToggleSideCarSet(1, false);
                ToggleSideCarSet(2, false);
                ToggleSideCarSet(3, false);

                ToggleSideCarSet(set, true);

                // Core is told the same set number that was just enabled in the UI.
                Core.ActivateSideCarSet(set);
                // EnableSidecarSlider reads _currentSidecarSet, not the set parameter, so callers
                // must have updated that field before calling this method, as both page buttons
                // do.
                EnableSidecarSlider();
            }

        }

        /// <summary>
        /// Maps set 1 to rows 1 to 3, set 2 to rows 4 to 6 and set 3 to rows 7 to 9, and sets
        /// Enabled on the five controls of each row: extension, sidecar extension, description,
        /// path box and path button. Any other set number changes nothing.
        /// </summary>
        private void ToggleSideCarSet(int set, bool flag)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (set == 1)
                {   
                    _txtZusatzdatei_Erweiterung_1.Enabled = flag;
                    _txtZusatzdatei_Side_Erweiterung_1.Enabled = flag;
                    _txtZusatzdatei_Beschreibung_1.Enabled = flag;
                    _txtZusatzdatei_SidePfad_1.Enabled = flag;
                   _btnSelectZusatzdatei_SidePfad_1.Enabled = flag;

                    _txtZusatzdatei_Erweiterung_2.Enabled = flag;
                    _txtZusatzdatei_Side_Erweiterung_2.Enabled = flag;
                    _txtZusatzdatei_Beschreibung_2.Enabled = flag;
                    _txtZusatzdatei_SidePfad_2.Enabled = flag;
                   _btnSelectZusatzdatei_SidePfad_2.Enabled = flag;

                    _txtZusatzdatei_Erweiterung_3.Enabled = flag;
                    _txtZusatzdatei_Side_Erweiterung_3.Enabled = flag;
                    _txtZusatzdatei_Beschreibung_3.Enabled = flag;
                    _txtZusatzdatei_SidePfad_3.Enabled = flag;
                   _btnSelectZusatzdatei_SidePfad_3.Enabled = flag;
                }

                if (set == 2)
                {
                    _txtZusatzdatei_Erweiterung_4.Enabled = flag;
                    _txtZusatzdatei_Side_Erweiterung_4.Enabled = flag;
                    _txtZusatzdatei_Beschreibung_4.Enabled = flag;
                    _txtZusatzdatei_SidePfad_4.Enabled = flag;
                   _btnSelectZusatzdatei_SidePfad_4.Enabled = flag;

                    _txtZusatzdatei_Erweiterung_5.Enabled = flag;
                    _txtZusatzdatei_Side_Erweiterung_5.Enabled = flag;
                    _txtZusatzdatei_Beschreibung_5.Enabled = flag;
                    _txtZusatzdatei_SidePfad_5.Enabled = flag;
                   _btnSelectZusatzdatei_SidePfad_5.Enabled = flag;

                    _txtZusatzdatei_Erweiterung_6.Enabled = flag;
                    _txtZusatzdatei_Side_Erweiterung_6.Enabled = flag;
                    _txtZusatzdatei_Beschreibung_6.Enabled = flag;
                    _txtZusatzdatei_SidePfad_6.Enabled = flag;
                   _btnSelectZusatzdatei_SidePfad_6.Enabled = flag;

                }

                if (set == 3)
                {
                    _txtZusatzdatei_Erweiterung_7.Enabled = flag;
                    _txtZusatzdatei_Side_Erweiterung_7.Enabled = flag;
                    _txtZusatzdatei_Beschreibung_7.Enabled = flag;
                    _txtZusatzdatei_SidePfad_7.Enabled = flag;
                   _btnSelectZusatzdatei_SidePfad_7.Enabled = flag;

                    _txtZusatzdatei_Erweiterung_8.Enabled = flag;
                    _txtZusatzdatei_Side_Erweiterung_8.Enabled = flag;
                    _txtZusatzdatei_Beschreibung_8.Enabled = flag;
                    _txtZusatzdatei_SidePfad_8.Enabled = flag;
                   _btnSelectZusatzdatei_SidePfad_8.Enabled = flag;

                    _txtZusatzdatei_Erweiterung_9.Enabled = flag;
                    _txtZusatzdatei_Side_Erweiterung_9.Enabled = flag;
                    _txtZusatzdatei_Beschreibung_9.Enabled = flag;
                    _txtZusatzdatei_SidePfad_9.Enabled = flag;
                   _btnSelectZusatzdatei_SidePfad_9.Enabled = flag;
                }
            }
        }

        /// <summary>
        /// Sends the active set's three rows to Core as nine strings, ordered per row as extension,
        /// sidecar extension and description. For example, set 2 sends rows 4, 5 and 6 with the
        /// leading argument 2. The path boxes are not passed here. If _currentSidecarSet is outside
        /// 1 to 3, an error is logged and Core is not called.
        /// </summary>
        private void StoreSideCars()
        {
            using (LogManager.GetTracer(Logger))
            {
                switch (_currentSidecarSet)
                {
                    case 1:
                        Core.StoreSideCars(1,
                            _txtZusatzdatei_Erweiterung_1.Text, _txtZusatzdatei_Side_Erweiterung_1.Text, _txtZusatzdatei_Beschreibung_1.Text,
                                        _txtZusatzdatei_Erweiterung_2.Text, _txtZusatzdatei_Side_Erweiterung_2.Text, _txtZusatzdatei_Beschreibung_2.Text,
                                        _txtZusatzdatei_Erweiterung_3.Text, _txtZusatzdatei_Side_Erweiterung_3.Text, _txtZusatzdatei_Beschreibung_3.Text);
                        break;
                    case 2:
                        Core.StoreSideCars(2,
                            _txtZusatzdatei_Erweiterung_4.Text, _txtZusatzdatei_Side_Erweiterung_4.Text, _txtZusatzdatei_Beschreibung_4.Text,
                                        _txtZusatzdatei_Erweiterung_5.Text, _txtZusatzdatei_Side_Erweiterung_5.Text, _txtZusatzdatei_Beschreibung_5.Text,
                                        _txtZusatzdatei_Erweiterung_6.Text, _txtZusatzdatei_Side_Erweiterung_6.Text, _txtZusatzdatei_Beschreibung_6.Text);
                        break;
                    case 3:
                        Core.StoreSideCars(3,
                            _txtZusatzdatei_Erweiterung_7.Text, _txtZusatzdatei_Side_Erweiterung_7.Text, _txtZusatzdatei_Beschreibung_7.Text,
                                        _txtZusatzdatei_Erweiterung_8.Text, _txtZusatzdatei_Side_Erweiterung_8.Text, _txtZusatzdatei_Beschreibung_8.Text,
                                        _txtZusatzdatei_Erweiterung_9.Text, _txtZusatzdatei_Side_Erweiterung_9.Text, _txtZusatzdatei_Beschreibung_9.Text);
                        break;
                    default:
                        Logger.ErrorFormat("Ungültiger SidecarSet {0}", _currentSidecarSet);
                        break;
                }                
            }
        }

        /// <summary>
        /// Core fills a flat list in which row n takes the three entries starting at index 3*(n-1),
        /// in the order extension, sidecar extension, description. A row is filled only when the
        /// list is long enough to hold its whole triplet. For example, with 7 entries rows 1 and 2
        /// are filled, the seventh entry is ignored, and rows 3 to 9 keep their earlier text. All
        /// nine rows are filled, not only the active set.
        /// </summary>
        private void ReadSidCars()
        {
            using (LogManager.GetTracer(Logger))
            {
                List<string> sidecarValues = new List<string>();
                Core.ReadSideCars(ref sidecarValues);

                string[] values = sidecarValues.ToArray();
                // Each guard checks that the length exceeds the triplet's last index; here index 2
                // needs at least 3 entries.
                if (values.Length > 2)
                {
                    _txtZusatzdatei_Erweiterung_1.Text = values[0];
                    _txtZusatzdatei_Side_Erweiterung_1.Text = values[1];
                    _txtZusatzdatei_Beschreibung_1.Text = values[2];
                }

                if (values.Length > 5)
                {
                    _txtZusatzdatei_Erweiterung_2.Text = values[3];
                    _txtZusatzdatei_Side_Erweiterung_2.Text = values[4];
                    _txtZusatzdatei_Beschreibung_2.Text = values[5];
                }

                if (values.Length > 8)
                {
                    _txtZusatzdatei_Erweiterung_3.Text = values[6];
                    _txtZusatzdatei_Side_Erweiterung_3.Text = values[7];
                    _txtZusatzdatei_Beschreibung_3.Text = values[8];
                }

                if (values.Length > 11)
                {
                    _txtZusatzdatei_Erweiterung_4.Text = values[9];
                    _txtZusatzdatei_Side_Erweiterung_4.Text = values[10];
                    _txtZusatzdatei_Beschreibung_4.Text = values[11];
                }

                if (values.Length > 14)
                {
                    _txtZusatzdatei_Erweiterung_5.Text = values[12];
                    _txtZusatzdatei_Side_Erweiterung_5.Text = values[13];
                    _txtZusatzdatei_Beschreibung_5.Text = values[14];
                }

                if (values.Length > 17)
                {
                    _txtZusatzdatei_Erweiterung_6.Text = values[15];
                    _txtZusatzdatei_Side_Erweiterung_6.Text = values[16];
                    _txtZusatzdatei_Beschreibung_6.Text = values[17];
                }

                if (values.Length > 20)
                {
                    _txtZusatzdatei_Erweiterung_7.Text = values[18];
                    _txtZusatzdatei_Side_Erweiterung_7.Text = values[19];
                    _txtZusatzdatei_Beschreibung_7.Text = values[20];
                }

                if (values.Length > 23)
                {
                    _txtZusatzdatei_Erweiterung_8.Text = values[21];
                    _txtZusatzdatei_Side_Erweiterung_8.Text = values[22];
                    _txtZusatzdatei_Beschreibung_8.Text = values[23];
                }

                // Row 9 needs all 27 entries; any entries after index 26 are not read.
                if (values.Length > 26)
                {
                    _txtZusatzdatei_Erweiterung_9.Text = values[24];
                    _txtZusatzdatei_Side_Erweiterung_9.Text = values[25];
                    _txtZusatzdatei_Beschreibung_9.Text = values[26];
                }

            }
        }

        /// <summary>
        /// Set 1 can only go forward and set 3 only back, which keeps button paging within 1 to 3.
        /// Any other value disables both buttons, so paging stops until the field is set to a valid
        /// number again.
        /// </summary>
        private void EnableSidecarSlider()
        {
            using (LogManager.GetTracer(Logger))
            {
                switch (_currentSidecarSet)
                {
                    case 1:
                        _btnActivatePrev.Enabled = false;
                        _btnActivateNext.Enabled = true;
                        break;
                    case 2:
                        _btnActivatePrev.Enabled = true;
                        _btnActivateNext.Enabled = true;
                        break;
                    case 3:
                        _btnActivatePrev.Enabled = true;
                        _btnActivateNext.Enabled = false;
                        break;
                    default:
                        _btnActivatePrev.Enabled = false;
                        _btnActivateNext.Enabled = false;
                        break;
                }
            }

        }
        /// <summary>
        /// Saves the current rows before decrementing, so the texts go to the set being left rather
        /// than the one being opened. Nothing here checks the lower bound; the index stays at 1 or
        /// above only because EnableSidecarSlider disables this button on set 1.
        /// </summary>
        void BtnActivatePrevClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                StoreSideCars();
                _currentSidecarSet -= 1;

                // Activation runs before the read, so Core knows the new set when ReadSidCars asks
                // it for values.
                ActivateSideCarSet(_currentSidecarSet);
                ReadSidCars();
                
            }
        }
        /// <summary>
        /// Mirrors BtnActivatePrevClick with an increment. The index stays at 3 or below only
        /// because EnableSidecarSlider disables this button on set 3.
        /// </summary>
        void BtnActivateNextClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Saving must happen while _currentSidecarSet still names the set being left.
                StoreSideCars();
                _currentSidecarSet += 1;

                ActivateSideCarSet(_currentSidecarSet);
                ReadSidCars();
                
            }
        }
        /// <summary>
        /// This is the only folder picker here that passes the extra ";" and true arguments to
        /// SelectFolder. Core.UpdateAssetFolders runs after every click, once SelectFolder has
        /// returned.
        /// </summary>
        void BtnSelectDatenbankverzeichnisClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                this.SelectFolder(ref _txtDatenbankverzeichnis, "Datenbankverzeichnis", ";", true);

                Core.UpdateAssetFolders();
            }
        }
        /// <summary>
        /// Passes the _txtPapierkorb field by ref with a dialog title; the other single-folder
        /// buttons below follow the same pattern with their own box and title.
        /// </summary>
        void BtnSelectPapierkorbClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                this.SelectFolder(ref _txtPapierkorb, "Papierkorb");
            }
        }
        void BtnSelectArbeitsverzeichnisClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                this.SelectFolder(ref _txtArbeitsverzeichnis, "Arbeitsverzeichnis");
            }
        }
        /// <summary>
        /// The dialog title here differs from the button's tooltip text, which is set separately in
        /// UpdateTooltips.
        /// </summary>
        void BtnSelectbackupverzeichnisClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                this.SelectFolder(ref _txtBackupVerzeichnis, "Verzeichnis für Datenbankbackups");
            }
        }
        /// <summary>
        /// Same as the database backup picker, but writes to the box for asset backups.
        /// </summary>
        void BtnSelectBackupverzeichnisAssetsClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                this.SelectFolder(ref _txtBackupVerzeichnisAssets, "Verzeichnis für Assetbackups");
            }
        }
        void BtnSelectEigeneAbfragenVerzeichnisClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                this.SelectFolder(ref _txtEigeneAbfragenVerzeichnis, "Verzeichnis für eigene Abfragen");
            }
        }
        /// <summary>
        /// The dialog title matches this button's tooltip text.
        /// </summary>
        void BtnSelectAutoUpdateVerzeichnisClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                this.SelectFolder(ref _txtAutoUpdateVerzeichnis, "Verzeichnis für automatische Client Updates (ZID)");
            }
        }
        /// <summary>
        /// The dialog title is built from the editor name box of the same row. For example, a name
        /// of "Raw" gives "Editor für Raw". An empty name gives just "Editor für ", since
        /// string.Concat treats an empty or null part as nothing.
        /// </summary>
        void BtnSelectBildeditorPfad1Click(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                this.SelectFile(ref _txtBildeditor_Pfad_1, string.Concat("Editor für ", _txtBildeditor_1.Text));
            }
        }
        /// <summary>
        /// Same as editor 1, with row 2's name box and path box.
        /// </summary>
        void BtnSelectBildeditorPfad2Click(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                this.SelectFile(ref _txtBildeditor_Pfad_2, string.Concat("Editor für ", _txtBildeditor_2.Text));
            }
        }
        /// <summary>
        /// Same as editor 1, with row 3's name box and path box.
        /// </summary>
        void BtnSelectBildeditorPfad3Click(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                this.SelectFile(ref _txtBildeditor_Pfad_3, string.Concat("Editor für ", _txtBildeditor_3.Text));
            }
        }



        /// <summary>
        /// The title comes from the description box of the same sidecar row. These buttons are
        /// clickable only while their row's set is active, because ToggleSideCarSet enables them
        /// together with the row.
        /// </summary>
        void BtnSelectZusatzdateiSidePfad1Click(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                this.SelectFile(ref _txtZusatzdatei_SidePfad_1, string.Concat("Editor für ", _txtZusatzdatei_Beschreibung_1.Text));
            }
        }
        void BtnSelectZusatzdateiSidePfad2Click(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                this.SelectFile(ref _txtZusatzdatei_SidePfad_2, string.Concat("Editor für ", _txtZusatzdatei_Beschreibung_2.Text));
            }
        }
        void BtnSelectZusatzdateiSidePfad3Click(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                this.SelectFile(ref _txtZusatzdatei_SidePfad_3, string.Concat("Editor für ", _txtZusatzdatei_Beschreibung_3.Text));
            }
        }

        /// <summary>
        /// Rows 4 to 6 belong to set 2 and rows 7 to 9 to set 3; otherwise these handlers match the
        /// one for row 1.
        /// </summary>
        void BtnSelectZusatzdateiSidePfad4Click(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                this.SelectFile(ref _txtZusatzdatei_SidePfad_4, string.Concat("Editor für ", _txtZusatzdatei_Beschreibung_4.Text));
            }
        }
        void BtnSelectZusatzdateiSidePfad5Click(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                this.SelectFile(ref _txtZusatzdatei_SidePfad_5, string.Concat("Editor für ", _txtZusatzdatei_Beschreibung_5.Text));
            }
        }
        void BtnSelectZusatzdateiSidePfad6Click(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                this.SelectFile(ref _txtZusatzdatei_SidePfad_6, string.Concat("Editor für ", _txtZusatzdatei_Beschreibung_6.Text));
            }
        }
        void BtnSelectZusatzdateiSidePfad7Click(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                this.SelectFile(ref _txtZusatzdatei_SidePfad_7, string.Concat("Editor für ", _txtZusatzdatei_Beschreibung_7.Text));
            }
        }
        void BtnSelectZusatzdateiSidePfad8Click(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                this.SelectFile(ref _txtZusatzdatei_SidePfad_8, string.Concat("Editor für ", _txtZusatzdatei_Beschreibung_8.Text));
            }
        }
        void BtnSelectZusatzdateiSidePfad9Click(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                this.SelectFile(ref _txtZusatzdatei_SidePfad_9, string.Concat("Editor für ", _txtZusatzdatei_Beschreibung_9.Text));
            }
        }

        /// <summary>
        /// The chained assignment evaluates from the right, and each assignment passes string.Empty
        /// on to the next box. All nine editor boxes (name, extension and path for rows 1 to 3) end
        /// up empty. No sidecar row and no registry value is touched here.
        /// </summary>
        void BtnClearBildeditorenClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _txtBildeditor_1.Text = _txtBildeditor_Erweiterung_1.Text =  _txtBildeditor_Pfad_1.Text = 
                _txtBildeditor_2.Text = _txtBildeditor_Erweiterung_2.Text =  _txtBildeditor_Pfad_2.Text = 
                _txtBildeditor_3.Text = _txtBildeditor_Erweiterung_3.Text =  _txtBildeditor_Pfad_3.Text = string.Empty;
            }
        }

    }
}
