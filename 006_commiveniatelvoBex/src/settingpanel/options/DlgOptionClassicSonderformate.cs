/*
 * Shows one settings panel for special file formats. `LoadSettingsFromDatabase` reads
 * `Core.Sonderformate`, fills the format combo box, and clones the hidden "Xxx" template group box
 * once per extension: a viewer path box, a file-select button and two check boxes. The clones are
 * stacked down the scroll panel. `CreateSnapShot` and `AddFormat` register these controls with
 * `SettingRegistry`. `SaveDataForUser` also copies each viewer path into HKCU before the base
 * save. `AddFormat` and `RemoveFormat` keep the extension-keyed dictionaries, the ordered box
 * list, the combo box and the layout in step after the first load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.constants;
using com.mivenia.telvoBex.Properties;
using com.mivenia.telvoBex.setting;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.user;
using com.mivenia.settinginterface;

namespace com.mivenia.telvoBex.settingpanel.options
{
    /// <summary>
    /// Keeps several dictionaries keyed by the same extension string, one per generated control
    /// kind. Every method that adds or removes a format must update them together, because other
    /// methods index them directly and throw on a missing key.
    /// </summary>
    public class DlgOptionClassicSonderformate : SettingPanelBase
    {
        /// <summary>
        /// Set as the last step of the constructor. It stays null until an instance has been
        /// constructed.
        /// </summary>
        private static DlgOptionClassicSonderformate _instance;
        /// <summary>
        /// Last generated group box, used as the layout anchor for the next one. It starts as the
        /// template box, so the first clone takes the template's place.
        /// </summary>
        private Control _prevBox;
        /// <summary>
        /// Set in `LoadSettingsFromDatabase`. `RegisterControls`, `AddFormat` and `RemoveFormat`
        /// use it, so they need a prior load to have a user.
        /// </summary>
        private string _user;
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgOptionClassicSonderformate));

        private IContainer components;
        private XGroupBox _groupAll;
        private GroupBox groupBox3;
        private Label label1;
        private GroupBox groupBox2;
        private FramelessImageButton _btnSelectEditorSonderformatXxx;
        private XTextBox _txtAnzeigeProgrammSonderformatXxx;
        private CheckBox _chkDateitypAlsKategorieSonderformatXxx;
        private CheckBox _chkFormatnameAlsSchlagwortSonderformatXxx;
        private ComboBox _cbVorhandeneFormate;
        private Label label4;
        private XTextBox _txtDateiErweiterung;
        private Label label3;
        private XTextBox _txtFormatBeschreibung;
        private GroupBox _groupSonderformatTyp;
        private RadioButton _rdGrafik;
        private RadioButton _rdDokument;
        private RadioButton _rdVideo;
        private RadioButton _rdAudio;
        private RadioButton _rdSonstige;
        private CheckBox _chkSonderformatIstAktiv;
        private XPanel _pnlScroll;
        private GroupBox _groupBoxSonderformatXxx;
        private LinkLabel _lblJumpToAdminSonderformat;
        private Label label2;

        /// <summary>
        /// On first access it asks `DlgCfgManager` to preload this panel by its class name. It then
        /// returns whatever the constructor stored, which may still be null if no instance was
        /// built.
        /// </summary>
        public static DlgOptionClassicSonderformate Instanz
        {
            get
            {
                if (_instance == null)
                {
                    DlgCfgManager.Instanz.PreloadPanel(ConstantForClass(typeof(DlgOptionClassicSonderformate).Name));
                }

                return _instance;
            }
        }

        /// <summary>
        /// Liste der Sonderformate aus der Datenbank
        /// </summary>
        private readonly Dictionary<string, Core.SpecialFormatDetail> _sonderformate = new Dictionary<string, Core.SpecialFormatDetail>();

        /// <summary>
        /// Dictionary Suffix / Setting fuer Editorpfad
        /// </summary>
        private readonly Dictionary<string, XTextBox> _textBoxesSonderformatEditors = new Dictionary<string, XTextBox>();

        /// <summary>
        /// Dictionary Suffix / CheckBox Formatname als Schlagwort
        /// </summary>
        private readonly Dictionary<string, CheckBox> _checkBoxesFormatNameAlsSchlagwort = new Dictionary<string, CheckBox>();

        /// <summary>
        /// Dictionary Suffix / CheckBox Dateityp als Kategorie
        /// </summary>
        private readonly Dictionary<string, CheckBox> _checkBoxesDateitypAlsKategorie = new Dictionary<string, CheckBox>();
        /// <summary>
        /// Select buttons by extension. `UpdateTooltips` walks this dictionary to attach one
        /// tooltip per button.
        /// </summary>
        private readonly Dictionary<string, FramelessImageButton> _selectPathButton = new Dictionary<string, FramelessImageButton>();

        /// <summary>
        /// Group boxes by extension, for lookup and existence checks.
        /// </summary>
        private readonly Dictionary<string, GroupBox> _groupBoxes = new Dictionary<string, GroupBox>();
        /// <summary>
        /// The same group boxes in creation order. `RemoveFormat` relies on this order to slide the
        /// later boxes up, because the dictionary gives no ordering guarantee.
        /// </summary>
        private readonly List<GroupBox> _lstGroupBoxes = new List<GroupBox>();

        /// <summary>
        /// `InitializeComponent` must run first so the template and global controls exist. At this
        /// point `_sonderformate` is still empty, so `UpdateCbVorhandeneFormate` returns at its key
        /// check.
        /// </summary>
        public DlgOptionClassicSonderformate()
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();
                // `OnLoad` only hooks `SelectedIndexChanged`. Selection changes made before the
                // form's Load event therefore do not refresh the global fields.
                Load += OnLoad;
                Init("Settings_miveniaClassic_Sonderformate", "mivenia-Classic", "Sonderformate", DlgCfgManager.Instanz.CurrentUser);
                UpdateTooltips();

                HelpTopic = "einstSonderformate.htm";
                UpdateCbVorhandeneFormate();

                _instance = this;
            }
        }

        /// <summary>
        /// Wird aufgerufen, wenn das Panel aktiviert wird
        /// </summary>
        public override void ActivatePanel()
        {
            using (LogManager.GetTracer(Logger))
            {
                base.ActivatePanel();

                // Re-evaluated on every activation, so the admin link follows the current user's
                // superuser state.
                _lblJumpToAdminSonderformat.Enabled = User.IsSuperuser;
                UpdateTooltips();
            }
        }

        /// <summary>
        /// Beim Speichern werden zusätzlich die besonderen Parameter gespeichert (HKCU)
        /// </summary>
        public override bool SaveDataForUser(string user, bool changesOnly)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Writes one registry value per generated box. For example, key "PDF" gives value
                // name "Sonderformat_pdf", the same name `RegisterControls` uses for the setting.
                // The base save runs after all registry writes, and its result is returned.
                foreach (var pair in _groupBoxes)
                {
                    var value = $"Sonderformat_{pair.Key.ToLower().Trim()}";
                    var content = _textBoxesSonderformatEditors[pair.Key].Text;
                    RegistryAccessor.HKCUWrite(@"Software\VB and VBA Program Settings\PictureDB\picdb",
                        value, content);
                }

                return base.SaveDataForUser(user, changesOnly);
            }
        }

        void OnLoad(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _cbVorhandeneFormate.SelectedIndexChanged += CbVorhandeneFormateSelectedIndexChanged;
            }
        }

        /// <summary>
        /// Alle vorhandenen Einstellungen laden
        /// </summary>
        public override void LoadSettingsFromDatabase(string user)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Remembered for later registration, for `AddFormat` and for deletes in
                // `RemoveFormat`.
                _user = user;

                // Sonderformate
                _cbVorhandeneFormate.Items.Clear();
                _sonderformate.Clear();
                foreach (var sonderformat in Core.Sonderformate)
                {
                    // Keyed by `Extension`, so a later entry with the same extension replaces the
                    // earlier one in the dictionary.
                    _sonderformate[sonderformat.Extension] = sonderformat;
                    _cbVorhandeneFormate.Items.Add(sonderformat.Extension);
                    ApplicationConstants.AddUiLabelSuffix("sonderformat" + sonderformat.Extension);
                }

                // Boxes from an earlier load are taken out of the panel before new ones are created.
                foreach (var oldBox in _lstGroupBoxes)
                {
                    // The null-conditional skips boxes that are already detached from any parent.
                    oldBox.Parent?.Controls.Remove(oldBox);
                }
                _lstGroupBoxes.Clear();
                // The control dictionaries below are not cleared. The loop overwrites their
                // entries per extension.
                _groupBoxes.Clear();

                // Restarts the layout chain at the template. The first new box takes the
                // template's position and hides it, and each later box goes 20 px below its
                // predecessor.
                _prevBox = _groupBoxSonderformatXxx;
                foreach (var sf in _sonderformate.Values)
                {
                    // Erzeugen der Ui-Elemente fuer die einzelnen Sonderformate
                    GroupBox groupBox = CreateControlBox(sf.Extension, _prevBox,
                        out FramelessImageButton selectEditorPathButton, out XTextBox editorPathTextbox,
                        out CheckBox formatnameAlsSchlagwort, out CheckBox dateitypAlsKategorie);

                    // Einstellungswerte uebernehmen aus Datenbank
                    SettingHelper.CfgUpdateControl(editorPathTextbox, string.Empty, user, AppName, CompName);

                    _prevBox = groupBox;
                    _groupBoxes[sf.Extension] = groupBox;
                    _lstGroupBoxes.Add(groupBox);
                    _textBoxesSonderformatEditors[sf.Extension] = editorPathTextbox;
                    _checkBoxesDateitypAlsKategorie[sf.Extension] = dateitypAlsKategorie;
                    _checkBoxesFormatNameAlsSchlagwort[sf.Extension] = formatnameAlsSchlagwort;
                    _selectPathButton[sf.Extension] = selectEditorPathButton;

                    // Auswahldialog oeffnen
                    selectEditorPathButton.Click += delegate(object s, EventArgs e)
                     {
                         FormExtension.SelectFile(this, ref editorPathTextbox, "Editor", false);
                     };
                }

                // The combo box is a `DropDownList`, so setting `Text` selects the matching item.
                // Once `OnLoad` has hooked the event, that selection refreshes the global fields
                // through `UpdateCbVorhandeneFormate`.
                if (_cbVorhandeneFormate.Items.Count > 0)
                {
                    _cbVorhandeneFormate.Text = _cbVorhandeneFormate.Items[0].ToString();
                }

                UpdateTooltips();
            }
        }

        /// <summary>
        /// Liefert den Viewer fuer das angegebene Sonderformat
        /// </summary>
        /// <param name="extension"></param>
        /// <returns></returns>
        public string GetPathOfViewerForSonderformatExtension(string extension)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The argument is upper-cased before lookup, so "pdf" finds key "PDF". A key
                // stored in lower case by `Core` would not be found and yields an empty string. A
                // null argument throws on `ToUpper`.
                return _textBoxesSonderformatEditors
                    .ContainsKey(extension.ToUpper())
                        ? _textBoxesSonderformatEditors[extension.ToUpper()].Text
                        : string.Empty;
            }
        }

        /// <summary>
        /// Snapshot der Kontrollelemente erstellen (im Speicher) Fuer Vergleiche nach dem Speichern
        /// </summary>
        public override void CreateSnapShot(string user)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Registers the three controls of every current format, each with collection
                // enabled.
                foreach (var kvp in _groupBoxes)
                {
                    RegisterControls(kvp.Key);
                }

                UpdateTooltips();
            }
        }

        public override string ToString()
        {
            return "Option Sonderformate";
        }

        /// <summary>
        /// Copies the format named by the combo box text into the read-only global fields. It
        /// returns without change when the text is not a key, for example the empty text at
        /// construction time.
        /// </summary>
        private void UpdateCbVorhandeneFormate()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!_sonderformate.ContainsKey(_cbVorhandeneFormate.Text))
                {
                    return;
                }

                var sonderformat = _sonderformate[_cbVorhandeneFormate.Text];

                _txtFormatBeschreibung.Text = sonderformat.Beschreibung;
                _txtDateiErweiterung.Text = sonderformat.Extension;
                _chkSonderformatIstAktiv.Checked = sonderformat.IsActive;
                // Maps the stored type to one radio button. Any value other than the four listed
                // selects "sonstige".
                switch (sonderformat.Typ)
                {
                    case Core.SpecialFormatDetail.SpecialformatType.Audio:
                        _rdAudio.Checked = true;
                        break;
                    case Core.SpecialFormatDetail.SpecialformatType.Video:
                        _rdVideo.Checked = true;
                        break;
                    case Core.SpecialFormatDetail.SpecialformatType.Dokument:
                        _rdDokument.Checked = true;
                        break;
                    case Core.SpecialFormatDetail.SpecialformatType.Grafik:
                        _rdGrafik.Checked = true;
                        break;
                    default:
                        _rdSonstige.Checked = true;
                        break;
                }
                EnableGlobalButtons();

                // Re-disabled after each refresh, so the type is only ever shown and never edited
                // here.
                _groupSonderformatTyp.Enabled = false;
            }
        }

        private void CbVorhandeneFormateSelectedIndexChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                UpdateCbVorhandeneFormate();
            }
        }

        private void TxtFormatNameTextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                EnableGlobalButtons();
            }
        }

        private void TxtDateiErweiterungTextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                EnableGlobalButtons();
            }
        }

        private void ChkSonderformatIstAktivCheckedChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                EnableGlobalButtons();
            }
        }

        /// <summary>
        /// Shorthand that always collects the settings it registers.
        /// </summary>
        private void RegisterControls(string format)
        {
            using (LogManager.GetTracer(Logger))
            {
                RegisterControls(format, true);
            }
        }

        private void RegisterControls(string format, bool collectIt)
        {
            using (LogManager.GetTracer(Logger))
            {

                // Registers the path box under "Sonderformat_" plus the trimmed, lower-cased
                // format. This matches the registry value name used by `SaveDataForUser` and
                // `RemoveFormat`.
                var setting = SettingRegistry.Instanz.Register(_textBoxesSonderformatEditors[format], "Sonderformat_" + format.Trim().ToLower(), SettingType.Path, string.Format("Pfad zum Anzeigeprogramm (*.exe) für das Sonderformat {0}", format), _user, DialogKey, AppName, CompName);
                if (collectIt)
                {
                    CollectSetting(setting);
                }

                setting = SettingRegistry.Instanz.Register(_checkBoxesFormatNameAlsSchlagwort[format], string.Empty, SettingType.Boolean, "Wenn gewählt, wird der Sonderformatname " + format + " beim Import\nals Schlagwort zugeordnet.", _user, DialogKey, AppName, CompName);
                if (collectIt)
                {
                    CollectSetting(setting);
                }

                setting = SettingRegistry.Instanz.Register(_checkBoxesDateitypAlsKategorie[format], string.Empty, SettingType.Boolean, "Wenn gewählt, wird der Sonderformatname " + format + " beim Import\nals Kategorie zugeordnet.", _user, DialogKey, AppName, CompName);
                // The change-event wiring and the tooltip refresh run once per format, and only
                // when the settings are being collected.
                if (collectIt)
                {
                    CollectSetting(setting);
                    MainDialog.RegisterSettingsChangeEvents();
                    UpdateTooltips();
                }
            }
        }

        /// <summary>
        /// Clears all extra tooltips, then adds one per select button. Buttons of removed formats
        /// still get one if their dictionary entry remains.
        /// </summary>
        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                ClearToolTips();
                foreach (var kvp in _selectPathButton)
                {
                    AdditionalToolTip(kvp.Value, "Auswahl des Anzeigeprogramms für das Sonderformat " + kvp.Key);
                }

                // Klasse aktualisieren
                MainDialog.UpdateTooltips();
            }
        }

        /// <summary>
        /// Bearbeitungsschaltflaechen de-/aktivieren
        /// </summary>
        private void EnableGlobalButtons()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Nur fuer Superuser aktiv
                if (!DlgCfgManager.IsSuperuser)
                {
                    _txtDateiErweiterung.Enabled = false;
                    return;
                }

                // Empty combo text yields null here. That case is handled by the `sonderformat !=
                // null` check below.
                Core.SpecialFormatDetail sonderformat =
                    !string.IsNullOrEmpty(_cbVorhandeneFormate.Text)
                        ? _sonderformate[_cbVorhandeneFormate.Text]
                        : null;

                // True only when no format is selected but both the description and the extension
                // boxes hold text.
                bool isNewEntry = string.IsNullOrEmpty(_cbVorhandeneFormate.Text)
                                  && !string.IsNullOrEmpty(_txtFormatBeschreibung.Text)
                                  && !string.IsNullOrEmpty(_txtDateiErweiterung.Text);

                // Vorhandenes Format ist veraenderbar
                if (sonderformat != null
                    && !string.IsNullOrEmpty(_cbVorhandeneFormate.Text)
                    && !string.IsNullOrEmpty(_txtFormatBeschreibung.Text)
                    && !string.IsNullOrEmpty(_txtDateiErweiterung.Text)
                    && (_chkSonderformatIstAktiv.Checked != sonderformat.IsActive
                        || _txtFormatBeschreibung.Text != sonderformat.Beschreibung)
                    && !isNewEntry)
                {
                    _txtDateiErweiterung.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Builds one format box by copying the geometry of `previous` and of the template's child
        /// controls. The new box is added to the template's parent, the auto-scrolling panel. The
        /// box is returned, and its child controls come back through the out parameters.
        /// </summary>
        private GroupBox CreateControlBox(string suffix, Control previous,
            out FramelessImageButton selectEditorPathButton, out XTextBox txtEditorPath,
            out CheckBox chkBoxFormatNameAlsSchlagwort, out CheckBox chkBoxDateitypAlsKategorie)
        {
            var groupBox = new GroupBox
            {
                Anchor = previous.Anchor,
                Location = previous.Location,
                Width = previous.Width,
                Height = previous.Height,
                Text = "Anzeigeprogramm für " + suffix
            };

            // Only the template's name ends with "Xxx". The first clone therefore hides the
            // template and keeps its exact position.
            if (previous.Name.EndsWith("Xxx"))
            {
                previous.Hide();
            }
            else
            {
                // Example with the template at Y=12 and height 71: the first box sits at 12, the
                // second at 12+71+20=103 and the third at 194.
                groupBox.Top = previous.Top + previous.Height + 20;
            }

            // Editorpfad
            txtEditorPath = new XTextBox
            {
                Anchor = _txtAnzeigeProgrammSonderformatXxx.Anchor,
                BorderStyle = BorderStyle.None,
                Label = null,
                Location = _txtAnzeigeProgrammSonderformatXxx.Location,
                Name = "_txtAnzeigeProgrammSonderformat" + suffix,
                ShortcutsEnabled = false,
                Size = _txtAnzeigeProgrammSonderformatXxx.Size,
                TabIndex = previous.TabIndex + 1,
                Enabled = true,
                Visible = true
            };

            groupBox.Controls.Add(txtEditorPath);

            // FileSelect-Dialog
            selectEditorPathButton = new FramelessImageButton
            {
                Anchor = _btnSelectEditorSonderformatXxx.Anchor,
                Size = _btnSelectEditorSonderformatXxx.Size,
                Location = _btnSelectEditorSonderformatXxx.Location,
                Name = "_btnSelectEditorSonderformat" + suffix,
                Image = Resources.folder_Select,
                Enabled = true,
                Visible = true
            };
            groupBox.Controls.Add(selectEditorPathButton);

            // CheckBox FormatnameAlsSchlagwort
            chkBoxFormatNameAlsSchlagwort = new CheckBox
            {
                Size = _chkFormatnameAlsSchlagwortSonderformatXxx.Size,
                AutoSize = true,
                Location = _chkFormatnameAlsSchlagwortSonderformatXxx.Location,
                Name = "_chkFormatnameAlsSchlagwortSonderformat" + suffix,
                Text = "Formatname als Schlagwort",
                Enabled = true,
                Visible = true
            };

            groupBox.Controls.Add(chkBoxFormatNameAlsSchlagwort);

            // CheckBox DateitypAlsKategorie
            chkBoxDateitypAlsKategorie = new CheckBox
            {
                Size = _chkDateitypAlsKategorieSonderformatXxx.Size,
                AutoSize = true,
                Location = _chkDateitypAlsKategorieSonderformatXxx.Location,
                Name = "_chkDateitypAlsKategorieSonderformat" + suffix,
                Text = "Dateityp als Kategorie",
                Enabled = true,
                Visible = true
            };

            groupBox.Controls.Add(chkBoxDateitypAlsKategorie);
            // Attaches to the template's parent, so all boxes share one scrollable container.
            _groupBoxSonderformatXxx.Parent.Controls.Add(groupBox);

            return groupBox;
        }

        /// <summary>
        /// Does nothing for an unknown format. Otherwise it deletes the registry value and the
        /// three database settings, which are named after the controls' `Name` values (e.g.
        /// "_txtAnzeigeProgrammSonderformatPDF"). It then hides the box, closes the gap in the
        /// layout, and unregisters the controls.
        /// </summary>
        public void RemoveFormat(string format)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!_groupBoxes.ContainsKey(format))
                {
                    return;
                }

                // Removes HKCU entry with sonderformat
                var value = $"Sonderformat_{format.ToLower().Trim()}";
                RegistryAccessor.HKCUDeleteKey(@"Software\VB and VBA Program Settings\PictureDB\picdb",
                    value);

                // Removes database entry with path to viewer
                XTextBox textbox = _textBoxesSonderformatEditors[format];
                Core.CfgDeleteSetting(_user, "mivenia-Classic", "Sonderformate", textbox.Name, 0);

                // Removes database entry with dateitypkategorie
                CheckBox checkbox = _checkBoxesDateitypAlsKategorie[format];
                Core.CfgDeleteSetting(_user, "mivenia-Classic", "Sonderformate", checkbox.Name, 0);

                // Removes database entry with formatname als schlagwort
                checkbox = _checkBoxesFormatNameAlsSchlagwort[format];
                Core.CfgDeleteSetting(_user, "mivenia-Classic", "Sonderformate", checkbox.Name, 0);

                GroupBox groupBox = _groupBoxes[format];
                // The box is hidden, not removed from its parent. A later
                // `LoadSettingsFromDatabase` removes it only if it is still listed in
                // `_lstGroupBoxes`.
                groupBox.Visible = false;

                // Adapt positions of all groupboxes

                Point nextLocation = new Point();
                var found = false;
                // Each box after the removed one takes its predecessor's slot. Example: A(12),
                // B(103), C(194); removing B moves C to 103. `_prevBox` ends as the last remaining
                // box, already at its new position, so `AddFormat` stacks below it.
                foreach (GroupBox c in _lstGroupBoxes)
                {
                    if (found)
                    {
                        var tmp = c.Location;
                        c.Location = nextLocation;
                        nextLocation = tmp;
                    }

                    if (c == groupBox)
                    {
                        nextLocation = c.Location;
                        found = true;
                    }
                    else
                    {
                        _prevBox = c;
                    }
                }

                // Remove GroupBox from references
                _lstGroupBoxes.Remove(groupBox);
                // Only the two group-box collections are pruned. The control dictionaries keep
                // their entries, which the unregister calls below still read.
                _groupBoxes.Remove(format);

                // RemoveFormat wird aufgerufen bevor Einstellungen neu geladen werden LoadSettingsFromDatabase()
                // Daher muss ein Loeschen aus der SettingRegistry erfolgen
                SettingRegistry.Instanz.Unregister(_textBoxesSonderformatEditors[format], AppName, CompName);
                SettingRegistry.Instanz.Unregister(_checkBoxesFormatNameAlsSchlagwort[format], AppName, CompName);
                SettingRegistry.Instanz.Unregister(_checkBoxesDateitypAlsKategorie[format], AppName, CompName);

                // Remove from combobox
                _cbVorhandeneFormate.Items.Remove(format);

                // Selecting index 0 raises `SelectedIndexChanged`, which refreshes the global
                // fields for the first remaining format.
                if (_cbVorhandeneFormate.Items.Count > 0)
                {
                    _cbVorhandeneFormate.SelectedIndex = 0;
                }
            }
        }

        private void LblJumpToAdminSonderformatLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_Sonderformate), -1);
            }
        }

        /// <summary>
        /// `typ` is passed to `Core.SpecialFormatDetail` unchanged. Keys come from the detail's
        /// `Extension` property, not directly from `extension`.
        /// </summary>
        public void AddFormat(string extension, string formatBeschreibung, int typ, bool isActive)
        {
            using (LogManager.GetTracer(Logger))
            {
                var sonderformat = new Core.SpecialFormatDetail(formatBeschreibung, extension, typ, isActive);

                // A new extension gets the same controls as in `LoadSettingsFromDatabase`, plus
                // immediate registration, because `CreateSnapShot` only registers the boxes that
                // exist when it is called.
                if (!_cbVorhandeneFormate.Items.Contains(sonderformat.Extension))
                {
                    _cbVorhandeneFormate.Items.Add(sonderformat.Extension);
                    _sonderformate[sonderformat.Extension] = sonderformat;
                    GroupBox groupBox = CreateControlBox(sonderformat.Extension, _prevBox,
                       out FramelessImageButton selectEditorPathButton, out XTextBox editorPathTextbox,
                       out CheckBox formatnameAlsSchlagwort, out CheckBox dateitypAlsKategorie);

                    // Einstellungswerte uebernehmen aus Datenbank
                    SettingHelper.CfgUpdateControl(editorPathTextbox, string.Empty, _user, AppName, CompName);

                    _prevBox = groupBox;
                    _groupBoxes[sonderformat.Extension] = groupBox;
                    _lstGroupBoxes.Add(groupBox);
                    _textBoxesSonderformatEditors[sonderformat.Extension] = editorPathTextbox;
                    _checkBoxesDateitypAlsKategorie[sonderformat.Extension] = dateitypAlsKategorie;
                    _checkBoxesFormatNameAlsSchlagwort[sonderformat.Extension] = formatnameAlsSchlagwort;
                    _selectPathButton[sonderformat.Extension] = selectEditorPathButton;
                    // Auswahldialog oeffnen
                    selectEditorPathButton.Click += delegate(object s, EventArgs e)
                     {
                         FormExtension.SelectFile(this, ref editorPathTextbox, "Editor", false);
                     };

                    RegisterControls(sonderformat.Extension);

                    UpdateTooltips();
                }
                else
                {
                    // For a known extension only the active flag is updated. The stored
                    // description and type stay as they were.
                    _sonderformate[sonderformat.Extension].IsActive = sonderformat.IsActive;
                }

                // Selects the added or updated format in the `DropDownList`.
                _cbVorhandeneFormate.Text = sonderformat.Extension;

                // Removes empty entry from combobox
                if (_cbVorhandeneFormate.Items.Contains(string.Empty))
                {
                    // Drops a blank combo entry if one is present.
                    _cbVorhandeneFormate.Items.Remove(string.Empty);
                }
            }
        }

        /// <summary>
        /// Disposes the designer container when disposing, then lets the base class clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The "Xxx" group box at (12,12), 582×71, and its four children are the
        /// template that `CreateControlBox` copies. The global description, extension, active and
        /// type controls start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            _groupAll = new XGroupBox();
            groupBox2 = new GroupBox();
            _pnlScroll = new XPanel();
            _groupBoxSonderformatXxx = new GroupBox();
            _txtAnzeigeProgrammSonderformatXxx = new XTextBox();
            _chkDateitypAlsKategorieSonderformatXxx = new CheckBox();
            _btnSelectEditorSonderformatXxx = new FramelessImageButton();
            _chkFormatnameAlsSchlagwortSonderformatXxx = new CheckBox();
            groupBox3 = new GroupBox();
            label2 = new Label();
            _lblJumpToAdminSonderformat = new LinkLabel();
            _groupSonderformatTyp = new GroupBox();
            _rdGrafik = new RadioButton();
            _rdDokument = new RadioButton();
            _rdVideo = new RadioButton();
            _rdAudio = new RadioButton();
            _rdSonstige = new RadioButton();
            _chkSonderformatIstAktiv = new CheckBox();
            label4 = new Label();
            _txtDateiErweiterung = new XTextBox();
            label3 = new Label();
            _txtFormatBeschreibung = new XTextBox();
            _cbVorhandeneFormate = new ComboBox();
            label1 = new Label();
            _groupAll.SuspendLayout();
            groupBox2.SuspendLayout();
            _pnlScroll.SuspendLayout();
            _groupBoxSonderformatXxx.SuspendLayout();
            groupBox3.SuspendLayout();
            _groupSonderformatTyp.SuspendLayout();
            SuspendLayout();
            // 
            // _groupAll
            // 
            _groupAll.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _groupAll.Controls.Add(groupBox2);
            _groupAll.Controls.Add(groupBox3);
            _groupAll.Location = new Point(0, 0);
            _groupAll.MinimumSize = new Size(513, 323);
            _groupAll.Name = "_groupAll";
            _groupAll.ParentForm = this;
            _groupAll.Size = new Size(640, 396);
            _groupAll.TabIndex = 27;
            _groupAll.TabStop = false;
            // 
            // groupBox2
            // 
            groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupBox2.Controls.Add(_pnlScroll);
            groupBox2.Location = new Point(12, 162);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(616, 219);
            groupBox2.TabIndex = 28;
            groupBox2.TabStop = false;
            groupBox2.Text = "Lokale Benutzerspezifische Einstellungen";
            // 
            // _pnlScroll
            // 
            _pnlScroll.AutoScroll = true;
            _pnlScroll.Controls.Add(_groupBoxSonderformatXxx);
            _pnlScroll.Dock = DockStyle.Fill;
            _pnlScroll.Location = new Point(3, 16);
            _pnlScroll.Name = "_pnlScroll";
            _pnlScroll.Size = new Size(610, 200);
            _pnlScroll.TabIndex = 42;
            _pnlScroll.TabStop = true;
            // 
            // _groupBoxSonderformatXxx
            // 
            _groupBoxSonderformatXxx.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _groupBoxSonderformatXxx.Controls.Add(_txtAnzeigeProgrammSonderformatXxx);
            _groupBoxSonderformatXxx.Controls.Add(_chkDateitypAlsKategorieSonderformatXxx);
            _groupBoxSonderformatXxx.Controls.Add(_btnSelectEditorSonderformatXxx);
            _groupBoxSonderformatXxx.Controls.Add(_chkFormatnameAlsSchlagwortSonderformatXxx);
            _groupBoxSonderformatXxx.Location = new Point(12, 12);
            _groupBoxSonderformatXxx.Name = "_groupBoxSonderformatXxx";
            _groupBoxSonderformatXxx.Size = new Size(582, 71);
            _groupBoxSonderformatXxx.TabIndex = 41;
            _groupBoxSonderformatXxx.TabStop = false;
            _groupBoxSonderformatXxx.Text = "Anzeigeprogramm für XXX";
            // 
            // _txtAnzeigeProgrammSonderformatXxx
            // 
            _txtAnzeigeProgrammSonderformatXxx.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _txtAnzeigeProgrammSonderformatXxx.BorderStyle = BorderStyle.None;
            _txtAnzeigeProgrammSonderformatXxx.ElementName = null;
            _txtAnzeigeProgrammSonderformatXxx.Label = null;
            _txtAnzeigeProgrammSonderformatXxx.Location = new Point(12, 23);
            _txtAnzeigeProgrammSonderformatXxx.Name = "_txtAnzeigeProgrammSonderformatXxx";
            _txtAnzeigeProgrammSonderformatXxx.Separator = ' ';
            _txtAnzeigeProgrammSonderformatXxx.ShortcutsEnabled = false;
            _txtAnzeigeProgrammSonderformatXxx.Size = new Size(528, 13);
            _txtAnzeigeProgrammSonderformatXxx.TabIndex = 2;
            // 
            // _chkDateitypAlsKategorieSonderformatXxx
            // 
            _chkDateitypAlsKategorieSonderformatXxx.AutoSize = true;
            _chkDateitypAlsKategorieSonderformatXxx.FlatStyle = FlatStyle.Flat;
            _chkDateitypAlsKategorieSonderformatXxx.Location = new Point(180, 43);
            _chkDateitypAlsKategorieSonderformatXxx.Name = "_chkDateitypAlsKategorieSonderformatXxx";
            _chkDateitypAlsKategorieSonderformatXxx.Size = new Size(126, 17);
            _chkDateitypAlsKategorieSonderformatXxx.TabIndex = 40;
            _chkDateitypAlsKategorieSonderformatXxx.Text = "Dateityp als Kategorie";
            _chkDateitypAlsKategorieSonderformatXxx.UseVisualStyleBackColor = true;
            // 
            // _btnSelectEditorSonderformatXxx
            // 
            _btnSelectEditorSonderformatXxx.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _btnSelectEditorSonderformatXxx.Cursor = Cursors.Hand;
            _btnSelectEditorSonderformatXxx.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            _btnSelectEditorSonderformatXxx.FlatAppearance.BorderSize = 0;
            _btnSelectEditorSonderformatXxx.FlatStyle = FlatStyle.Flat;
            _btnSelectEditorSonderformatXxx.Image = Resources.folder_Select;
            _btnSelectEditorSonderformatXxx.Location = new Point(546, 18);
            _btnSelectEditorSonderformatXxx.Name = "_btnSelectEditorSonderformatXxx";
            _btnSelectEditorSonderformatXxx.Size = new Size(18, 18);
            _btnSelectEditorSonderformatXxx.TabIndex = 35;
            _btnSelectEditorSonderformatXxx.TextImageRelation = TextImageRelation.ImageAboveText;
            _btnSelectEditorSonderformatXxx.UseVisualStyleBackColor = true;
            // 
            // _chkFormatnameAlsSchlagwortSonderformatXxx
            // 
            _chkFormatnameAlsSchlagwortSonderformatXxx.AutoSize = true;
            _chkFormatnameAlsSchlagwortSonderformatXxx.FlatStyle = FlatStyle.Flat;
            _chkFormatnameAlsSchlagwortSonderformatXxx.Location = new Point(12, 43);
            _chkFormatnameAlsSchlagwortSonderformatXxx.Name = "_chkFormatnameAlsSchlagwortSonderformatXxx";
            _chkFormatnameAlsSchlagwortSonderformatXxx.Size = new Size(153, 17);
            _chkFormatnameAlsSchlagwortSonderformatXxx.TabIndex = 39;
            _chkFormatnameAlsSchlagwortSonderformatXxx.Text = "Formatname als Schlagwort";
            _chkFormatnameAlsSchlagwortSonderformatXxx.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(label2);
            groupBox3.Controls.Add(_lblJumpToAdminSonderformat);
            groupBox3.Controls.Add(_groupSonderformatTyp);
            groupBox3.Controls.Add(_chkSonderformatIstAktiv);
            groupBox3.Controls.Add(label4);
            groupBox3.Controls.Add(_txtDateiErweiterung);
            groupBox3.Controls.Add(label3);
            groupBox3.Controls.Add(_txtFormatBeschreibung);
            groupBox3.Controls.Add(_cbVorhandeneFormate);
            groupBox3.Controls.Add(label1);
            groupBox3.Location = new Point(12, 19);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(490, 137);
            groupBox3.TabIndex = 27;
            groupBox3.TabStop = false;
            groupBox3.Text = "Globale Sonderformat Einstellungen";
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label2.AutoSize = true;
            label2.Location = new Point(315, 22);
            label2.Name = "label2";
            label2.Size = new Size(76, 13);
            label2.TabIndex = 46;
            label2.Text = "Sonderformate";
            // 
            // _lblJumpToAdminSonderformat
            // 
            _lblJumpToAdminSonderformat.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _lblJumpToAdminSonderformat.AutoSize = true;
            _lblJumpToAdminSonderformat.Location = new Point(395, 22);
            _lblJumpToAdminSonderformat.Name = "_lblJumpToAdminSonderformat";
            _lblJumpToAdminSonderformat.Size = new Size(71, 13);
            _lblJumpToAdminSonderformat.TabIndex = 45;
            _lblJumpToAdminSonderformat.TabStop = true;
            _lblJumpToAdminSonderformat.Text = "administrieren";
            _lblJumpToAdminSonderformat.LinkClicked += LblJumpToAdminSonderformatLinkClicked;
            // 
            // _groupSonderformatTyp
            // 
            _groupSonderformatTyp.Controls.Add(_rdGrafik);
            _groupSonderformatTyp.Controls.Add(_rdDokument);
            _groupSonderformatTyp.Controls.Add(_rdVideo);
            _groupSonderformatTyp.Controls.Add(_rdAudio);
            _groupSonderformatTyp.Controls.Add(_rdSonstige);
            _groupSonderformatTyp.Enabled = false;
            _groupSonderformatTyp.Location = new Point(18, 82);
            _groupSonderformatTyp.Name = "_groupSonderformatTyp";
            _groupSonderformatTyp.Size = new Size(448, 47);
            _groupSonderformatTyp.TabIndex = 42;
            _groupSonderformatTyp.TabStop = false;
            _groupSonderformatTyp.Text = "Typ";
            // 
            // _rdGrafik
            // 
            _rdGrafik.AutoSize = true;
            _rdGrafik.FlatStyle = FlatStyle.Flat;
            _rdGrafik.Location = new Point(173, 19);
            _rdGrafik.Name = "_rdGrafik";
            _rdGrafik.Size = new Size(52, 17);
            _rdGrafik.TabIndex = 4;
            _rdGrafik.TabStop = true;
            _rdGrafik.Text = "Grafik";
            _rdGrafik.UseVisualStyleBackColor = true;
            // 
            // _rdDokument
            // 
            _rdDokument.AutoSize = true;
            _rdDokument.FlatStyle = FlatStyle.Flat;
            _rdDokument.Location = new Point(245, 19);
            _rdDokument.Name = "_rdDokument";
            _rdDokument.Size = new Size(73, 17);
            _rdDokument.TabIndex = 3;
            _rdDokument.TabStop = true;
            _rdDokument.Text = "Dokument";
            _rdDokument.UseVisualStyleBackColor = true;
            // 
            // _rdVideo
            // 
            _rdVideo.AutoSize = true;
            _rdVideo.FlatStyle = FlatStyle.Flat;
            _rdVideo.Location = new Point(102, 19);
            _rdVideo.Name = "_rdVideo";
            _rdVideo.Size = new Size(51, 17);
            _rdVideo.TabIndex = 2;
            _rdVideo.TabStop = true;
            _rdVideo.Text = "Video";
            _rdVideo.UseVisualStyleBackColor = true;
            // 
            // _rdAudio
            // 
            _rdAudio.AutoSize = true;
            _rdAudio.FlatStyle = FlatStyle.Flat;
            _rdAudio.Location = new Point(31, 19);
            _rdAudio.Name = "_rdAudio";
            _rdAudio.Size = new Size(51, 17);
            _rdAudio.TabIndex = 1;
            _rdAudio.TabStop = true;
            _rdAudio.Text = "Audio";
            _rdAudio.UseVisualStyleBackColor = true;
            // 
            // _rdSonstige
            // 
            _rdSonstige.AutoSize = true;
            _rdSonstige.FlatStyle = FlatStyle.Flat;
            _rdSonstige.Location = new Point(338, 19);
            _rdSonstige.Name = "_rdSonstige";
            _rdSonstige.Size = new Size(63, 17);
            _rdSonstige.TabIndex = 0;
            _rdSonstige.TabStop = true;
            _rdSonstige.Text = "sonstige";
            _rdSonstige.UseVisualStyleBackColor = true;
            // 
            // _chkSonderformatIstAktiv
            // 
            _chkSonderformatIstAktiv.AutoSize = true;
            _chkSonderformatIstAktiv.Enabled = false;
            _chkSonderformatIstAktiv.FlatStyle = FlatStyle.Flat;
            _chkSonderformatIstAktiv.Location = new Point(341, 64);
            _chkSonderformatIstAktiv.Name = "_chkSonderformatIstAktiv";
            _chkSonderformatIstAktiv.RightToLeft = RightToLeft.Yes;
            _chkSonderformatIstAktiv.Size = new Size(125, 17);
            _chkSonderformatIstAktiv.TabIndex = 41;
            _chkSonderformatIstAktiv.Text = "Sonderformat ist aktiv";
            _chkSonderformatIstAktiv.UseVisualStyleBackColor = true;
            _chkSonderformatIstAktiv.CheckedChanged += ChkSonderformatIstAktivCheckedChanged;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(15, 66);
            label4.Name = "label4";
            label4.Size = new Size(87, 13);
            label4.TabIndex = 6;
            label4.Text = "Dateierweiterung";
            // 
            // _txtDateiErweiterung
            // 
            _txtDateiErweiterung.BorderStyle = BorderStyle.None;
            _txtDateiErweiterung.ElementName = null;
            _txtDateiErweiterung.Enabled = false;
            _txtDateiErweiterung.Label = null;
            _txtDateiErweiterung.Location = new Point(134, 66);
            _txtDateiErweiterung.Name = "_txtDateiErweiterung";
            _txtDateiErweiterung.Separator = ' ';
            _txtDateiErweiterung.ShortcutsEnabled = false;
            _txtDateiErweiterung.Size = new Size(55, 13);
            _txtDateiErweiterung.TabIndex = 5;
            _txtDateiErweiterung.TextChanged += TxtDateiErweiterungTextChanged;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(15, 47);
            label3.Name = "label3";
            label3.Size = new Size(107, 13);
            label3.TabIndex = 4;
            label3.Text = "Format Beschreibung";
            // 
            // _txtFormatBeschreibung
            // 
            _txtFormatBeschreibung.BorderStyle = BorderStyle.None;
            _txtFormatBeschreibung.ElementName = null;
            _txtFormatBeschreibung.Enabled = false;
            _txtFormatBeschreibung.Label = null;
            _txtFormatBeschreibung.Location = new Point(134, 47);
            _txtFormatBeschreibung.Name = "_txtFormatBeschreibung";
            _txtFormatBeschreibung.Separator = ' ';
            _txtFormatBeschreibung.ShortcutsEnabled = false;
            _txtFormatBeschreibung.Size = new Size(332, 13);
            _txtFormatBeschreibung.TabIndex = 3;
            _txtFormatBeschreibung.TextChanged += TxtFormatNameTextChanged;
            // 
            // _cbVorhandeneFormate
            // 
            _cbVorhandeneFormate.DropDownStyle = ComboBoxStyle.DropDownList;
            _cbVorhandeneFormate.FlatStyle = FlatStyle.Flat;
            _cbVorhandeneFormate.FormattingEnabled = true;
            _cbVorhandeneFormate.Location = new Point(134, 18);
            _cbVorhandeneFormate.Name = "_cbVorhandeneFormate";
            _cbVorhandeneFormate.Size = new Size(154, 21);
            _cbVorhandeneFormate.TabIndex = 2;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(15, 22);
            label1.Name = "label1";
            label1.Size = new Size(39, 13);
            label1.TabIndex = 0;
            label1.Text = "Format";
            // 
            // DlgOptionClassicSonderformate
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(651, 406);
            Controls.Add(_groupAll);
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DlgOptionClassicSonderformate";
            Text = "dlgOption1";
            _groupAll.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            _pnlScroll.ResumeLayout(false);
            _groupBoxSonderformatXxx.ResumeLayout(false);
            _groupBoxSonderformatXxx.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            _groupSonderformatTyp.ResumeLayout(false);
            _groupSonderformatTyp.PerformLayout();
            ResumeLayout(false);
        }
    }
}
