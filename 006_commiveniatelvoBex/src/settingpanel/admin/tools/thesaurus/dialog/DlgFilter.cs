/*
 * Modal dialog that takes three filter texts: category, author and description. The boxes are
 * prefilled from the constructor arguments. After the dialog closes, the caller reads the
 * Kategorie, Autor and Beschreibung properties. OK copies the box texts. "Filter löschen" sets all
 * three to empty strings and still returns OK. Cancel and Escape return Cancel and leave the
 * properties unset.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.mivenia.telvoBex.Properties;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.thesaurus.dialog
{
    public class DlgFilter : Form
    {
        private IContainer components;
        private Label label1;
        private TextBox _txtKategorie;
        private Label label2;
        private TextBox _txtAutor;
        private Button btnOK;
        private Button btnCancel;
        private Label label3;
        private TextBox _txtBeschreibung;
        private Label label4;
        private Button btnClearFilter;
        private PictureBox btnFilter;



        public DlgFilter(string autor, string kategorie, string beschreibung)
        {
            InitializeComponent();
            // Escape reaches this handler even while a text box has focus, because
            // InitializeComponent sets KeyPreview.
            KeyDown += DlgFilterKeyDown;

            _txtAutor.Text = autor;
            _txtKategorie.Text = kategorie;
            _txtBeschreibung.Text = beschreibung;
        }

        private void DlgFilterKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape) return;
            DialogResult = DialogResult.Cancel;
            Close();
        }


        /// <summary>
        /// These stay null until OK or "Filter löschen" is pressed, so callers should check
        /// DialogResult before reading them.
        /// </summary>
        public string Kategorie { get; private set; }
        public string Autor { get; private set; }

        public string Beschreibung { get; private set; }

        private void BtnOkClick(object sender, EventArgs e)
        {
            Kategorie = _txtKategorie.Text;
            Autor = _txtAutor.Text;
            Beschreibung = _txtBeschreibung.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BtnCancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Returning OK rather than Cancel lets the caller apply the empty filter in the same way
        /// as a typed one.
        /// </summary>
        private void BtnClearFilterClick(object sender, EventArgs e)
        {
            Kategorie = "";
            Autor = "";
            Beschreibung = "";
            DialogResult = DialogResult.OK;
            Close();
        }


        /// <summary>
        ///   Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton is btnOK, so pressing Enter in any box runs BtnOkClick and copies the
        /// current texts.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(DlgFilter));
            label1 = new Label();
            _txtKategorie = new TextBox();
            label2 = new Label();
            _txtAutor = new TextBox();
            btnOK = new Button();
            btnCancel = new Button();
            label3 = new Label();
            _txtBeschreibung = new TextBox();
            label4 = new Label();
            btnClearFilter = new Button();
            btnFilter = new PictureBox();
            ((ISupportInitialize)btnFilter).BeginInit();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new Point(15, 45);
            label1.Name = "label1";
            label1.Size = new Size(52, 13);
            label1.TabIndex = 0;
            label1.Text = "Kategorie";
            _txtKategorie.Location = new Point(93, 42);
            _txtKategorie.Name = "_txtKategorie";
            _txtKategorie.Size = new Size(273, 20);
            _txtKategorie.TabIndex = 1;
            label2.AutoSize = true;
            label2.Location = new Point(15, 97);
            label2.Name = "label2";
            label2.Size = new Size(32, 13);
            label2.TabIndex = 2;
            label2.Text = "Autor";
            _txtAutor.Location = new Point(93, 94);
            _txtAutor.Name = "_txtAutor";
            _txtAutor.Size = new Size(273, 20);
            _txtAutor.TabIndex = 3;
            btnOK.Location = new Point(212, 129);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 4;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += BtnOkClick;
            btnCancel.Location = new Point(293, 129);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 5;
            btnCancel.Text = "Abbrechen";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += BtnCancelClick;
            label3.AutoSize = true;
            label3.Location = new Point(90, 15);
            label3.Name = "label3";
            label3.Size = new Size(260, 13);
            label3.TabIndex = 6;
            label3.Text = "Bitte den Anfang der gewünschten Begriffe  eingeben";
            _txtBeschreibung.Location = new Point(93, 68);
            _txtBeschreibung.Name = "_txtBeschreibung";
            _txtBeschreibung.Size = new Size(273, 20);
            _txtBeschreibung.TabIndex = 8;
            label4.AutoSize = true;
            label4.Location = new Point(15, 71);
            label4.Name = "label4";
            label4.Size = new Size(72, 13);
            label4.TabIndex = 7;
            label4.Text = "Beschreibung";
            btnClearFilter.Location = new Point(93, 129);
            btnClearFilter.Name = "btnClearFilter";
            btnClearFilter.Size = new Size(113, 23);
            btnClearFilter.TabIndex = 9;
            btnClearFilter.Text = "Filter löschen";
            btnClearFilter.UseVisualStyleBackColor = true;
            btnClearFilter.Click += BtnClearFilterClick;
            btnFilter.Cursor = Cursors.Hand;
            btnFilter.Image = (Image)Resources.Filter;
            btnFilter.Location = new Point(18, 15);
            btnFilter.Name = "btnFilter";
            btnFilter.Size = new Size(16, 16);
            btnFilter.SizeMode = PictureBoxSizeMode.AutoSize;
            btnFilter.TabIndex = 78;
            btnFilter.TabStop = false;
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(405, 166);
            Controls.Add(btnFilter);
            Controls.Add(btnClearFilter);
            Controls.Add(_txtBeschreibung);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(_txtAutor);
            Controls.Add(label2);
            Controls.Add(_txtKategorie);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DlgFilter";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Filter für die angezeigten Strukturdefinitionen festlegen";
            ((ISupportInitialize)btnFilter).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
