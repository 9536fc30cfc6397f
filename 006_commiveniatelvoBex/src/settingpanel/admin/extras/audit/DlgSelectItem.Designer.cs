using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.mivenia.telvoBex.Properties;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.audit
{
   partial class DlgSelectItem
   {
      /// <summary>
      /// Designer variable used to keep track of non-visual components.
      /// </summary>
      private IContainer components = null;
      private GroupBox _grpItems;
      private CheckedListBox _lstItems;
      private Button _btnSelectAll;
      private Button _btnSelectNone;
      private Label _lblCountItems;
      private LinkLabel _llOK;
      private LinkLabel _llCancel;
      
      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// This method is required for Windows Forms designer support.
      /// Do not change the method contents inside the source code editor. The Forms designer might
      /// not be able to load this method if it was changed manually.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgSelectItem));
         this._grpItems = new System.Windows.Forms.GroupBox();
         this._lstItems = new System.Windows.Forms.CheckedListBox();
         this._btnSelectAll = new System.Windows.Forms.Button();
         this._btnSelectNone = new System.Windows.Forms.Button();
         this._lblCountItems = new System.Windows.Forms.Label();
         this._llOK = new System.Windows.Forms.LinkLabel();
         this._llCancel = new System.Windows.Forms.LinkLabel();
         this._grpItems.SuspendLayout();
         this.SuspendLayout();
         // 
         // _grpItems
         // 
         this._grpItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this._grpItems.Controls.Add(this._lstItems);
         this._grpItems.Controls.Add(this._btnSelectAll);
         this._grpItems.Controls.Add(this._lblCountItems);
         this._grpItems.Controls.Add(this._btnSelectNone);
         this._grpItems.Location = new System.Drawing.Point(12, 12);
         this._grpItems.Name = "_grpItems";
         this._grpItems.Size = new System.Drawing.Size(282, 309);
         this._grpItems.TabIndex = 0;
         this._grpItems.TabStop = false;
         this._grpItems.Text = "bitte korrekte auswählen";
         // 
         // _lstItems
         // 
         this._lstItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this._lstItems.BackColor = System.Drawing.SystemColors.Control;
         this._lstItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this._lstItems.CheckOnClick = true;
         this._lstItems.FormattingEnabled = true;
         this._lstItems.Location = new System.Drawing.Point(6, 50);
         this._lstItems.Name = "_lstItems";
         this._lstItems.Size = new System.Drawing.Size(270, 255);
         this._lstItems.Sorted = true;
         this._lstItems.TabIndex = 0;
         this._lstItems.SelectedIndexChanged += new System.EventHandler(this.LstPersonenSelectedIndexChanged);
         // 
         // _btnSelectAll
         // 
         this._btnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this._btnSelectAll.FlatAppearance.BorderSize = 0;
         this._btnSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this._btnSelectAll.Image = global::com.mivenia.telvoBex.Properties.Resources.CheckAll;
         this._btnSelectAll.Location = new System.Drawing.Point(239, 20);
         this._btnSelectAll.Name = "_btnSelectAll";
         this._btnSelectAll.Size = new System.Drawing.Size(20, 20);
         this._btnSelectAll.TabIndex = 21;
         this._btnSelectAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
         this._btnSelectAll.UseVisualStyleBackColor = true;
         this._btnSelectAll.Click += new System.EventHandler(this.BtnSelectAllClick);
         // 
         // _btnSelectNone
         // 
         this._btnSelectNone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this._btnSelectNone.FlatAppearance.BorderSize = 0;
         this._btnSelectNone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this._btnSelectNone.Image = global::com.mivenia.telvoBex.Properties.Resources.CheckNone;
         this._btnSelectNone.Location = new System.Drawing.Point(256, 20);
         this._btnSelectNone.Name = "_btnSelectNone";
         this._btnSelectNone.Size = new System.Drawing.Size(20, 20);
         this._btnSelectNone.TabIndex = 22;
         this._btnSelectNone.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
         this._btnSelectNone.UseVisualStyleBackColor = true;
         this._btnSelectNone.Click += new System.EventHandler(this.BtnSelectNoneClick);
         // 
         // _lblCountItems
         // 
         this._lblCountItems.AutoSize = true;
         this._lblCountItems.Location = new System.Drawing.Point(6, 24);
         this._lblCountItems.Name = "_lblCountItems";
         this._lblCountItems.Size = new System.Drawing.Size(52, 13);
         this._lblCountItems.TabIndex = 23;
         this._lblCountItems.Text = "Selected:";
         // 
         // _llOK
         // 
         this._llOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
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
         this._llCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this._llCancel.AutoSize = true;
         this._llCancel.Location = new System.Drawing.Point(162, 324);
         this._llCancel.Name = "_llCancel";
         this._llCancel.Size = new System.Drawing.Size(59, 13);
         this._llCancel.TabIndex = 25;
         this._llCancel.TabStop = true;
         this._llCancel.Text = "Abbrechen";
         this._llCancel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlCancelClicked);
         // 
         // DlgSelectItem
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(306, 345);
         this.Controls.Add(this._llCancel);
         this.Controls.Add(this._llOK);
         this.Controls.Add(this._grpItems);
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.KeyPreview = true;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.MinimumSize = new System.Drawing.Size(322, 383);
         this.Name = "DlgSelectItem";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "In das Lexikon aufnehmen...";
         this.Load += new System.EventHandler(this.OnLoad);
         this._grpItems.ResumeLayout(false);
         this._grpItems.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion
      
   }
}
