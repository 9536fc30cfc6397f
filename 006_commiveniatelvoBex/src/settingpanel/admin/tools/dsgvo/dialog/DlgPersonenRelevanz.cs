/*
 * Shows a modal checklist in which the user marks which persons are relevant, then writes the
 * outcome back into the caller's two lists. SelectRelevantePersonen builds the form and waits on
 * ShowDialog. The form's constructor merges both input lists into one sorted check list. While the
 * dialog is open, the handlers toggle check marks and keep the count label current. The OK link
 * sets DialogResult to OK, while Cancel and Escape set it to Cancel, and each then closes the
 * form. Only on OK are both lists cleared and refilled from the check marks.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;

#endregion

namespace com.mivenia.telvoBex.settingpanel.admin.tools.dsgvo.dialog
{
    public class DlgPersonenRelevanz : Form
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgPersonenRelevanz));

        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// Returns false and leaves both lists unchanged when the dialog ends other than with OK.
        /// On OK, lstAllPersons ends up holding only the checked names and lstIrrelevantPersons the
        /// unchecked ones, both in the list box's sorted order. Example: all [A, B] and irrelevant
        /// [B, C], left untouched by the user, come back as all [A] and irrelevant [B, C].
        /// </summary>
        public static bool SelectRelevantePersonen(String caption, String message, ref List<String> lstAllPersons, 
                                                    ref List<String> lstIrrelevantPersons)
        {
            using (LogManager.GetTracer(Logger))
            {
                var dlg = new DlgPersonenRelevanz(caption, message, ref lstAllPersons, ref lstIrrelevantPersons);
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }

                lstIrrelevantPersons.Clear();
                lstAllPersons.Clear();
                foreach (String strPerson in dlg._lstPersonen.Items)
                {
                    // IndexOf finds the first matching entry, so a name that appears twice in the
                    // list box takes the check state of its first entry for both copies.
                    int index = dlg._lstPersonen.Items.IndexOf(strPerson);
                    if (!dlg._lstPersonen.GetItemChecked(index))
                    {
                        lstIrrelevantPersons.Add(strPerson);
                    }
                    else
                    {
                        lstAllPersons.Add(strPerson);
                    }                    
                }

                return true;
            }
        }

        private readonly ToolTip _formToolTip = new ToolTip();

        private DlgPersonenRelevanz(String caption, String message, ref List<String> lstAllPersons, ref List<String> lstIrrelevantPersons)
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();

                Text = caption;
                _grpPersonen.Text = message;

                foreach(String strPerson in lstAllPersons)
                {                    
                   int index =  _lstPersonen.Items.Add(strPerson);
                   // A person found in both input lists starts unchecked here and is not
                   // added again by the next loop.
                   bool check = !lstIrrelevantPersons.Contains(strPerson);
                   _lstPersonen.SetItemChecked(index, check);
                }

                // Adds the irrelevant names that are absent from lstAllPersons, unchecked, so the
                // list box shows the union of both lists.
                foreach(String strPerson in lstIrrelevantPersons)
                {
                   if (lstAllPersons.Contains(strPerson))
                   {
                       continue;
                   }
                   int index =  _lstPersonen.Items.Add(strPerson);
                   _lstPersonen.SetItemChecked(index, false);
                }

                // For all [A, B] and irrelevant [B, C], this shows three persons with one
                // selected.
                _lblCountPersons.Text = string.Format("Personen:{0} selektiert:{1}", _lstPersonen.Items.Count, CountSelected);
            }
        }

       public override sealed String Text 
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        /// <summary>
        /// Attached in OnLoad; because the form sets KeyPreview, it also receives keys pressed
        /// while a child control has focus.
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
            KeyDown += OnKeyDown;
        }
    }

        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                _formToolTip.RemoveAll();

                _formToolTip.SetToolTip(_llOK, "Änderungen übernehmen");
                _formToolTip.SetToolTip(_llCancel, "Änderungen verwerfen");
                _formToolTip.SetToolTip(_btnSelectAll, "alle auswählen");
                _formToolTip.SetToolTip(_btnSelectNone, "keines auswählen");
            }
        }

        /// <summary>
        /// Counts the checked entries by testing every index, so each label refresh costs one pass
        /// over the list.
        /// </summary>
        private int CountSelected
        {
            get
            {
                int _relevanttPerson = 0;
                for(int i = 0; i < _lstPersonen.Items.Count; i++)
                {
                    if(_lstPersonen.GetItemChecked(i))
                    {
                        _relevanttPerson++;
                    }
                }

                return _relevanttPerson;
            }
        }

        /// <summary>
        /// Recomputes both numbers in the count label whenever the list's selection changes.
        /// </summary>
        private void LstPersonenSelectedIndexChanged(Object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _lblCountPersons.Text = string.Format("Personen:{0} selektiert:{1}", _lstPersonen.Items.Count, CountSelected);
            }
        }

        private void BtnSelectAllClick(Object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                for(int i = 0; i < _lstPersonen.Items.Count; i++)
                {
                    _lstPersonen.SetItemChecked(i, true);
                }

                // Once every entry is checked, the selected count equals the item count, so one
                // argument fills both placeholders.
                _lblCountPersons.Text = string.Format("Personen:{0} selektiert:{0}", _lstPersonen.Items.Count);
            }
        }

        private void BtnSelectNoneClick(Object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                for(int i = 0; i < _lstPersonen.Items.Count; i++)
                {
                    _lstPersonen.SetItemChecked(i, false);
                }

                _lblCountPersons.Text = string.Format("Personen:{0} selektiert:{1}", _lstPersonen.Items.Count, 0);
            }
        }

        /// <summary>
        /// Setting DialogResult to OK is what makes SelectRelevantePersonen read the check marks
        /// back; closing a modal form does not dispose it, so its controls are still readable after
        /// ShowDialog returns.
        /// </summary>
        private void LlOkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void LlCancelClicked(Object sender, LinkLabelLinkClickedEventArgs e)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgPersonenRelevanz));
            this._grpPersonen = new System.Windows.Forms.GroupBox();
            this._lstPersonen = new System.Windows.Forms.CheckedListBox();
            this._btnSelectNone = new System.Windows.Forms.Button();
            this._btnSelectAll = new System.Windows.Forms.Button();
            this._lblCountPersons = new System.Windows.Forms.Label();
            this._llOK = new System.Windows.Forms.LinkLabel();
            this._llCancel = new System.Windows.Forms.LinkLabel();
            this._grpPersonen.SuspendLayout();
            this.SuspendLayout();
            // 
            // _grpPersonen
            // 
            this._grpPersonen.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._grpPersonen.Controls.Add(this._lstPersonen);
            this._grpPersonen.Controls.Add(this._btnSelectAll);
            this._grpPersonen.Controls.Add(this._lblCountPersons);
            this._grpPersonen.Controls.Add(this._btnSelectNone);
            this._grpPersonen.Location = new System.Drawing.Point(12, 12);
            this._grpPersonen.Name = "_grpPersonen";
            this._grpPersonen.Size = new System.Drawing.Size(282, 309);
            this._grpPersonen.TabIndex = 0;
            this._grpPersonen.TabStop = false;
            this._grpPersonen.Text = "Wählen Sie die ";
            // 
            // _lstPersonen
            // 
            this._lstPersonen.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lstPersonen.BackColor = System.Drawing.SystemColors.Control;
            this._lstPersonen.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._lstPersonen.FormattingEnabled = true;
            this._lstPersonen.Location = new System.Drawing.Point(6, 50);
            this._lstPersonen.Name = "_lstPersonen";
            this._lstPersonen.Size = new System.Drawing.Size(270, 255);
            this._lstPersonen.Sorted = true;
            this._lstPersonen.TabIndex = 0;
            this._lstPersonen.SelectedIndexChanged += new System.EventHandler(this.LstPersonenSelectedIndexChanged);
            // 
            // _btnSelectNone
            // 
            this._btnSelectNone.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSelectNone.FlatAppearance.BorderSize = 0;
            this._btnSelectNone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectNone.Image = global::com.mivenia.telvoBex.Properties.Resources.CheckNone;
            this._btnSelectNone.Location = new System.Drawing.Point(256, 17);
            this._btnSelectNone.Name = "_btnSelectNone";
            this._btnSelectNone.Size = new System.Drawing.Size(20, 20);
            this._btnSelectNone.TabIndex = 22;
            this._btnSelectNone.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnSelectNone.UseVisualStyleBackColor = true;
            this._btnSelectNone.Click += new System.EventHandler(this.BtnSelectNoneClick);
            // 
            // _btnSelectAll
            // 
            this._btnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSelectAll.FlatAppearance.BorderSize = 0;
            this._btnSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSelectAll.Image = global::com.mivenia.telvoBex.Properties.Resources.CheckAll;
            this._btnSelectAll.Location = new System.Drawing.Point(239, 17);
            this._btnSelectAll.Name = "_btnSelectAll";
            this._btnSelectAll.Size = new System.Drawing.Size(20, 20);
            this._btnSelectAll.TabIndex = 21;
            this._btnSelectAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnSelectAll.UseVisualStyleBackColor = true;
            this._btnSelectAll.Click += new System.EventHandler(this.BtnSelectAllClick);
            // 
            // _lblCountPersons
            // 
            this._lblCountPersons.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._lblCountPersons.AutoSize = true;
            this._lblCountPersons.Location = new System.Drawing.Point(6, 21);
            this._lblCountPersons.Name = "_lblCountPersons";
            this._lblCountPersons.Size = new System.Drawing.Size(55, 13);
            this._lblCountPersons.TabIndex = 23;
            this._lblCountPersons.Text = "Personen:";
            // 
            // _llOK
            // 
            this._llOK.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._llOK.AutoSize = true;
            this._llOK.Location = new System.Drawing.Point(226, 324);
            this._llOK.Name = "_llOK";
            this._llOK.Size = new System.Drawing.Size(68, 13);
            this._llOK.TabIndex = 24;
            this._llOK.TabStop = true;
            this._llOK.Text = "Übernehmen";
            this._llOK.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlOkClicked);
            // 
            // _llCancel
            // 
            this._llCancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._llCancel.AutoSize = true;
            this._llCancel.Location = new System.Drawing.Point(162, 324);
            this._llCancel.Name = "_llCancel";
            this._llCancel.Size = new System.Drawing.Size(59, 13);
            this._llCancel.TabIndex = 25;
            this._llCancel.TabStop = true;
            this._llCancel.Text = "Abbrechen";
            this._llCancel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlCancelClicked);
            // 
            // DlgPersonenRelevanz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(306, 345);
            this.Controls.Add(this._llCancel);
            this.Controls.Add(this._llOK);
            this.Controls.Add(this._grpPersonen);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(322, 383);
            this.Name = "DlgPersonenRelevanz";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DSGVO - relevante Personen";
            this.Load += new System.EventHandler(this.OnLoad);
            this._grpPersonen.ResumeLayout(false);
            this._grpPersonen.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Controls created and laid out by InitializeComponent; _lstPersonen sorts its entries,
        /// which fixes the order of the lists handed back to the caller.
        /// </summary>
        private GroupBox _grpPersonen;
        private CheckedListBox _lstPersonen;
        private Button _btnSelectAll;
        private Button _btnSelectNone;
        private Label _lblCountPersons;
        private LinkLabel _llOK;
        private LinkLabel _llCancel;
    }
}
