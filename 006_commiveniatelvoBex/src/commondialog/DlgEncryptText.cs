/*
 * A modal dialog that encrypts text as the user types it. On every text change the output box is
 * rebuilt, and the copy link is enabled or disabled. The link's enabled state doubles as the
 * marker that the output holds real ciphertext and not a hint or nothing. Encrypt() shows the
 * dialog and reads that marker together with the dialog result once the user closes it.
 */
using System;
using System.Security.Cryptography;
using System.Windows.Forms;
using com.mivenia.framework.common;

namespace com.mivenia.telvoBex.commondialog
{
  /// <summary>
  /// Zusammenfassende Beschreibung für DlgEncryptText.
  /// </summary>
  public class DlgEncryptText : Form
  {
    private System.ComponentModel.IContainer components;
    private GroupBox groupBox1;
    private TextBox _txtMessage;
    private Button _btnOK;
    private GroupBox groupBox2;
    private TextBox _txtCrypted;
    private LinkLabel _lblCopyToClipboard;

    protected DlgEncryptText()
    {
      //
      // Erforderlich für die Windows Form-Designerunterstützung
      //
      InitializeComponent();
    }

    protected string Message
    {
      get { return _txtMessage.Text; }
    }

    #region Vom Windows Form-Designer generierter Code

    private void TxtMessageTextChanged(object sender, EventArgs e)
    {
      // Disabling first means each early return below leaves the link off, so Encrypt and the
      // clipboard link never pass on the hint text or an empty box.
      _lblCopyToClipboard.Enabled = false;
      if (string.IsNullOrEmpty(_txtMessage.Text))
      {
        _txtCrypted.Text = string.Empty;
        return;
      }
      // Example: "abcd" (4 characters) shows the hint instead of ciphertext; "abcde" is encrypted.
      if (_txtMessage.Text.Length < 5)
      {
        _txtCrypted.Text = "zum Verschlüsseln muss der Text mindestens 5 Zeichen lang sein.";
        return;
      }

      // The "crypt:" prefix becomes part of both the returned string and the clipboard text.
      _txtCrypted.Text = "crypt:" + Encrypter.EncryptString(_txtMessage.Text, "ENCRYPTION_KEY_PLACEHOLDER");
      _lblCopyToClipboard.Enabled = true;
    }

    public static string Encrypt()
    {
      var dlg = new DlgEncryptText();
      // Closing through the window's close box leaves the result other than OK, so an empty string
      // comes back even when ciphertext was shown.
      if (dlg.ShowDialog() == DialogResult.OK && dlg._lblCopyToClipboard.Enabled)
      {
        return dlg._txtCrypted.Text;
      }
      return string.Empty;
    }

    private void BtnOkClick(object sender, EventArgs e)
    {
      // The "Schließen" button is the only path shown that yields OK.
      DialogResult = DialogResult.OK;
      Close();
    }

    private void OnLblCopyToClipboardLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      Clipboard.SetText(_txtCrypted.Text);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgEncryptText));
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this._txtMessage = new System.Windows.Forms.TextBox();
      this._btnOK = new System.Windows.Forms.Button();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this._txtCrypted = new System.Windows.Forms.TextBox();
      this._lblCopyToClipboard = new System.Windows.Forms.LinkLabel();
      this.groupBox1.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this._txtMessage);
      this.groupBox1.Location = new System.Drawing.Point(12, 12);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(397, 113);
      this.groupBox1.TabIndex = 0;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "zu verschlüsselnder Text";
      // 
      // _txtMessage
      // 
      this._txtMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this._txtMessage.Location = new System.Drawing.Point(6, 25);
      this._txtMessage.Multiline = true;
      this._txtMessage.Name = "_txtMessage";
      this._txtMessage.Size = new System.Drawing.Size(385, 79);
      this._txtMessage.TabIndex = 0;
      this._txtMessage.TextChanged += new System.EventHandler(this.TxtMessageTextChanged);
      // 
      // _btnOK
      // 
      this._btnOK.Location = new System.Drawing.Point(334, 260);
      this._btnOK.Name = "_btnOK";
      this._btnOK.Size = new System.Drawing.Size(75, 23);
      this._btnOK.TabIndex = 1;
      this._btnOK.Text = "Schließen";
      this._btnOK.UseVisualStyleBackColor = true;
      this._btnOK.Click += new System.EventHandler(this.BtnOkClick);
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this._txtCrypted);
      this.groupBox2.Location = new System.Drawing.Point(12, 131);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(397, 113);
      this.groupBox2.TabIndex = 2;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Verschlüsselter Text";
      // 
      // _txtCrypted
      // 
      this._txtCrypted.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this._txtCrypted.Location = new System.Drawing.Point(6, 25);
      this._txtCrypted.Multiline = true;
      this._txtCrypted.Name = "_txtCrypted";
      this._txtCrypted.ReadOnly = true;
      this._txtCrypted.Size = new System.Drawing.Size(385, 79);
      this._txtCrypted.TabIndex = 0;
      // 
      // _lblCopyToClipboard
      // 
      this._lblCopyToClipboard.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this._lblCopyToClipboard.AutoSize = true;
      this._lblCopyToClipboard.Location = new System.Drawing.Point(15, 265);
      this._lblCopyToClipboard.Name = "_lblCopyToClipboard";
      this._lblCopyToClipboard.Size = new System.Drawing.Size(158, 13);
      this._lblCopyToClipboard.TabIndex = 3;
      this._lblCopyToClipboard.TabStop = true;
      this._lblCopyToClipboard.Text = "In die Zwischenablage kopieren";
      this._lblCopyToClipboard.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLblCopyToClipboardLinkClicked);
      // 
      // DlgEncryptText
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(421, 295);
      this.Controls.Add(this._lblCopyToClipboard);
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this._btnOK);
      this.Controls.Add(this.groupBox1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "DlgEncryptText";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Verschlüsselung";
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
