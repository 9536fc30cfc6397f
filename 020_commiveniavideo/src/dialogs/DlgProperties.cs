/*
 * Edits the stored video converter preferences in an auto-sized, fixed-border dialog. The
 * constructor copies the current values from DlgVideoconverterMain's static settings into the
 * controls, clamping numbers to each control's range. It then lays out the label and control pairs
 * in a two-column table. Pressing OK writes every value under the HKCU registry key and updates
 * the in-memory diagnose level. Cancel has no handler and writes nothing.
 */
using System;
using System.Windows.Forms;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;

namespace com.mivenia.video.dialogs
{
    /// <summary>
    /// Voreinstellungen von elbeLio. Liest und schreibt die Registry-Werte, die DlgVideoconverterMain liest
    /// (Ja/Nein-Werte als "ja"/"nein").
    /// </summary>
    public class DlgProperties : Form
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgProperties));

        private readonly TextBox _txtExportverzeichnis = new TextBox { Dock = DockStyle.Fill };
        private readonly CheckBox _chkShouldExplode = new CheckBox { Text = "Feste Anzahl Szenenbilder (sonst Szenenwechsel)", AutoSize = true };
        /// <summary>
        /// These Minimum and Maximum bounds are repeated in the constructor's clamping. If one is
        /// changed without the other, setting Value throws for stored values outside the new range.
        /// </summary>
        private readonly NumericUpDown _numAnzahlSzenenbilder = new NumericUpDown { Minimum = 1, Maximum = 1000 };
        private readonly NumericUpDown _numSchwellwert = new NumericUpDown { Minimum = 1, Maximum = 99 };
        private readonly NumericUpDown _numSpeedFactor = new NumericUpDown { Minimum = 1, Maximum = 100 };
        private readonly ComboBox _cboDiagnoseLevel = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly CheckBox _chkDeleteLogfiles = new CheckBox { Text = "Protokolle beim Start löschen", AutoSize = true };
        private readonly CheckBox _chkIgnoreAutorotate = new CheckBox { Text = "Vorschaubilder ohne Autorotate", AutoSize = true };
        private readonly CheckBox _chkAppleCompatibility = new CheckBox { Text = "Videos mit Apple-Kompatibilität erzeugen", AutoSize = true };

        public DlgProperties()
        {
            using (LogManager.GetTracer(Logger))
            {
                Text = "Voreinstellungen";
                StartPosition = FormStartPosition.CenterParent;
                AutoSize = true;
                AutoSizeMode = AutoSizeMode.GrowAndShrink;
                FormBorderStyle = FormBorderStyle.FixedDialog;

                // The items are lowercase, and the stored level is lowered before selecting, so
                // that "Tracing" still matches "tracing". A value matching no item leaves the
                // selection empty.
                _cboDiagnoseLevel.Items.AddRange(new object[] { "aus", "fehler", "warnungen", "informationen", "tracing" });
                _txtExportverzeichnis.Text = DlgVideoconverterMain.SettingExportverzeichnis;
                _chkShouldExplode.Checked = DlgVideoconverterMain.SettingShouldExplode;
                // Clamping is required because assigning a NumericUpDown Value outside
                // Minimum..Maximum throws. For example, a stored 0 becomes 1 and 5000 becomes
                // 1000.
                _numAnzahlSzenenbilder.Value = Math.Max(1, Math.Min(1000, DlgVideoconverterMain.SettingAnzahlSzenenbilder));
                _numSchwellwert.Value = Math.Max(1, Math.Min(99, DlgVideoconverterMain.SettingSchwellwertSzenenwechsel));
                _numSpeedFactor.Value = Math.Max(1, Math.Min(100, DlgVideoconverterMain.SettingSpeedFactor));
                _cboDiagnoseLevel.SelectedItem = DlgVideoconverterMain.SettingDiagnoseLevel.ToLower();
                _chkDeleteLogfiles.Checked = DlgVideoconverterMain.SettingDeleteLogfilesAtStart;
                _chkIgnoreAutorotate.Checked = DlgVideoconverterMain.SettingVorschaubilderohneautorotate;
                _chkAppleCompatibility.Checked = DlgVideoconverterMain.SettingVideosMitAppleKompatibilitaetErzeugen;

                var btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
                var btnCancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
                btnOk.Click += BtnOkClick;
                AcceptButton = btnOk;
                CancelButton = btnCancel;

                var table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(8) };
                table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
                table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 320));
                AddRow(table, "Exportverzeichnis", _txtExportverzeichnis);
                AddRow(table, string.Empty, _chkShouldExplode);
                AddRow(table, "Anzahl Szenenbilder", _numAnzahlSzenenbilder);
                AddRow(table, "Schwellwert Szenenwechsel (%)", _numSchwellwert);
                AddRow(table, "Faktor schneller Vorlauf", _numSpeedFactor);
                AddRow(table, "Diagnose", _cboDiagnoseLevel);
                AddRow(table, string.Empty, _chkDeleteLogfiles);
                AddRow(table, string.Empty, _chkIgnoreAutorotate);
                AddRow(table, string.Empty, _chkAppleCompatibility);
                var buttons = new FlowLayoutPanel { AutoSize = true };
                buttons.Controls.Add(btnOk);
                buttons.Controls.Add(btnCancel);
                AddRow(table, string.Empty, buttons);
                Controls.Add(table);
            }
        }

        /// <summary>
        /// TableLayoutPanel fills cells left to right, row by row, so each call puts the label in
        /// column 0 and the control in column 1, and the order of calls is the order of rows. An
        /// empty label still takes the first cell, which keeps checkboxes and buttons in the second
        /// column.
        /// </summary>
        private static void AddRow(TableLayoutPanel table, string label, Control control)
        {
            table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(control);
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The key is created first, and every value is then written under it. These value
                // names are the ones the main dialog reads, and several differ from the setting
                // names, for example "SchwellwertSzenenwechselbilder" for
                // SettingSchwellwertSzenenwechsel.
                const string key = DialogConstans.PicdbRegistryKey;
                RegistryAccessor.HKCUCreateKey(key);
                RegistryAccessor.HKCUWrite(key, "VideoExportverzeichnis", _txtExportverzeichnis.Text);
                RegistryAccessor.HKCUWrite(key, "ShouldExplode", _chkShouldExplode.Checked ? "ja" : "nein");
                // Value is a decimal, so it is cast to int before being written as text; 25 is
                // stored as "25".
                RegistryAccessor.HKCUWrite(key, "AnzahlSzenenbilder", ((int)_numAnzahlSzenenbilder.Value).ToString());
                RegistryAccessor.HKCUWrite(key, "SchwellwertSzenenwechselbilder", ((int)_numSchwellwert.Value).ToString());
                RegistryAccessor.HKCUWrite(key, "VideoSpeedFactor", ((int)_numSpeedFactor.Value).ToString());
                // A null SelectedItem means no level is selected; "informationen" is then written
                // instead.
                RegistryAccessor.HKCUWrite(key, "VideoDiagnoseLevel", (string)_cboDiagnoseLevel.SelectedItem ?? "informationen");
                // The diagnose level is the only static setting this method sets. Every other
                // change is written only to the registry.
                DlgVideoconverterMain.SettingDiagnoseLevel = (string)_cboDiagnoseLevel.SelectedItem ?? "informationen";
                RegistryAccessor.HKCUWrite(key, "VideoDeleteLogfilesAtStart", _chkDeleteLogfiles.Checked ? "ja" : "nein");
                RegistryAccessor.HKCUWrite(key, "IgnoreAutorotate", _chkIgnoreAutorotate.Checked ? "ja" : "nein");
                RegistryAccessor.HKCUWrite(key, "AppleCompatibility", _chkAppleCompatibility.Checked ? "ja" : "nein");
            }
        }
    }
}
