using System;
using System.Drawing;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;

namespace com.mivenia.query.dialogs
{
    /// <summary>
    /// Filter for the query list from the server. Both OK and "Filter löschen" end with
    /// DialogResult.OK; clearing yields three empty strings.
    /// </summary>
    public class DlgFilter : Form
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgFilter));
        private TextBox _txtBeschreibung;
        private TextBox _txtAutor;
        private TextBox _txtAttribut;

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

        private void DlgFilterKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                DlgQuery.ShowOnlineHelp("lorneRa.htm");
            }
        }

        public string Autor { get; private set; }
        public string Attribut { get; private set; }
        public string Beschreibung { get; private set; }

        private void BtnOkClick(object sender, EventArgs e)
        {
            Autor = _txtAutor.Text;
            Beschreibung = _txtBeschreibung.Text;
            Attribut = _txtAttribut.Text;
            DialogResult = DialogResult.OK;
        }

        private void BtnClearFilterClick(object sender, EventArgs e)
        {
            Autor = "";
            Beschreibung = "";
            Attribut = "";
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(6) };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            table.Controls.Add(new Label { Text = "Zu suchende (Teil-) Begriffe eingeben", AutoSize = true }, 1, 0);
            _txtBeschreibung = Row(table, "Beschreibung");
            _txtAutor = Row(table, "Autor");
            _txtAttribut = Row(table, "Attribut");
            var btnClearFilter = new Button { Text = "Filter löschen", AutoSize = true };
            btnClearFilter.Click += BtnClearFilterClick;
            var btnOK = new Button { Text = "OK" };
            btnOK.Click += BtnOkClick;
            var btnCancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { btnCancel, btnOK, btnClearFilter });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(380, 170);
            Controls.Add(table);
            Controls.Add(buttons);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Filter für die angezeigten Abfragen angeben";
        }

        private static TextBox Row(TableLayoutPanel table, string label)
        {
            var textBox = new TextBox { Dock = DockStyle.Fill };
            table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(textBox);
            return textBox;
        }
    }
}
