/*
 * Settings panel that edits a per-camera factor stored through Core. The make combo box is filled
 * from Core.CameraMakes; choosing a make loads its models and auto-selects the first one, and
 * choosing a model reads that model's stored factor into the text box. Editing the text box
 * reveals Save and Undo, which write the parsed value back or reread it. Delete buttons remove a
 * make or a model and then reload the lists. _currentVal holds the last loaded text so TextChanged
 * can tell an edit from the stored value, and the static message-box link handler is attached only
 * between ActivatePanel and PassivatePanel.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.settinginterface;

#endregion

namespace com.mivenia.telvoBex.settingpanel.admin
{
    public class DlgCamera : SettingPanelBase
    {
        /// <summary>
        /// Every method wraps its body in a tracer from this logger inside a using block.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof (DlgCamera));
        /// <summary>
        /// Text last loaded from Core for the selected make and model, or empty when nothing was
        /// found; TextChanged compares the box against it to decide whether Save and Undo are
        /// enabled.
        /// </summary>
        private string _currentVal;

        public DlgCamera()
        {
            using (LogManager.GetTracer(Logger))
            {
                //
                // The InitializeComponent() call is required for Windows Forms designer support.
                //
                InitializeComponent();

                _cbKameraMarke.DropDownStyle = ComboBoxStyle.DropDownList;
                _cbKameraModell.DropDownStyle = ComboBoxStyle.DropDownList;

                Init("mivenia_Cameras", "mivenia", "Camera", DlgCfgManager.Instanz.CurrentUser);

                // The lists are filled in OnLoad rather than here, so Core is queried only when
                // the panel is loaded.
                Load += OnLoad;
                HelpTopic = "einstKamera.htm";
                UpdateTooltips();
            }
        }

        public override void ActivatePanel()
        {
            using (LogManager.GetTracer(Logger))
            {
                base.ActivatePanel();
                UpdateTooltips();
                // Removing before adding keeps a single subscription on this static event when the
                // panel is activated more than once.
                XMessageBox.LinkClicked -= OnMessageBoxLinkClicked;
                XMessageBox.LinkClicked += OnMessageBoxLinkClicked;
            }
        }

        public override void PassivatePanel()
        {
            using (LogManager.GetTracer(Logger))
            {
                base.PassivatePanel();
                // Detaching here stops this panel from reacting to link clicks in message boxes
                // raised while another panel is shown.
                XMessageBox.LinkClicked -= OnMessageBoxLinkClicked;
            }
        }

        /// <summary>
        /// Reacts only to the link text that both delete error messages pass to
        /// XMessageBox.UserLink; it sets the box result to No and switches to the settings panel of
        /// the CFG manager.
        /// </summary>
        private static void OnMessageBoxLinkClicked(string address, XMessageBox.MessageBoxLinkClickedEventArgs eventArgs)
        {
            if (address == "Diagnose und Protokollierung")
            {
                eventArgs.Result = DialogResult.No;

                DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Settings_mivenia_CFG_Manager), -1);
            }
        }

        private void OnLoad(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ReloadFromDatabase();

                // The text-box handlers are attached only after the lists are filled, and Save and
                // Undo start hidden until the user edits a value.
                _txtBrenneitenverlaengerung.TextChanged += TxtBrenneitenverlaengerungTextChanged;
                _txtBrenneitenverlaengerung.KeyPress += TxtBrenneitenverlaengerungKeyPress;
                _btnSave.Visible = _btnUndo.Visible = false;
            }
        }

        /// <summary>
        /// Resets both combo boxes: makes come fresh from Core.CameraMakes, and the model list is
        /// left with only the empty placeholder at index 0, which the make handler relies on. The
        /// text box is not touched here, so the delete handlers clear it themselves.
        /// </summary>
        private void ReloadFromDatabase()
        {
            using (LogManager.GetTracer(Logger))
            {
                _cbKameraMarke.Items.Clear();
                foreach (string s in Core.CameraMakes)
                {
                    _cbKameraMarke.Items.Add(s);
                }
                _cbKameraModell.Items.Clear();
                _cbKameraModell.Items.Add(string.Empty);
            }
        }

        private void TxtBrenneitenverlaengerungKeyPress(object sender, KeyPressEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Accepts only digits, backspace (0x08) and the comma (44); e.Handled = true
                // swallows every other key.
                e.Handled = !Char.IsDigit(e.KeyChar) && e.KeyChar != 0x08 && e.KeyChar != 44;

                if (e.Handled == false && e.KeyChar == ',')
                {
                    //if a comma is already present ignore the second one
                    if (_txtBrenneitenverlaengerung.Text.Contains(","))
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        ///     Returns a string that represents the current Control.
        /// </summary>
        /// <returns>A string that represents the current Control.</returns>
        public override string ToString()
        {
            return "Kameraeinstellungen";
        }

        #region Overrides of SettingPanelBase

        /// <summary>
        /// Yields an empty sequence, so the base class gets no ISetting entries from this panel;
        /// all reading and writing goes through Core directly.
        /// </summary>
        public override IEnumerable<ISetting> Settings
        {
            get
            {
                yield break;
            }
        }

        #endregion

        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Clearing first lets this run from both the constructor and ActivatePanel without
                // adding the tooltips twice.
                ClearToolTips();
                AdditionalToolTip(_cbKameraMarke,
                                  "Marke der Kamera zu der eine Brennweitenverlängerung" + Environment.NewLine +
                                  "Modellspezifisch gespeichert werden kann");
                AdditionalToolTip(_cbKameraModell, "Kameramodell zur Speicherung einer Brennweitenverlängerung");
                AdditionalToolTip(_txtBrenneitenverlaengerung,
                                  "Brennweitenverlängerung als Faktor" + Environment.NewLine +
                                  "mit diesem Faktor wird die Brennweite der Bilder zur Kamera angepasst");
                AdditionalToolTip(_btnSave, "Brennweitenverlängerung speichern");
                AdditionalToolTip(_btnRefresh, "Daten erneut laden");
                AdditionalToolTip(_btnDeleteCameraMarke, "Marke aus der Datenbank löschen");
                AdditionalToolTip(_btnDeleteCameraModell, "Modell aus der Datenbank löschen");
                AdditionalToolTip(_btnUndo, "Änderung der Brennweitenverlängerung verwerfen");
                MainDialog.UpdateTooltips();
            }
        }

        /// <summary>
        /// Rebuilds the model list behind the empty placeholder and clears the factor. If at least
        /// one real model exists, it selects the first one and calls the model handler to load its
        /// value.
        /// </summary>
        private void CbKameraMarkeSelectedIndexChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                //refresh ModellCombo
                _cbKameraModell.Items.Clear();
                _cbKameraModell.Items.Add(string.Empty);
                foreach (string s in Core.GetModelleForMarke(_cbKameraMarke.Text))
                {
                    _cbKameraModell.Items.Add(s);
                }
                _cbKameraModell.Text = string.Empty;
                _txtBrenneitenverlaengerung.Text = string.Empty;
                // Count > 1 means the list holds the placeholder plus at least one model.
                if (_cbKameraModell.Items.Count > 1)
                {
                    _cbKameraModell.Text = _cbKameraModell.Items[1].ToString();
                    CbKameraModellSelectedIndexChanged(this, null);
                }
                _btnDeleteCameraMarke.Visible = !string.IsNullOrEmpty(_cbKameraMarke.Text);
                // Deleting a model is offered only when a model is selected and the make has at
                // least two models: with models A and B, Items is "", A, B (Count 3) and the
                // button shows; with only A, Count is 2 and it stays hidden.
                _btnDeleteCameraModell.Visible = !string.IsNullOrEmpty(_cbKameraModell.Text) &&
                                                 _cbKameraModell.Items.Count > 2;
            }
        }

        private void CbKameraModellSelectedIndexChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ReadCurrentBrennweitenverlaengerung();
                // The factor can be edited only when both a make and a model are chosen.
                _txtBrenneitenverlaengerung.Enabled = !string.IsNullOrEmpty(_cbKameraMarke.Text) &&
                                                      !string.IsNullOrEmpty(_cbKameraModell.Text);
            }
        }

        /// <summary>
        /// Clears the box and _currentVal, then asks Core for the stored factor, starting from 1
        /// passed by ref. On success the value is rounded to two decimals and formatted with
        /// "#.##"; for example, 1.456 becomes 1.46 and is shown as 1.46 with the current culture's
        /// separator.
        /// </summary>
        private void ReadCurrentBrennweitenverlaengerung()
        {
            using (LogManager.GetTracer(Logger))
            {
                // TextChanged is still attached at this point, so clearing the box disables Save
                // through that handler.
                _txtBrenneitenverlaengerung.Text = "";
                _currentVal = string.Empty;

                double brennweitenverlaengerung = 1;
                if (Core.ReadBrennweitenVerlaengerung(_cbKameraMarke.Text, _cbKameraModell.Text,
                                                      ref brennweitenverlaengerung))
                {
                    brennweitenverlaengerung = Math.Round(brennweitenverlaengerung, 2);
                    // The handler is detached while the stored value is written, so loading does
                    // not count as an edit and does not show Save and Undo.
                    _txtBrenneitenverlaengerung.TextChanged -= TxtBrenneitenverlaengerungTextChanged;
                    _txtBrenneitenverlaengerung.Text = brennweitenverlaengerung.ToString("#.##");
                    _currentVal = _txtBrenneitenverlaengerung.Text;
                    _txtBrenneitenverlaengerung.TextChanged += TxtBrenneitenverlaengerungTextChanged;
                }
                // Save and Undo are hidden whether or not a stored value was found.
                _btnSave.Visible = _btnUndo.Visible = false;
            }
        }

        private void BtnRefreshClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Core's cleanup runs before the lists are rebuilt from Core.
                Core.CleanupMarken();
                ReloadFromDatabase();
            }
        }

        private void BtnDeleteCameraMarkeClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // On failure, the message links to the diagnosis panel through
                // OnMessageBoxLinkClicked, and the current selection is left as it is.
                if (!Core.DeleteMarke(_cbKameraMarke.Text))
                {
                    XMessageBox.Show(@"Die Marke konnte nicht gelöscht werden." + Environment.NewLine + Environment.NewLine +
                                     @"Bitte prüfen Sie mit " + XMessageBox.UserLink("Diagnose und Protokollierung") +
                                     @" die aufgetretenen Probleme " + Environment.NewLine + @"und versuchen es erneut.",
                                     @"Marke nicht gelöscht",
                                     MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                _txtBrenneitenverlaengerung.Text = string.Empty;
                ReloadFromDatabase();
            }
        }

        private void BtnDeleteCameraModellClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Only the model text is passed, not the selected make.
                if (!Core.DeleteModell(_cbKameraModell.Text))
                {
                    XMessageBox.Show(@"Das Modell konnte nicht gelöscht werden." + Environment.NewLine + Environment.NewLine +
                                     @"bitte prüfen Sie mit " + XMessageBox.UserLink("Diagnose und Protokollierung") +
                                     @" die aufgetretenen Probleme " + Environment.NewLine + @"und versuchen es erneut.",
                                     @"Modell nicht gelöscht",
                                     MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                _txtBrenneitenverlaengerung.Text = string.Empty;
                ReloadFromDatabase();
            }
        }

        private void BtnSaveClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                //validate first
                double wert;
                // Parsing uses the current culture; if the text cannot be parsed, nothing is saved
                // and no message is shown.
                if (!double.TryParse(_txtBrenneitenverlaengerung.Text, out wert))
                {
                    return;
                }

                if (Core.SaveBrennweitenVerlaengerung(_cbKameraMarke.Text, _cbKameraModell.Text, wert))
                {
                    // Rereading after a successful save refreshes _currentVal and hides Save and
                    // Undo.
                    ReadCurrentBrennweitenverlaengerung();
                }
                else
                {
                    XMessageBox.Show(
                                     @"Die Brennweitenverlängerung konnte nicht gespeichert werden" + Environment.NewLine + Environment.NewLine +
                                     @"Bitte überprüfen Sie die Diagnosedatei.",
                                     @"Brennweitenverlängerung nicht gespeichert", MessageBoxButtons.OK,
                                     MessageBoxIcon.Asterisk);
                }
            }
        }

        private void BtnUndoClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Undo reloads the stored value, which drops the edit and hides both buttons.
                ReadCurrentBrennweitenverlaengerung();
            }
        }

        private void TxtBrenneitenverlaengerungTextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // An empty box disables Save and returns early, leaving Undo in its current state.
                if (string.IsNullOrEmpty(_txtBrenneitenverlaengerung.Text))
                {
                    _btnSave.Enabled = false;
                    return;
                }

                _btnSave.Visible = _btnUndo.Visible = true;
                // Both buttons are enabled only while the text differs from the loaded value: if
                // "1,5" was loaded and the user types it back, both become disabled again.
                _btnUndo.Enabled = _btnSave.Enabled = string.Equals(_currentVal, _txtBrenneitenverlaengerung.Text) == false;
            }
        }

        #region /Designer generated

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Generated layout: the factor box starts disabled, and both delete buttons start hidden
        /// until a make is selected.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox1 = new GroupBox();
            groupBox3 = new GroupBox();
            _btnDeleteCameraMarke = new com.mivenia.framework.common.ui.FramelessImageButton();
            _btnRefresh = new com.mivenia.framework.common.ui.FramelessImageButton();
            _btnUndo = new com.mivenia.framework.common.ui.FramelessImageButton();
            _btnSave = new com.mivenia.framework.common.ui.FramelessImageButton();
            _cbKameraModell = new ComboBox();
            label3 = new Label();
            _cbKameraMarke = new ComboBox();
            label2 = new Label();
            _txtBrenneitenverlaengerung = new com.mivenia.framework.common.ui.XTextBox();
            label1 = new Label();
            _btnDeleteCameraModell = new com.mivenia.framework.common.ui.FramelessImageButton();
            groupBox1.SuspendLayout();
            groupBox3.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(groupBox3);
            groupBox1.Dock = DockStyle.Fill;
            groupBox1.Location = new System.Drawing.Point(0, 0);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(556, 186);
            groupBox1.TabIndex = 27;
            groupBox1.TabStop = false;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(_btnDeleteCameraModell);
            groupBox3.Controls.Add(_btnDeleteCameraMarke);
            groupBox3.Controls.Add(_btnRefresh);
            groupBox3.Controls.Add(_btnUndo);
            groupBox3.Controls.Add(_btnSave);
            groupBox3.Controls.Add(_cbKameraModell);
            groupBox3.Controls.Add(label3);
            groupBox3.Controls.Add(_cbKameraMarke);
            groupBox3.Controls.Add(label2);
            groupBox3.Controls.Add(_txtBrenneitenverlaengerung);
            groupBox3.Controls.Add(label1);
            groupBox3.Location = new System.Drawing.Point(12, 19);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(516, 126);
            groupBox3.TabIndex = 27;
            groupBox3.TabStop = false;
            groupBox3.Text = "Konfiguration Brennweitenverlängerung";
            // 
            // _btnDeleteCameraMarke
            // 
            _btnDeleteCameraMarke.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            _btnDeleteCameraMarke.Cursor = Cursors.Hand;
            _btnDeleteCameraMarke.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            _btnDeleteCameraMarke.FlatAppearance.BorderSize = 0;
            _btnDeleteCameraMarke.FlatStyle = FlatStyle.Flat;
            _btnDeleteCameraMarke.Image = global::com.mivenia.telvoBex.Properties.Resources.minus_32;
            _btnDeleteCameraMarke.Location = new System.Drawing.Point(444, 23);
            _btnDeleteCameraMarke.Name = "_btnDeleteCameraMarke";
            _btnDeleteCameraMarke.Size = new System.Drawing.Size(20, 20);
            _btnDeleteCameraMarke.TabIndex = 57;
            _btnDeleteCameraMarke.TextImageRelation = TextImageRelation.ImageBeforeText;
            _btnDeleteCameraMarke.UseVisualStyleBackColor = true;
            _btnDeleteCameraMarke.Visible = false;
            _btnDeleteCameraMarke.Click += BtnDeleteCameraMarkeClick;
            // 
            // _btnRefresh
            // 
            _btnRefresh.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            _btnRefresh.Cursor = Cursors.Hand;
            _btnRefresh.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            _btnRefresh.FlatAppearance.BorderSize = 0;
            _btnRefresh.FlatStyle = FlatStyle.Flat;
            _btnRefresh.Image = global::com.mivenia.telvoBex.Properties.Resources.Refresh;
            _btnRefresh.Location = new System.Drawing.Point(470, 23);
            _btnRefresh.Name = "_btnRefresh";
            _btnRefresh.Size = new System.Drawing.Size(20, 20);
            _btnRefresh.TabIndex = 56;
            _btnRefresh.TextImageRelation = TextImageRelation.ImageBeforeText;
            _btnRefresh.UseVisualStyleBackColor = true;
            _btnRefresh.Click += BtnRefreshClick;
            // 
            // _btnUndo
            // 
            _btnUndo.Cursor = Cursors.Hand;
            _btnUndo.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            _btnUndo.FlatAppearance.BorderSize = 0;
            _btnUndo.FlatStyle = FlatStyle.Flat;
            _btnUndo.Image = global::com.mivenia.telvoBex.Properties.Resources.undo;
            _btnUndo.Location = new System.Drawing.Point(265, 79);
            _btnUndo.Name = "_btnUndo";
            _btnUndo.Size = new System.Drawing.Size(18, 18);
            _btnUndo.TabIndex = 49;
            _btnUndo.TextImageRelation = TextImageRelation.ImageAboveText;
            _btnUndo.UseVisualStyleBackColor = true;
            _btnUndo.Click += BtnUndoClick;
            // 
            // _btnSave
            // 
            _btnSave.Cursor = Cursors.Hand;
            _btnSave.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            _btnSave.FlatAppearance.BorderSize = 0;
            _btnSave.FlatStyle = FlatStyle.Flat;
            _btnSave.Image = global::com.mivenia.telvoBex.Properties.Resources.Save;
            _btnSave.Location = new System.Drawing.Point(239, 79);
            _btnSave.Name = "_btnSave";
            _btnSave.Size = new System.Drawing.Size(18, 18);
            _btnSave.TabIndex = 48;
            _btnSave.TextImageRelation = TextImageRelation.ImageAboveText;
            _btnSave.UseVisualStyleBackColor = true;
            _btnSave.Click += BtnSaveClick;
            // 
            // _cbKameraModell
            // 
            _cbKameraModell.DropDownStyle = ComboBoxStyle.DropDownList;
            _cbKameraModell.FlatStyle = FlatStyle.Flat;
            _cbKameraModell.FormattingEnabled = true;
            _cbKameraModell.Location = new System.Drawing.Point(154, 51);
            _cbKameraModell.Name = "_cbKameraModell";
            _cbKameraModell.Size = new System.Drawing.Size(279, 21);
            _cbKameraModell.TabIndex = 42;
            _cbKameraModell.SelectedIndexChanged += CbKameraModellSelectedIndexChanged;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(19, 55);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(77, 13);
            label3.TabIndex = 41;
            label3.Text = "Kamera Modell";
            // 
            // _cbKameraMarke
            // 
            _cbKameraMarke.DropDownStyle = ComboBoxStyle.DropDownList;
            _cbKameraMarke.FlatStyle = FlatStyle.Flat;
            _cbKameraMarke.FormattingEnabled = true;
            _cbKameraMarke.Location = new System.Drawing.Point(154, 24);
            _cbKameraMarke.Name = "_cbKameraMarke";
            _cbKameraMarke.Size = new System.Drawing.Size(279, 21);
            _cbKameraMarke.TabIndex = 40;
            _cbKameraMarke.SelectedIndexChanged += CbKameraMarkeSelectedIndexChanged;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(19, 28);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(76, 13);
            label2.TabIndex = 39;
            label2.Text = "Kamera Marke";
            // 
            // _txtBrenneitenverlaengerung
            // 
            _txtBrenneitenverlaengerung.BorderStyle = BorderStyle.None;
            _txtBrenneitenverlaengerung.ElementName = null;
            _txtBrenneitenverlaengerung.Enabled = false;
            _txtBrenneitenverlaengerung.Label = label1;
            _txtBrenneitenverlaengerung.Location = new System.Drawing.Point(154, 82);
            _txtBrenneitenverlaengerung.Name = "_txtBrenneitenverlaengerung";
            _txtBrenneitenverlaengerung.Separator = ' ';
            _txtBrenneitenverlaengerung.ShortcutsEnabled = false;
            _txtBrenneitenverlaengerung.Size = new System.Drawing.Size(77, 13);
            _txtBrenneitenverlaengerung.TabIndex = 2;
            _txtBrenneitenverlaengerung.TextAlign = HorizontalAlignment.Center;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(19, 82);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(120, 13);
            label1.TabIndex = 0;
            label1.Text = "Brenneitenverlängerung";
            // 
            // _btnDeleteCameraModell
            // 
            _btnDeleteCameraModell.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            _btnDeleteCameraModell.Cursor = Cursors.Hand;
            _btnDeleteCameraModell.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            _btnDeleteCameraModell.FlatAppearance.BorderSize = 0;
            _btnDeleteCameraModell.FlatStyle = FlatStyle.Flat;
            _btnDeleteCameraModell.Image = global::com.mivenia.telvoBex.Properties.Resources.minus_32;
            _btnDeleteCameraModell.Location = new System.Drawing.Point(444, 51);
            _btnDeleteCameraModell.Name = "_btnDeleteCameraModell";
            _btnDeleteCameraModell.Size = new System.Drawing.Size(20, 20);
            _btnDeleteCameraModell.TabIndex = 58;
            _btnDeleteCameraModell.TextImageRelation = TextImageRelation.ImageBeforeText;
            _btnDeleteCameraModell.UseVisualStyleBackColor = true;
            _btnDeleteCameraModell.Visible = false;
            _btnDeleteCameraModell.Click += BtnDeleteCameraModellClick;
            // 
            // DlgCamera
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(556, 186);
            Controls.Add(groupBox1);
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DlgCamera";
            Text = @"dlgOption1";
            groupBox1.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ResumeLayout(false);
        }

        private IContainer components;
        private GroupBox groupBox1;
        private GroupBox groupBox3;
        private com.mivenia.framework.common.ui.XTextBox _txtBrenneitenverlaengerung;
        private Label label1;
        private ComboBox _cbKameraModell;
        private Label label3;
        private ComboBox _cbKameraMarke;
        private Label label2;
        private com.mivenia.framework.common.ui.FramelessImageButton _btnUndo;
        private com.mivenia.framework.common.ui.FramelessImageButton _btnSave;
        private com.mivenia.framework.common.ui.FramelessImageButton _btnRefresh;
        private com.mivenia.framework.common.ui.FramelessImageButton _btnDeleteCameraMarke;
        private com.mivenia.framework.common.ui.FramelessImageButton _btnDeleteCameraModell;

        #endregion
    }
}
