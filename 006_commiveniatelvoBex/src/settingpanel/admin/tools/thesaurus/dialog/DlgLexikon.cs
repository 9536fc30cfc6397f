/*
 * Shows the words of a user dictionary held by a MinoVan object in a checkable list, and lets the
 * user remove checked words, pull in terms from a central store, and write the list back to that
 * store. Loading fills the list from UserDictionaryEntries. Removal saves only the unchecked
 * entries through SaveUserDictionary and then reloads the list. The _wasRemoved flag is shared by
 * the removal, Escape and close paths, so the dialog reports OK once any removal was saved and
 * Cancel otherwise. Core supplies the central terms and takes the clear, insert and commit calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework.common.logging;
using com.mivenia.telvoBex.Properties;
using com.mivenia.telvoBex.settingpanel.admin.extras.audit;
using com.mivenia.minoVan;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.thesaurus.dialog {
    public class DlgLexikon : Form {
        private static readonly ILog Logger = LogManager.GetLogger(typeof (DlgSelectItem));
        private readonly ToolTip _formToolTip = new ToolTip();
        private readonly MinoVan _thesaurus;
        /// <summary>
        /// Set once a removal has been saved and never reset; it decides the DialogResult whenever
        /// the dialog closes.
        /// </summary>
        private bool _wasRemoved;
        private IContainer components;
        private GroupBox _grpItems;
        private CheckedListBox _lstItems;
        private Button _btnSelectAll;
        private Button _btnSelectNone;
        private Label _lblCountItems;
        private LinkLabel _btnRemoveSelected;
        private LinkLabel _llCancel;
        private LinkLabel _llLoadCentralData;
        private LinkLabel _llSynchronize;

        public DlgLexikon(MinoVan thesaurus) {
            using (LogManager.GetTracer(Logger)) {
                _wasRemoved = false;
                // KeyPreview lets the form see key presses before the focused control, so Escape
                // closes the dialog from any control.
                KeyPreview = true;
                KeyDown += LexikonKeyDown;

                InitializeComponent();
                _thesaurus = thesaurus;
                Load += LexikonLoad;
                // Nothing is checked yet, so removal starts disabled;
                // LstPersonenSelectedIndexChanged enables it again once an entry is checked.
                _btnRemoveSelected.Enabled = false;
            }
        }

        private void LexikonLoad(object sender, EventArgs e) {
            LoadLexikon();
        }

        /// <summary>
        /// Rebuilds the list from the dictionary's current entries, which drops all checks, and
        /// resets the counter to zero checked. Because the list is Sorted, the displayed order
        /// follows string sort rather than entry order.
        /// </summary>
        private void LoadLexikon() {
            _lstItems.Items.Clear();

            foreach (String item in _thesaurus.UserDictionaryEntries) {
                _lstItems.Items.Add(item);
            }
            _lblCountItems.Text = String.Format("{0}/{1} gewählt", 0, _lstItems.Items.Count);
        }

        private void LexikonKeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode != Keys.Escape) {
                return;
            }

            // For example, after one saved removal, Escape returns OK, which tells the caller the
            // dictionary changed.
            DialogResult = _wasRemoved ? DialogResult.OK : DialogResult.Cancel;
            Close();
        }

        private void OnKeyDown(object sender, KeyEventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                if (e.KeyCode != Keys.Escape) {
                    return;
                }

                DialogResult = _wasRemoved ? DialogResult.OK : DialogResult.Cancel;
                Close();
            }
        }

        private void OnLoad(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                _formToolTip.ShowAlways = true;
                UpdateTooltips();
                // This handler and LexikonKeyDown from the constructor both respond to Escape by
                // setting DialogResult and closing.
                KeyDown += OnKeyDown;
            }
        }

        private void UpdateTooltips() {
            using (LogManager.GetTracer(Logger)) {
                _formToolTip.RemoveAll();
                _formToolTip.SetToolTip(_btnRemoveSelected, "Ausgewählte aus dem lokalen Lexikon entfernen");
                _formToolTip.SetToolTip(_llCancel, "Änderungen verwerfen");
                _formToolTip.SetToolTip(_btnSelectAll, "alle auswählen");
                _formToolTip.SetToolTip(_btnSelectNone, "keines auswählen");
                _formToolTip.SetToolTip(_llLoadCentralData, "Alle Begriffe des zentralen Lexikons laden");
                _formToolTip.SetToolTip(_llSynchronize, "Eigenes lokales Lexikon für alle Anwender zentral speichern");
            }
        }

        /// <summary>
        /// Scans every index and counts the checked ones, so each read costs one pass over the
        /// list.
        /// </summary>
        private int CountSelected {
            get {
                int result = 0;

                for (int i = 0; i < _lstItems.Items.Count; i ++) {
                    if (_lstItems.GetItemChecked(i)) {
                        result++;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Recomputes the counter text, such as "2/5 gewählt" for two checked of five, and enables
        /// removal only when at least one entry is checked. It is also called directly with null
        /// event args, which it never reads.
        /// </summary>
        private void LstPersonenSelectedIndexChanged(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                int count = CountSelected;

                _lblCountItems.Text = String.Format("{0}/{1} gewählt", count, _lstItems.Items.Count);
                _btnRemoveSelected.Enabled = count > 0;
            }
        }

        private void BtnSelectAllClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                for (int i = 0; i < _lstItems.Items.Count; i ++) {
                    _lstItems.SetItemChecked(i, true);
                }
                // The counter and the remove link are refreshed by a direct call after checking
                // every entry.
                LstPersonenSelectedIndexChanged(this, null);
            }
        }

        /// <summary>
        /// Unchecks every entry but leaves the counter and the remove link alone, so callers update
        /// those themselves.
        /// </summary>
        private void SelectNone() {
            using (LogManager.GetTracer(Logger)) {
                for (int i = 0; i < _lstItems.Items.Count; i ++) {
                    _lstItems.SetItemChecked(i, false);
                }
            }
        }

        private void BtnSelectNoneClick(object sender, EventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                SelectNone();
                // The arguments are in swapped order against the placeholders, so the text reads
                // "0/N selektiert", where N is the list size.
                _lblCountItems.Text = String.Format("{1}/{0} selektiert", _lstItems.Items.Count, 0);
            }
        }

        /// <summary>
        /// Runs from the remove link and keeps only the unchecked entries; with five entries and
        /// two checked, it saves the other three. It then reloads the list from the dictionary,
        /// which clears the checks and the counter.
        /// </summary>
        private void LlOkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                List<String> lexicon = new List<String>();
                for (int i = 0; i < _lstItems.Items.Count; i ++) {
                    if (_lstItems.GetItemChecked(i) == false) {
                        lexicon.Add(_lstItems.Items[i].ToString());
                    }
                }
                _thesaurus.SaveUserDictionary(lexicon);
                _wasRemoved = true;
                LoadLexikon();
            }
        }

        private void LlCancelClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                // Saves the dictionary's current entries unchanged before the dialog closes.
                _thesaurus.SaveUserDictionary(new List<string>(_thesaurus.UserDictionaryEntries));
                SelectNone();
                DialogResult = _wasRemoved ? DialogResult.OK : DialogResult.Cancel;
                Close();
            }
        }

        /// <summary>
        /// Fetches the central terms, adds each missing one to both the list and the dictionary,
        /// and then saves the dictionary once. New entries arrive unchecked.
        /// </summary>
        private void OnLlLoadCentralDataLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                String[] lexikonBegriffe = Core.GetLexikonBegriffe();

                foreach (String begriff in lexikonBegriffe) {
                    // Contains compares the strings, so terms already listed are skipped and
                    // only new ones are added to the user dictionary.
                    if (_lstItems.Items.Contains(begriff) == false) {
                        _lstItems.Items.Add(begriff);
                        // Add takes no argument, so the term is set as CurrentWord immediately
                        // before it.
                        _thesaurus.CurrentWord = begriff;
                        _thesaurus.Add();
                    }
                }
                _thesaurus.SaveUserDictionary(new List<string>(_thesaurus.UserDictionaryEntries));
                _lblCountItems.Text = String.Format("{0}/{1} gewählt", 0, _lstItems.Items.Count);
            }
        }

        /// <summary>
        /// Clears the central lexicon, inserts the text of every listed entry whether checked or
        /// not, and commits after the last insert.
        /// </summary>
        private void OnSynchronizeDb(object sender, LinkLabelLinkClickedEventArgs e) {
            using (LogManager.GetTracer(Logger)) {
                Core.ClearLexikon();
                foreach (object obj in _lstItems.Items) {
                    Core.InsertLexikon(obj.ToString());
                }
                Core.Commit();
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the controls and wires the click, link and selection handlers. The form's Load
        /// event is also bound here to OnLoad, alongside LexikonLoad from the constructor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof (DlgLexikon));
            this._grpItems = new System.Windows.Forms.GroupBox();
            this._llLoadCentralData = new System.Windows.Forms.LinkLabel();
            this._lstItems = new System.Windows.Forms.CheckedListBox();
            this._btnSelectAll = new System.Windows.Forms.Button();
            this._btnSelectNone = new System.Windows.Forms.Button();
            this._lblCountItems = new System.Windows.Forms.Label();
            this._btnRemoveSelected = new System.Windows.Forms.LinkLabel();
            this._llCancel = new System.Windows.Forms.LinkLabel();
            this._llSynchronize = new System.Windows.Forms.LinkLabel();
            this._grpItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // _grpItems
            // 
            this._grpItems.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                 (((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                     | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right))));
            this._grpItems.Controls.Add(this._llSynchronize);
            this._grpItems.Controls.Add(this._llLoadCentralData);
            this._grpItems.Controls.Add(this._lstItems);
            this._grpItems.Controls.Add(this._btnSelectAll);
            this._grpItems.Controls.Add(this._btnSelectNone);
            this._grpItems.Location = new System.Drawing.Point(12, 2);
            this._grpItems.Name = "_grpItems";
            this._grpItems.Size = new System.Drawing.Size(282, 319);
            this._grpItems.TabIndex = 0;
            this._grpItems.TabStop = false;
            // 
            // _llLoadCentralData
            // 
            this._llLoadCentralData.AutoSize = true;
            this._llLoadCentralData.Location = new System.Drawing.Point(0, 13);
            this._llLoadCentralData.Name = "_llLoadCentralData";
            this._llLoadCentralData.Size = new System.Drawing.Size(72, 13);
            this._llLoadCentralData.TabIndex = 26;
            this._llLoadCentralData.TabStop = true;
            this._llLoadCentralData.Text = "Begriffe laden";
            this._llLoadCentralData.LinkClicked += this.OnLlLoadCentralDataLinkClicked;
            // 
            // _lstItems
            // 
            this._lstItems.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                 (((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                     | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right))));
            this._lstItems.BackColor = System.Drawing.SystemColors.Control;
            this._lstItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._lstItems.CheckOnClick = true;
            this._lstItems.FormattingEnabled = true;
            this._lstItems.Location = new System.Drawing.Point(6, 35);
            this._lstItems.Name = "_lstItems";
            this._lstItems.Size = new System.Drawing.Size(270, 270);
            this._lstItems.Sorted = true;
            this._lstItems.TabIndex = 0;
            this._lstItems.SelectedIndexChanged += this.LstPersonenSelectedIndexChanged;
            // 
            // _btnSelectAll
            // 
            this._btnSelectAll.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                 ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSelectAll.FlatAppearance.BorderSize = 0;
            this._btnSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectAll.Image = global::com.mivenia.telvoBex.Properties.Resources.CheckAll;
            this._btnSelectAll.Location = new System.Drawing.Point(239, 12);
            this._btnSelectAll.Name = "_btnSelectAll";
            this._btnSelectAll.Size = new System.Drawing.Size(20, 20);
            this._btnSelectAll.TabIndex = 21;
            this._btnSelectAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnSelectAll.UseVisualStyleBackColor = true;
            this._btnSelectAll.Click += this.BtnSelectAllClick;
            // 
            // _btnSelectNone
            // 
            this._btnSelectNone.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                 ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSelectNone.FlatAppearance.BorderSize = 0;
            this._btnSelectNone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectNone.Image = global::com.mivenia.telvoBex.Properties.Resources.CheckNone;
            this._btnSelectNone.Location = new System.Drawing.Point(256, 12);
            this._btnSelectNone.Name = "_btnSelectNone";
            this._btnSelectNone.Size = new System.Drawing.Size(20, 20);
            this._btnSelectNone.TabIndex = 22;
            this._btnSelectNone.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnSelectNone.UseVisualStyleBackColor = true;
            this._btnSelectNone.Click += this.BtnSelectNoneClick;
            // 
            // _lblCountItems
            // 
            this._lblCountItems.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                 ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._lblCountItems.AutoSize = true;
            this._lblCountItems.Location = new System.Drawing.Point(134, 324);
            this._lblCountItems.Name = "_lblCountItems";
            this._lblCountItems.Size = new System.Drawing.Size(16, 13);
            this._lblCountItems.TabIndex = 23;
            this._lblCountItems.Text = "   ";
            // 
            // _btnRemoveSelected
            // 
            this._btnRemoveSelected.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                 ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnRemoveSelected.AutoSize = true;
            this._btnRemoveSelected.Location = new System.Drawing.Point(12, 324);
            this._btnRemoveSelected.Name = "_btnRemoveSelected";
            this._btnRemoveSelected.Size = new System.Drawing.Size(116, 13);
            this._btnRemoveSelected.TabIndex = 24;
            this._btnRemoveSelected.TabStop = true;
            this._btnRemoveSelected.Text = "Ausgewählte entfernen";
            this._btnRemoveSelected.LinkClicked += this.LlOkClicked;
            // 
            // _llCancel
            // 
            this._llCancel.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                 (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this._llCancel.AutoSize = true;
            this._llCancel.Location = new System.Drawing.Point(240, 324);
            this._llCancel.Name = "_llCancel";
            this._llCancel.Size = new System.Drawing.Size(54, 13);
            this._llCancel.TabIndex = 25;
            this._llCancel.TabStop = true;
            this._llCancel.Text = "Schließen";
            this._llCancel.LinkClicked += this.LlCancelClicked;
            // 
            // _llSynchronize
            // 
            this._llSynchronize.AutoSize = true;
            this._llSynchronize.Location = new System.Drawing.Point(88, 13);
            this._llSynchronize.Name = "_llSynchronize";
            this._llSynchronize.Size = new System.Drawing.Size(80, 13);
            this._llSynchronize.TabIndex = 26;
            this._llSynchronize.TabStop = true;
            this._llSynchronize.Text = "synhcronisieren";
            this._llSynchronize.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnSynchronizeDb);
            // 
            // DlgLexikon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(306, 345);
            this.Controls.Add(this._llCancel);
            this.Controls.Add(this._btnRemoveSelected);
            this.Controls.Add(this._lblCountItems);
            this.Controls.Add(this._grpItems);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(322, 383);
            this.Name = "DlgLexikon";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lexikon";
            this.Load += new System.EventHandler(this.OnLoad);
            this._grpItems.ResumeLayout(false);
            this._grpItems.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
