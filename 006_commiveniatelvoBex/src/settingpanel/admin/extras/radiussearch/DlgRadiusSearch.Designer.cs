using System;
using System.Collections.Generic;
using System.Drawing;
using System.ServiceProcess;
using System.Windows.Forms;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.states;
using com.mivenia.telvoBex.settingpanel.@base;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch
{
    public partial class DlgRadiusSearch : SettingPanelBase
    {
        /// <summary>
        /// Layout stays suspended until every control is set up; only _groupAll is added to the
        /// form itself.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._llEditSignature = new System.Windows.Forms.LinkLabel();
            this.comboFarbraum = new System.Windows.Forms.ComboBox();
            this._llEditConfig = new System.Windows.Forms.LinkLabel();
            this.label42 = new System.Windows.Forms.Label();
            this.chkCrypt = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tabDatabase = new System.Windows.Forms.TabPage();
            this.tabFileSystem = new System.Windows.Forms.TabPage();
            this.tabCloud = new System.Windows.Forms.TabPage();
            this.btnRefreshImages = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnLast = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnFirst = new System.Windows.Forms.Button();
            this.lblBildertransfer = new System.Windows.Forms.Label();
            this._gfxViewer = new Atalasoft.Imaging.WinControls.WorkspaceViewer();
            this.chkDetails = new System.Windows.Forms.CheckBox();
            this.btnFilter = new System.Windows.Forms.Button();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.txtFilterBereich = new System.Windows.Forms.TextBox();
            this.txtFilterName = new System.Windows.Forms.TextBox();
            this.txtFilterInhalt = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.gridProperties = new System.Windows.Forms.DataGridView();
            this.sectionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contentDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.imagePropertyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this._llblVariantenAnpassen = new System.Windows.Forms.LinkLabel();
            this.pVarianten = new System.Windows.Forms.Panel();
            this.gbVariante2 = new System.Windows.Forms.GroupBox();
            this.cbFarbraumVariante2 = new System.Windows.Forms.ComboBox();
            this.label53 = new System.Windows.Forms.Label();
            this.txtWortVariante2 = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtKategorieVariante2 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this._cbDateiGroesseVariante2 = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this._cbDateFormatVariante2 = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.gbVariante1 = new System.Windows.Forms.GroupBox();
            this.cbFarbraumVariante1 = new System.Windows.Forms.ComboBox();
            this.label43 = new System.Windows.Forms.Label();
            this.txtWortVariante1 = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtKategorieVariante1 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this._cbDateiGroesseVariante1 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this._cbDateFormatVariante1 = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.gbVariante3 = new System.Windows.Forms.GroupBox();
            this.cbFarbraumVariante3 = new System.Windows.Forms.ComboBox();
            this.label54 = new System.Windows.Forms.Label();
            this.txtWortVariante3 = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtKategorieVariante3 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this._cbDateiGroesseVariante3 = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this._cbDateFormatVariante3 = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.gbVariante8 = new System.Windows.Forms.GroupBox();
            this.cbFarbraumVariante8 = new System.Windows.Forms.ComboBox();
            this.label59 = new System.Windows.Forms.Label();
            this.txtWortVariante8 = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.txtKategorieVariante8 = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this._cbDateiGroesseVariante8 = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this._cbDateFormatVariante8 = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.gbVariante7 = new System.Windows.Forms.GroupBox();
            this.cbFarbraumVariante7 = new System.Windows.Forms.ComboBox();
            this.label58 = new System.Windows.Forms.Label();
            this.txtWortVariante7 = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.txtKategorieVariante7 = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this._cbDateiGroesseVariante7 = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this._cbDateFormatVariante7 = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.gbVariante6 = new System.Windows.Forms.GroupBox();
            this.cbFarbraumVariante6 = new System.Windows.Forms.ComboBox();
            this.label57 = new System.Windows.Forms.Label();
            this.txtWortVariante6 = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txtKategorieVariante6 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this._cbDateiGroesseVariante6 = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this._cbDateFormatVariante6 = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.gbVariante5 = new System.Windows.Forms.GroupBox();
            this.cbFarbraumVariante5 = new System.Windows.Forms.ComboBox();
            this.label56 = new System.Windows.Forms.Label();
            this.txtWortVariante5 = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txtKategorieVariante5 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this._cbDateiGroesseVariante5 = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this._cbDateFormatVariante5 = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.gbVariante4 = new System.Windows.Forms.GroupBox();
            this.cbFarbraumVariante4 = new System.Windows.Forms.ComboBox();
            this.label55 = new System.Windows.Forms.Label();
            this.txtWortVariante4 = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.txtKategorieVariante4 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this._cbDateiGroesseVariante4 = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this._cbDateFormatVariante4 = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this._llDateiSystemOptionenAnpassen = new System.Windows.Forms.LinkLabel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label44 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.txtFilterGruppe = new System.Windows.Forms.TextBox();
            this.txtFilterTag = new System.Windows.Forms.TextBox();
            this.txtFilterWert = new System.Windows.Forms.TextBox();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.tsLabelInfo = new System.Windows.Forms.Label();
            this._tsCancelThread = new System.Windows.Forms.Button();
            this.tsLabelInfo2 = new System.Windows.Forms.Label();
            this._sbProgress = new System.Windows.Forms.ProgressBar();
            this.contextMenuImage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmRotateRight = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRotateLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmCutToSize = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRemoveCut = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmZoomIn = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMoveNext = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMovePrev = new System.Windows.Forms.ToolStripMenuItem();
            this._groupAll = new XGroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this._tsTipp = new FramelessImageButton();
            this._llTakeChanges = new System.Windows.Forms.LinkLabel();
            this._lblItemsOnMap = new System.Windows.Forms.Label();
            this._btnRefreshMap = new FramelessImageButton();
            this._btnExternalBrowser = new System.Windows.Forms.Button();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblHeader = new System.Windows.Forms.Label();
            this._tabPagesLocation = new System.Windows.Forms.TabControl();
            this.tabOrtsangabe = new System.Windows.Forms.TabPage();
            this._lblShowResultsInExternalBrowser = new System.Windows.Forms.LinkLabel();
            this._btnShowQueryInClassic = new FramelessImageButton();
            this._lblPrepareForAnalyseMarkedImages = new System.Windows.Forms.LinkLabel();
            this._lblProgressCaption = new System.Windows.Forms.Label();
            this._btnProgressCancel = new FramelessImageButton();
            this._progressbar = new System.Windows.Forms.ProgressBar();
            this._lblProgressStepCaption = new System.Windows.Forms.Label();
            this._lblShowResultsOnMap = new System.Windows.Forms.LinkLabel();
            this.grpCenter = new System.Windows.Forms.GroupBox();
            this._btnEnterImageId = new FramelessImageButton();
            this._txtEnterImageId = new System.Windows.Forms.TextBox();
            this._lblCoordinatesCenter = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this._lblLocationName = new System.Windows.Forms.Label();
            this.lblCoordinates = new System.Windows.Forms.Label();
            this.grpParameter = new System.Windows.Forms.GroupBox();
            this._btnClearSearchParams = new FramelessImageButton();
            this._lblCountForLocationAll = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this._lblCountCaption = new System.Windows.Forms.Label();
            this._lblCountForPerson = new System.Windows.Forms.Label();
            this._lblCountForKeyword = new System.Windows.Forms.Label();
            this._lblCountForCategory = new System.Windows.Forms.Label();
            this._cbPerson = new System.Windows.Forms.ComboBox();
            this._lblPerson = new System.Windows.Forms.Label();
            this._cbKeyword = new System.Windows.Forms.ComboBox();
            this._cbCategory = new System.Windows.Forms.ComboBox();
            this._lblKeyword = new System.Windows.Forms.Label();
            this._txtRadius = new System.Windows.Forms.TextBox();
            this.lblRadius = new System.Windows.Forms.Label();
            this._lblCategory = new System.Windows.Forms.Label();
            this._imgImage = new System.Windows.Forms.PictureBox();
            this.spltComponents = new System.Windows.Forms.SplitContainer();
            this._btnDoGeocoding = new FramelessImageButton();
            this._btnClearLocationInput = new FramelessImageButton();
            this._txtCountry = new System.Windows.Forms.TextBox();
            this._lblHdrOriginal = new System.Windows.Forms.Label();
            this._lblCountry = new System.Windows.Forms.Label();
            this._txtAddressName = new System.Windows.Forms.TextBox();
            this._lblStreetHnr = new System.Windows.Forms.Label();
            this._txtStreetAndHnr = new System.Windows.Forms.TextBox();
            this._txtState = new System.Windows.Forms.TextBox();
            this._lblState = new System.Windows.Forms.Label();
            this._txtCity = new System.Windows.Forms.TextBox();
            this._lblCity = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this._lblPostcode = new System.Windows.Forms.Label();
            this._txtPostcode = new System.Windows.Forms.TextBox();
            this._btnStreetView = new FramelessImageButton();
            this._btnTakeGeocodedData = new FramelessImageButton();
            this._btnShowLocationOnMap = new FramelessImageButton();
            this._btnTakeCenter = new FramelessImageButton();
            this._txtApplyCountry = new System.Windows.Forms.TextBox();
            this._txtApplyState = new System.Windows.Forms.TextBox();
            this._txtApplyCity = new System.Windows.Forms.TextBox();
            this._txtApplyPostcode = new System.Windows.Forms.TextBox();
            this._txtApplyStreetAndHnr = new System.Windows.Forms.TextBox();
            this._txtApplyName = new System.Windows.Forms.TextBox();
            this._lblHdrGeocoded = new System.Windows.Forms.Label();
            this.tabKarte = new System.Windows.Forms.TabPage();
            this._Browser = new EO.WinForm.WebControl();
            this.webView1 = new EO.WebBrowser.WebView();
            this._panelSocialMedia = new XPanel();
            this._btnSettings = new FramelessImageButton();
            this._lblMarkResults = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagePropertyBindingSource)).BeginInit();
            this.contextMenuImage.SuspendLayout();
            this._groupAll.SuspendLayout();
            this.panel1.SuspendLayout();
            this._tabPagesLocation.SuspendLayout();
            this.tabOrtsangabe.SuspendLayout();
            this.grpCenter.SuspendLayout();
            this.grpParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._imgImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spltComponents)).BeginInit();
            this.spltComponents.Panel1.SuspendLayout();
            this.spltComponents.Panel2.SuspendLayout();
            this.spltComponents.SuspendLayout();
            this.tabKarte.SuspendLayout();
            this.SuspendLayout();
            // 
            // _llEditSignature
            // 
            this._llEditSignature.Location = new System.Drawing.Point(0, 0);
            this._llEditSignature.Name = "_llEditSignature";
            this._llEditSignature.Size = new System.Drawing.Size(100, 23);
            this._llEditSignature.TabIndex = 0;
            // 
            // comboFarbraum
            // 
            this.comboFarbraum.Enabled = false;
            this.comboFarbraum.FormattingEnabled = true;
            this.comboFarbraum.Items.AddRange(new object[] {
            "RGB",
            "CMYK",
            "Graustufen",
            "Original"});
            this.comboFarbraum.Location = new System.Drawing.Point(86, 151);
            this.comboFarbraum.Name = "comboFarbraum";
            this.comboFarbraum.Size = new System.Drawing.Size(76, 21);
            this.comboFarbraum.TabIndex = 15;
            this.comboFarbraum.Text = "Original";
            // 
            // _llEditConfig
            // 
            this._llEditConfig.Location = new System.Drawing.Point(0, 0);
            this._llEditConfig.Name = "_llEditConfig";
            this._llEditConfig.Size = new System.Drawing.Size(100, 23);
            this._llEditConfig.TabIndex = 16;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(14, 155);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(51, 13);
            this.label42.TabIndex = 14;
            this.label42.Text = "Farbraum";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkCrypt
            // 
            this.chkCrypt.AutoSize = true;
            this.chkCrypt.Enabled = false;
            this.chkCrypt.Location = new System.Drawing.Point(15, 52);
            this.chkCrypt.Name = "chkCrypt";
            this.chkCrypt.Size = new System.Drawing.Size(103, 17);
            this.chkCrypt.TabIndex = 51;
            this.chkCrypt.Text = "Verschlüsselung";
            this.chkCrypt.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Location = new System.Drawing.Point(0, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(200, 100);
            this.groupBox4.TabIndex = 21;
            this.groupBox4.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(200, 100);
            this.groupBox3.TabIndex = 22;
            this.groupBox3.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 100);
            this.groupBox2.TabIndex = 23;
            this.groupBox2.TabStop = false;
            // 
            // tabDatabase
            // 
            this.tabDatabase.Location = new System.Drawing.Point(4, 25);
            this.tabDatabase.Name = "tabDatabase";
            this.tabDatabase.Size = new System.Drawing.Size(785, 385);
            this.tabDatabase.TabIndex = 4;
            // 
            // tabFileSystem
            // 
            this.tabFileSystem.Location = new System.Drawing.Point(4, 25);
            this.tabFileSystem.Name = "tabFileSystem";
            this.tabFileSystem.Size = new System.Drawing.Size(785, 385);
            this.tabFileSystem.TabIndex = 5;
            // 
            // tabCloud
            // 
            this.tabCloud.Location = new System.Drawing.Point(4, 25);
            this.tabCloud.Name = "tabCloud";
            this.tabCloud.Size = new System.Drawing.Size(785, 385);
            this.tabCloud.TabIndex = 8;
            // 
            // btnRefreshImages
            // 
            this.btnRefreshImages.Location = new System.Drawing.Point(0, 0);
            this.btnRefreshImages.Name = "btnRefreshImages";
            this.btnRefreshImages.Size = new System.Drawing.Size(75, 23);
            this.btnRefreshImages.TabIndex = 0;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(0, 0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 0;
            // 
            // btnLast
            // 
            this.btnLast.Location = new System.Drawing.Point(0, 0);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(75, 23);
            this.btnLast.TabIndex = 0;
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(0, 0);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 0;
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(0, 0);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(75, 23);
            this.btnPrev.TabIndex = 0;
            // 
            // btnFirst
            // 
            this.btnFirst.Location = new System.Drawing.Point(0, 0);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(75, 23);
            this.btnFirst.TabIndex = 0;
            // 
            // lblBildertransfer
            // 
            this.lblBildertransfer.Location = new System.Drawing.Point(0, 0);
            this.lblBildertransfer.Name = "lblBildertransfer";
            this.lblBildertransfer.Size = new System.Drawing.Size(100, 23);
            this.lblBildertransfer.TabIndex = 0;
            // 
            // _gfxViewer
            // 
            this._gfxViewer.DisplayProfile = null;
            this._gfxViewer.Location = new System.Drawing.Point(0, 0);
            this._gfxViewer.Magnifier.BackColor = System.Drawing.Color.White;
            this._gfxViewer.Magnifier.BorderColor = System.Drawing.Color.Black;
            this._gfxViewer.Magnifier.Size = new System.Drawing.Size(100, 100);
            this._gfxViewer.Name = "_gfxViewer";
            this._gfxViewer.OutputProfile = null;
            this._gfxViewer.Selection = null;
            this._gfxViewer.Size = new System.Drawing.Size(240, 180);
            this._gfxViewer.TabIndex = 0;
            this._gfxViewer.Tag = "no_suspension";
            // 
            // chkDetails
            // 
            this.chkDetails.Location = new System.Drawing.Point(0, 0);
            this.chkDetails.Name = "chkDetails";
            this.chkDetails.Size = new System.Drawing.Size(104, 24);
            this.chkDetails.TabIndex = 0;
            // 
            // btnFilter
            // 
            this.btnFilter.Location = new System.Drawing.Point(0, 0);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(75, 23);
            this.btnFilter.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Size = new System.Drawing.Size(150, 100);
            this.splitContainer2.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // txtFilterBereich
            // 
            this.txtFilterBereich.Location = new System.Drawing.Point(0, 0);
            this.txtFilterBereich.Name = "txtFilterBereich";
            this.txtFilterBereich.Size = new System.Drawing.Size(100, 20);
            this.txtFilterBereich.TabIndex = 0;
            // 
            // txtFilterName
            // 
            this.txtFilterName.Location = new System.Drawing.Point(0, 0);
            this.txtFilterName.Name = "txtFilterName";
            this.txtFilterName.Size = new System.Drawing.Size(100, 20);
            this.txtFilterName.TabIndex = 0;
            // 
            // txtFilterInhalt
            // 
            this.txtFilterInhalt.Location = new System.Drawing.Point(0, 0);
            this.txtFilterInhalt.Name = "txtFilterInhalt";
            this.txtFilterInhalt.Size = new System.Drawing.Size(100, 20);
            this.txtFilterInhalt.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 23);
            this.label4.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 23);
            this.label5.TabIndex = 0;
            // 
            // gridProperties
            // 
            this.gridProperties.Location = new System.Drawing.Point(0, 0);
            this.gridProperties.Name = "gridProperties";
            this.gridProperties.Size = new System.Drawing.Size(240, 150);
            this.gridProperties.TabIndex = 0;
            // 
            // sectionDataGridViewTextBoxColumn
            // 
            this.sectionDataGridViewTextBoxColumn.Name = "sectionDataGridViewTextBoxColumn";
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            // 
            // contentDataGridViewTextBoxColumn
            // 
            this.contentDataGridViewTextBoxColumn.Name = "contentDataGridViewTextBoxColumn";
            // 
            // groupBox6
            // 
            this.groupBox6.Location = new System.Drawing.Point(0, 0);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(200, 100);
            this.groupBox6.TabIndex = 0;
            this.groupBox6.TabStop = false;
            // 
            // _llblVariantenAnpassen
            // 
            this._llblVariantenAnpassen.Location = new System.Drawing.Point(0, 0);
            this._llblVariantenAnpassen.Name = "_llblVariantenAnpassen";
            this._llblVariantenAnpassen.Size = new System.Drawing.Size(100, 23);
            this._llblVariantenAnpassen.TabIndex = 0;
            // 
            // pVarianten
            // 
            this.pVarianten.Location = new System.Drawing.Point(0, 0);
            this.pVarianten.Name = "pVarianten";
            this.pVarianten.Size = new System.Drawing.Size(200, 100);
            this.pVarianten.TabIndex = 0;
            // 
            // gbVariante2
            // 
            this.gbVariante2.Location = new System.Drawing.Point(0, 0);
            this.gbVariante2.Name = "gbVariante2";
            this.gbVariante2.Size = new System.Drawing.Size(200, 100);
            this.gbVariante2.TabIndex = 0;
            this.gbVariante2.TabStop = false;
            // 
            // cbFarbraumVariante2
            // 
            this.cbFarbraumVariante2.Location = new System.Drawing.Point(0, 0);
            this.cbFarbraumVariante2.Name = "cbFarbraumVariante2";
            this.cbFarbraumVariante2.Size = new System.Drawing.Size(121, 21);
            this.cbFarbraumVariante2.TabIndex = 0;
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(0, 0);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(100, 23);
            this.label53.TabIndex = 0;
            // 
            // txtWortVariante2
            // 
            this.txtWortVariante2.Location = new System.Drawing.Point(0, 0);
            this.txtWortVariante2.Name = "txtWortVariante2";
            this.txtWortVariante2.Size = new System.Drawing.Size(100, 20);
            this.txtWortVariante2.TabIndex = 0;
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(0, 0);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(100, 23);
            this.label34.TabIndex = 0;
            // 
            // txtKategorieVariante2
            // 
            this.txtKategorieVariante2.Location = new System.Drawing.Point(0, 0);
            this.txtKategorieVariante2.Name = "txtKategorieVariante2";
            this.txtKategorieVariante2.Size = new System.Drawing.Size(100, 20);
            this.txtKategorieVariante2.TabIndex = 0;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(0, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(100, 23);
            this.label12.TabIndex = 0;
            // 
            // _cbDateiGroesseVariante2
            // 
            this._cbDateiGroesseVariante2.Location = new System.Drawing.Point(0, 0);
            this._cbDateiGroesseVariante2.Name = "_cbDateiGroesseVariante2";
            this._cbDateiGroesseVariante2.Size = new System.Drawing.Size(121, 21);
            this._cbDateiGroesseVariante2.TabIndex = 0;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(0, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(100, 23);
            this.label13.TabIndex = 0;
            // 
            // _cbDateFormatVariante2
            // 
            this._cbDateFormatVariante2.Location = new System.Drawing.Point(0, 0);
            this._cbDateFormatVariante2.Name = "_cbDateFormatVariante2";
            this._cbDateFormatVariante2.Size = new System.Drawing.Size(121, 21);
            this._cbDateFormatVariante2.TabIndex = 0;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(0, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(100, 23);
            this.label14.TabIndex = 0;
            // 
            // gbVariante1
            // 
            this.gbVariante1.Location = new System.Drawing.Point(0, 0);
            this.gbVariante1.Name = "gbVariante1";
            this.gbVariante1.Size = new System.Drawing.Size(200, 100);
            this.gbVariante1.TabIndex = 0;
            this.gbVariante1.TabStop = false;
            // 
            // cbFarbraumVariante1
            // 
            this.cbFarbraumVariante1.Location = new System.Drawing.Point(0, 0);
            this.cbFarbraumVariante1.Name = "cbFarbraumVariante1";
            this.cbFarbraumVariante1.Size = new System.Drawing.Size(121, 21);
            this.cbFarbraumVariante1.TabIndex = 0;
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(0, 0);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(100, 23);
            this.label43.TabIndex = 0;
            // 
            // txtWortVariante1
            // 
            this.txtWortVariante1.Location = new System.Drawing.Point(0, 0);
            this.txtWortVariante1.Name = "txtWortVariante1";
            this.txtWortVariante1.Size = new System.Drawing.Size(100, 20);
            this.txtWortVariante1.TabIndex = 0;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(0, 0);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(100, 23);
            this.label33.TabIndex = 0;
            // 
            // txtKategorieVariante1
            // 
            this.txtKategorieVariante1.Location = new System.Drawing.Point(0, 0);
            this.txtKategorieVariante1.Name = "txtKategorieVariante1";
            this.txtKategorieVariante1.Size = new System.Drawing.Size(100, 20);
            this.txtKategorieVariante1.TabIndex = 0;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(0, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(100, 23);
            this.label11.TabIndex = 0;
            // 
            // _cbDateiGroesseVariante1
            // 
            this._cbDateiGroesseVariante1.Location = new System.Drawing.Point(0, 0);
            this._cbDateiGroesseVariante1.Name = "_cbDateiGroesseVariante1";
            this._cbDateiGroesseVariante1.Size = new System.Drawing.Size(121, 21);
            this._cbDateiGroesseVariante1.TabIndex = 0;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(0, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(100, 23);
            this.label9.TabIndex = 0;
            // 
            // _cbDateFormatVariante1
            // 
            this._cbDateFormatVariante1.Location = new System.Drawing.Point(0, 0);
            this._cbDateFormatVariante1.Name = "_cbDateFormatVariante1";
            this._cbDateFormatVariante1.Size = new System.Drawing.Size(121, 21);
            this._cbDateFormatVariante1.TabIndex = 0;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(0, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 23);
            this.label10.TabIndex = 0;
            // 
            // gbVariante3
            // 
            this.gbVariante3.Location = new System.Drawing.Point(0, 0);
            this.gbVariante3.Name = "gbVariante3";
            this.gbVariante3.Size = new System.Drawing.Size(200, 100);
            this.gbVariante3.TabIndex = 0;
            this.gbVariante3.TabStop = false;
            // 
            // cbFarbraumVariante3
            // 
            this.cbFarbraumVariante3.Location = new System.Drawing.Point(0, 0);
            this.cbFarbraumVariante3.Name = "cbFarbraumVariante3";
            this.cbFarbraumVariante3.Size = new System.Drawing.Size(121, 21);
            this.cbFarbraumVariante3.TabIndex = 0;
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(0, 0);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(100, 23);
            this.label54.TabIndex = 0;
            // 
            // txtWortVariante3
            // 
            this.txtWortVariante3.Location = new System.Drawing.Point(0, 0);
            this.txtWortVariante3.Name = "txtWortVariante3";
            this.txtWortVariante3.Size = new System.Drawing.Size(100, 20);
            this.txtWortVariante3.TabIndex = 0;
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(0, 0);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(100, 23);
            this.label35.TabIndex = 0;
            // 
            // txtKategorieVariante3
            // 
            this.txtKategorieVariante3.Location = new System.Drawing.Point(0, 0);
            this.txtKategorieVariante3.Name = "txtKategorieVariante3";
            this.txtKategorieVariante3.Size = new System.Drawing.Size(100, 20);
            this.txtKategorieVariante3.TabIndex = 0;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(0, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(100, 23);
            this.label15.TabIndex = 0;
            // 
            // _cbDateiGroesseVariante3
            // 
            this._cbDateiGroesseVariante3.Location = new System.Drawing.Point(0, 0);
            this._cbDateiGroesseVariante3.Name = "_cbDateiGroesseVariante3";
            this._cbDateiGroesseVariante3.Size = new System.Drawing.Size(121, 21);
            this._cbDateiGroesseVariante3.TabIndex = 0;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(0, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(100, 23);
            this.label16.TabIndex = 0;
            // 
            // _cbDateFormatVariante3
            // 
            this._cbDateFormatVariante3.Location = new System.Drawing.Point(0, 0);
            this._cbDateFormatVariante3.Name = "_cbDateFormatVariante3";
            this._cbDateFormatVariante3.Size = new System.Drawing.Size(121, 21);
            this._cbDateFormatVariante3.TabIndex = 0;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(0, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(100, 23);
            this.label17.TabIndex = 0;
            // 
            // gbVariante8
            // 
            this.gbVariante8.Location = new System.Drawing.Point(0, 0);
            this.gbVariante8.Name = "gbVariante8";
            this.gbVariante8.Size = new System.Drawing.Size(200, 100);
            this.gbVariante8.TabIndex = 0;
            this.gbVariante8.TabStop = false;
            // 
            // cbFarbraumVariante8
            // 
            this.cbFarbraumVariante8.Location = new System.Drawing.Point(0, 0);
            this.cbFarbraumVariante8.Name = "cbFarbraumVariante8";
            this.cbFarbraumVariante8.Size = new System.Drawing.Size(121, 21);
            this.cbFarbraumVariante8.TabIndex = 0;
            // 
            // label59
            // 
            this.label59.Location = new System.Drawing.Point(0, 0);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(100, 23);
            this.label59.TabIndex = 0;
            // 
            // txtWortVariante8
            // 
            this.txtWortVariante8.Location = new System.Drawing.Point(0, 0);
            this.txtWortVariante8.Name = "txtWortVariante8";
            this.txtWortVariante8.Size = new System.Drawing.Size(100, 20);
            this.txtWortVariante8.TabIndex = 0;
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(0, 0);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(100, 23);
            this.label40.TabIndex = 0;
            // 
            // txtKategorieVariante8
            // 
            this.txtKategorieVariante8.Location = new System.Drawing.Point(0, 0);
            this.txtKategorieVariante8.Name = "txtKategorieVariante8";
            this.txtKategorieVariante8.Size = new System.Drawing.Size(100, 20);
            this.txtKategorieVariante8.TabIndex = 0;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(0, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(100, 23);
            this.label30.TabIndex = 0;
            // 
            // _cbDateiGroesseVariante8
            // 
            this._cbDateiGroesseVariante8.Location = new System.Drawing.Point(0, 0);
            this._cbDateiGroesseVariante8.Name = "_cbDateiGroesseVariante8";
            this._cbDateiGroesseVariante8.Size = new System.Drawing.Size(121, 21);
            this._cbDateiGroesseVariante8.TabIndex = 0;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(0, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(100, 23);
            this.label31.TabIndex = 0;
            // 
            // _cbDateFormatVariante8
            // 
            this._cbDateFormatVariante8.Location = new System.Drawing.Point(0, 0);
            this._cbDateFormatVariante8.Name = "_cbDateFormatVariante8";
            this._cbDateFormatVariante8.Size = new System.Drawing.Size(121, 21);
            this._cbDateFormatVariante8.TabIndex = 0;
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(0, 0);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(100, 23);
            this.label32.TabIndex = 0;
            // 
            // gbVariante7
            // 
            this.gbVariante7.Location = new System.Drawing.Point(0, 0);
            this.gbVariante7.Name = "gbVariante7";
            this.gbVariante7.Size = new System.Drawing.Size(200, 100);
            this.gbVariante7.TabIndex = 0;
            this.gbVariante7.TabStop = false;
            // 
            // cbFarbraumVariante7
            // 
            this.cbFarbraumVariante7.Location = new System.Drawing.Point(0, 0);
            this.cbFarbraumVariante7.Name = "cbFarbraumVariante7";
            this.cbFarbraumVariante7.Size = new System.Drawing.Size(121, 21);
            this.cbFarbraumVariante7.TabIndex = 0;
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(0, 0);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(100, 23);
            this.label58.TabIndex = 0;
            // 
            // txtWortVariante7
            // 
            this.txtWortVariante7.Location = new System.Drawing.Point(0, 0);
            this.txtWortVariante7.Name = "txtWortVariante7";
            this.txtWortVariante7.Size = new System.Drawing.Size(100, 20);
            this.txtWortVariante7.TabIndex = 0;
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(0, 0);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(100, 23);
            this.label39.TabIndex = 0;
            // 
            // txtKategorieVariante7
            // 
            this.txtKategorieVariante7.Location = new System.Drawing.Point(0, 0);
            this.txtKategorieVariante7.Name = "txtKategorieVariante7";
            this.txtKategorieVariante7.Size = new System.Drawing.Size(100, 20);
            this.txtKategorieVariante7.TabIndex = 0;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(0, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(100, 23);
            this.label27.TabIndex = 0;
            // 
            // _cbDateiGroesseVariante7
            // 
            this._cbDateiGroesseVariante7.Location = new System.Drawing.Point(0, 0);
            this._cbDateiGroesseVariante7.Name = "_cbDateiGroesseVariante7";
            this._cbDateiGroesseVariante7.Size = new System.Drawing.Size(121, 21);
            this._cbDateiGroesseVariante7.TabIndex = 0;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(0, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(100, 23);
            this.label28.TabIndex = 0;
            // 
            // _cbDateFormatVariante7
            // 
            this._cbDateFormatVariante7.Location = new System.Drawing.Point(0, 0);
            this._cbDateFormatVariante7.Name = "_cbDateFormatVariante7";
            this._cbDateFormatVariante7.Size = new System.Drawing.Size(121, 21);
            this._cbDateFormatVariante7.TabIndex = 0;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(0, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(100, 23);
            this.label29.TabIndex = 0;
            // 
            // gbVariante6
            // 
            this.gbVariante6.Location = new System.Drawing.Point(0, 0);
            this.gbVariante6.Name = "gbVariante6";
            this.gbVariante6.Size = new System.Drawing.Size(200, 100);
            this.gbVariante6.TabIndex = 0;
            this.gbVariante6.TabStop = false;
            // 
            // cbFarbraumVariante6
            // 
            this.cbFarbraumVariante6.Location = new System.Drawing.Point(0, 0);
            this.cbFarbraumVariante6.Name = "cbFarbraumVariante6";
            this.cbFarbraumVariante6.Size = new System.Drawing.Size(121, 21);
            this.cbFarbraumVariante6.TabIndex = 0;
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(0, 0);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(100, 23);
            this.label57.TabIndex = 0;
            // 
            // txtWortVariante6
            // 
            this.txtWortVariante6.Location = new System.Drawing.Point(0, 0);
            this.txtWortVariante6.Name = "txtWortVariante6";
            this.txtWortVariante6.Size = new System.Drawing.Size(100, 20);
            this.txtWortVariante6.TabIndex = 0;
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(0, 0);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(100, 23);
            this.label38.TabIndex = 0;
            // 
            // txtKategorieVariante6
            // 
            this.txtKategorieVariante6.Location = new System.Drawing.Point(0, 0);
            this.txtKategorieVariante6.Name = "txtKategorieVariante6";
            this.txtKategorieVariante6.Size = new System.Drawing.Size(100, 20);
            this.txtKategorieVariante6.TabIndex = 0;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(0, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(100, 23);
            this.label24.TabIndex = 0;
            // 
            // _cbDateiGroesseVariante6
            // 
            this._cbDateiGroesseVariante6.Location = new System.Drawing.Point(0, 0);
            this._cbDateiGroesseVariante6.Name = "_cbDateiGroesseVariante6";
            this._cbDateiGroesseVariante6.Size = new System.Drawing.Size(121, 21);
            this._cbDateiGroesseVariante6.TabIndex = 0;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(0, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(100, 23);
            this.label25.TabIndex = 0;
            // 
            // _cbDateFormatVariante6
            // 
            this._cbDateFormatVariante6.Location = new System.Drawing.Point(0, 0);
            this._cbDateFormatVariante6.Name = "_cbDateFormatVariante6";
            this._cbDateFormatVariante6.Size = new System.Drawing.Size(121, 21);
            this._cbDateFormatVariante6.TabIndex = 0;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(0, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(100, 23);
            this.label26.TabIndex = 0;
            // 
            // gbVariante5
            // 
            this.gbVariante5.Location = new System.Drawing.Point(0, 0);
            this.gbVariante5.Name = "gbVariante5";
            this.gbVariante5.Size = new System.Drawing.Size(200, 100);
            this.gbVariante5.TabIndex = 0;
            this.gbVariante5.TabStop = false;
            // 
            // cbFarbraumVariante5
            // 
            this.cbFarbraumVariante5.Location = new System.Drawing.Point(0, 0);
            this.cbFarbraumVariante5.Name = "cbFarbraumVariante5";
            this.cbFarbraumVariante5.Size = new System.Drawing.Size(121, 21);
            this.cbFarbraumVariante5.TabIndex = 0;
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(0, 0);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(100, 23);
            this.label56.TabIndex = 0;
            // 
            // txtWortVariante5
            // 
            this.txtWortVariante5.Location = new System.Drawing.Point(0, 0);
            this.txtWortVariante5.Name = "txtWortVariante5";
            this.txtWortVariante5.Size = new System.Drawing.Size(100, 20);
            this.txtWortVariante5.TabIndex = 0;
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(0, 0);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(100, 23);
            this.label37.TabIndex = 0;
            // 
            // txtKategorieVariante5
            // 
            this.txtKategorieVariante5.Location = new System.Drawing.Point(0, 0);
            this.txtKategorieVariante5.Name = "txtKategorieVariante5";
            this.txtKategorieVariante5.Size = new System.Drawing.Size(100, 20);
            this.txtKategorieVariante5.TabIndex = 0;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(0, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(100, 23);
            this.label21.TabIndex = 0;
            // 
            // _cbDateiGroesseVariante5
            // 
            this._cbDateiGroesseVariante5.Location = new System.Drawing.Point(0, 0);
            this._cbDateiGroesseVariante5.Name = "_cbDateiGroesseVariante5";
            this._cbDateiGroesseVariante5.Size = new System.Drawing.Size(121, 21);
            this._cbDateiGroesseVariante5.TabIndex = 0;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(0, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(100, 23);
            this.label22.TabIndex = 0;
            // 
            // _cbDateFormatVariante5
            // 
            this._cbDateFormatVariante5.Location = new System.Drawing.Point(0, 0);
            this._cbDateFormatVariante5.Name = "_cbDateFormatVariante5";
            this._cbDateFormatVariante5.Size = new System.Drawing.Size(121, 21);
            this._cbDateFormatVariante5.TabIndex = 0;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(0, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(100, 23);
            this.label23.TabIndex = 0;
            // 
            // gbVariante4
            // 
            this.gbVariante4.Location = new System.Drawing.Point(0, 0);
            this.gbVariante4.Name = "gbVariante4";
            this.gbVariante4.Size = new System.Drawing.Size(200, 100);
            this.gbVariante4.TabIndex = 0;
            this.gbVariante4.TabStop = false;
            // 
            // cbFarbraumVariante4
            // 
            this.cbFarbraumVariante4.Location = new System.Drawing.Point(0, 0);
            this.cbFarbraumVariante4.Name = "cbFarbraumVariante4";
            this.cbFarbraumVariante4.Size = new System.Drawing.Size(121, 21);
            this.cbFarbraumVariante4.TabIndex = 0;
            // 
            // label55
            // 
            this.label55.Location = new System.Drawing.Point(0, 0);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(100, 23);
            this.label55.TabIndex = 0;
            // 
            // txtWortVariante4
            // 
            this.txtWortVariante4.Location = new System.Drawing.Point(0, 0);
            this.txtWortVariante4.Name = "txtWortVariante4";
            this.txtWortVariante4.Size = new System.Drawing.Size(100, 20);
            this.txtWortVariante4.TabIndex = 0;
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(0, 0);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(100, 23);
            this.label36.TabIndex = 0;
            // 
            // txtKategorieVariante4
            // 
            this.txtKategorieVariante4.Location = new System.Drawing.Point(0, 0);
            this.txtKategorieVariante4.Name = "txtKategorieVariante4";
            this.txtKategorieVariante4.Size = new System.Drawing.Size(100, 20);
            this.txtKategorieVariante4.TabIndex = 0;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(0, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(100, 23);
            this.label18.TabIndex = 0;
            // 
            // _cbDateiGroesseVariante4
            // 
            this._cbDateiGroesseVariante4.Location = new System.Drawing.Point(0, 0);
            this._cbDateiGroesseVariante4.Name = "_cbDateiGroesseVariante4";
            this._cbDateiGroesseVariante4.Size = new System.Drawing.Size(121, 21);
            this._cbDateiGroesseVariante4.TabIndex = 0;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(0, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(100, 23);
            this.label19.TabIndex = 0;
            // 
            // _cbDateFormatVariante4
            // 
            this._cbDateFormatVariante4.Location = new System.Drawing.Point(0, 0);
            this._cbDateFormatVariante4.Name = "_cbDateFormatVariante4";
            this._cbDateFormatVariante4.Size = new System.Drawing.Size(121, 21);
            this._cbDateFormatVariante4.TabIndex = 0;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(0, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(100, 23);
            this.label20.TabIndex = 0;
            // 
            // _llDateiSystemOptionenAnpassen
            // 
            this._llDateiSystemOptionenAnpassen.Location = new System.Drawing.Point(0, 0);
            this._llDateiSystemOptionenAnpassen.Name = "_llDateiSystemOptionenAnpassen";
            this._llDateiSystemOptionenAnpassen.Size = new System.Drawing.Size(100, 23);
            this._llDateiSystemOptionenAnpassen.TabIndex = 0;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(0, 0);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(100, 23);
            this.label44.TabIndex = 0;
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(0, 0);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(100, 23);
            this.label52.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // txtFilterGruppe
            // 
            this.txtFilterGruppe.Location = new System.Drawing.Point(0, 0);
            this.txtFilterGruppe.Name = "txtFilterGruppe";
            this.txtFilterGruppe.Size = new System.Drawing.Size(100, 20);
            this.txtFilterGruppe.TabIndex = 0;
            // 
            // txtFilterTag
            // 
            this.txtFilterTag.Location = new System.Drawing.Point(0, 0);
            this.txtFilterTag.Name = "txtFilterTag";
            this.txtFilterTag.Size = new System.Drawing.Size(100, 20);
            this.txtFilterTag.TabIndex = 0;
            // 
            // txtFilterWert
            // 
            this.txtFilterWert.Location = new System.Drawing.Point(0, 0);
            this.txtFilterWert.Name = "txtFilterWert";
            this.txtFilterWert.Size = new System.Drawing.Size(100, 20);
            this.txtFilterWert.TabIndex = 0;
            // 
            // tsLabelInfo
            // 
            this.tsLabelInfo.Location = new System.Drawing.Point(0, 0);
            this.tsLabelInfo.Name = "tsLabelInfo";
            this.tsLabelInfo.Size = new System.Drawing.Size(100, 23);
            this.tsLabelInfo.TabIndex = 0;
            // 
            // _tsCancelThread
            // 
            this._tsCancelThread.Location = new System.Drawing.Point(0, 0);
            this._tsCancelThread.Name = "_tsCancelThread";
            this._tsCancelThread.Size = new System.Drawing.Size(75, 23);
            this._tsCancelThread.TabIndex = 0;
            // 
            // tsLabelInfo2
            // 
            this.tsLabelInfo2.Location = new System.Drawing.Point(0, 0);
            this.tsLabelInfo2.Name = "tsLabelInfo2";
            this.tsLabelInfo2.Size = new System.Drawing.Size(100, 23);
            this.tsLabelInfo2.TabIndex = 0;
            // 
            // _sbProgress
            // 
            this._sbProgress.Location = new System.Drawing.Point(0, 0);
            this._sbProgress.Name = "_sbProgress";
            this._sbProgress.Size = new System.Drawing.Size(100, 23);
            this._sbProgress.TabIndex = 0;
            // 
            // contextMenuImage
            // 
            this.contextMenuImage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmRotateRight,
            this.tsmRotateLeft,
            this.toolStripSeparator1,
            this.tsmCutToSize,
            this.tsmRemoveCut,
            this.toolStripSeparator3,
            this.tsmZoomIn,
            this.tsmMoveNext,
            this.tsmMovePrev});
            this.contextMenuImage.Name = "ctxMnuPicture";
            this.contextMenuImage.Size = new System.Drawing.Size(183, 170);
            // 
            // tsmRotateRight
            // 
            this.tsmRotateRight.Name = "tsmRotateRight";
            this.tsmRotateRight.Size = new System.Drawing.Size(182, 22);
            this.tsmRotateRight.Text = "Rotieren nach rechts";
            this.tsmRotateRight.Click += new System.EventHandler(this.ContextMenuRotateRightClick);
            // 
            // tsmRotateLeft
            // 
            this.tsmRotateLeft.Name = "tsmRotateLeft";
            this.tsmRotateLeft.Size = new System.Drawing.Size(182, 22);
            this.tsmRotateLeft.Text = "Rotieren nach links";
            this.tsmRotateLeft.Click += new System.EventHandler(this.ContextMenuRotateLeftClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(179, 6);
            // 
            // tsmCutToSize
            // 
            this.tsmCutToSize.Name = "tsmCutToSize";
            this.tsmCutToSize.Size = new System.Drawing.Size(182, 22);
            this.tsmCutToSize.Text = "Zuschneiden";
            this.tsmCutToSize.Click += new System.EventHandler(this.ContextMenuCutToSizeClick);
            // 
            // tsmRemoveCut
            // 
            this.tsmRemoveCut.Image = global::com.mivenia.telvoBex.Properties.Resources.Select_Reset_16;
            this.tsmRemoveCut.Name = "tsmRemoveCut";
            this.tsmRemoveCut.Size = new System.Drawing.Size(182, 22);
            this.tsmRemoveCut.Text = "Zuschnitt aufheben";
            this.tsmRemoveCut.Click += new System.EventHandler(this.ContextMenuRemoveCutClick);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(179, 6);
            // 
            // tsmZoomIn
            // 
            this.tsmZoomIn.Image = global::com.mivenia.telvoBex.Properties.Resources.ZoomIn_16;
            this.tsmZoomIn.Name = "tsmZoomIn";
            this.tsmZoomIn.Size = new System.Drawing.Size(182, 22);
            this.tsmZoomIn.Text = "Zoom";
            this.tsmZoomIn.Click += new System.EventHandler(this.ContextMenuZoomInClick);
            // 
            // tsmMoveNext
            // 
            this.tsmMoveNext.Image = global::com.mivenia.telvoBex.Properties.Resources.next;
            this.tsmMoveNext.Name = "tsmMoveNext";
            this.tsmMoveNext.Size = new System.Drawing.Size(182, 22);
            this.tsmMoveNext.Text = "vorwärts";
            this.tsmMoveNext.Click += new System.EventHandler(this.ContextMenuMoveNextClick);
            // 
            // tsmMovePrev
            // 
            this.tsmMovePrev.Image = global::com.mivenia.telvoBex.Properties.Resources.prev;
            this.tsmMovePrev.Name = "tsmMovePrev";
            this.tsmMovePrev.Size = new System.Drawing.Size(182, 22);
            this.tsmMovePrev.Text = "zurück";
            this.tsmMovePrev.Click += new System.EventHandler(this.ContextMenuMovePrevClick);
            // 
            // _groupAll
            // 
            this._groupAll.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._groupAll.Controls.Add(this.panel1);
            this._groupAll.Controls.Add(this._tabPagesLocation);
            this._groupAll.Location = new System.Drawing.Point(0, 0);
            this._groupAll.MinimumSize = new System.Drawing.Size(811, 649);
            this._groupAll.Name = "_groupAll";
            this._groupAll.ParentForm = this;
            this._groupAll.Size = new System.Drawing.Size(815, 649);
            this._groupAll.TabIndex = 2;
            this._groupAll.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this._tsTipp);
            this.panel1.Controls.Add(this._llTakeChanges);
            this.panel1.Controls.Add(this._lblItemsOnMap);
            this.panel1.Controls.Add(this._btnRefreshMap);
            this.panel1.Controls.Add(this._btnExternalBrowser);
            this.panel1.Controls.Add(this.lblDescription);
            this.panel1.Controls.Add(this.lblHeader);
            this.panel1.Location = new System.Drawing.Point(6, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(797, 93);
            this.panel1.TabIndex = 67;
            // 
            // _tsTipp
            // 
            this._tsTipp.Cursor = System.Windows.Forms.Cursors.Hand;
            this._tsTipp.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._tsTipp.FlatAppearance.BorderSize = 0;
            this._tsTipp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._tsTipp.Image = global::com.mivenia.telvoBex.Properties.Resources.Tips;
            this._tsTipp.Location = new System.Drawing.Point(10, 62);
            this._tsTipp.Name = "_tsTipp";
            this._tsTipp.Size = new System.Drawing.Size(20, 20);
            this._tsTipp.TabIndex = 125;
            this._tsTipp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._tsTipp.UseVisualStyleBackColor = true;
            this._tsTipp.Visible = false;
            this._tsTipp.Click += new System.EventHandler(this.TsTippClick);
            // 
            // _llTakeChanges
            // 
            this._llTakeChanges.AutoSize = true;
            this._llTakeChanges.Location = new System.Drawing.Point(484, 9);
            this._llTakeChanges.Name = "_llTakeChanges";
            this._llTakeChanges.Size = new System.Drawing.Size(221, 13);
            this._llTakeChanges.TabIndex = 131;
            this._llTakeChanges.TabStop = true;
            this._llTakeChanges.Text = "auf der Karte geänderte Position übernehmen";
            this._llTakeChanges.Visible = false;
            // 
            // _lblItemsOnMap
            // 
            this._lblItemsOnMap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._lblItemsOnMap.Location = new System.Drawing.Point(711, 6);
            this._lblItemsOnMap.Name = "_lblItemsOnMap";
            this._lblItemsOnMap.Size = new System.Drawing.Size(22, 19);
            this._lblItemsOnMap.TabIndex = 129;
            this._lblItemsOnMap.Text = EmptyCombo;
            this._lblItemsOnMap.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._lblItemsOnMap.Visible = false;
            // 
            // _btnRefreshMap
            // 
            this._btnRefreshMap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnRefreshMap.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnRefreshMap.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnRefreshMap.FlatAppearance.BorderSize = 0;
            this._btnRefreshMap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnRefreshMap.Image = global::com.mivenia.telvoBex.Properties.Resources.Refresh;
            this._btnRefreshMap.Location = new System.Drawing.Point(743, 5);
            this._btnRefreshMap.Name = "_btnRefreshMap";
            this._btnRefreshMap.Size = new System.Drawing.Size(20, 20);
            this._btnRefreshMap.TabIndex = 128;
            this._btnRefreshMap.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnRefreshMap.UseVisualStyleBackColor = true;
            this._btnRefreshMap.Visible = false;
            this._btnRefreshMap.Click += new System.EventHandler(this.BtnRefreshMapClick);
            // 
            // _btnExternalBrowser
            // 
            this._btnExternalBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnExternalBrowser.AutoSize = true;
            this._btnExternalBrowser.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlLight;
            this._btnExternalBrowser.FlatAppearance.BorderSize = 0;
            this._btnExternalBrowser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnExternalBrowser.Image = global::com.mivenia.telvoBex.Properties.Resources.lookup;
            this._btnExternalBrowser.Location = new System.Drawing.Point(769, 3);
            this._btnExternalBrowser.Name = "_btnExternalBrowser";
            this._btnExternalBrowser.Size = new System.Drawing.Size(24, 24);
            this._btnExternalBrowser.TabIndex = 132;
            this._btnExternalBrowser.UseVisualStyleBackColor = true;
            this._btnExternalBrowser.Visible = false;
            this._btnExternalBrowser.Click += new System.EventHandler(this.BtnExternalBrowserClick);
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDescription.BackColor = System.Drawing.Color.White;
            this.lblDescription.Location = new System.Drawing.Point(39, 42);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(740, 40);
            this.lblDescription.TabIndex = 52;
            this.lblDescription.Text = "label5";
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.BackColor = System.Drawing.Color.White;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.Location = new System.Drawing.Point(12, 11);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(76, 25);
            this.lblHeader.TabIndex = 51;
            this.lblHeader.Text = "label5";
            // 
            // _tabPagesLocation
            // 
            this._tabPagesLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tabPagesLocation.Controls.Add(this.tabOrtsangabe);
            this._tabPagesLocation.Controls.Add(this.tabKarte);
            this._tabPagesLocation.Location = new System.Drawing.Point(6, 111);
            this._tabPagesLocation.Name = "_tabPagesLocation";
            this._tabPagesLocation.SelectedIndex = 0;
            this._tabPagesLocation.Size = new System.Drawing.Size(803, 532);
            this._tabPagesLocation.TabIndex = 37;
            // 
            // tabOrtsangabe
            // 
            this.tabOrtsangabe.BackColor = System.Drawing.SystemColors.Control;
            this.tabOrtsangabe.Controls.Add(this._lblMarkResults);
            this.tabOrtsangabe.Controls.Add(this._lblShowResultsInExternalBrowser);
            this.tabOrtsangabe.Controls.Add(this._btnShowQueryInClassic);
            this.tabOrtsangabe.Controls.Add(this._lblPrepareForAnalyseMarkedImages);
            this.tabOrtsangabe.Controls.Add(this._lblProgressCaption);
            this.tabOrtsangabe.Controls.Add(this._btnProgressCancel);
            this.tabOrtsangabe.Controls.Add(this._progressbar);
            this.tabOrtsangabe.Controls.Add(this._lblProgressStepCaption);
            this.tabOrtsangabe.Controls.Add(this._lblShowResultsOnMap);
            this.tabOrtsangabe.Controls.Add(this.grpCenter);
            this.tabOrtsangabe.Controls.Add(this.grpParameter);
            this.tabOrtsangabe.Controls.Add(this._imgImage);
            this.tabOrtsangabe.Controls.Add(this.spltComponents);
            this.tabOrtsangabe.Location = new System.Drawing.Point(4, 22);
            this.tabOrtsangabe.Name = "tabOrtsangabe";
            this.tabOrtsangabe.Padding = new System.Windows.Forms.Padding(3);
            this.tabOrtsangabe.Size = new System.Drawing.Size(795, 506);
            this.tabOrtsangabe.TabIndex = 0;
            this.tabOrtsangabe.Text = "Ortsangabe";
            // 
            // _lblShowResultsInExternalBrowser
            // 
            this._lblShowResultsInExternalBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._lblShowResultsInExternalBrowser.AutoSize = true;
            this._lblShowResultsInExternalBrowser.Location = new System.Drawing.Point(641, 420);
            this._lblShowResultsInExternalBrowser.Name = "_lblShowResultsInExternalBrowser";
            this._lblShowResultsInExternalBrowser.Size = new System.Drawing.Size(148, 13);
            this._lblShowResultsInExternalBrowser.TabIndex = 141;
            this._lblShowResultsInExternalBrowser.TabStop = true;
            this._lblShowResultsInExternalBrowser.Text = "im externen Browser anzeigen";
            this._lblShowResultsInExternalBrowser.Visible = false;
            this._lblShowResultsInExternalBrowser.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblShowResultsInExternalBrowserLinkClicked);
            // 
            // _btnShowQueryInClassic
            // 
            this._btnShowQueryInClassic.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnShowQueryInClassic.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnShowQueryInClassic.FlatAppearance.BorderSize = 0;
            this._btnShowQueryInClassic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnShowQueryInClassic.Image = global::com.mivenia.telvoBex.Properties.Resources.classic;
            this._btnShowQueryInClassic.Location = new System.Drawing.Point(9, 416);
            this._btnShowQueryInClassic.Name = "_btnShowQueryInClassic";
            this._btnShowQueryInClassic.Size = new System.Drawing.Size(20, 20);
            this._btnShowQueryInClassic.TabIndex = 124;
            this._btnShowQueryInClassic.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnShowQueryInClassic.UseVisualStyleBackColor = true;
            this._btnShowQueryInClassic.Visible = false;
            this._btnShowQueryInClassic.Click += new System.EventHandler(this.BtnShowQueryInClassicClick);
            // 
            // _lblPrepareForAnalyseMarkedImages
            // 
            this._lblPrepareForAnalyseMarkedImages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._lblPrepareForAnalyseMarkedImages.AutoSize = true;
            this._lblPrepareForAnalyseMarkedImages.Location = new System.Drawing.Point(654, 442);
            this._lblPrepareForAnalyseMarkedImages.Name = "_lblPrepareForAnalyseMarkedImages";
            this._lblPrepareForAnalyseMarkedImages.Size = new System.Drawing.Size(135, 13);
            this._lblPrepareForAnalyseMarkedImages.TabIndex = 140;
            this._lblPrepareForAnalyseMarkedImages.TabStop = true;
            this._lblPrepareForAnalyseMarkedImages.Text = "markierte Bilder analysieren";
            this._lblPrepareForAnalyseMarkedImages.Visible = false;
            this._lblPrepareForAnalyseMarkedImages.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblPrepareForAnalyseMarkedImagesLinkClicked);
            // 
            // _lblProgressCaption
            // 
            this._lblProgressCaption.AutoSize = true;
            this._lblProgressCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblProgressCaption.Location = new System.Drawing.Point(12, 442);
            this._lblProgressCaption.Name = "_lblProgressCaption";
            this._lblProgressCaption.Size = new System.Drawing.Size(92, 13);
            this._lblProgressCaption.TabIndex = 139;
            this._lblProgressCaption.Text = "Progress Topic";
            this._lblProgressCaption.Visible = false;
            // 
            // _btnProgressCancel
            // 
            this._btnProgressCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnProgressCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnProgressCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnProgressCancel.FlatAppearance.BorderSize = 0;
            this._btnProgressCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnProgressCancel.Image = global::com.mivenia.telvoBex.Properties.Resources.cancel;
            this._btnProgressCancel.Location = new System.Drawing.Point(769, 467);
            this._btnProgressCancel.Name = "_btnProgressCancel";
            this._btnProgressCancel.Size = new System.Drawing.Size(20, 20);
            this._btnProgressCancel.TabIndex = 138;
            this._btnProgressCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnProgressCancel.UseVisualStyleBackColor = true;
            this._btnProgressCancel.Visible = false;
            this._btnProgressCancel.Click += new System.EventHandler(this.BtnProgressCancelClick);
            // 
            // _progressbar
            // 
            this._progressbar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._progressbar.Location = new System.Drawing.Point(15, 471);
            this._progressbar.Name = "_progressbar";
            this._progressbar.Size = new System.Drawing.Size(748, 16);
            this._progressbar.TabIndex = 137;
            this._progressbar.Visible = false;
            // 
            // _lblProgressStepCaption
            // 
            this._lblProgressStepCaption.AutoSize = true;
            this._lblProgressStepCaption.Location = new System.Drawing.Point(12, 455);
            this._lblProgressStepCaption.Name = "_lblProgressStepCaption";
            this._lblProgressStepCaption.Size = new System.Drawing.Size(87, 13);
            this._lblProgressStepCaption.TabIndex = 136;
            this._lblProgressStepCaption.Text = "Progress Caption";
            this._lblProgressStepCaption.Visible = false;
            // 
            // _lblShowResultsOnMap
            // 
            this._lblShowResultsOnMap.AutoSize = true;
            this._lblShowResultsOnMap.Enabled = false;
            this._lblShowResultsOnMap.Location = new System.Drawing.Point(37, 420);
            this._lblShowResultsOnMap.Name = "_lblShowResultsOnMap";
            this._lblShowResultsOnMap.Size = new System.Drawing.Size(16, 13);
            this._lblShowResultsOnMap.TabIndex = 135;
            this._lblShowResultsOnMap.TabStop = true;
            this._lblShowResultsOnMap.Text = EmptyCombo;
            this._lblShowResultsOnMap.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BtnShowSearchResultsOnMapClick);
            // 
            // grpCenter
            // 
            this.grpCenter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.grpCenter.Controls.Add(this._btnEnterImageId);
            this.grpCenter.Controls.Add(this._txtEnterImageId);
            this.grpCenter.Controls.Add(this._lblCoordinatesCenter);
            this.grpCenter.Controls.Add(this.lblName);
            this.grpCenter.Controls.Add(this._lblLocationName);
            this.grpCenter.Controls.Add(this.lblCoordinates);
            this.grpCenter.Location = new System.Drawing.Point(9, 178);
            this.grpCenter.Name = "grpCenter";
            this.grpCenter.Size = new System.Drawing.Size(780, 78);
            this.grpCenter.TabIndex = 132;
            this.grpCenter.TabStop = false;
            this.grpCenter.Text = "Zentrum für die Umkreissuche";
            // 
            // _btnEnterImageId
            // 
            this._btnEnterImageId.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnEnterImageId.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnEnterImageId.FlatAppearance.BorderSize = 0;
            this._btnEnterImageId.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnEnterImageId.Image = global::com.mivenia.telvoBex.Properties.Resources.image;
            this._btnEnterImageId.Location = new System.Drawing.Point(11, 17);
            this._btnEnterImageId.Name = "_btnEnterImageId";
            this._btnEnterImageId.Size = new System.Drawing.Size(20, 20);
            this._btnEnterImageId.TabIndex = 123;
            this._btnEnterImageId.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnEnterImageId.UseVisualStyleBackColor = true;
            this._btnEnterImageId.Click += new System.EventHandler(this.BtnEnterImageIdClick);
            // 
            // _txtEnterImageId
            // 
            this._txtEnterImageId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtEnterImageId.Location = new System.Drawing.Point(88, 23);
            this._txtEnterImageId.Name = "_txtEnterImageId";
            this._txtEnterImageId.Size = new System.Drawing.Size(125, 13);
            this._txtEnterImageId.TabIndex = 124;
            this._txtEnterImageId.Visible = false;
            // 
            // _lblCoordinatesCenter
            // 
            this._lblCoordinatesCenter.AutoSize = true;
            this._lblCoordinatesCenter.Location = new System.Drawing.Point(88, 60);
            this._lblCoordinatesCenter.Name = "_lblCoordinatesCenter";
            this._lblCoordinatesCenter.Size = new System.Drawing.Size(16, 13);
            this._lblCoordinatesCenter.TabIndex = 29;
            this._lblCoordinatesCenter.Text = "...";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(11, 41);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 13);
            this.lblName.TabIndex = 27;
            this.lblName.Text = "Name";
            // 
            // _lblLocationName
            // 
            this._lblLocationName.AutoSize = true;
            this._lblLocationName.Location = new System.Drawing.Point(88, 43);
            this._lblLocationName.Name = "_lblLocationName";
            this._lblLocationName.Size = new System.Drawing.Size(16, 13);
            this._lblLocationName.TabIndex = 24;
            this._lblLocationName.Text = "...";
            // 
            // lblCoordinates
            // 
            this.lblCoordinates.AutoSize = true;
            this.lblCoordinates.Location = new System.Drawing.Point(11, 60);
            this.lblCoordinates.Name = "lblCoordinates";
            this.lblCoordinates.Size = new System.Drawing.Size(64, 13);
            this.lblCoordinates.TabIndex = 26;
            this.lblCoordinates.Text = "Koordinaten";
            // 
            // grpParameter
            // 
            this.grpParameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.grpParameter.Controls.Add(this._btnClearSearchParams);
            this.grpParameter.Controls.Add(this._lblCountForLocationAll);
            this.grpParameter.Controls.Add(this.label47);
            this.grpParameter.Controls.Add(this._lblCountCaption);
            this.grpParameter.Controls.Add(this._lblCountForPerson);
            this.grpParameter.Controls.Add(this._lblCountForKeyword);
            this.grpParameter.Controls.Add(this._lblCountForCategory);
            this.grpParameter.Controls.Add(this._cbPerson);
            this.grpParameter.Controls.Add(this._lblPerson);
            this.grpParameter.Controls.Add(this._cbKeyword);
            this.grpParameter.Controls.Add(this._cbCategory);
            this.grpParameter.Controls.Add(this._lblKeyword);
            this.grpParameter.Controls.Add(this._txtRadius);
            this.grpParameter.Controls.Add(this.lblRadius);
            this.grpParameter.Controls.Add(this._lblCategory);
            this.grpParameter.Location = new System.Drawing.Point(9, 262);
            this.grpParameter.Name = "grpParameter";
            this.grpParameter.Size = new System.Drawing.Size(780, 149);
            this.grpParameter.TabIndex = 131;
            this.grpParameter.TabStop = false;
            this.grpParameter.Text = "Suchparameter";
            // 
            // _btnClearSearchParams
            // 
            this._btnClearSearchParams.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnClearSearchParams.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnClearSearchParams.FlatAppearance.BorderSize = 0;
            this._btnClearSearchParams.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnClearSearchParams.Image = global::com.mivenia.telvoBex.Properties.Resources.undo;
            this._btnClearSearchParams.Location = new System.Drawing.Point(429, 14);
            this._btnClearSearchParams.Name = "_btnClearSearchParams";
            this._btnClearSearchParams.Size = new System.Drawing.Size(20, 20);
            this._btnClearSearchParams.TabIndex = 121;
            this._btnClearSearchParams.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnClearSearchParams.UseVisualStyleBackColor = true;
            this._btnClearSearchParams.Visible = false;
            this._btnClearSearchParams.Click += new System.EventHandler(this.BtnClearClick);
            // 
            // _lblCountForLocationAll
            // 
            this._lblCountForLocationAll.AutoSize = true;
            this._lblCountForLocationAll.Location = new System.Drawing.Point(372, 40);
            this._lblCountForLocationAll.Name = "_lblCountForLocationAll";
            this._lblCountForLocationAll.Size = new System.Drawing.Size(16, 13);
            this._lblCountForLocationAll.TabIndex = 120;
            this._lblCountForLocationAll.Text = "...";
            this._lblCountForLocationAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(219, 40);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(21, 13);
            this.label47.TabIndex = 119;
            this.label47.Text = "km";
            // 
            // _lblCountCaption
            // 
            this._lblCountCaption.AutoSize = true;
            this._lblCountCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblCountCaption.Location = new System.Drawing.Point(346, 18);
            this._lblCountCaption.Name = "_lblCountCaption";
            this._lblCountCaption.Size = new System.Drawing.Size(68, 13);
            this._lblCountCaption.TabIndex = 45;
            this._lblCountCaption.Text = "Anzahl Bilder";
            // 
            // _lblCountForPerson
            // 
            this._lblCountForPerson.AutoSize = true;
            this._lblCountForPerson.Location = new System.Drawing.Point(372, 120);
            this._lblCountForPerson.Name = "_lblCountForPerson";
            this._lblCountForPerson.Size = new System.Drawing.Size(16, 13);
            this._lblCountForPerson.TabIndex = 44;
            this._lblCountForPerson.Text = "...";
            this._lblCountForPerson.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lblCountForKeyword
            // 
            this._lblCountForKeyword.AutoSize = true;
            this._lblCountForKeyword.Location = new System.Drawing.Point(372, 93);
            this._lblCountForKeyword.Name = "_lblCountForKeyword";
            this._lblCountForKeyword.Size = new System.Drawing.Size(16, 13);
            this._lblCountForKeyword.TabIndex = 43;
            this._lblCountForKeyword.Text = "...";
            this._lblCountForKeyword.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lblCountForCategory
            // 
            this._lblCountForCategory.AutoSize = true;
            this._lblCountForCategory.Location = new System.Drawing.Point(372, 66);
            this._lblCountForCategory.Name = "_lblCountForCategory";
            this._lblCountForCategory.Size = new System.Drawing.Size(16, 13);
            this._lblCountForCategory.TabIndex = 42;
            this._lblCountForCategory.Text = "...";
            this._lblCountForCategory.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _cbPerson
            // 
            this._cbPerson.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbPerson.FormattingEnabled = true;
            this._cbPerson.Location = new System.Drawing.Point(88, 116);
            this._cbPerson.Name = "_cbPerson";
            this._cbPerson.Size = new System.Drawing.Size(245, 21);
            this._cbPerson.TabIndex = 41;
            // 
            // _lblPerson
            // 
            this._lblPerson.AutoSize = true;
            this._lblPerson.Location = new System.Drawing.Point(11, 120);
            this._lblPerson.Name = "_lblPerson";
            this._lblPerson.Size = new System.Drawing.Size(40, 13);
            this._lblPerson.TabIndex = 40;
            this._lblPerson.Text = "Person";
            // 
            // _cbKeyword
            // 
            this._cbKeyword.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbKeyword.FormattingEnabled = true;
            this._cbKeyword.Location = new System.Drawing.Point(88, 89);
            this._cbKeyword.Name = "_cbKeyword";
            this._cbKeyword.Size = new System.Drawing.Size(245, 21);
            this._cbKeyword.TabIndex = 39;
            // 
            // _cbCategory
            // 
            this._cbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbCategory.FormattingEnabled = true;
            this._cbCategory.Location = new System.Drawing.Point(88, 62);
            this._cbCategory.Name = "_cbCategory";
            this._cbCategory.Size = new System.Drawing.Size(245, 21);
            this._cbCategory.TabIndex = 32;
            // 
            // _lblKeyword
            // 
            this._lblKeyword.AutoSize = true;
            this._lblKeyword.Location = new System.Drawing.Point(11, 93);
            this._lblKeyword.Name = "_lblKeyword";
            this._lblKeyword.Size = new System.Drawing.Size(60, 13);
            this._lblKeyword.TabIndex = 38;
            this._lblKeyword.Text = "Schlagwort";
            // 
            // _txtRadius
            // 
            this._txtRadius.Enabled = false;
            this._txtRadius.Location = new System.Drawing.Point(88, 36);
            this._txtRadius.Name = "_txtRadius";
            this._txtRadius.Size = new System.Drawing.Size(125, 20);
            this._txtRadius.TabIndex = 29;
            // 
            // lblRadius
            // 
            this.lblRadius.AutoSize = true;
            this.lblRadius.Location = new System.Drawing.Point(11, 40);
            this.lblRadius.Name = "lblRadius";
            this.lblRadius.Size = new System.Drawing.Size(40, 13);
            this.lblRadius.TabIndex = 28;
            this.lblRadius.Text = "Radius";
            // 
            // _lblCategory
            // 
            this._lblCategory.AutoSize = true;
            this._lblCategory.Location = new System.Drawing.Point(11, 66);
            this._lblCategory.Name = "_lblCategory";
            this._lblCategory.Size = new System.Drawing.Size(52, 13);
            this._lblCategory.TabIndex = 36;
            this._lblCategory.Text = "Kategorie";
            // 
            // _imgImage
            // 
            this._imgImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._imgImage.BackColor = System.Drawing.Color.WhiteSmoke;
            this._imgImage.ContextMenuStrip = this.contextMenuImage;
            this._imgImage.Image = global::com.mivenia.telvoBex.Properties.Resources.Orte_Nobody_128;
            this._imgImage.Location = new System.Drawing.Point(574, 6);
            this._imgImage.Name = "_imgImage";
            this._imgImage.Size = new System.Drawing.Size(215, 166);
            this._imgImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._imgImage.TabIndex = 123;
            this._imgImage.TabStop = false;
            // 
            // spltComponents
            // 
            this.spltComponents.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.spltComponents.Location = new System.Drawing.Point(6, 6);
            this.spltComponents.Name = "spltComponents";
            // 
            // spltComponents.Panel1
            // 
            this.spltComponents.Panel1.Controls.Add(this._btnDoGeocoding);
            this.spltComponents.Panel1.Controls.Add(this._btnClearLocationInput);
            this.spltComponents.Panel1.Controls.Add(this._txtCountry);
            this.spltComponents.Panel1.Controls.Add(this._lblHdrOriginal);
            this.spltComponents.Panel1.Controls.Add(this._lblCountry);
            this.spltComponents.Panel1.Controls.Add(this._txtAddressName);
            this.spltComponents.Panel1.Controls.Add(this._lblStreetHnr);
            this.spltComponents.Panel1.Controls.Add(this._txtStreetAndHnr);
            this.spltComponents.Panel1.Controls.Add(this._txtState);
            this.spltComponents.Panel1.Controls.Add(this._lblState);
            this.spltComponents.Panel1.Controls.Add(this._txtCity);
            this.spltComponents.Panel1.Controls.Add(this._lblCity);
            this.spltComponents.Panel1.Controls.Add(this.label48);
            this.spltComponents.Panel1.Controls.Add(this._lblPostcode);
            this.spltComponents.Panel1.Controls.Add(this._txtPostcode);
            // 
            // spltComponents.Panel2
            // 
            this.spltComponents.Panel2.Controls.Add(this._btnStreetView);
            this.spltComponents.Panel2.Controls.Add(this._btnTakeGeocodedData);
            this.spltComponents.Panel2.Controls.Add(this._btnShowLocationOnMap);
            this.spltComponents.Panel2.Controls.Add(this._btnTakeCenter);
            this.spltComponents.Panel2.Controls.Add(this._txtApplyCountry);
            this.spltComponents.Panel2.Controls.Add(this._txtApplyState);
            this.spltComponents.Panel2.Controls.Add(this._txtApplyCity);
            this.spltComponents.Panel2.Controls.Add(this._txtApplyPostcode);
            this.spltComponents.Panel2.Controls.Add(this._txtApplyStreetAndHnr);
            this.spltComponents.Panel2.Controls.Add(this._txtApplyName);
            this.spltComponents.Panel2.Controls.Add(this._lblHdrGeocoded);
            this.spltComponents.Size = new System.Drawing.Size(562, 166);
            this.spltComponents.SplitterDistance = 304;
            this.spltComponents.TabIndex = 27;
            // 
            // _btnDoGeocoding
            // 
            this._btnDoGeocoding.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnDoGeocoding.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnDoGeocoding.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnDoGeocoding.FlatAppearance.BorderSize = 0;
            this._btnDoGeocoding.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnDoGeocoding.Image = global::com.mivenia.telvoBex.Properties.Resources.Ort_Geokodieren_16;
            this._btnDoGeocoding.Location = new System.Drawing.Point(276, 141);
            this._btnDoGeocoding.Name = "_btnDoGeocoding";
            this._btnDoGeocoding.Size = new System.Drawing.Size(20, 20);
            this._btnDoGeocoding.TabIndex = 122;
            this._btnDoGeocoding.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnDoGeocoding.UseVisualStyleBackColor = true;
            this._btnDoGeocoding.Visible = false;
            this._btnDoGeocoding.Click += new System.EventHandler(this.BtnDoGeocodingClick);
            // 
            // _btnClearLocationInput
            // 
            this._btnClearLocationInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnClearLocationInput.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnClearLocationInput.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnClearLocationInput.FlatAppearance.BorderSize = 0;
            this._btnClearLocationInput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnClearLocationInput.Image = global::com.mivenia.telvoBex.Properties.Resources.undo;
            this._btnClearLocationInput.Location = new System.Drawing.Point(245, 141);
            this._btnClearLocationInput.Name = "_btnClearLocationInput";
            this._btnClearLocationInput.Size = new System.Drawing.Size(20, 20);
            this._btnClearLocationInput.TabIndex = 118;
            this._btnClearLocationInput.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnClearLocationInput.UseVisualStyleBackColor = true;
            this._btnClearLocationInput.Visible = false;
            this._btnClearLocationInput.Click += new System.EventHandler(this.BtnClearLocationInputClick);
            // 
            // _txtCountry
            // 
            this._txtCountry.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtCountry.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtCountry.Location = new System.Drawing.Point(81, 126);
            this._txtCountry.Name = "_txtCountry";
            this._txtCountry.Size = new System.Drawing.Size(219, 13);
            this._txtCountry.TabIndex = 6;
            // 
            // _lblHdrOriginal
            // 
            this._lblHdrOriginal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblHdrOriginal.Location = new System.Drawing.Point(8, 6);
            this._lblHdrOriginal.Name = "_lblHdrOriginal";
            this._lblHdrOriginal.Size = new System.Drawing.Size(70, 13);
            this._lblHdrOriginal.TabIndex = 117;
            this._lblHdrOriginal.Text = "Eingabe";
            this._lblHdrOriginal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblCountry
            // 
            this._lblCountry.Location = new System.Drawing.Point(8, 126);
            this._lblCountry.Name = "_lblCountry";
            this._lblCountry.Size = new System.Drawing.Size(70, 13);
            this._lblCountry.TabIndex = 13;
            this._lblCountry.Text = "Land";
            this._lblCountry.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _txtAddressName
            // 
            this._txtAddressName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtAddressName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtAddressName.Location = new System.Drawing.Point(81, 26);
            this._txtAddressName.Name = "_txtAddressName";
            this._txtAddressName.Size = new System.Drawing.Size(219, 13);
            this._txtAddressName.TabIndex = 1;
            // 
            // _lblStreetHnr
            // 
            this._lblStreetHnr.Location = new System.Drawing.Point(8, 46);
            this._lblStreetHnr.Name = "_lblStreetHnr";
            this._lblStreetHnr.Size = new System.Drawing.Size(70, 13);
            this._lblStreetHnr.TabIndex = 0;
            this._lblStreetHnr.Text = "Straße";
            this._lblStreetHnr.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _txtStreetAndHnr
            // 
            this._txtStreetAndHnr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtStreetAndHnr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtStreetAndHnr.Location = new System.Drawing.Point(81, 46);
            this._txtStreetAndHnr.Name = "_txtStreetAndHnr";
            this._txtStreetAndHnr.Size = new System.Drawing.Size(219, 13);
            this._txtStreetAndHnr.TabIndex = 2;
            // 
            // _txtState
            // 
            this._txtState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtState.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtState.Location = new System.Drawing.Point(81, 106);
            this._txtState.Name = "_txtState";
            this._txtState.Size = new System.Drawing.Size(219, 13);
            this._txtState.TabIndex = 5;
            // 
            // _lblState
            // 
            this._lblState.Location = new System.Drawing.Point(8, 106);
            this._lblState.Name = "_lblState";
            this._lblState.Size = new System.Drawing.Size(70, 13);
            this._lblState.TabIndex = 10;
            this._lblState.Text = "Bundesland";
            this._lblState.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _txtCity
            // 
            this._txtCity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtCity.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtCity.Location = new System.Drawing.Point(81, 86);
            this._txtCity.Name = "_txtCity";
            this._txtCity.Size = new System.Drawing.Size(219, 13);
            this._txtCity.TabIndex = 4;
            // 
            // _lblCity
            // 
            this._lblCity.Location = new System.Drawing.Point(8, 86);
            this._lblCity.Name = "_lblCity";
            this._lblCity.Size = new System.Drawing.Size(70, 13);
            this._lblCity.TabIndex = 8;
            this._lblCity.Text = "Stadt";
            this._lblCity.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(8, 26);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(70, 13);
            this.label48.TabIndex = 14;
            this.label48.Text = "Ortsname";
            this.label48.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _lblPostcode
            // 
            this._lblPostcode.Location = new System.Drawing.Point(8, 66);
            this._lblPostcode.Name = "_lblPostcode";
            this._lblPostcode.Size = new System.Drawing.Size(70, 13);
            this._lblPostcode.TabIndex = 6;
            this._lblPostcode.Text = "Postleitzahl";
            this._lblPostcode.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _txtPostcode
            // 
            this._txtPostcode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtPostcode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtPostcode.Location = new System.Drawing.Point(81, 66);
            this._txtPostcode.Name = "_txtPostcode";
            this._txtPostcode.Size = new System.Drawing.Size(219, 13);
            this._txtPostcode.TabIndex = 3;
            // 
            // _btnStreetView
            // 
            this._btnStreetView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnStreetView.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnStreetView.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnStreetView.FlatAppearance.BorderSize = 0;
            this._btnStreetView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnStreetView.Image = global::com.mivenia.telvoBex.Properties.Resources.streetview;
            this._btnStreetView.Location = new System.Drawing.Point(225, 141);
            this._btnStreetView.Name = "_btnStreetView";
            this._btnStreetView.Size = new System.Drawing.Size(20, 20);
            this._btnStreetView.TabIndex = 126;
            this._btnStreetView.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnStreetView.UseVisualStyleBackColor = true;
            this._btnStreetView.Visible = false;
            this._btnStreetView.Click += new System.EventHandler(this.BtnStreetViewClick);
            // 
            // _btnTakeGeocodedData
            // 
            this._btnTakeGeocodedData.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnTakeGeocodedData.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnTakeGeocodedData.FlatAppearance.BorderSize = 0;
            this._btnTakeGeocodedData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnTakeGeocodedData.Image = global::com.mivenia.telvoBex.Properties.Resources.Ort_Geokodieren_Uebernehmen_16;
            this._btnTakeGeocodedData.Location = new System.Drawing.Point(1, 141);
            this._btnTakeGeocodedData.Name = "_btnTakeGeocodedData";
            this._btnTakeGeocodedData.Size = new System.Drawing.Size(20, 20);
            this._btnTakeGeocodedData.TabIndex = 125;
            this._btnTakeGeocodedData.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnTakeGeocodedData.UseVisualStyleBackColor = true;
            this._btnTakeGeocodedData.Visible = false;
            this._btnTakeGeocodedData.Click += new System.EventHandler(this.BtnTakeGeocodedDataClick);
            // 
            // _btnShowLocationOnMap
            // 
            this._btnShowLocationOnMap.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnShowLocationOnMap.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnShowLocationOnMap.FlatAppearance.BorderSize = 0;
            this._btnShowLocationOnMap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnShowLocationOnMap.Image = global::com.mivenia.telvoBex.Properties.Resources.Ort_Karte_zeigen_16;
            this._btnShowLocationOnMap.Location = new System.Drawing.Point(55, 141);
            this._btnShowLocationOnMap.Name = "_btnShowLocationOnMap";
            this._btnShowLocationOnMap.Size = new System.Drawing.Size(20, 20);
            this._btnShowLocationOnMap.TabIndex = 124;
            this._btnShowLocationOnMap.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnShowLocationOnMap.UseVisualStyleBackColor = true;
            this._btnShowLocationOnMap.Visible = false;
            this._btnShowLocationOnMap.Click += new System.EventHandler(this.BtnShowLocationOnMapClick);
            // 
            // _btnTakeCenter
            // 
            this._btnTakeCenter.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnTakeCenter.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnTakeCenter.FlatAppearance.BorderSize = 0;
            this._btnTakeCenter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnTakeCenter.Image = global::com.mivenia.telvoBex.Properties.Resources.Ort_Zentrum_16;
            this._btnTakeCenter.Location = new System.Drawing.Point(28, 141);
            this._btnTakeCenter.Name = "_btnTakeCenter";
            this._btnTakeCenter.Size = new System.Drawing.Size(20, 20);
            this._btnTakeCenter.TabIndex = 123;
            this._btnTakeCenter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnTakeCenter.UseVisualStyleBackColor = true;
            this._btnTakeCenter.Visible = false;
            this._btnTakeCenter.Click += new System.EventHandler(this.LblTakeCenterLinkClicked);
            // 
            // _txtApplyCountry
            // 
            this._txtApplyCountry.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtApplyCountry.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtApplyCountry.Location = new System.Drawing.Point(4, 126);
            this._txtApplyCountry.Name = "_txtApplyCountry";
            this._txtApplyCountry.ReadOnly = true;
            this._txtApplyCountry.Size = new System.Drawing.Size(241, 13);
            this._txtApplyCountry.TabIndex = 12;
            // 
            // _txtApplyState
            // 
            this._txtApplyState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtApplyState.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtApplyState.Location = new System.Drawing.Point(4, 106);
            this._txtApplyState.Name = "_txtApplyState";
            this._txtApplyState.ReadOnly = true;
            this._txtApplyState.Size = new System.Drawing.Size(241, 13);
            this._txtApplyState.TabIndex = 11;
            // 
            // _txtApplyCity
            // 
            this._txtApplyCity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtApplyCity.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtApplyCity.Location = new System.Drawing.Point(4, 86);
            this._txtApplyCity.Name = "_txtApplyCity";
            this._txtApplyCity.ReadOnly = true;
            this._txtApplyCity.Size = new System.Drawing.Size(241, 13);
            this._txtApplyCity.TabIndex = 10;
            // 
            // _txtApplyPostcode
            // 
            this._txtApplyPostcode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtApplyPostcode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtApplyPostcode.Location = new System.Drawing.Point(4, 66);
            this._txtApplyPostcode.Name = "_txtApplyPostcode";
            this._txtApplyPostcode.ReadOnly = true;
            this._txtApplyPostcode.Size = new System.Drawing.Size(241, 13);
            this._txtApplyPostcode.TabIndex = 9;
            // 
            // _txtApplyStreetAndHnr
            // 
            this._txtApplyStreetAndHnr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtApplyStreetAndHnr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtApplyStreetAndHnr.Location = new System.Drawing.Point(4, 46);
            this._txtApplyStreetAndHnr.Name = "_txtApplyStreetAndHnr";
            this._txtApplyStreetAndHnr.ReadOnly = true;
            this._txtApplyStreetAndHnr.Size = new System.Drawing.Size(241, 13);
            this._txtApplyStreetAndHnr.TabIndex = 8;
            // 
            // _txtApplyName
            // 
            this._txtApplyName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtApplyName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtApplyName.Location = new System.Drawing.Point(4, 26);
            this._txtApplyName.Name = "_txtApplyName";
            this._txtApplyName.ReadOnly = true;
            this._txtApplyName.Size = new System.Drawing.Size(241, 13);
            this._txtApplyName.TabIndex = 7;
            // 
            // _lblHdrGeocoded
            // 
            this._lblHdrGeocoded.AutoSize = true;
            this._lblHdrGeocoded.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblHdrGeocoded.Location = new System.Drawing.Point(1, 5);
            this._lblHdrGeocoded.Name = "_lblHdrGeocoded";
            this._lblHdrGeocoded.Size = new System.Drawing.Size(67, 13);
            this._lblHdrGeocoded.TabIndex = 0;
            this._lblHdrGeocoded.Text = "geokodiert";
            // 
            // tabKarte
            // 
            this.tabKarte.Controls.Add(this._Browser);
            this.tabKarte.Location = new System.Drawing.Point(4, 22);
            this.tabKarte.Name = "tabKarte";
            this.tabKarte.Size = new System.Drawing.Size(795, 506);
            this.tabKarte.TabIndex = 2;
            this.tabKarte.Text = "Kartenansicht";
            this.tabKarte.UseVisualStyleBackColor = true;
            // 
            // _Browser
            // 
            this._Browser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._Browser.BackColor = System.Drawing.Color.White;
            this._Browser.Location = new System.Drawing.Point(6, 3);
            this._Browser.Name = "_Browser";
            this._Browser.Size = new System.Drawing.Size(783, MaximumNumberOfResults);
            this._Browser.TabIndex = 0;
            this._Browser.Text = "webControl1";
            this._Browser.WebView = this.webView1;
            // 
            // webView1
            // 
            this.webView1.InputMsgFilter = null;
            this.webView1.ObjectForScripting = null;
            this.webView1.Title = null;
            // 
            // _panelSocialMedia
            // 
            this._panelSocialMedia.Location = new System.Drawing.Point(0, 0);
            this._panelSocialMedia.Name = "_panelSocialMedia";
            this._panelSocialMedia.Size = new System.Drawing.Size(200, 100);
            this._panelSocialMedia.TabIndex = 0;
            this._panelSocialMedia.TabStop = true;
            // 
            // _btnSettings
            // 
            this._btnSettings.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnSettings.FlatAppearance.BorderSize = 0;
            this._btnSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSettings.Location = new System.Drawing.Point(0, 0);
            this._btnSettings.Name = "_btnSettings";
            this._btnSettings.Size = new System.Drawing.Size(75, 23);
            this._btnSettings.TabIndex = 0;
            // 
            // _lblMarkResults
            // 
            this._lblMarkResults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._lblMarkResults.AutoSize = true;
            this._lblMarkResults.Location = new System.Drawing.Point(497, 420);
            this._lblMarkResults.Name = "_lblMarkResults";
            this._lblMarkResults.Size = new System.Drawing.Size(108, 13);
            this._lblMarkResults.TabIndex = 142;
            this._lblMarkResults.TabStop = true;
            this._lblMarkResults.Text = "Ergebnisse markieren";
            this._lblMarkResults.Visible = false;
            this._lblMarkResults.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblMarkResultsLinkClicked);
            // 
            // DlgRadiusSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(839, 677);
            this.Controls.Add(this._groupAll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "DlgRadiusSearch";
            this.Text = " ";
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagePropertyBindingSource)).EndInit();
            this.contextMenuImage.ResumeLayout(false);
            this._groupAll.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this._tabPagesLocation.ResumeLayout(false);
            this.tabOrtsangabe.ResumeLayout(false);
            this.tabOrtsangabe.PerformLayout();
            this.grpCenter.ResumeLayout(false);
            this.grpCenter.PerformLayout();
            this.grpParameter.ResumeLayout(false);
            this.grpParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._imgImage)).EndInit();
            this.spltComponents.Panel1.ResumeLayout(false);
            this.spltComponents.Panel1.PerformLayout();
            this.spltComponents.Panel2.ResumeLayout(false);
            this.spltComponents.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spltComponents)).EndInit();
            this.spltComponents.ResumeLayout(false);
            this.tabKarte.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
