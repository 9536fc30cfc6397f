/*
 * Shows a modal dialog for entering partial search terms for description, author and attribute.
 * The three-argument constructor fills the text boxes with the current filter values. OK copies
 * the box texts into the public properties, clearing sets all three to empty strings, and both
 * close with an OK result. Cancel or Escape closes with Cancel and leaves the properties unset.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.individualquery.dialog
{
  public class DlgFilter : Form
  {
    private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgFilter));

    private IContainer components;
    private PictureBox btnFilter;
    private Button btnClearFilter;
    private TextBox _txtBeschreibung;
    private Label label4;
    private Label label3;
    private Button btnCancel;
    private Button btnOK;
    private TextBox _txtAutor;
    private Label label2;
    private Label label1;
    private TextBox _txtAttribut;

    /// <summary>
    /// Unlike the three-argument constructor, this one does not attach DlgFilterKeyDown, so F1 help
    /// is not wired. Escape still reaches btnCancel through CancelButton.
    /// </summary>
    public DlgFilter()
    {
      using (LogManager.GetTracer(Logger))
      {
        InitializeComponent();
      }
    }

    public DlgFilter(string autor, string beschreibung, string attribut)
    {
      using (LogManager.GetTracer(Logger))
      {
        InitializeComponent();
        KeyDown += DlgFilterKeyDown;
        _txtAutor.Text = autor;
        _txtAttribut.Text = attribut;
        _txtBeschreibung.Text = beschreibung;
      }
    }

    /// <summary>
    /// KeyPreview, set in InitializeComponent, lets this handler see keys pressed while a text box
    /// has focus.
    /// </summary>
    private void DlgFilterKeyDown(object sender, KeyEventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        if (e.KeyCode == Keys.Escape)
        {
          DialogResult = DialogResult.Cancel;
          Close();
        }

        if (e.KeyCode == Keys.F1)
        {
          DlgCfgManager.OnHelp("lorneRa.htm");
        }
      }
    }

    /// <summary>
    /// These are set only by BtnOkClick or BtnClearFilterClick, so after a cancel they keep their
    /// default null.
    /// </summary>
    public string Autor { get; private set; }
    public string Attribut { get; private set; }
    public string Beschreibung { get; private set; }

    private void BtnOkClick(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        Autor = _txtAutor.Text;
        Beschreibung = _txtBeschreibung.Text;
        Attribut = _txtAttribut.Text;
        DialogResult = DialogResult.OK;
        Close();
      }
    }

    private void BtnCancelClick(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {

        DialogResult = DialogResult.Cancel;
        Close();
      }
    }

    /// <summary>
    /// Clearing counts as an accepted result: the caller gets OK with three empty strings rather
    /// than Cancel.
    /// </summary>
    private void BtnClearFilterClick(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        Autor = "";
        Beschreibung = "";
        Attribut = "";
        DialogResult = DialogResult.OK;
        Close();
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
    /// The tab order runs description (1), author (2), attribute (3), then clear, OK and cancel.
    /// Enter triggers OK through AcceptButton, and Escape triggers Abbrechen through CancelButton.
    /// </summary>
    private void InitializeComponent()
    {
      var resources = new ComponentResourceManager(typeof(DlgFilter));
      btnClearFilter = new Button();
      _txtBeschreibung = new TextBox();
      label4 = new Label();
      label3 = new Label();
      btnCancel = new Button();
      btnOK = new Button();
      _txtAutor = new TextBox();
      label2 = new Label();
      btnFilter = new PictureBox();
      label1 = new Label();
      _txtAttribut = new TextBox();
      ((ISupportInitialize)btnFilter).BeginInit();
      SuspendLayout();
      // btnClearFilter
      btnClearFilter.Location = new Point(92, 131);
      btnClearFilter.Name = "btnClearFilter";
      btnClearFilter.Size = new Size(113, 23);
      btnClearFilter.TabIndex = 4;
      btnClearFilter.Text = "Filter löschen";
      btnClearFilter.UseVisualStyleBackColor = true;
      btnClearFilter.Click += BtnClearFilterClick;
      // _txtBeschreibung
      _txtBeschreibung.Location = new Point(87, 41);
      _txtBeschreibung.Name = "_txtBeschreibung";
      _txtBeschreibung.Size = new Size(273, 20);
      _txtBeschreibung.TabIndex = 1;
      // label4
      label4.AutoSize = true;
      label4.Location = new Point(9, 44);
      label4.Name = "label4";
      label4.Size = new Size(72, 13);
      label4.TabIndex = 86;
      label4.Text = "Beschreibung";
      // label3
      label3.AutoSize = true;
      label3.Location = new Point(84, 9);
      label3.Name = "label3";
      label3.Size = new Size(185, 13);
      label3.TabIndex = 85;
      label3.Text = "Zu suchende (Teil-) Begriffe eingeben";
      // btnCancel
      btnCancel.DialogResult = DialogResult.Cancel;
      btnCancel.Location = new Point(292, 131);
      btnCancel.Name = "btnCancel";
      btnCancel.Size = new Size(75, 23);
      btnCancel.TabIndex = 6;
      btnCancel.Text = "Abbrechen";
      btnCancel.UseVisualStyleBackColor = true;
      btnCancel.Click += BtnCancelClick;
      // btnOK
      btnOK.Location = new Point(211, 131);
      btnOK.Name = "btnOK";
      btnOK.Size = new Size(75, 23);
      btnOK.TabIndex = 5;
      btnOK.Text = "OK";
      btnOK.UseVisualStyleBackColor = true;
      btnOK.Click += BtnOkClick;
      // _txtAutor
      _txtAutor.Location = new Point(87, 67);
      _txtAutor.Name = "_txtAutor";
      _txtAutor.Size = new Size(273, 20);
      _txtAutor.TabIndex = 2;
      // label2
      label2.AutoSize = true;
      label2.Location = new Point(9, 70);
      label2.Name = "label2";
      label2.Size = new Size(32, 13);
      label2.TabIndex = 81;
      label2.Text = "Autor";
      // btnFilter
      btnFilter.Cursor = Cursors.Hand;
      btnFilter.Image = global::com.mivenia.telvoBex.Properties.Resources.Filter;
      btnFilter.Location = new Point(12, 9);
      btnFilter.Name = "btnFilter";
      btnFilter.Size = new Size(16, 16);
      btnFilter.SizeMode = PictureBoxSizeMode.AutoSize;
      btnFilter.TabIndex = 89;
      btnFilter.TabStop = false;
      // label1
      label1.AutoSize = true;
      label1.Location = new Point(9, 96);
      label1.Name = "label1";
      label1.Size = new Size(40, 13);
      label1.TabIndex = 90;
      label1.Text = "Attribut";
      // _txtAttribut
      _txtAttribut.Location = new Point(87, 93);
      _txtAttribut.Name = "_txtAttribut";
      _txtAttribut.Size = new Size(273, 20);
      _txtAttribut.TabIndex = 3;
      // DlgFilter
      AcceptButton = btnOK;
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      CancelButton = btnCancel;
      ClientSize = new Size(379, 166);
      Controls.Add(_txtAttribut);
      Controls.Add(label1);
      Controls.Add(btnFilter);
      Controls.Add(btnClearFilter);
      Controls.Add(_txtBeschreibung);
      Controls.Add(label4);
      Controls.Add(label3);
      Controls.Add(btnCancel);
      Controls.Add(btnOK);
      Controls.Add(_txtAutor);
      Controls.Add(label2);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      Icon = (Icon)resources.GetObject("$this.Icon");
      KeyPreview = true;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "DlgFilter";
      StartPosition = FormStartPosition.CenterParent;
      Text = "Filter für die angezeigten Abfragen angeben";
      ((ISupportInitialize)btnFilter).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
