  using System.Resources;
using System.Windows.Forms;

  namespace com.mivenia.telvoBex.settingpanel.admin.tools.video.dialogs
{
    partial class DlgSelectScene
  {
      /// <summary>
      /// Erforderliche Designervariable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;


      #region Vom Windows Form-Designer generierter Code

      /// <summary>
      /// Erforderliche Methode für die Designerunterstützung.
      /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
      /// </summary>
      private void InitializeComponent()
      {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgSelectScene));
          this.label2 = new System.Windows.Forms.Label();
          this._txtProzent = new System.Windows.Forms.TextBox();
          this.SuspendLayout();
          // 
          // label2
          // 
          this.label2.AutoSize = true;
          this.label2.Location = new System.Drawing.Point(12, 14);
          this.label2.Name = "label2";
          this.label2.Size = new System.Drawing.Size(97, 13);
          this.label2.TabIndex = 4;
          this.label2.Text = "Position als % Wert";
          // 
          // _txtProzent
          // 
          this._txtProzent.Location = new System.Drawing.Point(115, 11);
          this._txtProzent.MaxLength = 3;
          this._txtProzent.Name = "_txtProzent";
          this._txtProzent.Size = new System.Drawing.Size(55, 20);
          this._txtProzent.TabIndex = 0;
          // 
          // DlgSelectScene
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.ClientSize = new System.Drawing.Size(226, 44);
          this.Controls.Add(this._txtProzent);
          this.Controls.Add(this.label2);
          this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
          this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
          this.MaximizeBox = false;
          this.MinimizeBox = false;
          this.Name = "DlgSelectScene";
          this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
          this.Text = "Gehe zu Position";
          this.ResumeLayout(false);
          this.PerformLayout();

      }

      #endregion

      private Label label2;
      private TextBox _txtProzent;
  }
}
