/*
 * Shows a modal dialog for picking one entry from a sorted list of strings, and for adding,
 * renaming or deleting entries along the way. Each change goes through Core first and is copied
 * into the list box only if Core reports success. The static SelectUrheber builds the dialog and
 * waits on ShowDialog. It then copies the list box contents back into the caller's list and hands
 * out the picked entry through a static field that AcceptSelected fills. Shortcuts run through
 * OnKeyDown on the form, which sees keys first because KeyPreview is set. While the inline text
 * box is open, that handler is detached so the text box's own handler owns Return and Escape.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui.XMessageBox;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.dsgvo.dialog
{
   public class DlgUrheberliste : Form
   {
      private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgUrheberliste));

      /// <summary>
      /// Static so the static SelectUrheber can read the pick after the dialog instance has closed;
      /// OnLoad resets it to empty on each showing.
      /// </summary>
      private static string _selectedUrheber;

      /// <summary>
      /// Returns true only when the dialog closed with OK, and otherwise leaves urheberSelected
      /// empty. The caller's list is rewritten from the list box in every case, so adds, renames
      /// and deletes made in the dialog reach the caller even after Cancel. The list comes back in
      /// the list box's sorted order.
      /// </summary>
      public static bool SelectUrheber(ref List<string> lstUrheber, out string urheberSelected)
      {
         using (LogManager.GetTracer(Logger))
         {
            urheberSelected = string.Empty;
            DlgUrheberliste dlg = new DlgUrheberliste(lstUrheber);
            DialogResult dr = dlg.ShowDialog();
            lstUrheber.Clear();
            foreach (string urheber in dlg._lstUrheber.Items)
               lstUrheber.Add(urheber);
            if (dr != DialogResult.OK)
               return false;
            // AcceptSelected set this field just before closing with OK, so it holds the entry
            // picked in this showing.
            urheberSelected = _selectedUrheber;
            return true;
         }
      }

      /// <summary>
      /// ShowAlways lets the tips appear even when the form is not the active window.
      /// </summary>
      private readonly ToolTip _formToolTip = new ToolTip
      {
         ShowAlways = true
      };

      /// <summary>
      /// Tells TxtNewUrheberKeyDown what Return means: true renames the selected entry, false adds
      /// the typed text. Set by EditUrheber and EnterNew.
      /// </summary>
      bool _edit;

      private IContainer components;
      private GroupBox _grpUrheber;
      private ListBox _lstUrheber;
      private Button _btnCancel;
      private Button _btnSelectUrheber;
      private Button _btnDeleteUrheber;
      private Button _btnAddUrheber;
      private TextBox _txtNewUrheber;
      private Button _btnEditUrheber;
      private Button _btnHelp;

      #region Konstruktor

      /// <summary>
      /// Private, so dialogs are created only through SelectUrheber. The list box is sorted, so the
      /// entries end up in sorted order whatever order they arrive in.
      /// </summary>
      private DlgUrheberliste(IEnumerable<string> lstUrheber)
      {
         using (LogManager.GetTracer(Logger))
         {
            InitializeComponent();
            foreach (string urheber in lstUrheber)
               _lstUrheber.Items.Add(urheber);
         }
      }

      #endregion

      #region private Methoden

      /// <summary>
      /// Urheber editieren
      /// </summary>
      private void EditUrheber()
      {
         using (LogManager.GetTracer(Logger))
         {
            // A selection is required because the text box is prefilled from it, and the rename
            // reads it again as the old name.
            if (_lstUrheber.SelectedItem == null)
               return;

            _edit = true;

            // With KeyPreview the form handler would see keys typed into the text box first;
            // Return, for example, would accept the selection and close the dialog instead of
            // renaming.
            KeyDown -= OnKeyDown;
            _btnAddUrheber.Enabled = false;
            _txtNewUrheber.Text = _lstUrheber.SelectedItem.ToString();
            _txtNewUrheber.Visible = true;
            _txtNewUrheber.Focus();
         }
      }

      /// <summary>
      /// Urheber löschen
      /// </summary>
      private void DeleteSelectedUrheber()
      {
         using (LogManager.GetTracer(Logger))
         {
            if (_lstUrheber.SelectedItems.Count <= 0)
               return;

            // The entry leaves the list box only when Core reports that the delete succeeded; on
            // false it stays and no message is shown.
            if (Core.DeleteUrheber(_lstUrheber.SelectedItems[0].ToString()))
            {
               _lstUrheber.Items.Remove(_lstUrheber.SelectedItem);
            }
            _lstUrheber.Focus();
            
         }
      }

      #endregion

      #region Event

      /// <summary>
      /// 
      /// Methode:    void OnKeyDown(object sender, KeyEventArgs e)
      /// 
      /// Parameter:  KeyEventArgs e      Key-Event
      /// 
      /// Aufgabe:    Behandelt KeyEvents
      /// 
      /// </summary>
      void OnKeyDown(object sender, KeyEventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            if (e.KeyCode == Keys.Return)
            {
               // hierdurch werden beep-Töne verhindert, wenn im Dialog <ENTER> gedrückt wird
               e.SuppressKeyPress = true;
            }
            // Because KeyPreview is set, this runs before the focused control gets the key,
            // whichever control on the form has focus.
            switch (e.KeyCode)
            {
               case Keys.Escape:
                  DialogResult = DialogResult.Cancel;
                  Close();
                  break;

               case Keys.N:
                  if (e.Control == true)
                     EnterNew();
                  break;

               case Keys.Return:

                  // Does nothing when no entry is selected, so Return without a selection leaves
                  // the dialog open.
                  AcceptSelected();
                  break;

               case Keys.F1:
                  // Opens the same help topic as the help button.
                  DlgCfgManager.OnHelp("dsgvo.htm#UrheberErfassen");
                  break;

               case Keys.F2:
                  EditUrheber();
                  break;

               // Acts only on Ctrl-X; a plain X does nothing here.
               case Keys.X:
                  if (!e.Control)
                     break;
                  DeleteSelectedUrheber();
                  break;
            }
         }
      }



      /// <summary>
      /// 
      /// Methode:    void OnLoad(object sender, EventArgs e)
      /// 
      /// Parameter:  EventArgs e     Ereignis
      /// 
      /// Aufgabe:    Initialieren der Dialogs
      /// 
      /// </summary>
      void OnLoad(object sender, EventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            UpdateTooltips();

            // Starts each showing with an empty pick, so no value from an earlier showing remains
            // in the static field.
            _selectedUrheber = string.Empty;

            // Stays disabled until LstUrheberOnSelectedIndexChanged sees a non-empty selection.
            _btnSelectUrheber.Enabled = false;

            // Attached here, then detached and attached again around each inline add or rename.
            KeyDown += OnKeyDown;
         }
      }

      void UpdateTooltips()
      {
         using (LogManager.GetTracer(Logger))
         {
            // Clearing first keeps tips from an earlier call from lingering.
            _formToolTip.RemoveAll();

            _formToolTip.SetToolTip(_btnCancel, "Auswahl des Urhebers abbrechen");
            _formToolTip.SetToolTip(_txtNewUrheber, "Eingabe eines neuen Urhebers. Abspeichern durch ENTER");
            _formToolTip.SetToolTip(_btnAddUrheber, "neuen Urheber erfassen (CTRL-N)");
            _formToolTip.SetToolTip(_btnEditUrheber, "selektierten Urheber umbenennen (F2)");
            _formToolTip.SetToolTip(_btnDeleteUrheber, "selektierten Urheber löschen (CTRL-X)");
            _formToolTip.SetToolTip(_btnSelectUrheber, "selektierten Urheber übernehmen (ENTER)");
         }
      }

      #endregion

      #region events Controls

      private void LstUrheberOnSelectedIndexChanged(object sender, EventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            // Any selection change closes an open add or rename, so the text box never stays open
            // over a different entry than the one it started with.
            StopEnterNewUrheber();
            // Delete, edit and select are enabled only for a selected entry with non-empty text;
            // otherwise all three are disabled together.
            if (_lstUrheber.SelectedItem != null && !string.IsNullOrEmpty(_lstUrheber.SelectedItem.ToString()))
            {
               _btnDeleteUrheber.Enabled = true;
               _btnEditUrheber.Enabled = true;
               _btnSelectUrheber.Enabled = true;
               return;
            }
            _btnSelectUrheber.Enabled = false;
            _btnDeleteUrheber.Enabled = false;
            _btnEditUrheber.Enabled = false;
         }
      }

      private void _lstUrheber_DoubleClick(object sender, EventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            AcceptSelected();
         }
      }

      private void _btnDeleteUrheber_Click(object sender, EventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            DeleteSelectedUrheber();
         }
      }

      /// <summary>
      /// Opens the text box empty for a new entry. Unlike EditUrheber it needs no selection, and it
      /// also disables the select button while the user types.
      /// </summary>
      private void EnterNew()
      {
         using (LogManager.GetTracer(Logger))
         {
            _edit = false;
            KeyDown -= OnKeyDown;
            _btnSelectUrheber.Enabled = false;
            _btnAddUrheber.Enabled = false;

            _txtNewUrheber.Text = "";
            _txtNewUrheber.Visible = true;
            _txtNewUrheber.Focus();
         }
      }
      

      private void _btnAddUrheber_Click(object sender, EventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            EnterNew();
         }
      }

      void StopEnterNewUrheber()
      {
         using (LogManager.GetTracer(Logger))
         {
            // Returns at once when no add or rename is in progress.
            if (!_txtNewUrheber.Visible)
               return;

            // Removing before adding leaves exactly one subscription even if the handler is
            // already attached, for example after a successful add attached it and then changed
            // the selection.
            KeyDown -= OnKeyDown;
            KeyDown += OnKeyDown;

            _btnSelectUrheber.Enabled = true;
            _btnAddUrheber.Enabled = true;

            _txtNewUrheber.Visible = false;
            _lstUrheber.Focus();
            _btnSelectUrheber.Focus();
         }
      }

      private void TxtNewUrheberKeyDown(object sender, KeyEventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            if (e.KeyCode == Keys.Return)
               // hierdurch werden beep-Töne verhindert, wenn im Dialog <ENTER> gedrückt wird
               e.SuppressKeyPress = true;
            switch (e.KeyCode)
            {
               case Keys.Escape:
                  StopEnterNewUrheber();
                  break;
               case Keys.Return:
                  if (_edit)
                  {
                     // The selection from EditUrheber is still in place here, because any change
                     // of selection would already have closed the text box through
                     // StopEnterNewUrheber.
                     string oldUrheber = _lstUrheber.SelectedItem.ToString();
                     string newUrheber = _txtNewUrheber.Text;

                     if (Core.RenameUrheber(oldUrheber, newUrheber))
                     {
                        _lstUrheber.Items.Remove(_lstUrheber.SelectedItem);
                        // Because the list is sorted, Add returns the index where the new name
                        // landed. Setting it as SelectedIndex can raise SelectedIndexChanged, and
                        // with it StopEnterNewUrheber, while the text box is still visible.
                        _lstUrheber.SelectedIndex = _lstUrheber.Items.Add(newUrheber);
                        _btnAddUrheber.Enabled = true;
                        _txtNewUrheber.Visible = false;
                     }
                  }
                  else
                  {
                     // Empty text is ignored and the text box stays open.
                     if (string.IsNullOrEmpty(_txtNewUrheber.Text))
                        break;

                     // Contains compares strings exactly, so "abc" and "ABC" count as different
                     // entries.
                     if (!_lstUrheber.Items.Contains(_txtNewUrheber.Text))
                     {
                        // The form-level handler is put back only when Core.AddUrheber succeeds;
                        // after a failure the text box stays open and keeps Return, Escape and
                        // Ctrl-X.
                        if (Core.AddUrheber(_txtNewUrheber.Text))
                        {
                           KeyDown -= OnKeyDown;
                           KeyDown += OnKeyDown;
                           _lstUrheber.SelectedIndex = _lstUrheber.Items.Add(_txtNewUrheber.Text);
                           _btnAddUrheber.Enabled = true;
                           _txtNewUrheber.Visible = false;
                        }
                     }
                     else {
                        
                        // For a duplicate only this message appears; the text box stays open with
                        // the typed text.
                        XMessageBox.Show("Der Urheber ist bereits definiert.", "Urheber schon erfasst", MessageBoxButtons.OK, MessageBoxIcon.Information);
                     }
                  }
                  break;
            }
         }
      }

      /// <summary>
      /// Übergibt den selektierten Eintrag an den Aufrufer.
      /// </summary>
      void AcceptSelected()
      {
         using (LogManager.GetTracer(Logger))
         {
            if (_lstUrheber.SelectedItems.Count <= 0)
               return;

            // Kept in the static field for SelectUrheber, which reads it only after ShowDialog
            // returns OK.
            _selectedUrheber = _lstUrheber.SelectedItem.ToString();
            DialogResult = DialogResult.OK;
            Close();
         }
      }

      private void BtnSelectUrheberClick(object sender, EventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            AcceptSelected();
         }
      }

      private void BtnCancelClick(object sender, EventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            // The designer also sets Cancel on this button; closing here works the same way as the
            // Escape key in OnKeyDown.
            DialogResult = DialogResult.Cancel;
            Close();
         }
      }

      #endregion

      private void BtnEditUrheberClick(object sender, EventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            EditUrheber();
         }
      }


      private void BtnHelpClick(object sender, EventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            DlgCfgManager.OnHelp("dsgvo.htm#UrheberErfassen");
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Builds the controls. KeyPreview, set near the end, routes every key to OnKeyDown first.
      /// The list's Sorted flag makes Items.Add return the sorted insert index that the add and
      /// rename paths select. The hidden text box sits in the top row, to the left of the three
      /// small buttons.
      /// </summary>
      private void InitializeComponent()
      {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(DlgUrheberliste));
         _grpUrheber = new GroupBox();
         _btnEditUrheber = new Button();
         _txtNewUrheber = new TextBox();
         _btnAddUrheber = new Button();
         _btnDeleteUrheber = new Button();
         _lstUrheber = new ListBox();
         _btnCancel = new Button();
         _btnSelectUrheber = new Button();
         _btnHelp = new Button();
         _grpUrheber.SuspendLayout();
         SuspendLayout();
         // 
         // _grpUrheber
         // 
         _grpUrheber.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
         _grpUrheber.Controls.Add(_btnEditUrheber);
         _grpUrheber.Controls.Add(_txtNewUrheber);
         _grpUrheber.Controls.Add(_btnAddUrheber);
         _grpUrheber.Controls.Add(_btnDeleteUrheber);
         _grpUrheber.Controls.Add(_lstUrheber);
         _grpUrheber.Location = new Point(12, 12);
         _grpUrheber.Name = "_grpUrheber";
         _grpUrheber.Size = new Size(248, 165);
         _grpUrheber.TabIndex = 0;
         _grpUrheber.TabStop = false;
         _grpUrheber.Text = "Urheber";
         // 
         // _btnEditUrheber
         // 
         _btnEditUrheber.Anchor = AnchorStyles.Top | AnchorStyles.Right;
         _btnEditUrheber.Enabled = false;
         _btnEditUrheber.FlatAppearance.BorderSize = 0;
         _btnEditUrheber.FlatStyle = FlatStyle.Flat;
         _btnEditUrheber.Image = Properties.Resources.Edit_16;
         _btnEditUrheber.Location = new Point(219, 13);
         _btnEditUrheber.Name = "_btnEditUrheber";
         _btnEditUrheber.Size = new Size(20, 20);
         _btnEditUrheber.TabIndex = 19;
         _btnEditUrheber.TabStop = false;
         _btnEditUrheber.TextImageRelation = TextImageRelation.ImageBeforeText;
         _btnEditUrheber.UseVisualStyleBackColor = true;
         _btnEditUrheber.Click += BtnEditUrheberClick;
         // 
         // _txtNewUrheber
         // 
         _txtNewUrheber.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
         _txtNewUrheber.BorderStyle = BorderStyle.None;
         _txtNewUrheber.Location = new Point(6, 17);
         _txtNewUrheber.Name = "_txtNewUrheber";
         _txtNewUrheber.Size = new Size(161, 13);
         _txtNewUrheber.TabIndex = 18;
         _txtNewUrheber.Visible = false;
         _txtNewUrheber.KeyDown += TxtNewUrheberKeyDown;
         // 
         // _btnAddUrheber
         // 
         _btnAddUrheber.Anchor = AnchorStyles.Top | AnchorStyles.Right;
         _btnAddUrheber.FlatAppearance.BorderSize = 0;
         _btnAddUrheber.FlatStyle = FlatStyle.Flat;
         _btnAddUrheber.Image = Properties.Resources.dbexport_16;
         _btnAddUrheber.Location = new Point(179, 13);
         _btnAddUrheber.Name = "_btnAddUrheber";
         _btnAddUrheber.Size = new Size(20, 20);
         _btnAddUrheber.TabIndex = 17;
         _btnAddUrheber.TabStop = false;
         _btnAddUrheber.TextImageRelation = TextImageRelation.ImageBeforeText;
         _btnAddUrheber.UseVisualStyleBackColor = true;
         _btnAddUrheber.Click += _btnAddUrheber_Click;
         // 
         // _btnDeleteUrheber
         // 
         _btnDeleteUrheber.Anchor = AnchorStyles.Top | AnchorStyles.Right;
         _btnDeleteUrheber.Enabled = false;
         _btnDeleteUrheber.FlatAppearance.BorderSize = 0;
         _btnDeleteUrheber.FlatStyle = FlatStyle.Flat;
         _btnDeleteUrheber.Image = Properties.Resources.DatabaseRemoveIcon;
         _btnDeleteUrheber.Location = new Point(199, 13);
         _btnDeleteUrheber.Name = "_btnDeleteUrheber";
         _btnDeleteUrheber.Size = new Size(20, 20);
         _btnDeleteUrheber.TabIndex = 16;
         _btnDeleteUrheber.TabStop = false;
         _btnDeleteUrheber.TextImageRelation = TextImageRelation.ImageBeforeText;
         _btnDeleteUrheber.UseVisualStyleBackColor = true;
         _btnDeleteUrheber.Click += _btnDeleteUrheber_Click;
         // 
         // _lstUrheber
         // 
         _lstUrheber.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
         _lstUrheber.BackColor = SystemColors.Control;
         _lstUrheber.BorderStyle = BorderStyle.None;
         _lstUrheber.FormattingEnabled = true;
         _lstUrheber.Location = new Point(6, 45);
         _lstUrheber.Name = "_lstUrheber";
         _lstUrheber.Size = new Size(236, 117);
         _lstUrheber.Sorted = true;
         _lstUrheber.TabIndex = 0;
         _lstUrheber.SelectedIndexChanged += LstUrheberOnSelectedIndexChanged;
         _lstUrheber.DoubleClick += _lstUrheber_DoubleClick;
         // 
         // _btnCancel
         // 
         _btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
         _btnCancel.DialogResult = DialogResult.Cancel;
         _btnCancel.Location = new Point(104, 183);
         _btnCancel.Name = "_btnCancel";
         _btnCancel.Size = new Size(75, 23);
         _btnCancel.TabIndex = 1;
         _btnCancel.Text = "Abbrechen";
         _btnCancel.UseVisualStyleBackColor = true;
         _btnCancel.Click += BtnCancelClick;
         // 
         // _btnSelectUrheber
         // 
         _btnSelectUrheber.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
         _btnSelectUrheber.Location = new Point(185, 183);
         _btnSelectUrheber.Name = "_btnSelectUrheber";
         _btnSelectUrheber.Size = new Size(75, 23);
         _btnSelectUrheber.TabIndex = 2;
         _btnSelectUrheber.Text = "Auswählen";
         _btnSelectUrheber.UseVisualStyleBackColor = true;
         _btnSelectUrheber.Click += BtnSelectUrheberClick;
         // 
         // _btnHelp
         // 
         _btnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
         _btnHelp.Cursor = Cursors.Hand;
         _btnHelp.FlatAppearance.BorderSize = 0;
         _btnHelp.FlatStyle = FlatStyle.Flat;
         _btnHelp.Image = Properties.Resources.Help;
         _btnHelp.Location = new Point(12, 184);
         _btnHelp.Name = "_btnHelp";
         _btnHelp.Size = new Size(20, 20);
         _btnHelp.TabIndex = 29;
         _btnHelp.TextImageRelation = TextImageRelation.ImageBeforeText;
         _btnHelp.UseVisualStyleBackColor = true;
         _btnHelp.Click += BtnHelpClick;
         // 
         // DlgUrheberliste
         // 
         AutoScaleDimensions = new SizeF(6F, 13F);
         AutoScaleMode = AutoScaleMode.Font;
         ClientSize = new Size(272, 214);
         Controls.Add(_btnHelp);
         Controls.Add(_btnSelectUrheber);
         Controls.Add(_btnCancel);
         Controls.Add(_grpUrheber);
         Icon = (Icon)resources.GetObject("$this.Icon");
         KeyPreview = true;
         MaximizeBox = false;
         MinimizeBox = false;
         MinimumSize = new Size(288, 200);
         Name = "DlgUrheberliste";
         StartPosition = FormStartPosition.CenterParent;
         Text = "DSGVO - Urheber auswählen";
         Load += OnLoad;
         _grpUrheber.ResumeLayout(false);
         _grpUrheber.PerformLayout();
         ResumeLayout(false);
      }
   }
}
