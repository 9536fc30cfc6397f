using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.mivenia.framework.common.ui;
using com.mivenia.query.lorneRaService;

namespace com.mivenia.query.dialogs
{
    partial class DlgQuery
    {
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
        /// Creates the controls the dialog uses and lays them out plainly: the query tabs on the
        /// left, the term trees on the right, the graphic overview on a second tab.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(DlgQuery));
            SuspendLayout();

            // status line
            statusStrip1 = new StatusStrip();
            _statusLabel = new ToolStripStatusLabel { Spring = true, TextAlign = ContentAlignment.MiddleLeft };
            _tsFile = new ToolStripStatusLabel();
            _tsMarkiert = new ToolStripStatusLabel();
            tsNetworkConnected = new ToolStripStatusLabel("online");
            tsNetworkDisconnected = new ToolStripStatusLabel("offline");
            tsDiagnose = new ToolStripStatusLabel("Diagnose") { Visible = false };
            tsDiagnoseWarning = new ToolStripStatusLabel("Diagnose (Warnungen)") { Visible = false };
            tsDiagnoseError = new ToolStripStatusLabel("Diagnose (Fehler)") { Visible = false };
            tsStateOK = new ToolStripStatusLabel("OK");
            tsStateWarning = new ToolStripStatusLabel("Warnung");
            tsStateError = new ToolStripStatusLabel("Fehler");
            toolbarButtonMessagebox = new ToolStripStatusLabel("Meldungen") { Visible = false, IsLink = true };
            toolbarButtonMessagebox.Click += OnToolbarButtonMessageboxClick;
            statusStrip1.Items.AddRange(new ToolStripItem[] { _statusLabel, _tsFile, _tsMarkiert, tsNetworkConnected, tsNetworkDisconnected,
                tsDiagnose, tsDiagnoseWarning, tsDiagnoseError, tsStateOK, tsStateWarning, tsStateError, toolbarButtonMessagebox });

            // tab "Einlesen"
            radioButtonUseLocalFile = new RadioButton { Text = "Lokale Datei", AutoSize = true };
            radioButtonUseRemoteFile = new RadioButton { Text = "Vom mivenia Server", AutoSize = true };
            _btnAbfrageEinlesen = Btn("Einlesen ...", BtnAbfrageEinlesenClick);
            _btnRefreshClient = Pic((Image)resources.GetObject("_btnRefreshClient.Image"), BtnRefreshClientClick);
            _btnFilter = Pic((Image)resources.GetObject("_btnFilter.Image"), BtnFilterClick);
            _panelFilterWarning = Hint("Filter aktiv");
            _btnSucheBegriff = Pic((Image)resources.GetObject("_btnSucheBegriff.Image"), BtnSucheBegriffClick);
            _panelSuchBegriffWarning = Hint("Suchbegriff aktiv");
            lblCountSDs = new Label { AutoSize = true, Margin = new Padding(10, 6, 3, 3) };
            lblCountCurrentView = new Label { AutoSize = true, Margin = new Padding(10, 6, 3, 3) };
            structureQueryFileInfoBindingSource = new BindingSource(components) { DataSource = typeof(StructureQueryFileInfo) };
            descriptionDataGridViewTextBoxColumn = Column("Description", "Beschreibung", DataGridViewAutoSizeColumnMode.Fill);
            Column2 = Column("Attributes", "Attribute", DataGridViewAutoSizeColumnMode.AllCells);
            authorDataGridViewTextBoxColumn = Column("Author", "Autor", DataGridViewAutoSizeColumnMode.AllCells);
            Column1 = Column("CountQueries", "Abfragen", DataGridViewAutoSizeColumnMode.AllCells);
            datePublishedDataGridViewTextBoxColumn = Column("DatePublished", "Datum", DataGridViewAutoSizeColumnMode.AllCells);
            dataGridView1 = new DataGridView
            {
                Dock = DockStyle.Fill, AutoGenerateColumns = false, ReadOnly = true, AllowUserToAddRows = false,
                AllowUserToDeleteRows = false, MultiSelect = false, RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, DataSource = structureQueryFileInfoBindingSource
            };
            dataGridView1.Columns.AddRange(descriptionDataGridViewTextBoxColumn, Column2, authorDataGridViewTextBoxColumn, Column1, datePublishedDataGridViewTextBoxColumn);
            groupRemoteFileAccessParameters = new GroupBox { Text = "Abfragen auf dem mivenia Server", Dock = DockStyle.Fill };
            groupRemoteFileAccessParameters.Controls.Add(dataGridView1);
            groupRemoteFileAccessParameters.Controls.Add(Flow(_btnRefreshClient, _btnFilter, _panelFilterWarning, _btnSucheBegriff, _panelSuchBegriffWarning, lblCountSDs, lblCountCurrentView));
            tabEinlesen = Page("Einlesen", groupRemoteFileAccessParameters, Flow(radioButtonUseLocalFile, radioButtonUseRemoteFile, _btnAbfrageEinlesen));

            // tab "Anfrage"
            _cbStatements = new ComboBoxCommitable { Width = 300 };
            _cbStatements.SelectedIndexChanging += CbStatementsSelectedIndexChanging;
            _cbStatements.SelectedIndexChanged += CbStatementsSelectedIndexChanged;
            _chkAbfrage = new CheckBox { Text = "Bilder markieren", AutoSize = true };
            _chkAbfrage.CheckedChanged += ChkAbfrageCheckedChanged;
            _chkBoxNewFile = new CheckBox { Text = "In neue Datei speichern", AutoSize = true };
            _chkBoxNewFile.CheckedChanged += ChkBoxNewFileCheckedChanged;
            _btnNewQuery = Btn("Neu", BtnNewQueryClick);
            _btnAddQuery = Btn("Weitere Abfrage", BtnAddQueryClick);
            _btnSaveQuery = Btn("Speichern", BtnSaveQueryClick);
            _btnBereitstellen = Btn("Bereitstellen", BtnBereitstellenClick);
            _btnClearSQL = Btn("Löschen", BtnClearSqlClick);
            _btnGenerate = Btn("Generieren", BtnGenerateClick);
            _txtBeschreibung = new TextBox { Dock = DockStyle.Top, Multiline = true, Height = 50 };
            _txtUserInput = new TextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Both, AcceptsReturn = true, Font = new Font(FontFamily.GenericMonospace, 9F) };
            tabAnfrage = Page("Anfrage", _txtUserInput, _txtBeschreibung, Flow(_cbStatements, _chkAbfrage, _chkBoxNewFile, _btnNewQuery,
                _btnAddQuery, _btnSaveQuery, _btnBereitstellen, _btnClearSQL, _btnGenerate));

            // tab "Parameter"
            _lblQueryBeschreibung = new Label { Dock = DockStyle.Top, Height = 40 };
            var parameterTable = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            parameterTable.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            parameterTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            lblParam1 = Param(parameterTable, out txtParam1, TxtParam1TextChanged);
            lblParam2 = Param(parameterTable, out txtParam2, TxtParam2TextChanged);
            lblParam3 = Param(parameterTable, out txtParam3, TxtParam3TextChanged);
            lblParam4 = Param(parameterTable, out txtParam4, TxtParam4TextChanged);
            lblParam5 = Param(parameterTable, out txtParam5, TxtParam5TextChanged);
            lblParam6 = Param(parameterTable, out txtParam6, TxtParam6TextChanged);
            lblParam7 = Param(parameterTable, out txtParam7, TxtParam7TextChanged);
            lblParam8 = Param(parameterTable, out txtParam8, TxtParam8TextChanged);
            lblParam9 = Param(parameterTable, out txtParam9, TxtParam9TextChanged);
            btnClearParams = Btn("Parameter löschen", BtnClearParamsClick);
            _btnParameterEinsetzen = Btn("Parameter einsetzen", BtnParameterEinsetzenClick);
            var parameterButtons = Flow(_btnParameterEinsetzen, btnClearParams);
            parameterButtons.Dock = DockStyle.Bottom;
            tabParameter = Page("Parameter", parameterTable, _lblQueryBeschreibung, parameterButtons);

            // tab "Generat"
            _btnExecute = Btn("Ausführen", BtnExecuteClick);
            _btnCopy = Btn("Kopieren", BntCopyClick);
            _chkKeepMarks = new CheckBox { Text = "Markierungen beibehalten", AutoSize = true, Visible = false };
            _chkKeepMarks.CheckedChanged += CheckBox1CheckedChanged;
            _btnNeueParameterEingeben = Btn("Neue Parameter eingeben", BtnNeueParameterEingebenClick);
            txtAnfrage = new TextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Both, Font = new Font(FontFamily.GenericMonospace, 9F) };
            txtAnfrage.TextChanged += TxtAnfrageTextChanged;
            tabGenerat = Page("Generat", txtAnfrage, Flow(_btnExecute, _btnCopy, _chkKeepMarks, _btnNeueParameterEingeben));

            // tab "Ergebnis"
            _btnClearResults = Btn("Ergebnis löschen", BtnClearResultsClick);
            _btnExportResult = Btn("Exportieren", BtnExportResultClick);
            _txtResult = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, WordWrap = false, Font = new Font(FontFamily.GenericMonospace, 9F) };
            tabErgebnis = Page("Ergebnis", _txtResult, Flow(_btnClearResults, _btnExportResult));

            tabQuery = new TabControl { Dock = DockStyle.Fill };
            tabQuery.TabPages.AddRange(new[] { tabEinlesen, tabAnfrage, tabParameter, tabGenerat, tabErgebnis });
            tabQuery.SelectedIndexChanged += TabQuerySelectedIndexChanged;

            // term trees for the parameters
            tabSchlagworte = TreePage("Schlagworte", out _tvWorte, out txtFindWort, TxtFindWortTextChanged);
            tabKategorien = TreePage("Kategorien", out _tvKategorien, out txtFindKategorie, TxtFindKategorieTextChanged);
            tabOrte = TreePage("Orte", out _tvOrte, out txtFindOrt, TxtFindOrtTextChanged);
            tabPersonen = TreePage("Personen", out _tvPersonen, out txtFindPerson, TxtFindPersonTextChanged);
            tabBegriffe = new TabControl { Dock = DockStyle.Fill };
            tabBegriffe.TabPages.AddRange(new[] { tabSchlagworte, tabKategorien, tabOrte, tabPersonen });
            _lbPath = new Label { Dock = DockStyle.Fill, AutoEllipsis = true, TextAlign = ContentAlignment.MiddleLeft };

            _btnRefreshMarked = Btn("Markierte aktualisieren", BtnRefreshMarkedClick);
            _btnClearMarks = Btn("Markierungen entfernen", BtnClearMarksClick);
            _btnAbout = Btn("Info", BtnAboutClick);
            _btnClose = Btn("Schließen", BtnCloseClick);

            tableLayoutPanel1 = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 2 };
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 65F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tableLayoutPanel1.Controls.Add(tabQuery, 0, 0);
            tableLayoutPanel1.Controls.Add(tabBegriffe, 1, 0);
            tableLayoutPanel1.Controls.Add(Flow(_btnRefreshMarked, _btnClearMarks, _btnAbout, _btnClose), 0, 1);
            tableLayoutPanel1.Controls.Add(_lbPath, 1, 1);

            // graphic overview: DlgOverview is put into panelDialog on Load
            panelDialog = new Panel { Dock = DockStyle.Fill };
            tabPageQuery = Page("Abfrage", tableLayoutPanel1);
            tabPageGrafical = Page("Grafische Analyse", panelDialog);
            tabOverview = new TabControl { Dock = DockStyle.Fill };
            tabOverview.TabPages.AddRange(new[] { tabPageQuery, tabPageGrafical });

            folderBrowserDialog = new FolderBrowserDialog();

            AllowDrop = true;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1000, 700);
            Controls.Add(tabOverview);
            Controls.Add(statusStrip1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "DlgQuery";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "mivenia Query";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private static Button Btn(string text, EventHandler click)
        {
            var button = new Button { Text = text, AutoSize = true };
            button.Click += click;
            return button;
        }

        private static PictureBox Pic(Image image, EventHandler click)
        {
            var pictureBox = new PictureBox
            {
                Image = image, Size = new Size(18, 18),
                SizeMode = PictureBoxSizeMode.CenterImage, BorderStyle = BorderStyle.FixedSingle, Cursor = Cursors.Hand,
                Margin = new Padding(3, 6, 3, 3)
            };
            pictureBox.Click += click;
            return pictureBox;
        }

        private static Panel Hint(string text)
        {
            var panel = new Panel { AutoSize = true, Visible = false, BackColor = Color.Khaki };
            panel.Controls.Add(new Label { Text = text, AutoSize = true });
            return panel;
        }

        private static DataGridViewTextBoxColumn Column(string property, string header, DataGridViewAutoSizeColumnMode mode)
        {
            return new DataGridViewTextBoxColumn { DataPropertyName = property, HeaderText = header, Name = property, AutoSizeMode = mode };
        }

        private static FlowLayoutPanel Flow(params Control[] controls)
        {
            var flow = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, WrapContents = true };
            flow.Controls.AddRange(controls);
            return flow;
        }

        /// <summary>
        /// A tab page with the given controls; the first fills, the others dock as they are set.
        /// </summary>
        private static TabPage Page(string text, params Control[] controls)
        {
            var page = new TabPage(text) { Padding = new Padding(3) };
            page.Controls.AddRange(controls);
            return page;
        }

        private static Label Param(TableLayoutPanel table, out TextBox textBox, EventHandler textChanged)
        {
            var label = new Label { AutoSize = true, Anchor = AnchorStyles.Left, Visible = false };
            textBox = new TextBox { Dock = DockStyle.Fill, Visible = false };
            textBox.TextChanged += textChanged;
            table.Controls.Add(label);
            table.Controls.Add(textBox);
            return label;
        }

        private static TabPage TreePage(string text, out TreeView tree, out TextBox find, EventHandler findChanged)
        {
            tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
            find = new TextBox { Dock = DockStyle.Top };
            find.TextChanged += findChanged;
            return Page(text, tree, find);
        }
    }
}
