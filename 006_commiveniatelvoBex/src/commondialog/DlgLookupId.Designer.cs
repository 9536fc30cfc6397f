namespace com.mivenia.telvoBex.commondialog
{
    partial class DlgLookupId
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgLookupId));
            this._tabAssets = new System.Windows.Forms.TabControl();
            this._tabBild = new System.Windows.Forms.TabPage();
            this._llShowInClassic = new System.Windows.Forms.LinkLabel();
            this._lblHinweisBildId = new com.mivenia.framework.common.ui.XTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this._groupObjectsFocus = new System.Windows.Forms.GroupBox();
            this._btnDemarkAll = new System.Windows.Forms.LinkLabel();
            this._chkListAllWithoutLogbook = new System.Windows.Forms.CheckBox();
            this._cbMarked = new System.Windows.Forms.ComboBox();
            this._lblMarkiert = new System.Windows.Forms.Label();
            this._cbLastInsertedDsgvo = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this._cbLastInsertedGeos = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._cbDuplicates = new System.Windows.Forms.ComboBox();
            this._rdLastChange = new System.Windows.Forms.RadioButton();
            this._rdLastImported = new System.Windows.Forms.RadioButton();
            this._cbLastInsertedRaws = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this._cbLastInsertedGraphics = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this._cbLastInsertedOthers = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this._cbLastInsertedDocuments = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this._cbLastInsertedAudios = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this._cbLastInsertedVideos = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this._cbLastInsertedImages = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this._chkRestrictIdsToActionsByMe = new System.Windows.Forms.CheckBox();
            this._gridImageDetails = new System.Windows.Forms.DataGridView();
            this.sectionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contentDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.imagePropertyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._imageViewer = new Atalasoft.Imaging.WinControls.WorkspaceViewer();
            this._txtEnterImageId = new System.Windows.Forms.TextBox();
            this._tsBildID = new System.Windows.Forms.LinkLabel();
            this._tabVideo = new System.Windows.Forms.TabPage();
            this._lblHinweisVideoId = new com.mivenia.framework.common.ui.XTextBox();
            this._gridVideoDetails = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._txtEnterVideoId = new System.Windows.Forms.TextBox();
            this._tsVideoID = new System.Windows.Forms.LinkLabel();
            this._grpVideoControls = new System.Windows.Forms.GroupBox();
            this._buttonLastFrame = new com.mivenia.framework.common.ui.FramelessImageButton();
            this.buttonFirstFrame = new com.mivenia.framework.common.ui.FramelessImageButton();
            this.buttonPreviousFrame = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._buttonNextFrame = new com.mivenia.framework.common.ui.FramelessImageButton();
            this.labelCurrentTime = new System.Windows.Forms.Label();
            this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
            this._trackBar = new com.mivenia.telvoBex.settingpanel.admin.tools.video.SelectionRangeSlider();
            this._buttonRun = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._buttonPause = new com.mivenia.framework.common.ui.FramelessImageButton();
            this._tabItem = new System.Windows.Forms.TabPage();
            this._llTxtImport = new System.Windows.Forms.LinkLabel();
            this._cbInvalidIDs = new System.Windows.Forms.ComboBox();
            this._lblInvalid = new System.Windows.Forms.Label();
            this._llDeleteDsgvo = new System.Windows.Forms.LinkLabel();
            this._lblSelectSichtbarkeitsgruppe = new System.Windows.Forms.LinkLabel();
            this._txtHinweisEntitaetId = new com.mivenia.framework.common.ui.XTextBox();
            this._lblEditMarke = new System.Windows.Forms.LinkLabel();
            this._lblEditSpecialFormat = new System.Windows.Forms.LinkLabel();
            this._lblSelectCamera = new System.Windows.Forms.LinkLabel();
            this._lblSelectSonderformat = new System.Windows.Forms.LinkLabel();
            this._lblSelectUrheber = new System.Windows.Forms.LinkLabel();
            this._lblSelectWebUser = new System.Windows.Forms.LinkLabel();
            this._lblSelectClassicUser = new System.Windows.Forms.LinkLabel();
            this._lblDeletePerson = new System.Windows.Forms.LinkLabel();
            this._lblTogglePersonName = new System.Windows.Forms.LinkLabel();
            this._txtContext = new System.Windows.Forms.TextBox();
            this._lblSelectAutor = new System.Windows.Forms.LinkLabel();
            this._lblSelectPerson = new System.Windows.Forms.LinkLabel();
            this._lblSelectCategory = new System.Windows.Forms.LinkLabel();
            this._lblSelectLocation = new System.Windows.Forms.LinkLabel();
            this._lblSelectWord = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this._btnCheckEntitaet = new System.Windows.Forms.Button();
            this._lblResult = new System.Windows.Forms.Label();
            this._cbCheckEntitaet = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this._txtCheckId = new com.mivenia.framework.common.ui.XTextBox();
            this._btnShowOnMap = new System.Windows.Forms.LinkLabel();
            this._btnViewSideCar2 = new System.Windows.Forms.LinkLabel();
            this._btnViewSideCar1 = new System.Windows.Forms.LinkLabel();
            this._btnDuplicateImage = new System.Windows.Forms.LinkLabel();
            this._btnDeleteImage = new System.Windows.Forms.LinkLabel();
            this._chkIsMarked = new System.Windows.Forms.CheckBox();
            this._autoClickTimer = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.abspielenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.schnelldurchlaufToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.geheZuSceneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._btnClose = new System.Windows.Forms.LinkLabel();
            this._btnShowInEditor = new System.Windows.Forms.LinkLabel();
            this._btnShowDsgvo = new System.Windows.Forms.LinkLabel();
            this._btnShowVideo = new System.Windows.Forms.LinkLabel();
            this._lblHandover = new System.Windows.Forms.Label();
            this._cbHandOverImages = new System.Windows.Forms.ComboBox();
            this._chkIsApproved = new System.Windows.Forms.CheckBox();
            this._llApproveAll = new System.Windows.Forms.LinkLabel();
            this._lblSelectDsgvo = new System.Windows.Forms.LinkLabel();
            this._tabAssets.SuspendLayout();
            this._tabBild.SuspendLayout();
            this._groupObjectsFocus.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._gridImageDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagePropertyBindingSource)).BeginInit();
            this._tabVideo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gridVideoDetails)).BeginInit();
            this._grpVideoControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).BeginInit();
            this._tabItem.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _tabAssets
            // 
            this._tabAssets.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tabAssets.Controls.Add(this._tabBild);
            this._tabAssets.Controls.Add(this._tabVideo);
            this._tabAssets.Controls.Add(this._tabItem);
            this._tabAssets.Location = new System.Drawing.Point(5, 22);
            this._tabAssets.Name = "_tabAssets";
            this._tabAssets.SelectedIndex = 0;
            this._tabAssets.Size = new System.Drawing.Size(844, 480);
            this._tabAssets.TabIndex = 0;
            // 
            // _tabBild
            // 
            this._tabBild.BackColor = System.Drawing.SystemColors.Control;
            this._tabBild.Controls.Add(this._llShowInClassic);
            this._tabBild.Controls.Add(this._lblHinweisBildId);
            this._tabBild.Controls.Add(this._groupObjectsFocus);
            this._tabBild.Controls.Add(this._gridImageDetails);
            this._tabBild.Controls.Add(this._imageViewer);
            this._tabBild.Controls.Add(this._txtEnterImageId);
            this._tabBild.Controls.Add(this._tsBildID);
            this._tabBild.Location = new System.Drawing.Point(4, 22);
            this._tabBild.Name = "_tabBild";
            this._tabBild.Padding = new System.Windows.Forms.Padding(3);
            this._tabBild.Size = new System.Drawing.Size(836, 454);
            this._tabBild.TabIndex = 0;
            this._tabBild.Text = "Bild";
            // 
            // _llShowInClassic
            // 
            this._llShowInClassic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._llShowInClassic.AutoSize = true;
            this._llShowInClassic.Cursor = System.Windows.Forms.Cursors.Hand;
            this._llShowInClassic.Location = new System.Drawing.Point(752, 267);
            this._llShowInClassic.Name = "_llShowInClassic";
            this._llShowInClassic.Size = new System.Drawing.Size(71, 13);
            this._llShowInClassic.TabIndex = 101;
            this._llShowInClassic.TabStop = true;
            this._llShowInClassic.Text = "mivenia Classic";
            this._llShowInClassic.Visible = false;
            this._llShowInClassic.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLlShowInClassicLinkClicked);
            this._lblHinweisBildId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._lblHinweisBildId.ElementName = null;
            this._lblHinweisBildId.Label = this.label7;
            this._lblHinweisBildId.BackColor = System.Drawing.SystemColors.Info;
            this._lblHinweisBildId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._lblHinweisBildId.Location = new System.Drawing.Point(304, 6);
            this._lblHinweisBildId.Multiline = true;
            this._lblHinweisBildId.Name = "_lblHinweisBildId";
            this._lblHinweisBildId.Separator = '\0';
            this._lblHinweisBildId.ShortcutsEnabled = false;
            this._lblHinweisBildId.Size = new System.Drawing.Size(519, 30);
            this._lblHinweisBildId.TabIndex = 91;
            this._lblHinweisBildId.Text = "Hinweis: Durch Doppelklick auf eine Zelle mit Asset IDs können Sie eine auswählen" +
                " und zu dem gewählten\r\nElement wechseln. Es wird dann das Bild oder Video & Aud" +
                "io angezeigt";
            this._lblHinweisBildId.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 11);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(52, 13);
            this.label7.TabIndex = 49;
            this.label7.Text = "Objekt-ID";
            // 
            // _groupObjectsFocus
            // 
            this._groupObjectsFocus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._groupObjectsFocus.Controls.Add(this._btnDemarkAll);
            this._groupObjectsFocus.Controls.Add(this._chkListAllWithoutLogbook);
            this._groupObjectsFocus.Controls.Add(this._cbMarked);
            this._groupObjectsFocus.Controls.Add(this._lblMarkiert);
            this._groupObjectsFocus.Controls.Add(this._cbLastInsertedDsgvo);
            this._groupObjectsFocus.Controls.Add(this.label13);
            this._groupObjectsFocus.Controls.Add(this._cbLastInsertedGeos);
            this._groupObjectsFocus.Controls.Add(this.label12);
            this._groupObjectsFocus.Controls.Add(this.label2);
            this._groupObjectsFocus.Controls.Add(this._cbDuplicates);
            this._groupObjectsFocus.Controls.Add(this._rdLastChange);
            this._groupObjectsFocus.Controls.Add(this._rdLastImported);
            this._groupObjectsFocus.Controls.Add(this._cbLastInsertedRaws);
            this._groupObjectsFocus.Controls.Add(this.label11);
            this._groupObjectsFocus.Controls.Add(this._cbLastInsertedGraphics);
            this._groupObjectsFocus.Controls.Add(this.label10);
            this._groupObjectsFocus.Controls.Add(this._cbLastInsertedOthers);
            this._groupObjectsFocus.Controls.Add(this.label9);
            this._groupObjectsFocus.Controls.Add(this._cbLastInsertedDocuments);
            this._groupObjectsFocus.Controls.Add(this.label6);
            this._groupObjectsFocus.Controls.Add(this._cbLastInsertedAudios);
            this._groupObjectsFocus.Controls.Add(this.label5);
            this._groupObjectsFocus.Controls.Add(this._cbLastInsertedVideos);
            this._groupObjectsFocus.Controls.Add(this.label4);
            this._groupObjectsFocus.Controls.Add(this._cbLastInsertedImages);
            this._groupObjectsFocus.Controls.Add(this.label3);
            this._groupObjectsFocus.Controls.Add(this._chkRestrictIdsToActionsByMe);
            this._groupObjectsFocus.Location = new System.Drawing.Point(446, 283);
            this._groupObjectsFocus.Name = "_groupObjectsFocus";
            this._groupObjectsFocus.Size = new System.Drawing.Size(377, 165);
            this._groupObjectsFocus.TabIndex = 74;
            this._groupObjectsFocus.TabStop = false;
            this._groupObjectsFocus.Text = "Objekte im Fokus";
            // 
            // _btnDemarkAll
            // 
            this._btnDemarkAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnDemarkAll.AutoSize = true;
            this._btnDemarkAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnDemarkAll.Location = new System.Drawing.Point(281, 82);
            this._btnDemarkAll.Name = "_btnDemarkAll";
            this._btnDemarkAll.Size = new System.Drawing.Size(84, 13);
            this._btnDemarkAll.TabIndex = 80;
            this._btnDemarkAll.TabStop = true;
            this._btnDemarkAll.Text = "alle demarkieren";
            this._btnDemarkAll.Visible = false;
            this._btnDemarkAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BtnDemarkAllLinkClicked);
            // 
            // _chkListAllWithoutLogbook
            // 
            this._chkListAllWithoutLogbook.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._chkListAllWithoutLogbook.AutoSize = true;
            this._chkListAllWithoutLogbook.Location = new System.Drawing.Point(309, 22);
            this._chkListAllWithoutLogbook.Name = "_chkListAllWithoutLogbook";
            this._chkListAllWithoutLogbook.Size = new System.Drawing.Size(42, 17);
            this._chkListAllWithoutLogbook.TabIndex = 97;
            this._chkListAllWithoutLogbook.Text = "alle";
            this._chkListAllWithoutLogbook.UseVisualStyleBackColor = true;
            this._chkListAllWithoutLogbook.CheckedChanged += new System.EventHandler(this.ChkListAllWithoutLogbookCheckedChanged);
            // 
            // _cbMarked
            // 
            this._cbMarked.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._cbMarked.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbMarked.FormattingEnabled = true;
            this._cbMarked.Location = new System.Drawing.Point(310, 50);
            this._cbMarked.Name = "_cbMarked";
            this._cbMarked.Size = new System.Drawing.Size(55, 21);
            this._cbMarked.TabIndex = 95;
            this._cbMarked.Visible = false;
            // 
            // _lblMarkiert
            // 
            this._lblMarkiert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._lblMarkiert.AutoSize = true;
            this._lblMarkiert.Location = new System.Drawing.Point(265, 54);
            this._lblMarkiert.Name = "_lblMarkiert";
            this._lblMarkiert.Size = new System.Drawing.Size(44, 13);
            this._lblMarkiert.TabIndex = 96;
            this._lblMarkiert.Text = "markiert";
            this._lblMarkiert.Visible = false;
            // 
            // _cbLastInsertedDsgvo
            // 
            this._cbLastInsertedDsgvo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._cbLastInsertedDsgvo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbLastInsertedDsgvo.FormattingEnabled = true;
            this._cbLastInsertedDsgvo.Location = new System.Drawing.Point(197, 78);
            this._cbLastInsertedDsgvo.Name = "_cbLastInsertedDsgvo";
            this._cbLastInsertedDsgvo.Size = new System.Drawing.Size(55, 21);
            this._cbLastInsertedDsgvo.TabIndex = 93;
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(152, 82);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(45, 13);
            this.label13.TabIndex = 94;
            this.label13.Text = "DSGVO";
            // 
            // _cbLastInsertedGeos
            // 
            this._cbLastInsertedGeos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._cbLastInsertedGeos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbLastInsertedGeos.FormattingEnabled = true;
            this._cbLastInsertedGeos.Location = new System.Drawing.Point(93, 78);
            this._cbLastInsertedGeos.Name = "_cbLastInsertedGeos";
            this._cbLastInsertedGeos.Size = new System.Drawing.Size(55, 21);
            this._cbLastInsertedGeos.TabIndex = 91;
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(39, 82);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(54, 13);
            this.label12.TabIndex = 92;
            this.label12.Text = "Geodaten";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(257, 137);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 90;
            this.label2.Text = "Duplikate";
            // 
            // _cbDuplicates
            // 
            this._cbDuplicates.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._cbDuplicates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbDuplicates.FormattingEnabled = true;
            this._cbDuplicates.Location = new System.Drawing.Point(310, 133);
            this._cbDuplicates.Name = "_cbDuplicates";
            this._cbDuplicates.Size = new System.Drawing.Size(55, 21);
            this._cbDuplicates.TabIndex = 89;
            // 
            // _rdLastChange
            // 
            this._rdLastChange.AutoSize = true;
            this._rdLastChange.Location = new System.Drawing.Point(201, 21);
            this._rdLastChange.Name = "_rdLastChange";
            this._rdLastChange.Size = new System.Drawing.Size(100, 17);
            this._rdLastChange.TabIndex = 88;
            this._rdLastChange.Text = "zuletzt geändert";
            this._rdLastChange.UseVisualStyleBackColor = true;
            this._rdLastChange.CheckedChanged += new System.EventHandler(this.RdLastChangeCheckedChanged);
            // 
            // _rdLastImported
            // 
            this._rdLastImported.AutoSize = true;
            this._rdLastImported.Checked = true;
            this._rdLastImported.Location = new System.Drawing.Point(101, 21);
            this._rdLastImported.Name = "_rdLastImported";
            this._rdLastImported.Size = new System.Drawing.Size(100, 17);
            this._rdLastImported.TabIndex = 87;
            this._rdLastImported.TabStop = true;
            this._rdLastImported.Text = "zuletzt importiert";
            this._rdLastImported.UseVisualStyleBackColor = true;
            // 
            // _cbLastInsertedRaws
            // 
            this._cbLastInsertedRaws.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._cbLastInsertedRaws.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbLastInsertedRaws.FormattingEnabled = true;
            this._cbLastInsertedRaws.Location = new System.Drawing.Point(197, 50);
            this._cbLastInsertedRaws.Name = "_cbLastInsertedRaws";
            this._cbLastInsertedRaws.Size = new System.Drawing.Size(55, 21);
            this._cbLastInsertedRaws.TabIndex = 85;
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(159, 54);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(38, 13);
            this.label11.TabIndex = 86;
            this.label11.Text = "RAWs";
            // 
            // _cbLastInsertedGraphics
            // 
            this._cbLastInsertedGraphics.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._cbLastInsertedGraphics.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbLastInsertedGraphics.FormattingEnabled = true;
            this._cbLastInsertedGraphics.Location = new System.Drawing.Point(310, 105);
            this._cbLastInsertedGraphics.Name = "_cbLastInsertedGraphics";
            this._cbLastInsertedGraphics.Size = new System.Drawing.Size(55, 21);
            this._cbLastInsertedGraphics.TabIndex = 83;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(262, 109);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(47, 13);
            this.label10.TabIndex = 84;
            this.label10.Text = "Grafiken";
            // 
            // _cbLastInsertedOthers
            // 
            this._cbLastInsertedOthers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._cbLastInsertedOthers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbLastInsertedOthers.FormattingEnabled = true;
            this._cbLastInsertedOthers.Location = new System.Drawing.Point(197, 133);
            this._cbLastInsertedOthers.Name = "_cbLastInsertedOthers";
            this._cbLastInsertedOthers.Size = new System.Drawing.Size(55, 21);
            this._cbLastInsertedOthers.TabIndex = 81;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(157, 137);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 13);
            this.label9.TabIndex = 82;
            this.label9.Text = "andere";
            // 
            // _cbLastInsertedDocuments
            // 
            this._cbLastInsertedDocuments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._cbLastInsertedDocuments.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbLastInsertedDocuments.FormattingEnabled = true;
            this._cbLastInsertedDocuments.Location = new System.Drawing.Point(93, 133);
            this._cbLastInsertedDocuments.Name = "_cbLastInsertedDocuments";
            this._cbLastInsertedDocuments.Size = new System.Drawing.Size(55, 21);
            this._cbLastInsertedDocuments.TabIndex = 79;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(31, 137);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(62, 13);
            this.label6.TabIndex = 80;
            this.label6.Text = "Dokumente";
            // 
            // _cbLastInsertedAudios
            // 
            this._cbLastInsertedAudios.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._cbLastInsertedAudios.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbLastInsertedAudios.FormattingEnabled = true;
            this._cbLastInsertedAudios.Location = new System.Drawing.Point(197, 105);
            this._cbLastInsertedAudios.Name = "_cbLastInsertedAudios";
            this._cbLastInsertedAudios.Size = new System.Drawing.Size(55, 21);
            this._cbLastInsertedAudios.TabIndex = 77;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(158, 109);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(39, 13);
            this.label5.TabIndex = 78;
            this.label5.Text = "Audios";
            // 
            // _cbLastInsertedVideos
            // 
            this._cbLastInsertedVideos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._cbLastInsertedVideos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbLastInsertedVideos.FormattingEnabled = true;
            this._cbLastInsertedVideos.Location = new System.Drawing.Point(93, 105);
            this._cbLastInsertedVideos.Name = "_cbLastInsertedVideos";
            this._cbLastInsertedVideos.Size = new System.Drawing.Size(55, 21);
            this._cbLastInsertedVideos.TabIndex = 75;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(54, 109);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(39, 13);
            this.label4.TabIndex = 76;
            this.label4.Text = "Videos";
            // 
            // _cbLastInsertedImages
            // 
            this._cbLastInsertedImages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._cbLastInsertedImages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbLastInsertedImages.FormattingEnabled = true;
            this._cbLastInsertedImages.Location = new System.Drawing.Point(93, 50);
            this._cbLastInsertedImages.Name = "_cbLastInsertedImages";
            this._cbLastInsertedImages.Size = new System.Drawing.Size(55, 21);
            this._cbLastInsertedImages.TabIndex = 72;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(60, 54);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 13);
            this.label3.TabIndex = 73;
            this.label3.Text = "Fotos";
            // 
            // _chkRestrictIdsToActionsByMe
            // 
            this._chkRestrictIdsToActionsByMe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._chkRestrictIdsToActionsByMe.AutoSize = true;
            this._chkRestrictIdsToActionsByMe.Location = new System.Drawing.Point(34, 22);
            this._chkRestrictIdsToActionsByMe.Name = "_chkRestrictIdsToActionsByMe";
            this._chkRestrictIdsToActionsByMe.Size = new System.Drawing.Size(60, 17);
            this._chkRestrictIdsToActionsByMe.TabIndex = 71;
            this._chkRestrictIdsToActionsByMe.Text = "von mir";
            this._chkRestrictIdsToActionsByMe.UseVisualStyleBackColor = true;
            // 
            // _gridImageDetails
            // 
            this._gridImageDetails.AllowUserToAddRows = false;
            this._gridImageDetails.AllowUserToDeleteRows = false;
            this._gridImageDetails.AllowUserToOrderColumns = true;
            this._gridImageDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._gridImageDetails.AutoGenerateColumns = false;
            this._gridImageDetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._gridImageDetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sectionDataGridViewTextBoxColumn,
			this.nameDataGridViewTextBoxColumn,
			this.contentDataGridViewTextBoxColumn});
            this._gridImageDetails.DataSource = this.imagePropertyBindingSource;
            this._gridImageDetails.Location = new System.Drawing.Point(9, 42);
            this._gridImageDetails.Name = "_gridImageDetails";
            this._gridImageDetails.ShowEditingIcon = false;
            this._gridImageDetails.Size = new System.Drawing.Size(431, 406);
            this._gridImageDetails.TabIndex = 56;
            // 
            // sectionDataGridViewTextBoxColumn
            // 
            this.sectionDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sectionDataGridViewTextBoxColumn.DataPropertyName = "Section";
            this.sectionDataGridViewTextBoxColumn.HeaderText = "Abschnitt";
            this.sectionDataGridViewTextBoxColumn.Name = "sectionDataGridViewTextBoxColumn";
            this.sectionDataGridViewTextBoxColumn.Width = 76;
            // 
            // nameDataGridViewTextBoxColumn
            // 
			this.nameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
			this.nameDataGridViewTextBoxColumn.HeaderText = "Attribut";
			this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.Width = 65;
            // 
            // contentDataGridViewTextBoxColumn
            // 
            this.contentDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.contentDataGridViewTextBoxColumn.DataPropertyName = "Content";
            this.contentDataGridViewTextBoxColumn.HeaderText = "Daten";
            this.contentDataGridViewTextBoxColumn.Name = "contentDataGridViewTextBoxColumn";
            // 
            // imagePropertyBindingSource
            // 
            this.imagePropertyBindingSource.DataSource = typeof(com.mivenia.framework.common.ImageProperty);
            // 
            // _imageViewer
            // 
            this._imageViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._imageViewer.AutoZoom = Atalasoft.Imaging.WinControls.AutoZoomMode.BestFit;
            this._imageViewer.Centered = true;
            this._imageViewer.DisplayProfile = null;
            this._imageViewer.Location = new System.Drawing.Point(446, 42);
            this._imageViewer.Magnifier.BackColor = System.Drawing.Color.White;
            this._imageViewer.Magnifier.BorderColor = System.Drawing.Color.Black;
            this._imageViewer.Magnifier.Size = new System.Drawing.Size(100, 100);
            this._imageViewer.Name = "_imageViewer";
            this._imageViewer.OutputProfile = null;
            this._imageViewer.Selection = null;
			this._imageViewer.Size = new System.Drawing.Size(377, 218);
            this._imageViewer.TabIndex = 17;
            this._imageViewer.Text = "_gfxViewer";
            this._imageViewer.DoubleClick += new System.EventHandler(this.OnImageViewerDblClick);
            // 
            // _txtEnterImageId
            // 
            this._txtEnterImageId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtEnterImageId.Location = new System.Drawing.Point(66, 11);
            this._txtEnterImageId.Name = "_txtEnterImageId";
            this._txtEnterImageId.Size = new System.Drawing.Size(84, 13);
            this._txtEnterImageId.TabIndex = 66;
            this._txtEnterImageId.Visible = false;
            // 
            // _tsBildID
            // 
            this._tsBildID.AutoSize = true;
            this._tsBildID.Location = new System.Drawing.Point(8, 11);
            this._tsBildID.Name = "_tsBildID";
            this._tsBildID.Size = new System.Drawing.Size(50, 13);
            this._tsBildID.TabIndex = 65;
            this._tsBildID.TabStop = true;
            this._tsBildID.Text = "Asset ID:";
            this._tsBildID.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.TsBildIdLinkClicked);
            // 
            // _tabVideo
            // 
            this._tabVideo.BackColor = System.Drawing.SystemColors.Control;
            this._tabVideo.Controls.Add(this._lblHinweisVideoId);
            this._tabVideo.Controls.Add(this._gridVideoDetails);
            this._tabVideo.Controls.Add(this._txtEnterVideoId);
            this._tabVideo.Controls.Add(this._tsVideoID);
            this._tabVideo.Controls.Add(this._grpVideoControls);
            this._tabVideo.Location = new System.Drawing.Point(4, 22);
            this._tabVideo.Name = "_tabVideo";
            this._tabVideo.Size = new System.Drawing.Size(836, 454);
            this._tabVideo.TabIndex = 3;
            this._tabVideo.Text = "Video & Audio";
            // 
            // _lblHinweisVideoId
            // 
            this._lblHinweisVideoId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this._lblHinweisVideoId.ElementName = null;
            this._lblHinweisVideoId.Label = this.label7;
            this._lblHinweisVideoId.BackColor = System.Drawing.SystemColors.Info;
            this._lblHinweisVideoId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._lblHinweisVideoId.Location = new System.Drawing.Point(555, 388);
            this._lblHinweisVideoId.Multiline = true;
            this._lblHinweisVideoId.Name = "_lblHinweisVideoId";
            this._lblHinweisVideoId.Separator = '\0';
            this._lblHinweisVideoId.ShortcutsEnabled = false;
            this._lblHinweisVideoId.Size = new System.Drawing.Size(250, 72);
            this._lblHinweisVideoId.TabIndex = 90;
            this._lblHinweisVideoId.Text = "Hinweis: \r\nDurch Doppelklick auf eine Zelle mit Asset IDs \r\nkönnen Sie eine auswä" +
                "hlen und zu dem gewählten\r\nElement wechseln. Es wird dann das \r\nBild oder Video &" +
                " Audio angezeigt";
            this._lblHinweisVideoId.Visible = false;
            // 
            // _gridVideoDetails
            // 
            this._gridVideoDetails.AllowUserToAddRows = false;
            this._gridVideoDetails.AllowUserToDeleteRows = false;
            this._gridVideoDetails.AllowUserToOrderColumns = true;
            this._gridVideoDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._gridVideoDetails.AutoGenerateColumns = false;
            this._gridVideoDetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._gridVideoDetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3});
            this._gridVideoDetails.DataSource = this.imagePropertyBindingSource;
            this._gridVideoDetails.Location = new System.Drawing.Point(9, 42);
            this._gridVideoDetails.Name = "_gridVideoDetails";
            this._gridVideoDetails.ShowEditingIcon = false;
            this._gridVideoDetails.Size = new System.Drawing.Size(413, 418);
            this._gridVideoDetails.TabIndex = 89;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Section";
            this.dataGridViewTextBoxColumn1.HeaderText = "Abschnitt";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 76;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Name";
            this.dataGridViewTextBoxColumn2.HeaderText = "Attribut";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 65;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Content";
            this.dataGridViewTextBoxColumn3.HeaderText = "Daten";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // _txtEnterVideoId
            // 
            this._txtEnterVideoId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtEnterVideoId.Location = new System.Drawing.Point(67, 11);
            this._txtEnterVideoId.Name = "_txtEnterVideoId";
            this._txtEnterVideoId.Size = new System.Drawing.Size(74, 13);
            this._txtEnterVideoId.TabIndex = 78;
            this._txtEnterVideoId.Visible = false;
            // 
            // _tsVideoID
            // 
            this._tsVideoID.AutoSize = true;
            this._tsVideoID.Location = new System.Drawing.Point(8, 11);
            this._tsVideoID.Name = "_tsVideoID";
            this._tsVideoID.Size = new System.Drawing.Size(51, 13);
            this._tsVideoID.TabIndex = 77;
            this._tsVideoID.TabStop = true;
            this._tsVideoID.Text = "Video ID:";
            this._tsVideoID.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.TsVideoIdLinkClicked);
            // 
            // _grpVideoControls
            // 
            this._grpVideoControls.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._grpVideoControls.Controls.Add(this._buttonLastFrame);
            this._grpVideoControls.Controls.Add(this.buttonFirstFrame);
            this._grpVideoControls.Controls.Add(this.buttonPreviousFrame);
            this._grpVideoControls.Controls.Add(this._buttonNextFrame);
            this._grpVideoControls.Controls.Add(this.labelCurrentTime);
            this._grpVideoControls.Controls.Add(this.pictureBoxPreview);
            this._grpVideoControls.Controls.Add(this._trackBar);
            this._grpVideoControls.Controls.Add(this._buttonRun);
            this._grpVideoControls.Controls.Add(this._buttonPause);
            this._grpVideoControls.Enabled = false;
            this._grpVideoControls.Location = new System.Drawing.Point(428, 42);
            this._grpVideoControls.Name = "_grpVideoControls";
            this._grpVideoControls.Size = new System.Drawing.Size(377, 340);
            this._grpVideoControls.TabIndex = 88;
            this._grpVideoControls.TabStop = false;
            // 
            // _buttonLastFrame
            // 
            this._buttonLastFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonLastFrame.Enabled = false;
            this._buttonLastFrame.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._buttonLastFrame.FlatAppearance.BorderSize = 0;
            this._buttonLastFrame.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._buttonLastFrame.Image = global::com.mivenia.telvoBex.Properties.Resources.last;
            this._buttonLastFrame.Location = new System.Drawing.Point(338, 297);
            this._buttonLastFrame.Name = "_buttonLastFrame";
            this._buttonLastFrame.Size = new System.Drawing.Size(22, 22);
            this._buttonLastFrame.TabIndex = 85;
            this._buttonLastFrame.TabStop = false;
            this._buttonLastFrame.UseVisualStyleBackColor = true;
            this._buttonLastFrame.Click += new System.EventHandler(this.ButtonLastFrameClick);
            // 
            // buttonFirstFrame
            // 
            this.buttonFirstFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonFirstFrame.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonFirstFrame.Enabled = false;
            this.buttonFirstFrame.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.buttonFirstFrame.FlatAppearance.BorderSize = 0;
            this.buttonFirstFrame.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonFirstFrame.Image = global::com.mivenia.telvoBex.Properties.Resources.first;
            this.buttonFirstFrame.Location = new System.Drawing.Point(246, 297);
            this.buttonFirstFrame.Name = "buttonFirstFrame";
            this.buttonFirstFrame.Size = new System.Drawing.Size(22, 22);
            this.buttonFirstFrame.TabIndex = 84;
            this.buttonFirstFrame.TabStop = false;
            this.buttonFirstFrame.UseVisualStyleBackColor = true;
            this.buttonFirstFrame.Click += new System.EventHandler(this.ButtonFirstFrameClick);
            // 
            // buttonPreviousFrame
            // 
            this.buttonPreviousFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPreviousFrame.Enabled = false;
            this.buttonPreviousFrame.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.buttonPreviousFrame.FlatAppearance.BorderSize = 0;
            this.buttonPreviousFrame.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPreviousFrame.Image = global::com.mivenia.telvoBex.Properties.Resources.prev;
            this.buttonPreviousFrame.Location = new System.Drawing.Point(269, 297);
            this.buttonPreviousFrame.Name = "buttonPreviousFrame";
            this.buttonPreviousFrame.Size = new System.Drawing.Size(22, 22);
            this.buttonPreviousFrame.TabIndex = 83;
            this.buttonPreviousFrame.TabStop = false;
            this.buttonPreviousFrame.UseVisualStyleBackColor = true;
            this.buttonPreviousFrame.Click += new System.EventHandler(this.ButtonPreviousFrameClick);
            // 
            // _buttonNextFrame
            // 
            this._buttonNextFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonNextFrame.Enabled = false;
            this._buttonNextFrame.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._buttonNextFrame.FlatAppearance.BorderSize = 0;
            this._buttonNextFrame.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._buttonNextFrame.Image = global::com.mivenia.telvoBex.Properties.Resources.next;
            this._buttonNextFrame.Location = new System.Drawing.Point(315, 297);
            this._buttonNextFrame.Name = "_buttonNextFrame";
            this._buttonNextFrame.Size = new System.Drawing.Size(22, 22);
            this._buttonNextFrame.TabIndex = 80;
            this._buttonNextFrame.TabStop = false;
            this._buttonNextFrame.UseVisualStyleBackColor = true;
            this._buttonNextFrame.Click += new System.EventHandler(this.ButtonNextFrameClick);
            // 
            // labelCurrentTime
            // 
            this.labelCurrentTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCurrentTime.AutoSize = true;
            this.labelCurrentTime.Location = new System.Drawing.Point(6, 302);
            this.labelCurrentTime.Name = "labelCurrentTime";
            this.labelCurrentTime.Size = new System.Drawing.Size(70, 13);
            this.labelCurrentTime.TabIndex = 82;
            this.labelCurrentTime.Text = "00:00:00:000";
            // 
            // pictureBoxPreview
            // 
            this.pictureBoxPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxPreview.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxPreview.Location = new System.Drawing.Point(9, 19);
            this.pictureBoxPreview.Name = "pictureBoxPreview";
            this.pictureBoxPreview.Size = new System.Drawing.Size(351, 272);
            this.pictureBoxPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxPreview.TabIndex = 79;
            this.pictureBoxPreview.TabStop = false;
            // 
            // _trackBar
            // 
            this._trackBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._trackBar.Location = new System.Drawing.Point(82, 299);
            this._trackBar.Maximum = 100;
            this._trackBar.Minimum = 0;
            this._trackBar.MoveMode = (int)com.mivenia.telvoBex.settingpanel.admin.tools.video.SelectionRangeSlider.MoveEnum.BothCorners;
            this._trackBar.Name = "_trackBar";
            this._trackBar.SelectedMaximum = 100;
            this._trackBar.SelectedMinimum = 0;
            this._trackBar.Size = new System.Drawing.Size(158, 18);
            this._trackBar.TabIndex = 81;
            this._trackBar.Value = 0;
            // 
            // _buttonRun
            // 
            this._buttonRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonRun.Enabled = false;
            this._buttonRun.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._buttonRun.FlatAppearance.BorderSize = 0;
            this._buttonRun.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._buttonRun.Image = global::com.mivenia.telvoBex.Properties.Resources.Start;
            this._buttonRun.Location = new System.Drawing.Point(292, 297);
            this._buttonRun.Name = "_buttonRun";
            this._buttonRun.Size = new System.Drawing.Size(22, 22);
            this._buttonRun.TabIndex = 86;
            this._buttonRun.TabStop = false;
            this._buttonRun.UseVisualStyleBackColor = true;
            this._buttonRun.Click += new System.EventHandler(this.ButtonRunClick);
            // 
            // _buttonPause
            // 
            this._buttonPause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonPause.Enabled = false;
            this._buttonPause.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._buttonPause.FlatAppearance.BorderSize = 0;
            this._buttonPause.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._buttonPause.Image = global::com.mivenia.telvoBex.Properties.Resources.Pause;
            this._buttonPause.Location = new System.Drawing.Point(292, 297);
            this._buttonPause.Name = "_buttonPause";
            this._buttonPause.Size = new System.Drawing.Size(22, 22);
            this._buttonPause.TabIndex = 49;
            this._buttonPause.TabStop = false;
            this._buttonPause.UseVisualStyleBackColor = true;
            this._buttonPause.Visible = false;
            this._buttonPause.Click += new System.EventHandler(this.ButtonPauseClick);
            // 
            // _tabItem
            // 
            this._tabItem.BackColor = System.Drawing.SystemColors.Control;
            this._tabItem.Controls.Add(this._lblSelectDsgvo);
            this._tabItem.Controls.Add(this._llTxtImport);
            this._tabItem.Controls.Add(this._cbInvalidIDs);
            this._tabItem.Controls.Add(this._lblInvalid);
            this._tabItem.Controls.Add(this._llDeleteDsgvo);
            this._tabItem.Controls.Add(this._lblSelectSichtbarkeitsgruppe);
            this._tabItem.Controls.Add(this._txtHinweisEntitaetId);
            this._tabItem.Controls.Add(this._lblEditMarke);
            this._tabItem.Controls.Add(this._lblEditSpecialFormat);
            this._tabItem.Controls.Add(this._lblSelectCamera);
            this._tabItem.Controls.Add(this._lblSelectSonderformat);
            this._tabItem.Controls.Add(this._lblSelectUrheber);
            this._tabItem.Controls.Add(this._lblSelectWebUser);
            this._tabItem.Controls.Add(this._lblSelectClassicUser);
            this._tabItem.Controls.Add(this._lblDeletePerson);
            this._tabItem.Controls.Add(this._lblTogglePersonName);
            this._tabItem.Controls.Add(this._txtContext);
            this._tabItem.Controls.Add(this._lblSelectAutor);
            this._tabItem.Controls.Add(this._lblSelectPerson);
            this._tabItem.Controls.Add(this._lblSelectCategory);
            this._tabItem.Controls.Add(this._lblSelectLocation);
            this._tabItem.Controls.Add(this._lblSelectWord);
            this._tabItem.Controls.Add(this.label1);
            this._tabItem.Controls.Add(this._btnCheckEntitaet);
            this._tabItem.Controls.Add(this._lblResult);
            this._tabItem.Controls.Add(this._cbCheckEntitaet);
            this._tabItem.Controls.Add(this.label8);
            this._tabItem.Controls.Add(this.label7);
            this._tabItem.Controls.Add(this._txtCheckId);
            this._tabItem.Location = new System.Drawing.Point(4, 22);
            this._tabItem.Name = "_tabItem";
            this._tabItem.Size = new System.Drawing.Size(836, 454);
            this._tabItem.TabIndex = 2;
            this._tabItem.Text = "Entität";
            // 
            // _llTxtImport
            // 
            this._llTxtImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._llTxtImport.AutoSize = true;
            this._llTxtImport.Location = new System.Drawing.Point(736, 11);
            this._llTxtImport.Name = "_llTxtImport";
            this._llTxtImport.Size = new System.Drawing.Size(69, 13);
            this._llTxtImport.TabIndex = 92;
            this._llTxtImport.TabStop = true;
            this._llTxtImport.Text = "Text Import...";
            this._llTxtImport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnTxtImportLinkClicked);
            // 
            // _cbInvalidIDs
            // 
            this._cbInvalidIDs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbInvalidIDs.FormattingEnabled = true;
            this._cbInvalidIDs.Location = new System.Drawing.Point(77, 157);
            this._cbInvalidIDs.Name = "_cbInvalidIDs";
            this._cbInvalidIDs.Size = new System.Drawing.Size(149, 21);
            this._cbInvalidIDs.TabIndex = 91;
            this._cbInvalidIDs.Visible = false;
            // 
            // _lblInvalid
            // 
            this._lblInvalid.AutoSize = true;
            this._lblInvalid.Location = new System.Drawing.Point(21, 160);
            this._lblInvalid.Name = "_lblInvalid";
            this._lblInvalid.Size = new System.Drawing.Size(50, 13);
            this._lblInvalid.TabIndex = 90;
            this._lblInvalid.Text = "ungültige";
            this._lblInvalid.Visible = false;
            // 
            // _llDeleteDsgvo
            // 
            this._llDeleteDsgvo.AutoSize = true;
            this._llDeleteDsgvo.Location = new System.Drawing.Point(74, 181);
            this._llDeleteDsgvo.Name = "_llDeleteDsgvo";
            this._llDeleteDsgvo.Size = new System.Drawing.Size(160, 13);
            this._llDeleteDsgvo.TabIndex = 89;
            this._llDeleteDsgvo.TabStop = true;
            this._llDeleteDsgvo.Text = "Einverständniserklärung löschen";
            this._llDeleteDsgvo.Visible = false;
            this._llDeleteDsgvo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLlDeleteDsgvoLinkClicked);
            // 
            // _lblSelectSichtbarkeitsgruppe
            // 
            this._lblSelectSichtbarkeitsgruppe.AutoSize = true;
            this._lblSelectSichtbarkeitsgruppe.Location = new System.Drawing.Point(394, 27);
            this._lblSelectSichtbarkeitsgruppe.Name = "_lblSelectSichtbarkeitsgruppe";
            this._lblSelectSichtbarkeitsgruppe.Size = new System.Drawing.Size(101, 13);
            this._lblSelectSichtbarkeitsgruppe.TabIndex = 87;
            this._lblSelectSichtbarkeitsgruppe.TabStop = true;
            this._lblSelectSichtbarkeitsgruppe.Text = Sichtbarkeitsgruppe;
            this._lblSelectSichtbarkeitsgruppe.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLblSichtbarkeitsgruppenLinkClicked);
            // 
            // _txtHinweisEntitaetId
            // 
            this._txtHinweisEntitaetId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this._txtHinweisEntitaetId.ElementName = null;
            this._txtHinweisEntitaetId.Label = this.label7;
            this._txtHinweisEntitaetId.BackColor = System.Drawing.SystemColors.Info;
            this._txtHinweisEntitaetId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtHinweisEntitaetId.Location = new System.Drawing.Point(11, 385);
            this._txtHinweisEntitaetId.Multiline = true;
            this._txtHinweisEntitaetId.Name = "_txtHinweisEntitaetId";
            this._txtHinweisEntitaetId.Separator = '\0';
            this._txtHinweisEntitaetId.ShortcutsEnabled = false;
            this._txtHinweisEntitaetId.Size = new System.Drawing.Size(242, 65);
            this._txtHinweisEntitaetId.TabIndex = 86;
            this._txtHinweisEntitaetId.Text = "Hinweis: \r\nDurch Doppelklick auf eine Asset ID \r\nwird dieses mit allen Details au" +
                "f dem Reiter \r\nBild oder Video & Audio angezeigt";
            this._txtHinweisEntitaetId.Visible = false;
            // 
            // _lblEditMarke
            // 
            this._lblEditMarke.AutoSize = true;
            this._lblEditMarke.Location = new System.Drawing.Point(77, 137);
            this._lblEditMarke.Name = "_lblEditMarke";
            this._lblEditMarke.Size = new System.Drawing.Size(125, 13);
            this._lblEditMarke.TabIndex = 84;
            this._lblEditMarke.TabStop = true;
            this._lblEditMarke.Text = "Kameramarke bearbeiten";
            this._lblEditMarke.Visible = false;
            this._lblEditMarke.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLblEditMarkeLinkClicked);
            // 
            // _lblEditSpecialFormat
            // 
            this._lblEditSpecialFormat.AutoSize = true;
            this._lblEditSpecialFormat.Location = new System.Drawing.Point(77, 124);
            this._lblEditSpecialFormat.Name = "_lblEditSpecialFormat";
            this._lblEditSpecialFormat.Size = new System.Drawing.Size(123, 13);
            this._lblEditSpecialFormat.TabIndex = 83;
            this._lblEditSpecialFormat.TabStop = true;
            this._lblEditSpecialFormat.Text = "Sonderformat bearbeiten";
            this._lblEditSpecialFormat.Visible = false;
            this._lblEditSpecialFormat.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnEditSpecialFormatLinkClicked);
            // 
            // _lblSelectCamera
            // 
            this._lblSelectCamera.AutoSize = true;
            this._lblSelectCamera.Location = new System.Drawing.Point(577, 11);
            this._lblSelectCamera.Name = "_lblSelectCamera";
            this._lblSelectCamera.Size = new System.Drawing.Size(72, 13);
            this._lblSelectCamera.TabIndex = 82;
            this._lblSelectCamera.TabStop = true;
            this._lblSelectCamera.Text = "Kameramarke";
            this._lblSelectCamera.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLblCamerasLinkClicked);
            // 
            // _lblSelectSonderformat
            // 
            this._lblSelectSonderformat.AutoSize = true;
            this._lblSelectSonderformat.Location = new System.Drawing.Point(501, 11);
            this._lblSelectSonderformat.Name = "_lblSelectSonderformat";
            this._lblSelectSonderformat.Size = new System.Drawing.Size(70, 13);
            this._lblSelectSonderformat.TabIndex = 81;
            this._lblSelectSonderformat.TabStop = true;
            this._lblSelectSonderformat.Text = Sonderformat;
            this._lblSelectSonderformat.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLblSonderformatLinkClicked);
            // 
            // _lblSelectUrheber
            // 
            this._lblSelectUrheber.AutoSize = true;
            this._lblSelectUrheber.Location = new System.Drawing.Point(556, 27);
            this._lblSelectUrheber.Name = "_lblSelectUrheber";
            this._lblSelectUrheber.Size = new System.Drawing.Size(45, 13);
            this._lblSelectUrheber.TabIndex = 80;
            this._lblSelectUrheber.TabStop = true;
            this._lblSelectUrheber.Text = "Urheber";
            this._lblSelectUrheber.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLblUrheberLinkClicked);
            // 
            // _lblSelectWebUser
            // 
            this._lblSelectWebUser.AutoSize = true;
            this._lblSelectWebUser.Location = new System.Drawing.Point(331, 27);
            this._lblSelectWebUser.Name = "_lblSelectWebUser";
            this._lblSelectWebUser.Size = new System.Drawing.Size(55, 13);
            this._lblSelectWebUser.TabIndex = 79;
            this._lblSelectWebUser.TabStop = true;
            this._lblSelectWebUser.Text = WebUser;
            this._lblSelectWebUser.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLblWebUserLinkClicked);
            // 
            // _lblSelectClassicUser
            // 
            this._lblSelectClassicUser.AutoSize = true;
            this._lblSelectClassicUser.Location = new System.Drawing.Point(258, 27);
            this._lblSelectClassicUser.Name = "_lblSelectClassicUser";
            this._lblSelectClassicUser.Size = new System.Drawing.Size(65, 13);
            this._lblSelectClassicUser.TabIndex = 78;
            this._lblSelectClassicUser.TabStop = true;
            this._lblSelectClassicUser.Text = ClassicUser;
            this._lblSelectClassicUser.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLblSelectClassicUserLinkClicked);
            // 
            // _lblDeletePerson
            // 
            this._lblDeletePerson.AutoSize = true;
            this._lblDeletePerson.Location = new System.Drawing.Point(77, 111);
            this._lblDeletePerson.Name = "_lblDeletePerson";
            this._lblDeletePerson.Size = new System.Drawing.Size(80, 13);
            this._lblDeletePerson.TabIndex = 77;
            this._lblDeletePerson.TabStop = true;
            this._lblDeletePerson.Text = "Person löschen";
            this._lblDeletePerson.Visible = false;
            this._lblDeletePerson.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLblDeletePersonLinkClicked);
            // 
            // _lblTogglePersonName
            // 
            this._lblTogglePersonName.AutoSize = true;
            this._lblTogglePersonName.Location = new System.Drawing.Point(77, 89);
            this._lblTogglePersonName.Name = "_lblTogglePersonName";
            this._lblTogglePersonName.Size = new System.Drawing.Size(167, 13);
            this._lblTogglePersonName.TabIndex = 76;
            this._lblTogglePersonName.TabStop = true;
            this._lblTogglePersonName.Text = "Vor- und Nachname vertauschen ";
            this._lblTogglePersonName.Visible = false;
            this._lblTogglePersonName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnToggleNameLinkClicked);
            // 
            // _txtContext
            // 
            this._txtContext.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtContext.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this._txtContext.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtContext.Location = new System.Drawing.Point(259, 55);
            this._txtContext.Multiline = true;
            this._txtContext.Name = "_txtContext";
            this._txtContext.ReadOnly = true;
            this._txtContext.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._txtContext.Size = new System.Drawing.Size(546, 395);
            this._txtContext.TabIndex = 75;
            // 
            // _lblSelectAutor
            // 
            this._lblSelectAutor.AutoSize = true;
            this._lblSelectAutor.Location = new System.Drawing.Point(463, 11);
            this._lblSelectAutor.Name = "_lblSelectAutor";
            this._lblSelectAutor.Size = new System.Drawing.Size(32, 13);
            this._lblSelectAutor.TabIndex = 74;
            this._lblSelectAutor.TabStop = true;
            this._lblSelectAutor.Text = "Autor";
            this._lblSelectAutor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLblSelectAutorLinkClicked);
            // 
            // _lblSelectPerson
            // 
            this._lblSelectPerson.AutoSize = true;
            this._lblSelectPerson.Location = new System.Drawing.Point(415, 11);
            this._lblSelectPerson.Name = "_lblSelectPerson";
            this._lblSelectPerson.Size = new System.Drawing.Size(40, 13);
            this._lblSelectPerson.TabIndex = 73;
            this._lblSelectPerson.TabStop = true;
            this._lblSelectPerson.Text = Person;
            this._lblSelectPerson.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLblSelectPersonLinkClicked);
            // 
            // _lblSelectCategory
            // 
            this._lblSelectCategory.AutoSize = true;
            this._lblSelectCategory.Location = new System.Drawing.Point(355, 11);
            this._lblSelectCategory.Name = "_lblSelectCategory";
            this._lblSelectCategory.Size = new System.Drawing.Size(52, 13);
            this._lblSelectCategory.TabIndex = 72;
            this._lblSelectCategory.TabStop = true;
            this._lblSelectCategory.Text = Kategorie;
            this._lblSelectCategory.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLblSelectCategoryLinkClicked);
            // 
            // _lblSelectLocation
            // 
            this._lblSelectLocation.AutoSize = true;
            this._lblSelectLocation.Location = new System.Drawing.Point(326, 11);
            this._lblSelectLocation.Name = "_lblSelectLocation";
            this._lblSelectLocation.Size = new System.Drawing.Size(21, 13);
            this._lblSelectLocation.TabIndex = 71;
            this._lblSelectLocation.TabStop = true;
            this._lblSelectLocation.Text = Ort;
            this._lblSelectLocation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLblSelectLocationLinkClicked);
            // 
            // _lblSelectWord
            // 
            this._lblSelectWord.AutoSize = true;
            this._lblSelectWord.Location = new System.Drawing.Point(258, 11);
            this._lblSelectWord.Name = "_lblSelectWord";
            this._lblSelectWord.Size = new System.Drawing.Size(60, 13);
            this._lblSelectWord.TabIndex = 70;
            this._lblSelectWord.TabStop = true;
            this._lblSelectWord.Text = Schlagwort;
            this._lblSelectWord.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLblSelectWordLinkClicked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 55;
            this.label1.Text = "Begriff";
            // 
            // _btnCheckEntitaet
            // 
            this._btnCheckEntitaet.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnCheckEntitaet.Enabled = false;
            this._btnCheckEntitaet.FlatAppearance.BorderSize = 0;
            this._btnCheckEntitaet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCheckEntitaet.Image = global::com.mivenia.telvoBex.Properties.Resources.Find;
            this._btnCheckEntitaet.Location = new System.Drawing.Point(173, 7);
            this._btnCheckEntitaet.Name = "_btnCheckEntitaet";
            this._btnCheckEntitaet.Size = new System.Drawing.Size(20, 20);
            this._btnCheckEntitaet.TabIndex = 54;
            this._btnCheckEntitaet.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnCheckEntitaet.UseVisualStyleBackColor = true;
            this._btnCheckEntitaet.Click += new System.EventHandler(this.BtnCheckEntitaetClick);
            // 
            // _lblResult
            // 
            this._lblResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lblResult.Location = new System.Drawing.Point(77, 67);
            this._lblResult.Name = "_lblResult";
            this._lblResult.Size = new System.Drawing.Size(178, 13);
            this._lblResult.TabIndex = 53;
            this._lblResult.Text = "---";
            // 
            // _cbCheckEntitaet
            // 
            this._cbCheckEntitaet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbCheckEntitaet.FormattingEnabled = true;
            this._cbCheckEntitaet.Items.AddRange(new object[] {
            Schlagwort,
            Kategorie,
            Person,
			Ort,
			ClassicUser,
			WebUser,
			DsgvoUrheber,
			KameraMarke,
			Sichtbarkeitsgruppe,
			Sonderformat,
            DsgvoAgreement});
            this._cbCheckEntitaet.Location = new System.Drawing.Point(77, 37);
            this._cbCheckEntitaet.Name = "_cbCheckEntitaet";
            this._cbCheckEntitaet.Size = new System.Drawing.Size(149, 21);
            this._cbCheckEntitaet.TabIndex = 52;
            this._cbCheckEntitaet.SelectedIndexChanged += new System.EventHandler(this.CbCheckEntitaetSelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(21, 41);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(37, 13);
            this.label8.TabIndex = 51;
            this.label8.Text = "Entität";
            // 
            // _txtCheckId
            // 
            this._txtCheckId.ElementName = null;
            this._txtCheckId.Label = this.label7;
            this._txtCheckId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtCheckId.Location = new System.Drawing.Point(77, 11);
            this._txtCheckId.Name = "_txtCheckId";
            this._txtCheckId.Separator = '\0';
            this._txtCheckId.ShortcutsEnabled = false;
            this._txtCheckId.Size = new System.Drawing.Size(90, 13);
            this._txtCheckId.TabIndex = 50;
            this._txtCheckId.TextChanged += new System.EventHandler(this.TxtCheckIdTextChanged);
            // 
            // _btnShowOnMap
            // 
            this._btnShowOnMap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnShowOnMap.AutoSize = true;
            this._btnShowOnMap.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnShowOnMap.Location = new System.Drawing.Point(272, 509);
            this._btnShowOnMap.Name = "_btnShowOnMap";
            this._btnShowOnMap.Size = new System.Drawing.Size(32, 13);
            this._btnShowOnMap.TabIndex = 77;
            this._btnShowOnMap.TabStop = true;
            this._btnShowOnMap.Text = "Karte";
            this._btnShowOnMap.Visible = false;
            this._btnShowOnMap.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnBtnShowOnMapClicked);
            // 
            // _btnViewSideCar2
            // 
            this._btnViewSideCar2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnViewSideCar2.AutoSize = true;
            this._btnViewSideCar2.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnViewSideCar2.Location = new System.Drawing.Point(372, 509);
			this._btnViewSideCar2.Name = "_btnViewSideCar2";
			this._btnViewSideCar2.Size = new System.Drawing.Size(52, 13);
			this._btnViewSideCar2.TabIndex = 76;
			this._btnViewSideCar2.TabStop = true;
			this._btnViewSideCar2.Text = "Sidecar 2";
			this._btnViewSideCar2.Visible = false;
			this._btnViewSideCar2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnBtnViewSideCar2LinkClicked);
			// 
			// _btnViewSideCar1
			// 
			this._btnViewSideCar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._btnViewSideCar1.AutoSize = true;
			this._btnViewSideCar1.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnViewSideCar1.Location = new System.Drawing.Point(312, 509);
			this._btnViewSideCar1.Name = "_btnViewSideCar1";
			this._btnViewSideCar1.Size = new System.Drawing.Size(52, 13);
			this._btnViewSideCar1.TabIndex = 75;
			this._btnViewSideCar1.TabStop = true;
			this._btnViewSideCar1.Text = "Sidecar 1";
			this._btnViewSideCar1.Visible = false;
			this._btnViewSideCar1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnBtnViewSideCar1LinkClicked);
			// 
			// _btnDuplicateImage
			// 
			this._btnDuplicateImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._btnDuplicateImage.AutoSize = true;
			this._btnDuplicateImage.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnDuplicateImage.Location = new System.Drawing.Point(149, 509);
			this._btnDuplicateImage.Name = "_btnDuplicateImage";
			this._btnDuplicateImage.Size = new System.Drawing.Size(57, 13);
			this._btnDuplicateImage.TabIndex = 73;
			this._btnDuplicateImage.TabStop = true;
			this._btnDuplicateImage.Text = "duplizieren";
			this._btnDuplicateImage.Visible = false;
			this._btnDuplicateImage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BtnDuplicateImageLinkClicked);
			// 
			// _btnDeleteImage
			// 
			this._btnDeleteImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._btnDeleteImage.AutoSize = true;
			this._btnDeleteImage.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnDeleteImage.Location = new System.Drawing.Point(97, 509);
			this._btnDeleteImage.Name = "_btnDeleteImage";
			this._btnDeleteImage.Size = new System.Drawing.Size(44, 13);
			this._btnDeleteImage.TabIndex = 70;
			this._btnDeleteImage.TabStop = true;
			this._btnDeleteImage.Text = "löschen";
			this._btnDeleteImage.Visible = false;
			this._btnDeleteImage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BtnDeleteImageLinkClicked);
			// 
			// _chkIsMarked
			// 
			this._chkIsMarked.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._chkIsMarked.AutoSize = true;
			this._chkIsMarked.Location = new System.Drawing.Point(25, 508);
			this._chkIsMarked.Name = "_chkIsMarked";
			this._chkIsMarked.Size = new System.Drawing.Size(63, 17);
			this._chkIsMarked.TabIndex = 72;
			this._chkIsMarked.Text = "markiert";
			this._chkIsMarked.UseVisualStyleBackColor = true;
			this._chkIsMarked.Visible = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.abspielenToolStripMenuItem,
            this.schnelldurchlaufToolStripMenuItem,
            this.geheZuSceneToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(173, 70);
            // 
            // abspielenToolStripMenuItem
            // 
            this.abspielenToolStripMenuItem.Image = global::com.mivenia.telvoBex.Properties.Resources.Start;
            this.abspielenToolStripMenuItem.Name = "abspielenToolStripMenuItem";
            this.abspielenToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.abspielenToolStripMenuItem.Text = "Abspielen";
            this.abspielenToolStripMenuItem.Click += new System.EventHandler(this.AbspielenToolStripMenuItemClick);
            // 
            // schnelldurchlaufToolStripMenuItem
            // 
            this.schnelldurchlaufToolStripMenuItem.Image = global::com.mivenia.telvoBex.Properties.Resources.RunFast;
            this.schnelldurchlaufToolStripMenuItem.Name = "schnelldurchlaufToolStripMenuItem";
            this.schnelldurchlaufToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.schnelldurchlaufToolStripMenuItem.Text = "Schnelldurchlauf...";
            this.schnelldurchlaufToolStripMenuItem.Click += new System.EventHandler(this.SchnelldurchlaufToolStripMenuItemClick);
            // 
            // geheZuSceneToolStripMenuItem
            // 
            this.geheZuSceneToolStripMenuItem.Image = global::com.mivenia.telvoBex.Properties.Resources.GotoScene;
            this.geheZuSceneToolStripMenuItem.Name = "geheZuSceneToolStripMenuItem";
            this.geheZuSceneToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.geheZuSceneToolStripMenuItem.Text = "Gehe zu Scene...";
            this.geheZuSceneToolStripMenuItem.Click += new System.EventHandler(this.GeheZuSceneToolStripMenuItemClick);
            // 
            // _btnClose
            // 
            this._btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnClose.AutoSize = true;
            this._btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnClose.Location = new System.Drawing.Point(784, 509);
            this._btnClose.Name = "_btnClose";
            this._btnClose.Size = new System.Drawing.Size(54, 13);
            this._btnClose.TabIndex = 69;
            this._btnClose.TabStop = true;
            this._btnClose.Text = "Schließen";
            this._btnClose.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnBtnCloseLinkClicked);
            // 
            // _btnShowInEditor
            // 
            this._btnShowInEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnShowInEditor.AutoSize = true;
            this._btnShowInEditor.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnShowInEditor.Location = new System.Drawing.Point(214, 509);
            this._btnShowInEditor.Name = "_btnShowInEditor";
            this._btnShowInEditor.Size = new System.Drawing.Size(50, 13);
            this._btnShowInEditor.TabIndex = 74;
            this._btnShowInEditor.TabStop = true;
            this._btnShowInEditor.Text = "anzeigen";
            this._btnShowInEditor.Visible = false;
            this._btnShowInEditor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BtnShowInEditorLinkClicked);
            // 
            // _btnShowDsgvo
            // 
            this._btnShowDsgvo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnShowDsgvo.AutoSize = true;
            this._btnShowDsgvo.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnShowDsgvo.Location = new System.Drawing.Point(432, 509);
            this._btnShowDsgvo.Name = "_btnShowDsgvo";
            this._btnShowDsgvo.Size = new System.Drawing.Size(45, 13);
            this._btnShowDsgvo.TabIndex = 78;
            this._btnShowDsgvo.TabStop = true;
            this._btnShowDsgvo.Text = "DSGVO";
            this._btnShowDsgvo.Visible = false;
            this._btnShowDsgvo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnBtnShowDsgvoLinkClicked);
            // 
            // _btnShowVideo
            // 
            this._btnShowVideo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnShowVideo.AutoSize = true;
            this._btnShowVideo.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnShowVideo.Location = new System.Drawing.Point(483, 509);
            this._btnShowVideo.Name = "_btnShowVideo";
            this._btnShowVideo.Size = new System.Drawing.Size(65, 13);
            this._btnShowVideo.TabIndex = 79;
            this._btnShowVideo.TabStop = true;
            this._btnShowVideo.Text = "mivenia Video";
            this._btnShowVideo.Visible = false;
            this._btnShowVideo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BtnShowVideoLinkClicked);
            // 
            // _lblHandover
            // 
            this._lblHandover.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._lblHandover.Location = new System.Drawing.Point(351, 11);
            this._lblHandover.Name = "_lblHandover";
            this._lblHandover.Size = new System.Drawing.Size(311, 13);
            this._lblHandover.TabIndex = 81;
            this._lblHandover.Text = "...";
            this._lblHandover.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._lblHandover.Visible = false;
            // 
            // _cbHandOverImages
            // 
            this._cbHandOverImages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._cbHandOverImages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbHandOverImages.FormattingEnabled = true;
            this._cbHandOverImages.Location = new System.Drawing.Point(671, 7);
            this._cbHandOverImages.Name = "_cbHandOverImages";
            this._cbHandOverImages.Size = new System.Drawing.Size(55, 21);
            this._cbHandOverImages.TabIndex = 98;
            this._cbHandOverImages.Visible = false;
            // 
            // _chkIsApproved
            // 
            this._chkIsApproved.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._chkIsApproved.AutoSize = true;
            this._chkIsApproved.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._chkIsApproved.Location = new System.Drawing.Point(732, 9);
            this._chkIsApproved.Name = "_chkIsApproved";
            this._chkIsApproved.Size = new System.Drawing.Size(75, 17);
            this._chkIsApproved.TabIndex = 99;
            this._chkIsApproved.Text = "genehmigt";
            this._chkIsApproved.UseVisualStyleBackColor = true;
            this._chkIsApproved.Visible = false;
            // 
            // _llApproveAll
            // 
            this._llApproveAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._llApproveAll.AutoSize = true;
            this._llApproveAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this._llApproveAll.Location = new System.Drawing.Point(812, 11);
            this._llApproveAll.Name = "_llApproveAll";
            this._llApproveAll.Size = new System.Drawing.Size(23, 13);
            this._llApproveAll.TabIndex = 100;
            this._llApproveAll.TabStop = true;
            this._llApproveAll.Text = "alle";
            this._llApproveAll.Visible = false;
            this._llApproveAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLlApproveAllLinkClicked);
            // 
            // _lblSelectDsgvo
            // 
            this._lblSelectDsgvo.AutoSize = true;
            this._lblSelectDsgvo.Location = new System.Drawing.Point(503, 27);
            this._lblSelectDsgvo.Name = "_lblSelectDsgvo";
            this._lblSelectDsgvo.Size = new System.Drawing.Size(45, 13);
            this._lblSelectDsgvo.TabIndex = 93;
            this._lblSelectDsgvo.TabStop = true;
            this._lblSelectDsgvo.Text = "DSGVO";
            this._lblSelectDsgvo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLblSelectDsgvoLinkClicked);
            // 
            // DlgLookupId
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(854, 529);
            this.Controls.Add(this._llApproveAll);
            this.Controls.Add(this._chkIsApproved);
            this.Controls.Add(this._cbHandOverImages);
            this.Controls.Add(this._lblHandover);
            this.Controls.Add(this._btnShowVideo);
            this.Controls.Add(this._btnShowDsgvo);
            this.Controls.Add(this._btnViewSideCar1);
            this.Controls.Add(this._btnViewSideCar2);
            this.Controls.Add(this._btnShowOnMap);
            this.Controls.Add(this._btnShowInEditor);
            this.Controls.Add(this._btnDuplicateImage);
            this.Controls.Add(this._btnClose);
            this.Controls.Add(this._btnDeleteImage);
            this.Controls.Add(this._tabAssets);
            this.Controls.Add(this._chkIsMarked);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(870, 568);
			this.Name = "DlgLookupId";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Recherche zur Identifikation ";
            this._tabAssets.ResumeLayout(false);
            this._tabBild.ResumeLayout(false);
            this._tabBild.PerformLayout();
            this._groupObjectsFocus.ResumeLayout(false);
            this._groupObjectsFocus.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._gridImageDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagePropertyBindingSource)).EndInit();
            this._tabVideo.ResumeLayout(false);
            this._tabVideo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gridVideoDetails)).EndInit();
            this._grpVideoControls.ResumeLayout(false);
            this._grpVideoControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).EndInit();
            this._tabItem.ResumeLayout(false);
            this._tabItem.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl _tabAssets;
        private System.Windows.Forms.TabPage _tabBild;
        private System.Windows.Forms.LinkLabel _llShowInClassic;
        private com.mivenia.framework.common.ui.XTextBox _lblHinweisBildId;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox _groupObjectsFocus;
        private System.Windows.Forms.LinkLabel _btnDemarkAll;
        private System.Windows.Forms.CheckBox _chkListAllWithoutLogbook;
        private System.Windows.Forms.ComboBox _cbMarked;
        private System.Windows.Forms.Label _lblMarkiert;
        private System.Windows.Forms.ComboBox _cbLastInsertedDsgvo;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox _cbLastInsertedGeos;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox _cbDuplicates;
        private System.Windows.Forms.RadioButton _rdLastChange;
        private System.Windows.Forms.RadioButton _rdLastImported;
        private System.Windows.Forms.ComboBox _cbLastInsertedRaws;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox _cbLastInsertedGraphics;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox _cbLastInsertedOthers;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox _cbLastInsertedDocuments;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox _cbLastInsertedAudios;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox _cbLastInsertedVideos;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox _cbLastInsertedImages;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox _chkRestrictIdsToActionsByMe;
        private System.Windows.Forms.DataGridView _gridImageDetails;
        private System.Windows.Forms.DataGridViewTextBoxColumn sectionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn contentDataGridViewTextBoxColumn;
        private System.Windows.Forms.BindingSource imagePropertyBindingSource;
        private Atalasoft.Imaging.WinControls.WorkspaceViewer _imageViewer;
        private System.Windows.Forms.TextBox _txtEnterImageId;
        private System.Windows.Forms.LinkLabel _tsBildID;
        private System.Windows.Forms.TabPage _tabVideo;
        private com.mivenia.framework.common.ui.XTextBox _lblHinweisVideoId;
        private System.Windows.Forms.DataGridView _gridVideoDetails;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.TextBox _txtEnterVideoId;
        private System.Windows.Forms.LinkLabel _tsVideoID;
        private System.Windows.Forms.GroupBox _grpVideoControls;
        private com.mivenia.framework.common.ui.FramelessImageButton _buttonLastFrame;
        private com.mivenia.framework.common.ui.FramelessImageButton buttonFirstFrame;
        private com.mivenia.framework.common.ui.FramelessImageButton buttonPreviousFrame;
        private com.mivenia.framework.common.ui.FramelessImageButton _buttonNextFrame;
        private System.Windows.Forms.Label labelCurrentTime;
        private System.Windows.Forms.PictureBox pictureBoxPreview;
        private com.mivenia.telvoBex.settingpanel.admin.tools.video.SelectionRangeSlider _trackBar;
        private com.mivenia.framework.common.ui.FramelessImageButton _buttonRun;
        private com.mivenia.framework.common.ui.FramelessImageButton _buttonPause;
        private System.Windows.Forms.TabPage _tabItem;
        private System.Windows.Forms.LinkLabel _llTxtImport;
        private System.Windows.Forms.ComboBox _cbInvalidIDs;
        private System.Windows.Forms.Label _lblInvalid;
        private System.Windows.Forms.LinkLabel _llDeleteDsgvo;
        private System.Windows.Forms.LinkLabel _lblSelectSichtbarkeitsgruppe;
        private com.mivenia.framework.common.ui.XTextBox _txtHinweisEntitaetId;
        private System.Windows.Forms.LinkLabel _lblEditMarke;
        private System.Windows.Forms.LinkLabel _lblEditSpecialFormat;
        private System.Windows.Forms.LinkLabel _lblSelectCamera;
        private System.Windows.Forms.LinkLabel _lblSelectSonderformat;
        private System.Windows.Forms.LinkLabel _lblSelectUrheber;
        private System.Windows.Forms.LinkLabel _lblSelectWebUser;
        private System.Windows.Forms.LinkLabel _lblSelectClassicUser;
        private System.Windows.Forms.LinkLabel _lblDeletePerson;
        private System.Windows.Forms.LinkLabel _lblTogglePersonName;
        private System.Windows.Forms.LinkLabel _lblSelectAutor;
        private System.Windows.Forms.LinkLabel _lblSelectPerson;
        private System.Windows.Forms.LinkLabel _lblSelectCategory;
        private System.Windows.Forms.LinkLabel _lblSelectLocation;
        private System.Windows.Forms.LinkLabel _lblSelectWord;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button _btnCheckEntitaet;
        private System.Windows.Forms.Label _lblResult;
        private System.Windows.Forms.ComboBox _cbCheckEntitaet;
        private System.Windows.Forms.Label label8;
        private com.mivenia.framework.common.ui.XTextBox _txtCheckId;
        private System.Windows.Forms.LinkLabel _btnShowOnMap;
        private System.Windows.Forms.LinkLabel _btnViewSideCar2;
        private System.Windows.Forms.LinkLabel _btnViewSideCar1;
        private System.Windows.Forms.LinkLabel _btnDuplicateImage;
        private System.Windows.Forms.LinkLabel _btnDeleteImage;
        private System.Windows.Forms.CheckBox _chkIsMarked;
        private System.Windows.Forms.Timer _autoClickTimer;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem abspielenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem schnelldurchlaufToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem geheZuSceneToolStripMenuItem;
        private System.Windows.Forms.LinkLabel _btnClose;
        private System.Windows.Forms.LinkLabel _btnShowInEditor;
        private System.Windows.Forms.LinkLabel _btnShowDsgvo;
        private System.Windows.Forms.LinkLabel _btnShowVideo;
        private System.Windows.Forms.Label _lblHandover;
        private System.Windows.Forms.ComboBox _cbHandOverImages;
        private System.Windows.Forms.CheckBox _chkIsApproved;
        private System.Windows.Forms.LinkLabel _llApproveAll;
        private System.Windows.Forms.LinkLabel _lblSelectDsgvo;
    }
}
