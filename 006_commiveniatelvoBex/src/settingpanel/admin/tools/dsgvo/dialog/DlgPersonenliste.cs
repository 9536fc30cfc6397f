/*
 * Shows a modal, sorted list of persons from which the user picks one, either by double-click or
 * with the select button. SelectPerson fills the form through its constructor and runs ShowDialog.
 * Only on OK does it copy the list back to the caller and return the chosen name. The choice
 * travels through the static field _selectedPerson, which OnLoad resets to empty and
 * AcceptSelected sets before closing with OK.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;

#endregion

namespace com.mivenia.telvoBex.settingpanel.admin.tools.dsgvo.dialog
{
    public class DlgPersonenliste : Form
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgPersonenliste));

        /// <summary>
        /// Static, so every instance shares it; it keeps the last accepted name until the next
        /// dialog's OnLoad clears it.
        /// </summary>
        private static String _selectedPerson;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// personSelected is set to empty first so that it has a value on the cancel path, where
        /// false is returned and lstPersonen is left as it was. On OK the list is refilled in the
        /// list box's sorted order, so [B, A] comes back as [A, B].
        /// </summary>
        public static bool SelectPerson(ref List<String> lstPersonen, out String personSelected)
        {
            using (LogManager.GetTracer(Logger))
            {
                personSelected = string.Empty;
                var dlg = new DlgPersonenliste(lstPersonen);
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }

                lstPersonen.Clear();
                foreach (String person in dlg._lstPersonen.Items)
                {
                    lstPersonen.Add(person);
                }

                personSelected = _selectedPerson;
                return true;
            }
        }

        private readonly ToolTip _formToolTip = new ToolTip();

        /// <summary>
        /// Only copies the names into the list box; the box's Sorted setting reorders them as they
        /// are added.
        /// </summary>
        private DlgPersonenliste(IEnumerable<String> lstPersons)
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();

                foreach (String strPerson in lstPersons)
                {
                    _lstPersonen.Items.Add(strPerson);
                }
            }
        }

        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                _formToolTip.RemoveAll();

                _formToolTip.SetToolTip(_btnCancel, "Auswahl der Person abbrechen");
                _formToolTip.SetToolTip(_btnSelectUrheber, "selektierte Person übernehmen");
            }
        }

        /// <summary>
        /// Does nothing when no entry is selected, so the dialog stays open; otherwise it stores
        /// the name in _selectedPerson and closes with OK.
        /// </summary>
        private void AcceptSelected()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_lstPersonen.SelectedItem == null)
                {
                    return;
                }

                _selectedPerson = _lstPersonen.SelectedItem.ToString();
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Attached in OnLoad; because the form sets KeyPreview, Escape cancels even while the list
        /// box has focus.
        /// </summary>
        private void OnKeyDown(Object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (e.KeyCode != Keys.Escape)
                    return;
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        private void OnLoad(Object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _formToolTip.ShowAlways = true;

                UpdateTooltips();

                // The select button starts disabled; LstPersonenSelectedIndexChanged enables it
                // once a non-empty entry is selected and disables it again otherwise.
                _selectedPerson = String.Empty;
                _btnSelectUrheber.Enabled = false;

                KeyDown += OnKeyDown;
            }
        }

        private void LstPersonenSelectedIndexChanged(Object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if ((_lstPersonen.SelectedItem != null) && (!string.IsNullOrEmpty(_lstPersonen.SelectedItem.ToString())))
                {
                    _btnSelectUrheber.Enabled = true;
                }
                else
                {
                    _btnSelectUrheber.Enabled = false;
                }
            }
        }

        /// <summary>
        /// The double-click and the select button both go through AcceptSelected, so both paths end
        /// the dialog the same way.
        /// </summary>
        private void LstPersonenDoubleClick(Object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                AcceptSelected();
            }
        }

        private void BtnSelectClick(Object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                AcceptSelected();
            }
        }

        private void BtnCancelClick(Object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgPersonenliste));
            this._grpUrheber = new System.Windows.Forms.GroupBox();
            this._lstPersonen = new System.Windows.Forms.ListBox();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnSelectUrheber = new System.Windows.Forms.Button();
            this._grpUrheber.SuspendLayout();
            this.SuspendLayout();
            // 
            // _grpUrheber
            // 
            this._grpUrheber.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._grpUrheber.Controls.Add(this._lstPersonen);
            this._grpUrheber.Location = new System.Drawing.Point(12, 12);
            this._grpUrheber.Name = "_grpUrheber";
            this._grpUrheber.Size = new System.Drawing.Size(248, 176);
            this._grpUrheber.TabIndex = 0;
            this._grpUrheber.TabStop = false;
            this._grpUrheber.Text = "Person";
            // 
            // _lstPersonen
            // 
            this._lstPersonen.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._lstPersonen.BackColor = System.Drawing.SystemColors.Control;
            this._lstPersonen.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._lstPersonen.FormattingEnabled = true;
            this._lstPersonen.Location = new System.Drawing.Point(6, 19);
            this._lstPersonen.Name = "_lstPersonen";
            this._lstPersonen.Size = new System.Drawing.Size(236, 143);
            this._lstPersonen.Sorted = true;
            this._lstPersonen.TabIndex = 0;
            this._lstPersonen.SelectedIndexChanged += new System.EventHandler(this.LstPersonenSelectedIndexChanged);
            this._lstPersonen.DoubleClick += new System.EventHandler(this.LstPersonenDoubleClick);
            // 
            // _btnCancel
            // 
            this._btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCancel.Location = new System.Drawing.Point(104, 194);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(75, 23);
            this._btnCancel.TabIndex = 1;
            this._btnCancel.Text = "Abbrechen";
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
            // 
            // _btnSelectUrheber
            // 
            this._btnSelectUrheber.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSelectUrheber.Location = new System.Drawing.Point(185, 194);
            this._btnSelectUrheber.Name = "_btnSelectUrheber";
            this._btnSelectUrheber.Size = new System.Drawing.Size(75, 23);
            this._btnSelectUrheber.TabIndex = 2;
            this._btnSelectUrheber.Text = "Auswählen";
            this._btnSelectUrheber.UseVisualStyleBackColor = true;
            this._btnSelectUrheber.Click += new System.EventHandler(this.BtnSelectClick);
            // 
            // DlgPersonenliste
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(272, 225);
            this.Controls.Add(this._btnSelectUrheber);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._grpUrheber);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(288, 200);
            this.Name = "DlgPersonenliste";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DSGVO - Person auswählen";
            this.Load += new System.EventHandler(this.OnLoad);
            this._grpUrheber.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Controls created and laid out by InitializeComponent; the handlers above read and write
        /// them after construction.
        /// </summary>
        private GroupBox _grpUrheber;
        private ListBox _lstPersonen;
        private Button _btnCancel;
        private Button _btnSelectUrheber;
    }
}
