namespace com.mivenia.telvoBex.settingpanel.admin.extras.individualquery.dialog
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    partial class DlgOverview
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private IContainer components = null;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgOverview));
            groupBox3 = new GroupBox();
            label14 = new Label();
            _nodeFactorSpin = new NumericUpDown();
            label9 = new Label();
            groupBox1 = new GroupBox();
            _mindestAnzahl = new NumericUpDown();
            label8 = new Label();
            _datumMax = new NumericUpDown();
            _datumMin = new NumericUpDown();
            label7 = new Label();
            label4 = new Label();
            toolStripContainer1 = new ToolStripContainer();
            _canvas = new Lassalle.Flow.AddFlow();
            toolStripContainer2 = new ToolStripContainer();
            _lblMessageNoItems = new Label();
            treeView1 = new TreeView();
            treeView2 = new TreeView();
            treeView3 = new TreeView();
            toolStrip5 = new ToolStrip();
            toolStripButtonShowGrid = new ToolStripButton();
            toolStripButtonPageSetup = new ToolStripButton();
            toolStripButtonPrintPreview = new ToolStripButton();
            toolStripButtonPrint = new ToolStripButton();
            toolStripButtonExportImage = new ToolStripButton();
            toolStripButtonExportVektor = new ToolStripButton();
            toolStrip2 = new ToolStrip();
            toolStripButtonTreeNorth = new ToolStripButton();
            toolStripButtonTreeWest = new ToolStripButton();
            toolStripButtonTreeEast = new ToolStripButton();
            toolStripButtonTreeSouth = new ToolStripButton();
            toolStripButtonTreeRadial = new ToolStripButton();
            toolStrip1 = new ToolStrip();
            toolStripButtonZoomIn = new ToolStripButton();
            toolStripButtonZoomOut = new ToolStripButton();
            toolStripButtonZoomAll = new ToolStripButton();
            toolStripButtonZoomOrig = new ToolStripButton();
            toolStripButtonRefresh = new ToolStripButton();
            toolStrip3 = new ToolStrip();
            toolStripDropDownButtonBegriffe = new ToolStripDropDownButton();
            personenToolStripMenuItemPersonen = new ToolStripMenuItem();
            kategorienToolStripMenuItemKategorien = new ToolStripMenuItem();
            schlagworteToolStripMenuItemSchlagworte = new ToolStripMenuItem();
            orteToolStripMenuItemOrte = new ToolStripMenuItem();
            toolStripComboBoxFavoriten = new ToolStripComboBox();
            toolStripButtonAddKategorie = new ToolStripButton();
            toolStripButtonAddOrt = new ToolStripButton();
            toolStripButtonAddPerson = new ToolStripButton();
            toolStripButtonAddSchlagwort = new ToolStripButton();
            toolStrip4 = new ToolStrip();
            toolStripButtonClear = new ToolStripButton();
            toolStripButtonEinstellungen = new ToolStripButton();
            groupBox2 = new GroupBox();
            _txtStufeN = new TextBox();
            _txtStufe1 = new TextBox();
            label10 = new Label();
            label3 = new Label();
            label1 = new Label();
            label2 = new Label();
            _txtAnzahlTopBegriffe = new NumericUpDown();
            label6 = new Label();
            groupBox4 = new GroupBox();
            _radioDatumOhneBegrenzung = new RadioButton();
            _radioDatumJahr = new RadioButton();
            _txtDatumJahr = new NumericUpDown();
            groupBox5 = new GroupBox();
            _lblCountOrte = new Label();
            _lblCountKategorien = new Label();
            _lblCountSchlagworte = new Label();
            _lblCountPersonen = new Label();
            _chkOrte = new CheckBox();
            _chkKategorien = new CheckBox();
            _chkSchlagworte = new CheckBox();
            _chkPersonen = new CheckBox();
            contextMenuNode = new ContextMenuStrip(components);
            erweiternToolStripMenuItem = new ToolStripMenuItem();
            suchenToolStripMenuItem = new ToolStripMenuItem();
            imBaumAnzeigenToolStripMenuItem = new ToolStripMenuItem();
            verschiebenToolStripMenuItem1 = new ToolStripMenuItem();
            recherchierenToolStripMenuItem = new ToolStripMenuItem();
            tabControl1 = new TabControl();
            tabPageGraph = new TabPage();
            splitContainer9 = new SplitContainer();
            groupBox7 = new GroupBox();
            groupBox6 = new GroupBox();
            tabPageTrees = new TabPage();
            _txtBegriffSucheInBaumen = new TextBox();
            label5 = new Label();
            splitContainer1 = new SplitContainer();
            splitContainer3 = new SplitContainer();
            splitContainer6 = new SplitContainer();
            _lblPathOrte = new Label();
            _tvOrte = new TreeView();
            txtFindOrt = new TextBox();
            splitContainer2 = new SplitContainer();
            splitContainer4 = new SplitContainer();
            splitContainer7 = new SplitContainer();
            _lblPathWorte = new Label();
            _tvWorte = new TreeView();
            txtFindWort = new TextBox();
            splitContainer5 = new SplitContainer();
            splitContainer8 = new SplitContainer();
            _lblPathKategorien = new Label();
            _tvPersonen = new TreeView();
            _tvKategorien = new TreeView();
            txtFindKategorie = new TextBox();
            contextMenuCanvas = new ContextMenuStrip(components);
            personEingebenToolStripMenuItem = new ToolStripMenuItem();
            ortEingebenToolStripMenuItem = new ToolStripMenuItem();
            schlagwortEingebenToolStripMenuItem = new ToolStripMenuItem();
            kategorieEingebenToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem1 = new ToolStripSeparator();
            grafikLöschenToolStripMenuItem = new ToolStripMenuItem();
            contextMenuStripTree = new ContextMenuStrip(components);
            löschenToolStripMenuItem = new ToolStripMenuItem();
            umbenennenToolStripMenuItem = new ToolStripMenuItem();
            verschiebenToolStripMenuItem = new ToolStripMenuItem();
            eineEbeneHöherToolStripMenuItem = new ToolStripMenuItem();
            anAndereStelleToolStripMenuItem = new ToolStripMenuItem();
            inDerGrafikZeigenToolStripMenuItem = new ToolStripMenuItem();
            recherchierenToolStripMenuItem1 = new ToolStripMenuItem();
            _txtKnoten = new TextBox();
            _txtKanten = new TextBox();
            groupBox3.SuspendLayout();
            ((ISupportInitialize)_nodeFactorSpin).BeginInit();
            groupBox1.SuspendLayout();
            ((ISupportInitialize)_mindestAnzahl).BeginInit();
            ((ISupportInitialize)_datumMax).BeginInit();
            ((ISupportInitialize)_datumMin).BeginInit();
            toolStripContainer1.SuspendLayout();
            toolStripContainer2.ContentPanel.SuspendLayout();
            toolStripContainer2.TopToolStripPanel.SuspendLayout();
            toolStripContainer2.SuspendLayout();
            toolStrip5.SuspendLayout();
            toolStrip2.SuspendLayout();
            toolStrip1.SuspendLayout();
            toolStrip3.SuspendLayout();
            toolStrip4.SuspendLayout();
            groupBox2.SuspendLayout();
            ((ISupportInitialize)_txtAnzahlTopBegriffe).BeginInit();
            groupBox4.SuspendLayout();
            ((ISupportInitialize)_txtDatumJahr).BeginInit();
            groupBox5.SuspendLayout();
            contextMenuNode.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPageGraph.SuspendLayout();
            splitContainer9.Panel1.SuspendLayout();
            splitContainer9.Panel2.SuspendLayout();
            splitContainer9.SuspendLayout();
            groupBox7.SuspendLayout();
            groupBox6.SuspendLayout();
            tabPageTrees.SuspendLayout();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            splitContainer3.Panel1.SuspendLayout();
            splitContainer3.Panel2.SuspendLayout();
            splitContainer3.SuspendLayout();
            splitContainer6.Panel1.SuspendLayout();
            splitContainer6.Panel2.SuspendLayout();
            splitContainer6.SuspendLayout();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            splitContainer4.Panel1.SuspendLayout();
            splitContainer4.Panel2.SuspendLayout();
            splitContainer4.SuspendLayout();
            splitContainer7.Panel1.SuspendLayout();
            splitContainer7.Panel2.SuspendLayout();
            splitContainer7.SuspendLayout();
            splitContainer5.Panel1.SuspendLayout();
            splitContainer5.Panel2.SuspendLayout();
            splitContainer5.SuspendLayout();
            splitContainer8.Panel1.SuspendLayout();
            splitContainer8.Panel2.SuspendLayout();
            splitContainer8.SuspendLayout();
            contextMenuCanvas.SuspendLayout();
            contextMenuStripTree.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox3
            // 
            groupBox3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            groupBox3.Controls.Add(label14);
            groupBox3.Controls.Add(_nodeFactorSpin);
            groupBox3.Controls.Add(label9);
            groupBox3.Location = new System.Drawing.Point(403, 339);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(303, 50);
            groupBox3.TabIndex = 75;
            groupBox3.TabStop = false;
            groupBox3.Text = "Layout";
            // 
            // label14
            // 
            label14.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(138, 25);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(68, 13);
            label14.TabIndex = 75;
            label14.Text = "Knotenfaktor";
            // 
            // _nodeFactorSpin
            // 
            _nodeFactorSpin.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _nodeFactorSpin.Location = new System.Drawing.Point(210, 21);
            _nodeFactorSpin.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            _nodeFactorSpin.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            _nodeFactorSpin.Name = "_nodeFactorSpin";
            _nodeFactorSpin.Size = new System.Drawing.Size(41, 20);
            _nodeFactorSpin.TabIndex = 76;
            _nodeFactorSpin.TextAlign = HorizontalAlignment.Center;
            _nodeFactorSpin.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // label9
            // 
            label9.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(6, 25);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(68, 13);
            label9.TabIndex = 73;
            label9.Text = "Kantenfaktor";
            // 
            // groupBox1
            // 
            groupBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            groupBox1.Controls.Add(_mindestAnzahl);
            groupBox1.Controls.Add(label8);
            groupBox1.Controls.Add(_datumMax);
            groupBox1.Controls.Add(_datumMin);
            groupBox1.Controls.Add(label7);
            groupBox1.Controls.Add(label4);
            groupBox1.Location = new System.Drawing.Point(3, 339);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(394, 50);
            groupBox1.TabIndex = 68;
            groupBox1.TabStop = false;
            groupBox1.Text = "Einschränkung der Ergebnismenge";
            // 
            // _mindestAnzahl
            // 
            _mindestAnzahl.Location = new System.Drawing.Point(332, 21);
            _mindestAnzahl.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            _mindestAnzahl.Name = "_mindestAnzahl";
            _mindestAnzahl.Size = new System.Drawing.Size(50, 20);
            _mindestAnzahl.TabIndex = 72;
            _mindestAnzahl.TextAlign = HorizontalAlignment.Center;
            _mindestAnzahl.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // label8
            // 
            label8.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(225, 25);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(103, 13);
            label8.TabIndex = 71;
            label8.Text = "mindestanzahl Bilder";
            // 
            // _datumMax
            // 
            _datumMax.Location = new System.Drawing.Point(163, 21);
            _datumMax.Maximum = new decimal(new int[] { 2015, 0, 0, 0 });
            _datumMax.Minimum = new decimal(new int[] { 1500, 0, 0, 0 });
            _datumMax.Name = "_datumMax";
            _datumMax.Size = new System.Drawing.Size(53, 20);
            _datumMax.TabIndex = 4;
            _datumMax.TextAlign = HorizontalAlignment.Center;
            _datumMax.Value = new decimal(new int[] { 2015, 0, 0, 0 });
            // 
            // _datumMin
            // 
            _datumMin.Location = new System.Drawing.Point(71, 21);
            _datumMin.Maximum = new decimal(new int[] { 2015, 0, 0, 0 });
            _datumMin.Minimum = new decimal(new int[] { 1500, 0, 0, 0 });
            _datumMin.Name = "_datumMin";
            _datumMin.Size = new System.Drawing.Size(53, 20);
            _datumMin.TabIndex = 3;
            _datumMin.TextAlign = HorizontalAlignment.Center;
            _datumMin.Value = new decimal(new int[] { 2015, 0, 0, 0 });
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(138, 25);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(20, 13);
            label7.TabIndex = 2;
            label7.Text = "bis";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(6, 25);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(59, 13);
            label4.TabIndex = 0;
            label4.Text = "Datum von";
            // 
            // toolStripContainer1
            // 
            toolStripContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            toolStripContainer1.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer1.ContentPanel
            // 
            toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(854, 305);
            toolStripContainer1.LeftToolStripPanelVisible = false;
            toolStripContainer1.Location = new System.Drawing.Point(3, 3);
            toolStripContainer1.Name = "toolStripContainer1";
            toolStripContainer1.RightToolStripPanelVisible = false;
            toolStripContainer1.Size = new System.Drawing.Size(854, 330);
            toolStripContainer1.TabIndex = 67;
            toolStripContainer1.Text = "toolStripContainer1";
            // 
            // _canvas
            // 
            _canvas.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            _canvas.DefNodeProp.Shape = new Lassalle.Flow.Shape((Lassalle.Flow.ShapeStyle)21, (Lassalle.Flow.ShapeOrientation)0);
            _canvas.Dock = DockStyle.Fill;
            _canvas.Location = new System.Drawing.Point(0, 0);
            _canvas.Name = "_canvas";
            _canvas.Size = new System.Drawing.Size(919, 205);
            _canvas.TabIndex = 0;
            // 
            // toolStripContainer2
            // 
            toolStripContainer2.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer2.ContentPanel
            // 
            toolStripContainer2.ContentPanel.Controls.Add(_lblMessageNoItems);
            toolStripContainer2.ContentPanel.Controls.Add(_canvas);
            toolStripContainer2.ContentPanel.Controls.Add(treeView1);
            toolStripContainer2.ContentPanel.Controls.Add(treeView2);
            toolStripContainer2.ContentPanel.Controls.Add(treeView3);
            toolStripContainer2.ContentPanel.Size = new System.Drawing.Size(919, 205);
            toolStripContainer2.Dock = DockStyle.Fill;
            toolStripContainer2.LeftToolStripPanelVisible = false;
            toolStripContainer2.Location = new System.Drawing.Point(0, 0);
            toolStripContainer2.Name = "toolStripContainer2";
            toolStripContainer2.RightToolStripPanelVisible = false;
            toolStripContainer2.Size = new System.Drawing.Size(919, 305);
            toolStripContainer2.TabIndex = 68;
            toolStripContainer2.Text = "toolStripContainer2";
            // 
            // toolStripContainer2.TopToolStripPanel
            // 
            toolStripContainer2.TopToolStripPanel.Controls.Add(toolStrip5);
            toolStripContainer2.TopToolStripPanel.Controls.Add(toolStrip2);
            toolStripContainer2.TopToolStripPanel.Controls.Add(toolStrip1);
            toolStripContainer2.TopToolStripPanel.Controls.Add(toolStrip3);
            toolStripContainer2.TopToolStripPanel.Controls.Add(toolStrip4);
            // 
            // _lblMessageNoItems
            // 
            _lblMessageNoItems.AutoSize = true;
            _lblMessageNoItems.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            _lblMessageNoItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            _lblMessageNoItems.ForeColor = System.Drawing.Color.Black;
            _lblMessageNoItems.Location = new System.Drawing.Point(3, 3);
            _lblMessageNoItems.Name = "_lblMessageNoItems";
            _lblMessageNoItems.Size = new System.Drawing.Size(61, 17);
            _lblMessageNoItems.TabIndex = 81;
            _lblMessageNoItems.Text = "label10";
            _lblMessageNoItems.Visible = false;
            // 
            // treeView1
            // 
            treeView1.Anchor = AnchorStyles.Bottom;
            treeView1.Location = new System.Drawing.Point(107, 140);
            treeView1.Name = "treeView1";
            treeView1.Size = new System.Drawing.Size(10, 25);
            treeView1.TabIndex = 66;
            treeView1.Visible = false;
            // 
            // treeView2
            // 
            treeView2.Anchor = AnchorStyles.Bottom;
            treeView2.Location = new System.Drawing.Point(198, 117);
            treeView2.Name = "treeView2";
            treeView2.Size = new System.Drawing.Size(10, 21);
            treeView2.TabIndex = 65;
            treeView2.Visible = false;
            // 
            // treeView3
            // 
            treeView3.Anchor = AnchorStyles.Bottom;
            treeView3.Location = new System.Drawing.Point(353, 103);
            treeView3.Name = "treeView3";
            treeView3.Size = new System.Drawing.Size(10, 23);
            treeView3.TabIndex = 64;
            treeView3.Visible = false;
            // 
            // toolStrip5
            // 
            toolStrip5.Dock = DockStyle.None;
            toolStrip5.Items.AddRange(new ToolStripItem[] {
            toolStripButtonShowGrid,
            toolStripButtonPageSetup,
            toolStripButtonPrintPreview,
            toolStripButtonPrint,
            toolStripButtonExportImage,
            toolStripButtonExportVektor});
            toolStrip5.Location = new System.Drawing.Point(3, 0);
            toolStrip5.Name = "toolStrip5";
            toolStrip5.Size = new System.Drawing.Size(150, 25);
            toolStrip5.TabIndex = 5;
            toolStrip5.Text = "toolStrip5";
            // 
            // toolStripButtonShowGrid
            // 
            toolStripButtonShowGrid.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonShowGrid.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonShowGrid.Image");
            toolStripButtonShowGrid.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonShowGrid.Name = "toolStripButtonShowGrid";
            toolStripButtonShowGrid.Size = new System.Drawing.Size(23, 22);
            toolStripButtonShowGrid.ToolTipText = "Gittternetz mit Seitenbegrenzung anzeigen";
            toolStripButtonShowGrid.Click += new System.EventHandler(this.ToolStripButtonShowGridClick);
            // 
            // toolStripButtonPageSetup
            // 
            toolStripButtonPageSetup.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonPageSetup.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonPageSetup.Image");
            toolStripButtonPageSetup.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonPageSetup.Name = "toolStripButtonPageSetup";
            toolStripButtonPageSetup.Size = new System.Drawing.Size(23, 22);
            toolStripButtonPageSetup.ToolTipText = "Seite einrichten";
            toolStripButtonPageSetup.Click += new System.EventHandler(this.ToolStripButtonPageSetupClick);
            // 
            // toolStripButtonPrintPreview
            // 
            toolStripButtonPrintPreview.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonPrintPreview.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonPrintPreview.Image");
            toolStripButtonPrintPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonPrintPreview.Name = "toolStripButtonPrintPreview";
            toolStripButtonPrintPreview.Size = new System.Drawing.Size(23, 22);
            toolStripButtonPrintPreview.ToolTipText = "Druckvorschau";
            toolStripButtonPrintPreview.Click += new System.EventHandler(this.ToolStripButtonPrintPreviewClick);
            // 
            // toolStripButtonPrint
            // 
            toolStripButtonPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonPrint.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonPrint.Image");
            toolStripButtonPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonPrint.Name = "toolStripButtonPrint";
            toolStripButtonPrint.Size = new System.Drawing.Size(23, 22);
            toolStripButtonPrint.ToolTipText = "Drucken";
            toolStripButtonPrint.Click += new System.EventHandler(this.ToolStripButtonPrintClick);
            // 
            // toolStripButtonExportImage
            // 
            toolStripButtonExportImage.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonExportImage.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonExportImage.Image");
            toolStripButtonExportImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonExportImage.Name = "toolStripButtonExportImage";
            toolStripButtonExportImage.Size = new System.Drawing.Size(23, 22);
            toolStripButtonExportImage.ToolTipText = "Als Bild speichern";
            toolStripButtonExportImage.Click += new System.EventHandler(this.ToolStripButtonExportImageClick);
            // 
            // toolStripButtonExportVektor
            // 
            toolStripButtonExportVektor.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonExportVektor.Image = global::com.mivenia.telvoBex.Properties.Resources.exportVektor;
            toolStripButtonExportVektor.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonExportVektor.Name = "toolStripButtonExportVektor";
            toolStripButtonExportVektor.Size = new System.Drawing.Size(23, 22);
            toolStripButtonExportVektor.ToolTipText = "Als Vektorgrafik speichern";
            toolStripButtonExportVektor.Click += new System.EventHandler(this.ToolStripButtonExportVektorClick);
            // 
            // toolStrip2
            // 
            toolStrip2.Dock = DockStyle.None;
            toolStrip2.Items.AddRange(new ToolStripItem[] {
            toolStripButtonTreeNorth,
            toolStripButtonTreeWest,
            toolStripButtonTreeEast,
            toolStripButtonTreeSouth,
            toolStripButtonTreeRadial});
            toolStrip2.Location = new System.Drawing.Point(23, 25);
            toolStrip2.Name = "toolStrip2";
            toolStrip2.Size = new System.Drawing.Size(127, 25);
            toolStrip2.TabIndex = 2;
            toolStrip2.Text = "toolStrip2";
            // 
            // toolStripButtonTreeNorth
            // 
            toolStripButtonTreeNorth.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonTreeNorth.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonTreeNorth.Image");
            toolStripButtonTreeNorth.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonTreeNorth.Name = "toolStripButtonTreeNorth";
            toolStripButtonTreeNorth.Size = new System.Drawing.Size(23, 22);
            toolStripButtonTreeNorth.Text = "toolStripButton1";
            toolStripButtonTreeNorth.Click += new System.EventHandler(this.ToolStripButtonTreeNorthClick1);
            // 
            // toolStripButtonTreeWest
            // 
            toolStripButtonTreeWest.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonTreeWest.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonTreeWest.Image");
            toolStripButtonTreeWest.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonTreeWest.Name = "toolStripButtonTreeWest";
            toolStripButtonTreeWest.Size = new System.Drawing.Size(23, 22);
            toolStripButtonTreeWest.Text = "toolStripButton1";
            toolStripButtonTreeWest.Click += new System.EventHandler(this.ToolStripButtonTreeWestClick1);
            // 
            // toolStripButtonTreeEast
            // 
            toolStripButtonTreeEast.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonTreeEast.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonTreeEast.Image");
            toolStripButtonTreeEast.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonTreeEast.Name = "toolStripButtonTreeEast";
            toolStripButtonTreeEast.Size = new System.Drawing.Size(23, 22);
            toolStripButtonTreeEast.Text = "toolStripButton2";
            toolStripButtonTreeEast.Click += new System.EventHandler(this.ToolStripButtonTreeEastClick1);
            // 
            // toolStripButtonTreeSouth
            // 
            toolStripButtonTreeSouth.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonTreeSouth.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonTreeSouth.Image");
            toolStripButtonTreeSouth.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonTreeSouth.Name = "toolStripButtonTreeSouth";
            toolStripButtonTreeSouth.Size = new System.Drawing.Size(23, 22);
            toolStripButtonTreeSouth.Text = "toolStripButton3";
            toolStripButtonTreeSouth.Click += new System.EventHandler(this.ToolStripButtonTreeSouthClick1);
            // 
            // toolStripButtonTreeRadial
            // 
            toolStripButtonTreeRadial.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonTreeRadial.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonTreeRadial.Image");
            toolStripButtonTreeRadial.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonTreeRadial.Name = "toolStripButtonTreeRadial";
            toolStripButtonTreeRadial.Size = new System.Drawing.Size(23, 22);
            toolStripButtonTreeRadial.Text = "toolStripButton4";
            toolStripButtonTreeRadial.Click += new System.EventHandler(this.ToolStripButtonTreeRadialClick1);
            // 
            // toolStrip1
            // 
            toolStrip1.Dock = DockStyle.None;
            toolStrip1.Items.AddRange(new ToolStripItem[] {
            toolStripButtonZoomIn,
            toolStripButtonZoomOut,
            toolStripButtonZoomAll,
            toolStripButtonZoomOrig,
            toolStripButtonRefresh});
            toolStrip1.Location = new System.Drawing.Point(3, 50);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(127, 25);
            toolStrip1.TabIndex = 1;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonZoomIn
            // 
            toolStripButtonZoomIn.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonZoomIn.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonZoomIn.Image");
            toolStripButtonZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonZoomIn.Name = "toolStripButtonZoomIn";
            toolStripButtonZoomIn.Size = new System.Drawing.Size(23, 22);
            toolStripButtonZoomIn.Text = "toolStripButton1";
            toolStripButtonZoomIn.Click += new System.EventHandler(this.ToolStripButtonZoomInClick);
            // 
            // toolStripButtonZoomOut
            // 
            toolStripButtonZoomOut.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonZoomOut.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonZoomOut.Image");
            toolStripButtonZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonZoomOut.Name = "toolStripButtonZoomOut";
            toolStripButtonZoomOut.Size = new System.Drawing.Size(23, 22);
            toolStripButtonZoomOut.Text = "toolStripButton1";
            toolStripButtonZoomOut.Click += new System.EventHandler(this.ToolStripButtonZoomOutClick);
            // 
            // toolStripButtonZoomAll
            // 
            toolStripButtonZoomAll.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonZoomAll.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonZoomAll.Image");
            toolStripButtonZoomAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonZoomAll.Name = "toolStripButtonZoomAll";
            toolStripButtonZoomAll.Size = new System.Drawing.Size(23, 22);
            toolStripButtonZoomAll.Text = "toolStripButton1";
            toolStripButtonZoomAll.Click += new System.EventHandler(this.ToolStripButtonZoomAllClick);
            // 
            // toolStripButtonZoomOrig
            // 
            toolStripButtonZoomOrig.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonZoomOrig.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonZoomOrig.Image");
            toolStripButtonZoomOrig.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonZoomOrig.Name = "toolStripButtonZoomOrig";
            toolStripButtonZoomOrig.Size = new System.Drawing.Size(23, 22);
            toolStripButtonZoomOrig.Text = "toolStripButton1";
            toolStripButtonZoomOrig.Click += new System.EventHandler(this.ToolStripButtonZoomOrigClick);
            // 
            // toolStripButtonRefresh
            // 
            toolStripButtonRefresh.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonRefresh.Image = global::com.mivenia.telvoBex.Properties.Resources.Refresh;
            toolStripButtonRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            toolStripButtonRefresh.Size = new System.Drawing.Size(23, 22);
            toolStripButtonRefresh.ToolTipText = "Grafik neu anzeigen";
            toolStripButtonRefresh.Click += new System.EventHandler(this.ToolStripButtonRefreshClick);
            // 
            // toolStrip3
            // 
            toolStrip3.Dock = DockStyle.None;
            toolStrip3.Items.AddRange(new ToolStripItem[] {
            toolStripDropDownButtonBegriffe,
            toolStripComboBoxFavoriten,
            toolStripButtonAddKategorie,
            toolStripButtonAddOrt,
            toolStripButtonAddPerson,
            toolStripButtonAddSchlagwort});
            toolStrip3.Location = new System.Drawing.Point(130, 50);
            toolStrip3.Name = "toolStrip3";
            toolStrip3.Size = new System.Drawing.Size(335, 25);
            toolStrip3.TabIndex = 3;
            // 
            // toolStripDropDownButtonBegriffe
            // 
            toolStripDropDownButtonBegriffe.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripDropDownButtonBegriffe.DropDownItems.AddRange(new ToolStripItem[] {
            personenToolStripMenuItemPersonen,
            kategorienToolStripMenuItemKategorien,
            schlagworteToolStripMenuItemSchlagworte,
            orteToolStripMenuItemOrte});
            toolStripDropDownButtonBegriffe.Image = (System.Drawing.Image)resources.GetObject("toolStripDropDownButtonBegriffe.Image");
            toolStripDropDownButtonBegriffe.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripDropDownButtonBegriffe.Name = "toolStripDropDownButtonBegriffe";
            toolStripDropDownButtonBegriffe.Size = new System.Drawing.Size(29, 22);
            toolStripDropDownButtonBegriffe.Text = "toolStripDropDownButton1";
            // 
            // personenToolStripMenuItemPersonen
            // 
            personenToolStripMenuItemPersonen.Image = global::com.mivenia.telvoBex.Properties.Resources.Person;
            personenToolStripMenuItemPersonen.Name = "personenToolStripMenuItemPersonen";
            personenToolStripMenuItemPersonen.Size = new System.Drawing.Size(139, 22);
            personenToolStripMenuItemPersonen.Text = "Personen";
            personenToolStripMenuItemPersonen.Click += new System.EventHandler(this.PersonenToolStripMenuItemPersonenClick1);
            // 
            // kategorienToolStripMenuItemKategorien
            // 
            kategorienToolStripMenuItemKategorien.Image = global::com.mivenia.telvoBex.Properties.Resources.Kategorie;
            kategorienToolStripMenuItemKategorien.Name = "kategorienToolStripMenuItemKategorien";
            kategorienToolStripMenuItemKategorien.Size = new System.Drawing.Size(139, 22);
            kategorienToolStripMenuItemKategorien.Text = "Kategorien";
            kategorienToolStripMenuItemKategorien.Click += new System.EventHandler(this.KategorienToolStripMenuItemKategorienClick1);
            // 
            // schlagworteToolStripMenuItemSchlagworte
            // 
            schlagworteToolStripMenuItemSchlagworte.Image = global::com.mivenia.telvoBex.Properties.Resources.Schlagwort;
            schlagworteToolStripMenuItemSchlagworte.Name = "schlagworteToolStripMenuItemSchlagworte";
            schlagworteToolStripMenuItemSchlagworte.Size = new System.Drawing.Size(139, 22);
            schlagworteToolStripMenuItemSchlagworte.Text = "Schlagworte";
            schlagworteToolStripMenuItemSchlagworte.Click += new System.EventHandler(this.SchlagworteToolStripMenuItemSchlagworteClick1);
            // 
            // orteToolStripMenuItemOrte
            // 
            orteToolStripMenuItemOrte.Image = global::com.mivenia.telvoBex.Properties.Resources.Ort;
            orteToolStripMenuItemOrte.Name = "orteToolStripMenuItemOrte";
            orteToolStripMenuItemOrte.Size = new System.Drawing.Size(139, 22);
            orteToolStripMenuItemOrte.Text = "Orte";
            orteToolStripMenuItemOrte.Click += new System.EventHandler(this.OrteToolStripMenuItemOrteClick1);
            // 
            // toolStripComboBoxFavoriten
            // 
            toolStripComboBoxFavoriten.DropDownStyle = ComboBoxStyle.DropDownList;
            toolStripComboBoxFavoriten.Name = "toolStripComboBoxFavoriten";
            toolStripComboBoxFavoriten.Size = new System.Drawing.Size(200, 25);
            // 
            // toolStripButtonAddKategorie
            // 
            toolStripButtonAddKategorie.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonAddKategorie.Image = global::com.mivenia.telvoBex.Properties.Resources.Kategorie;
            toolStripButtonAddKategorie.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonAddKategorie.Name = "toolStripButtonAddKategorie";
            toolStripButtonAddKategorie.Size = new System.Drawing.Size(23, 22);
            toolStripButtonAddKategorie.ToolTipText = "Eine Kategorie als Ausgangspunkt wählen";
            toolStripButtonAddKategorie.Click += new System.EventHandler(this.ToolStripButtonAddKategorieClick);
            // 
            // toolStripButtonAddOrt
            // 
            toolStripButtonAddOrt.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonAddOrt.Image = global::com.mivenia.telvoBex.Properties.Resources.Ort;
            toolStripButtonAddOrt.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonAddOrt.Name = "toolStripButtonAddOrt";
            toolStripButtonAddOrt.Size = new System.Drawing.Size(23, 22);
            toolStripButtonAddOrt.ToolTipText = "Einen Ort als Ausgangspunkt wählen";
            toolStripButtonAddOrt.Click += new System.EventHandler(this.ToolStripButtonAddOrtClick);
            // 
            // toolStripButtonAddPerson
            // 
            toolStripButtonAddPerson.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonAddPerson.Image = global::com.mivenia.telvoBex.Properties.Resources.Person;
            toolStripButtonAddPerson.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonAddPerson.Name = "toolStripButtonAddPerson";
            toolStripButtonAddPerson.Size = new System.Drawing.Size(23, 22);
            toolStripButtonAddPerson.ToolTipText = "Eine Person als Ausgangspunkt wählen";
            toolStripButtonAddPerson.Click += new System.EventHandler(this.ToolStripButtonAddPersonClick);
            // 
            // toolStripButtonAddSchlagwort
            // 
            toolStripButtonAddSchlagwort.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonAddSchlagwort.Image = global::com.mivenia.telvoBex.Properties.Resources.Schlagwort;
            toolStripButtonAddSchlagwort.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonAddSchlagwort.Name = "toolStripButtonAddSchlagwort";
            toolStripButtonAddSchlagwort.Size = new System.Drawing.Size(23, 22);
            toolStripButtonAddSchlagwort.ToolTipText = "Ein Schlagwort als Ausgangspunkt wählen";
            toolStripButtonAddSchlagwort.Click += new System.EventHandler(this.ToolStripButtonAddSchlagwortClick);
            // 
            // toolStrip4
            // 
            toolStrip4.Dock = DockStyle.None;
            toolStrip4.Items.AddRange(new ToolStripItem[] {
            toolStripButtonClear,
            toolStripButtonEinstellungen});
            toolStrip4.Location = new System.Drawing.Point(92, 75);
            toolStrip4.Name = "toolStrip4";
            toolStrip4.Size = new System.Drawing.Size(58, 25);
            toolStrip4.TabIndex = 4;
            toolStrip4.Text = "toolStrip4";
            // 
            // toolStripButtonClear
            // 
            toolStripButtonClear.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonClear.Image = global::com.mivenia.telvoBex.Properties.Resources.closePopup;
            toolStripButtonClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonClear.Name = "toolStripButtonClear";
            toolStripButtonClear.Size = new System.Drawing.Size(23, 22);
            toolStripButtonClear.ToolTipText = "Grafik löschen";
            toolStripButtonClear.Click += new System.EventHandler(this.ToolStripButtonClearClick);
            // 
            // toolStripButtonEinstellungen
            // 
            toolStripButtonEinstellungen.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonEinstellungen.Image = global::com.mivenia.telvoBex.Properties.Resources.Configure_16;
            toolStripButtonEinstellungen.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonEinstellungen.Name = "toolStripButtonEinstellungen";
            toolStripButtonEinstellungen.Size = new System.Drawing.Size(23, 22);
            toolStripButtonEinstellungen.ToolTipText = "Einstellungen anzeigen / verstecken";
            toolStripButtonEinstellungen.Click += new System.EventHandler(this.ToolStripButtonEinstellungenClick);
            // 
            // groupBox2
            // 
            groupBox2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            groupBox2.Controls.Add(_txtStufeN);
            groupBox2.Controls.Add(_txtStufe1);
            groupBox2.Controls.Add(label10);
            groupBox2.Controls.Add(label3);
            groupBox2.Location = new System.Drawing.Point(167, 4);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(159, 81);
            groupBox2.TabIndex = 77;
            groupBox2.TabStop = false;
            groupBox2.Text = "Mindestanzahl Bilder";
            // 
            // _txtStufeN
            // 
            _txtStufeN.Location = new System.Drawing.Point(80, 52);
            _txtStufeN.Name = "_txtStufeN";
            _txtStufeN.Size = new System.Drawing.Size(53, 20);
            _txtStufeN.TabIndex = 88;
            // 
            // _txtStufe1
            // 
            _txtStufe1.Location = new System.Drawing.Point(80, 24);
            _txtStufe1.Name = "_txtStufe1";
            _txtStufe1.Size = new System.Drawing.Size(53, 20);
            _txtStufe1.TabIndex = 87;
            // 
            // label10
            // 
            label10.Anchor = AnchorStyles.Left;
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(10, 56);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(63, 13);
            label10.TabIndex = 77;
            label10.Text = "Erweiterung";
            label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Left;
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(10, 28);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(44, 13);
            label3.TabIndex = 71;
            label3.Text = "1. Stufe";
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(11, 28);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(41, 13);
            label1.TabIndex = 75;
            label1.Text = "Knoten";
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(11, 56);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(41, 13);
            label2.TabIndex = 73;
            label2.Text = "Kanten";
            // 
            // _txtAnzahlTopBegriffe
            // 
            _txtAnzahlTopBegriffe.Location = new System.Drawing.Point(13, 52);
            _txtAnzahlTopBegriffe.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            _txtAnzahlTopBegriffe.Name = "_txtAnzahlTopBegriffe";
            _txtAnzahlTopBegriffe.Size = new System.Drawing.Size(50, 20);
            _txtAnzahlTopBegriffe.TabIndex = 82;
            _txtAnzahlTopBegriffe.TextAlign = HorizontalAlignment.Center;
            _txtAnzahlTopBegriffe.Value = new decimal(new int[] { 30, 0, 0, 0 });
            _txtAnzahlTopBegriffe.ValueChanged += new System.EventHandler(this.TxtAnzahlTopBegriffeValueChanged);
            // 
            // label6
            // 
            label6.Anchor = AnchorStyles.Left;
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(10, 28);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(103, 13);
            label6.TabIndex = 81;
            label6.Text = "Anzahl in Combobox";
            // 
            // groupBox4
            // 
            groupBox4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            groupBox4.Controls.Add(_radioDatumOhneBegrenzung);
            groupBox4.Controls.Add(_radioDatumJahr);
            groupBox4.Controls.Add(_txtDatumJahr);
            groupBox4.Location = new System.Drawing.Point(6, 4);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new System.Drawing.Size(151, 81);
            groupBox4.TabIndex = 76;
            groupBox4.TabStop = false;
            groupBox4.Text = "Datum";
            // 
            // _radioDatumOhneBegrenzung
            // 
            _radioDatumOhneBegrenzung.AutoSize = true;
            _radioDatumOhneBegrenzung.Location = new System.Drawing.Point(11, 54);
            _radioDatumOhneBegrenzung.Name = "_radioDatumOhneBegrenzung";
            _radioDatumOhneBegrenzung.Size = new System.Drawing.Size(109, 17);
            _radioDatumOhneBegrenzung.TabIndex = 78;
            _radioDatumOhneBegrenzung.Text = "ohne Begrenzung";
            _radioDatumOhneBegrenzung.UseVisualStyleBackColor = true;
            _radioDatumOhneBegrenzung.CheckedChanged += new System.EventHandler(this.RadioDatumOhneBegrenzungCheckedChanged);
            // 
            // _radioDatumJahr
            // 
            _radioDatumJahr.AutoSize = true;
            _radioDatumJahr.Checked = true;
            _radioDatumJahr.Location = new System.Drawing.Point(11, 26);
            _radioDatumJahr.Name = "_radioDatumJahr";
            _radioDatumJahr.Size = new System.Drawing.Size(59, 17);
            _radioDatumJahr.TabIndex = 77;
            _radioDatumJahr.TabStop = true;
            _radioDatumJahr.Text = "Im Jahr";
            _radioDatumJahr.UseVisualStyleBackColor = true;
            _radioDatumJahr.CheckedChanged += new System.EventHandler(this.RadioDatumJahrCheckedChanged);
            // 
            // _txtDatumJahr
            // 
            _txtDatumJahr.Location = new System.Drawing.Point(74, 24);
            _txtDatumJahr.Maximum = new decimal(new int[] { 2015, 0, 0, 0 });
            _txtDatumJahr.Minimum = new decimal(new int[] { 1500, 0, 0, 0 });
            _txtDatumJahr.Name = "_txtDatumJahr";
            _txtDatumJahr.Size = new System.Drawing.Size(53, 20);
            _txtDatumJahr.TabIndex = 75;
            _txtDatumJahr.TextAlign = HorizontalAlignment.Center;
            _txtDatumJahr.Value = new decimal(new int[] { 2015, 0, 0, 0 });
            // 
            // groupBox5
            // 
            groupBox5.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            groupBox5.Controls.Add(_lblCountOrte);
            groupBox5.Controls.Add(_lblCountKategorien);
            groupBox5.Controls.Add(_lblCountSchlagworte);
            groupBox5.Controls.Add(_lblCountPersonen);
            groupBox5.Controls.Add(_chkOrte);
            groupBox5.Controls.Add(_chkKategorien);
            groupBox5.Controls.Add(_chkSchlagworte);
            groupBox5.Controls.Add(_chkPersonen);
            groupBox5.Location = new System.Drawing.Point(476, 4);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new System.Drawing.Size(252, 81);
            groupBox5.TabIndex = 78;
            groupBox5.TabStop = false;
            groupBox5.Text = "Anzeige";
            // 
            // _lblCountOrte
            // 
            _lblCountOrte.Anchor = AnchorStyles.Left;
            _lblCountOrte.AutoSize = true;
            _lblCountOrte.Location = new System.Drawing.Point(96, 56);
            _lblCountOrte.Name = "_lblCountOrte";
            _lblCountOrte.Size = new System.Drawing.Size(10, 13);
            _lblCountOrte.TabIndex = 84;
            _lblCountOrte.Text = "-";
            _lblCountOrte.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblCountKategorien
            // 
            _lblCountKategorien.Anchor = AnchorStyles.Left;
            _lblCountKategorien.AutoSize = true;
            _lblCountKategorien.Location = new System.Drawing.Point(96, 28);
            _lblCountKategorien.Name = "_lblCountKategorien";
            _lblCountKategorien.Size = new System.Drawing.Size(10, 13);
            _lblCountKategorien.TabIndex = 84;
            _lblCountKategorien.Text = "-";
            _lblCountKategorien.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblCountSchlagworte
            // 
            _lblCountSchlagworte.Anchor = AnchorStyles.Left;
            _lblCountSchlagworte.AutoSize = true;
            _lblCountSchlagworte.Location = new System.Drawing.Point(218, 56);
            _lblCountSchlagworte.Name = "_lblCountSchlagworte";
            _lblCountSchlagworte.Size = new System.Drawing.Size(10, 13);
            _lblCountSchlagworte.TabIndex = 85;
            _lblCountSchlagworte.Text = "-";
            _lblCountSchlagworte.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblCountPersonen
            // 
            _lblCountPersonen.Anchor = AnchorStyles.Left;
            _lblCountPersonen.AutoSize = true;
            _lblCountPersonen.Location = new System.Drawing.Point(218, 28);
            _lblCountPersonen.Name = "_lblCountPersonen";
            _lblCountPersonen.Size = new System.Drawing.Size(10, 13);
            _lblCountPersonen.TabIndex = 83;
            _lblCountPersonen.Text = "-";
            _lblCountPersonen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _chkOrte
            // 
            _chkOrte.AutoSize = true;
            _chkOrte.Checked = true;
            _chkOrte.CheckState = CheckState.Checked;
            _chkOrte.Location = new System.Drawing.Point(14, 54);
            _chkOrte.Name = "_chkOrte";
            _chkOrte.Size = new System.Drawing.Size(46, 17);
            _chkOrte.TabIndex = 84;
            _chkOrte.Text = "Orte";
            _chkOrte.UseVisualStyleBackColor = true;
            // 
            // _chkKategorien
            // 
            _chkKategorien.AutoSize = true;
            _chkKategorien.Checked = true;
            _chkKategorien.CheckState = CheckState.Checked;
            _chkKategorien.Location = new System.Drawing.Point(14, 26);
            _chkKategorien.Name = "_chkKategorien";
            _chkKategorien.Size = new System.Drawing.Size(77, 17);
            _chkKategorien.TabIndex = 83;
            _chkKategorien.Text = "Kategorien";
            _chkKategorien.UseVisualStyleBackColor = true;
            // 
            // _chkSchlagworte
            // 
            _chkSchlagworte.AutoSize = true;
            _chkSchlagworte.Checked = true;
            _chkSchlagworte.CheckState = CheckState.Checked;
            _chkSchlagworte.Location = new System.Drawing.Point(126, 54);
            _chkSchlagworte.Name = "_chkSchlagworte";
            _chkSchlagworte.Size = new System.Drawing.Size(85, 17);
            _chkSchlagworte.TabIndex = 82;
            _chkSchlagworte.Text = "Schlagworte";
            _chkSchlagworte.UseVisualStyleBackColor = true;
            // 
            // _chkPersonen
            // 
            _chkPersonen.AutoSize = true;
            _chkPersonen.Checked = true;
            _chkPersonen.CheckState = CheckState.Checked;
            _chkPersonen.Location = new System.Drawing.Point(126, 26);
            _chkPersonen.Name = "_chkPersonen";
            _chkPersonen.Size = new System.Drawing.Size(71, 17);
            _chkPersonen.TabIndex = 81;
            _chkPersonen.Text = "Personen";
            _chkPersonen.UseVisualStyleBackColor = true;
            // 
            // contextMenuNode
            // 
            contextMenuNode.Items.AddRange(new ToolStripItem[] {
            erweiternToolStripMenuItem,
            suchenToolStripMenuItem,
            imBaumAnzeigenToolStripMenuItem,
            verschiebenToolStripMenuItem1,
            recherchierenToolStripMenuItem});
            contextMenuNode.Name = "contextMenuNode";
            contextMenuNode.Size = new System.Drawing.Size(173, 114);
            // 
            // erweiternToolStripMenuItem
            // 
            erweiternToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("erweiternToolStripMenuItem.Image");
            erweiternToolStripMenuItem.Name = "erweiternToolStripMenuItem";
            erweiternToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            erweiternToolStripMenuItem.Text = "Erweitern";
            erweiternToolStripMenuItem.Click += new System.EventHandler(this.ErweiternToolStripMenuItemClick);
            // 
            // suchenToolStripMenuItem
            // 
            suchenToolStripMenuItem.Image = global::com.mivenia.telvoBex.Properties.Resources.Find;
            suchenToolStripMenuItem.Name = "suchenToolStripMenuItem";
            suchenToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            suchenToolStripMenuItem.Text = "Suchen";
            suchenToolStripMenuItem.Click += new System.EventHandler(this.SuchenToolStripMenuItemClick);
            // 
            // imBaumAnzeigenToolStripMenuItem
            // 
            imBaumAnzeigenToolStripMenuItem.Image = global::com.mivenia.telvoBex.Properties.Resources.TreeNorth_16;
            imBaumAnzeigenToolStripMenuItem.Name = "imBaumAnzeigenToolStripMenuItem";
            imBaumAnzeigenToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            imBaumAnzeigenToolStripMenuItem.Text = "Im Baum anzeigen";
            imBaumAnzeigenToolStripMenuItem.Click += new System.EventHandler(this.ImBaumAnzeigenToolStripMenuItemClick);
            // 
            // verschiebenToolStripMenuItem1
            // 
            verschiebenToolStripMenuItem1.Image = global::com.mivenia.telvoBex.Properties.Resources.MoveNode;
            verschiebenToolStripMenuItem1.Name = "verschiebenToolStripMenuItem1";
            verschiebenToolStripMenuItem1.Size = new System.Drawing.Size(172, 22);
            verschiebenToolStripMenuItem1.Text = "Verschieben";
            verschiebenToolStripMenuItem1.Click += new System.EventHandler(this.VerschiebenToolStripMenuItem1Click);
            // 
            // recherchierenToolStripMenuItem
            // 
            recherchierenToolStripMenuItem.Image = global::com.mivenia.telvoBex.Properties.Resources.Connected;
            recherchierenToolStripMenuItem.Name = "recherchierenToolStripMenuItem";
            recherchierenToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            recherchierenToolStripMenuItem.Text = "Recherchieren";
            recherchierenToolStripMenuItem.Click += new System.EventHandler(this.RecherchierenToolStripMenuItemClick);
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPageGraph);
            tabControl1.Controls.Add(tabPageTrees);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Location = new System.Drawing.Point(9, 9);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(933, 435);
            tabControl1.TabIndex = 79;
            // 
            // tabPageGraph
            // 
            tabPageGraph.Controls.Add(splitContainer9);
            tabPageGraph.Location = new System.Drawing.Point(4, 22);
            tabPageGraph.Name = "tabPageGraph";
            tabPageGraph.Padding = new Padding(3);
            tabPageGraph.Size = new System.Drawing.Size(925, 409);
            tabPageGraph.TabIndex = 0;
            tabPageGraph.Text = "Grafik";
            tabPageGraph.UseVisualStyleBackColor = true;
            // 
            // splitContainer9
            // 
            splitContainer9.Dock = DockStyle.Fill;
            splitContainer9.FixedPanel = FixedPanel.Panel2;
            splitContainer9.IsSplitterFixed = true;
            splitContainer9.Location = new System.Drawing.Point(3, 3);
            splitContainer9.Name = "splitContainer9";
            splitContainer9.Orientation = Orientation.Horizontal;
            // 
            // splitContainer9.Panel1
            // 
            splitContainer9.Panel1.Controls.Add(toolStripContainer2);
            // 
            // splitContainer9.Panel2
            // 
            splitContainer9.Panel2.Controls.Add(groupBox4);
            splitContainer9.Panel2.Controls.Add(groupBox7);
            splitContainer9.Panel2.Controls.Add(groupBox6);
            splitContainer9.Panel2.Controls.Add(groupBox5);
            splitContainer9.Panel2.Controls.Add(groupBox2);
            splitContainer9.Size = new System.Drawing.Size(919, 403);
            splitContainer9.SplitterDistance = 305;
            splitContainer9.TabIndex = 84;
            // 
            // groupBox7
            // 
            groupBox7.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            groupBox7.Controls.Add(_txtAnzahlTopBegriffe);
            groupBox7.Controls.Add(label6);
            groupBox7.Location = new System.Drawing.Point(738, 4);
            groupBox7.Name = "groupBox7";
            groupBox7.Size = new System.Drawing.Size(128, 81);
            groupBox7.TabIndex = 83;
            groupBox7.TabStop = false;
            groupBox7.Text = "Top Begriffe";
            // 
            // groupBox6
            // 
            groupBox6.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            groupBox6.Controls.Add(_txtKanten);
            groupBox6.Controls.Add(_txtKnoten);
            groupBox6.Controls.Add(label2);
            groupBox6.Controls.Add(label1);
            groupBox6.Location = new System.Drawing.Point(336, 4);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new System.Drawing.Size(130, 81);
            groupBox6.TabIndex = 79;
            groupBox6.TabStop = false;
            groupBox6.Text = "Layout";
            // 
            // tabPageTrees
            // 
            tabPageTrees.Controls.Add(_txtBegriffSucheInBaumen);
            tabPageTrees.Controls.Add(label5);
            tabPageTrees.Controls.Add(splitContainer1);
            tabPageTrees.Location = new System.Drawing.Point(4, 22);
            tabPageTrees.Name = "tabPageTrees";
            tabPageTrees.Padding = new Padding(3);
            tabPageTrees.Size = new System.Drawing.Size(925, 409);
            tabPageTrees.TabIndex = 1;
            tabPageTrees.Text = "Bäume";
            tabPageTrees.UseVisualStyleBackColor = true;
            // 
            // _txtBegriffSucheInBaumen
            // 
            _txtBegriffSucheInBaumen.Location = new System.Drawing.Point(161, 11);
            _txtBegriffSucheInBaumen.Name = "_txtBegriffSucheInBaumen";
            _txtBegriffSucheInBaumen.Size = new System.Drawing.Size(201, 20);
            _txtBegriffSucheInBaumen.TabIndex = 2;
            _txtBegriffSucheInBaumen.TextChanged += new System.EventHandler(this.TxtBegriffSucheInBaumenTextChanged);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(6, 14);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(149, 13);
            label5.TabIndex = 1;
            label5.Text = "Begriff in den Bäumen suchen";
            // 
            // splitContainer1
            // 
            splitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            splitContainer1.Location = new System.Drawing.Point(3, 37);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(splitContainer3);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(splitContainer2);
            splitContainer1.Size = new System.Drawing.Size(919, 369);
            splitContainer1.SplitterDistance = 296;
            splitContainer1.TabIndex = 0;
            // 
            // splitContainer3
            // 
            splitContainer3.Dock = DockStyle.Fill;
            splitContainer3.FixedPanel = FixedPanel.Panel2;
            splitContainer3.IsSplitterFixed = true;
            splitContainer3.Location = new System.Drawing.Point(0, 0);
            splitContainer3.Name = "splitContainer3";
            splitContainer3.Orientation = Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            splitContainer3.Panel1.Controls.Add(splitContainer6);
            // 
            // splitContainer3.Panel2
            // 
            splitContainer3.Panel2.Controls.Add(txtFindOrt);
            splitContainer3.Size = new System.Drawing.Size(296, 369);
            splitContainer3.SplitterDistance = 340;
            splitContainer3.TabIndex = 80;
            // 
            // splitContainer6
            // 
            splitContainer6.Dock = DockStyle.Fill;
            splitContainer6.FixedPanel = FixedPanel.Panel1;
            splitContainer6.Location = new System.Drawing.Point(0, 0);
            splitContainer6.Name = "splitContainer6";
            splitContainer6.Orientation = Orientation.Horizontal;
            // 
            // splitContainer6.Panel1
            // 
            splitContainer6.Panel1.Controls.Add(_lblPathOrte);
            // 
            // splitContainer6.Panel2
            // 
            splitContainer6.Panel2.Controls.Add(_tvOrte);
            splitContainer6.Size = new System.Drawing.Size(296, 340);
            splitContainer6.SplitterDistance = 25;
            splitContainer6.TabIndex = 80;
            // 
            // _lblPathOrte
            // 
            _lblPathOrte.Dock = DockStyle.Fill;
            _lblPathOrte.Location = new System.Drawing.Point(0, 0);
            _lblPathOrte.Name = "_lblPathOrte";
            _lblPathOrte.Size = new System.Drawing.Size(296, 25);
            _lblPathOrte.TabIndex = 0;
            _lblPathOrte.Text = "...";
            _lblPathOrte.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tvOrte
            // 
            _tvOrte.Dock = DockStyle.Fill;
            _tvOrte.HideSelection = false;
            _tvOrte.Location = new System.Drawing.Point(0, 0);
            _tvOrte.Name = "_tvOrte";
            _tvOrte.Size = new System.Drawing.Size(296, 311);
            _tvOrte.TabIndex = 79;
            // 
            // txtFindOrt
            // 
            txtFindOrt.Dock = DockStyle.Fill;
            txtFindOrt.Location = new System.Drawing.Point(0, 0);
            txtFindOrt.Name = "txtFindOrt";
            txtFindOrt.Size = new System.Drawing.Size(296, 20);
            txtFindOrt.TabIndex = 0;
            txtFindOrt.TextChanged += new System.EventHandler(this.TxtFindOrtTextChanged);
            // 
            // splitContainer2
            // 
            splitContainer2.Dock = DockStyle.Fill;
            splitContainer2.Location = new System.Drawing.Point(0, 0);
            splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            splitContainer2.Panel1.Controls.Add(splitContainer4);
            // 
            // splitContainer2.Panel2
            // 
            splitContainer2.Panel2.Controls.Add(splitContainer5);
            splitContainer2.Size = new System.Drawing.Size(619, 369);
            splitContainer2.SplitterDistance = 280;
            splitContainer2.TabIndex = 0;
            // 
            // splitContainer4
            // 
            splitContainer4.Dock = DockStyle.Fill;
            splitContainer4.FixedPanel = FixedPanel.Panel2;
            splitContainer4.IsSplitterFixed = true;
            splitContainer4.Location = new System.Drawing.Point(0, 0);
            splitContainer4.Name = "splitContainer4";
            splitContainer4.Orientation = Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            splitContainer4.Panel1.Controls.Add(splitContainer7);
            // 
            // splitContainer4.Panel2
            // 
            splitContainer4.Panel2.Controls.Add(txtFindWort);
            splitContainer4.Size = new System.Drawing.Size(280, 369);
            splitContainer4.SplitterDistance = 340;
            splitContainer4.TabIndex = 81;
            // 
            // splitContainer7
            // 
            splitContainer7.Dock = DockStyle.Fill;
            splitContainer7.FixedPanel = FixedPanel.Panel1;
            splitContainer7.Location = new System.Drawing.Point(0, 0);
            splitContainer7.Name = "splitContainer7";
            splitContainer7.Orientation = Orientation.Horizontal;
            // 
            // splitContainer7.Panel1
            // 
            splitContainer7.Panel1.Controls.Add(_lblPathWorte);
            // 
            // splitContainer7.Panel2
            // 
            splitContainer7.Panel2.Controls.Add(_tvWorte);
            splitContainer7.Size = new System.Drawing.Size(280, 340);
            splitContainer7.SplitterDistance = 25;
            splitContainer7.TabIndex = 81;
            // 
            // _lblPathWorte
            // 
            _lblPathWorte.Dock = DockStyle.Fill;
            _lblPathWorte.Location = new System.Drawing.Point(0, 0);
            _lblPathWorte.Name = "_lblPathWorte";
            _lblPathWorte.Size = new System.Drawing.Size(280, 25);
            _lblPathWorte.TabIndex = 0;
            _lblPathWorte.Text = "...";
            _lblPathWorte.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tvWorte
            // 
            _tvWorte.Dock = DockStyle.Fill;
            _tvWorte.HideSelection = false;
            _tvWorte.Location = new System.Drawing.Point(0, 0);
            _tvWorte.Name = "_tvWorte";
            _tvWorte.Size = new System.Drawing.Size(280, 311);
            _tvWorte.TabIndex = 80;
            // 
            // txtFindWort
            // 
            txtFindWort.Dock = DockStyle.Fill;
            txtFindWort.Location = new System.Drawing.Point(0, 0);
            txtFindWort.Name = "txtFindWort";
            txtFindWort.Size = new System.Drawing.Size(280, 20);
            txtFindWort.TabIndex = 0;
            txtFindWort.TextChanged += new System.EventHandler(this.TxtFindWortTextChanged);
            // 
            // splitContainer5
            // 
            splitContainer5.Dock = DockStyle.Fill;
            splitContainer5.FixedPanel = FixedPanel.Panel2;
            splitContainer5.IsSplitterFixed = true;
            splitContainer5.Location = new System.Drawing.Point(0, 0);
            splitContainer5.Name = "splitContainer5";
            splitContainer5.Orientation = Orientation.Horizontal;
            // 
            // splitContainer5.Panel1
            // 
            splitContainer5.Panel1.Controls.Add(splitContainer8);
            // 
            // splitContainer5.Panel2
            // 
            splitContainer5.Panel2.Controls.Add(txtFindKategorie);
            splitContainer5.Size = new System.Drawing.Size(335, 369);
            splitContainer5.SplitterDistance = 340;
            splitContainer5.TabIndex = 82;
            // 
            // splitContainer8
            // 
            splitContainer8.Dock = DockStyle.Fill;
            splitContainer8.FixedPanel = FixedPanel.Panel1;
            splitContainer8.Location = new System.Drawing.Point(0, 0);
            splitContainer8.Name = "splitContainer8";
            splitContainer8.Orientation = Orientation.Horizontal;
            // 
            // splitContainer8.Panel1
            // 
            splitContainer8.Panel1.Controls.Add(_lblPathKategorien);
            // 
            // splitContainer8.Panel2
            // 
            splitContainer8.Panel2.Controls.Add(_tvPersonen);
            splitContainer8.Panel2.Controls.Add(_tvKategorien);
            splitContainer8.Size = new System.Drawing.Size(335, 340);
            splitContainer8.SplitterDistance = 25;
            splitContainer8.TabIndex = 82;
            // 
            // _lblPathKategorien
            // 
            _lblPathKategorien.Dock = DockStyle.Fill;
            _lblPathKategorien.Location = new System.Drawing.Point(0, 0);
            _lblPathKategorien.Name = "_lblPathKategorien";
            _lblPathKategorien.Size = new System.Drawing.Size(335, 25);
            _lblPathKategorien.TabIndex = 0;
            _lblPathKategorien.Text = "...";
            _lblPathKategorien.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tvPersonen
            // 
            _tvPersonen.Location = new System.Drawing.Point(3, 3);
            _tvPersonen.Name = "_tvPersonen";
            _tvPersonen.Size = new System.Drawing.Size(125, 181);
            _tvPersonen.TabIndex = 82;
            _tvPersonen.Visible = false;
            // 
            // _tvKategorien
            // 
            _tvKategorien.Dock = DockStyle.Fill;
            _tvKategorien.HideSelection = false;
            _tvKategorien.Location = new System.Drawing.Point(0, 0);
            _tvKategorien.Name = "_tvKategorien";
            _tvKategorien.Size = new System.Drawing.Size(335, 311);
            _tvKategorien.TabIndex = 81;
            // 
            // txtFindKategorie
            // 
            txtFindKategorie.Dock = DockStyle.Fill;
            txtFindKategorie.Location = new System.Drawing.Point(0, 0);
            txtFindKategorie.Name = "txtFindKategorie";
            txtFindKategorie.Size = new System.Drawing.Size(335, 20);
            txtFindKategorie.TabIndex = 0;
            txtFindKategorie.TextChanged += new System.EventHandler(this.TxtFindKategorieTextChanged);
            // 
            // contextMenuCanvas
            // 
            contextMenuCanvas.Items.AddRange(new ToolStripItem[] {
            personEingebenToolStripMenuItem,
            ortEingebenToolStripMenuItem,
            schlagwortEingebenToolStripMenuItem,
            kategorieEingebenToolStripMenuItem,
            toolStripMenuItem1,
            grafikLöschenToolStripMenuItem});
            contextMenuCanvas.Name = "contextMenuCanvas";
            contextMenuCanvas.Size = new System.Drawing.Size(186, 120);
            // 
            // personEingebenToolStripMenuItem
            // 
            personEingebenToolStripMenuItem.Image = global::com.mivenia.telvoBex.Properties.Resources.Person;
            personEingebenToolStripMenuItem.Name = "personEingebenToolStripMenuItem";
            personEingebenToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            personEingebenToolStripMenuItem.Text = "Person eingeben";
            personEingebenToolStripMenuItem.Click += new System.EventHandler(this.PersonEingebenToolStripMenuItemClick);
            // 
            // ortEingebenToolStripMenuItem
            // 
            ortEingebenToolStripMenuItem.Image = global::com.mivenia.telvoBex.Properties.Resources.Ort;
            ortEingebenToolStripMenuItem.Name = "ortEingebenToolStripMenuItem";
            ortEingebenToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            ortEingebenToolStripMenuItem.Text = "Ort eingeben";
            ortEingebenToolStripMenuItem.Click += new System.EventHandler(this.OrtEingebenToolStripMenuItemClick);
            // 
            // schlagwortEingebenToolStripMenuItem
            // 
            schlagwortEingebenToolStripMenuItem.Image = global::com.mivenia.telvoBex.Properties.Resources.Schlagwort;
            schlagwortEingebenToolStripMenuItem.Name = "schlagwortEingebenToolStripMenuItem";
            schlagwortEingebenToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            schlagwortEingebenToolStripMenuItem.Text = "Schlagwort eingeben";
            schlagwortEingebenToolStripMenuItem.Click += new System.EventHandler(this.SchlagwortEingebenToolStripMenuItemClick);
            // 
            // kategorieEingebenToolStripMenuItem
            // 
            kategorieEingebenToolStripMenuItem.Image = global::com.mivenia.telvoBex.Properties.Resources.Kategorie;
            kategorieEingebenToolStripMenuItem.Name = "kategorieEingebenToolStripMenuItem";
            kategorieEingebenToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            kategorieEingebenToolStripMenuItem.Text = "Kategorie eingeben";
            kategorieEingebenToolStripMenuItem.Click += new System.EventHandler(this.KategorieEingebenToolStripMenuItemClick);
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new System.Drawing.Size(182, 6);
            // 
            // grafikLöschenToolStripMenuItem
            // 
            grafikLöschenToolStripMenuItem.Image = global::com.mivenia.telvoBex.Properties.Resources.closePopup;
            grafikLöschenToolStripMenuItem.Name = "grafikLöschenToolStripMenuItem";
            grafikLöschenToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            grafikLöschenToolStripMenuItem.Text = "Grafik löschen";
            grafikLöschenToolStripMenuItem.Click += new System.EventHandler(this.GrafikLöschenToolStripMenuItemClick);
            // 
            // contextMenuStripTree
            // 
            contextMenuStripTree.Items.AddRange(new ToolStripItem[] {
            löschenToolStripMenuItem,
            umbenennenToolStripMenuItem,
            verschiebenToolStripMenuItem,
            inDerGrafikZeigenToolStripMenuItem,
            recherchierenToolStripMenuItem1});
            contextMenuStripTree.Name = "contextMenuStripTree";
            contextMenuStripTree.Size = new System.Drawing.Size(176, 114);
            // 
            // löschenToolStripMenuItem
            // 
            löschenToolStripMenuItem.Image = global::com.mivenia.telvoBex.Properties.Resources.closePopup;
            löschenToolStripMenuItem.Name = "löschenToolStripMenuItem";
            löschenToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            löschenToolStripMenuItem.Text = "Löschen";
            löschenToolStripMenuItem.Click += new System.EventHandler(this.LöschenToolStripMenuItemClick);
            // 
            // umbenennenToolStripMenuItem
            // 
            umbenennenToolStripMenuItem.Image = global::com.mivenia.telvoBex.Properties.Resources.Edit_16;
            umbenennenToolStripMenuItem.Name = "umbenennenToolStripMenuItem";
            umbenennenToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            umbenennenToolStripMenuItem.Text = "Umbenennen";
            umbenennenToolStripMenuItem.Click += new System.EventHandler(this.UmbenennenToolStripMenuItemClick);
            // 
            // verschiebenToolStripMenuItem
            // 
            verschiebenToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            eineEbeneHöherToolStripMenuItem,
            anAndereStelleToolStripMenuItem});
            verschiebenToolStripMenuItem.Image = global::com.mivenia.telvoBex.Properties.Resources.MoveNode;
            verschiebenToolStripMenuItem.Name = "verschiebenToolStripMenuItem";
            verschiebenToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            verschiebenToolStripMenuItem.Text = "Verschieben";
            // 
            // eineEbeneHöherToolStripMenuItem
            // 
            eineEbeneHöherToolStripMenuItem.Image = global::com.mivenia.telvoBex.Properties.Resources.MoveUp;
            eineEbeneHöherToolStripMenuItem.Name = "eineEbeneHöherToolStripMenuItem";
            eineEbeneHöherToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            eineEbeneHöherToolStripMenuItem.Text = "Eine Ebene höher";
            eineEbeneHöherToolStripMenuItem.Click += new System.EventHandler(this.EineEbeneHöherToolStripMenuItemClick);
            // 
            // anAndereStelleToolStripMenuItem
            // 
            anAndereStelleToolStripMenuItem.Image = global::com.mivenia.telvoBex.Properties.Resources.TreeNorth_16;
            anAndereStelleToolStripMenuItem.Name = "anAndereStelleToolStripMenuItem";
            anAndereStelleToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            anAndereStelleToolStripMenuItem.Text = "An andere Stelle";
            anAndereStelleToolStripMenuItem.Click += new System.EventHandler(this.AnAndereStelleToolStripMenuItemClick);
            // 
            // inDerGrafikZeigenToolStripMenuItem
            // 
            inDerGrafikZeigenToolStripMenuItem.Image = global::com.mivenia.telvoBex.Properties.Resources.Graf;
            inDerGrafikZeigenToolStripMenuItem.Name = "inDerGrafikZeigenToolStripMenuItem";
            inDerGrafikZeigenToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            inDerGrafikZeigenToolStripMenuItem.Text = "In der Grafik zeigen";
            inDerGrafikZeigenToolStripMenuItem.Click += new System.EventHandler(this.InDerGrafikZeigenToolStripMenuItemClick);
            // 
            // recherchierenToolStripMenuItem1
            // 
            recherchierenToolStripMenuItem1.Image = global::com.mivenia.telvoBex.Properties.Resources.Connected;
            recherchierenToolStripMenuItem1.Name = "recherchierenToolStripMenuItem1";
            recherchierenToolStripMenuItem1.Size = new System.Drawing.Size(175, 22);
            recherchierenToolStripMenuItem1.Text = "Recherchieren";
            recherchierenToolStripMenuItem1.Click += new System.EventHandler(this.RecherchierenToolStripMenuItem1Click);
            // 
            // _txtKnoten
            // 
            _txtKnoten.Location = new System.Drawing.Point(61, 25);
            _txtKnoten.Name = "_txtKnoten";
            _txtKnoten.Size = new System.Drawing.Size(53, 20);
            _txtKnoten.TabIndex = 88;
            // 
            // _txtKanten
            // 
            _txtKanten.Location = new System.Drawing.Point(61, 52);
            _txtKanten.Name = "_txtKanten";
            _txtKanten.Size = new System.Drawing.Size(53, 20);
            _txtKanten.TabIndex = 89;
            // 
            // DlgOverview
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.WhiteSmoke;
            ClientSize = new System.Drawing.Size(951, 453);
            Controls.Add(tabControl1);
            FormBorderStyle = FormBorderStyle.None;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DlgOverview";
            Padding = new Padding(9);
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ((ISupportInitialize)_nodeFactorSpin).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((ISupportInitialize)_mindestAnzahl).EndInit();
            ((ISupportInitialize)_datumMax).EndInit();
            ((ISupportInitialize)_datumMin).EndInit();
            toolStripContainer1.ResumeLayout(false);
            toolStripContainer1.PerformLayout();
            toolStripContainer2.ContentPanel.ResumeLayout(false);
            toolStripContainer2.ContentPanel.PerformLayout();
            toolStripContainer2.TopToolStripPanel.ResumeLayout(false);
            toolStripContainer2.TopToolStripPanel.PerformLayout();
            toolStripContainer2.ResumeLayout(false);
            toolStripContainer2.PerformLayout();
            toolStrip5.ResumeLayout(false);
            toolStrip5.PerformLayout();
            toolStrip2.ResumeLayout(false);
            toolStrip2.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            toolStrip3.ResumeLayout(false);
            toolStrip3.PerformLayout();
            toolStrip4.ResumeLayout(false);
            toolStrip4.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ((ISupportInitialize)_txtAnzahlTopBegriffe).EndInit();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            ((ISupportInitialize)_txtDatumJahr).EndInit();
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            contextMenuNode.ResumeLayout(false);
            tabControl1.ResumeLayout(false);
            tabPageGraph.ResumeLayout(false);
            splitContainer9.Panel1.ResumeLayout(false);
            splitContainer9.Panel2.ResumeLayout(false);
            splitContainer9.ResumeLayout(false);
            groupBox7.ResumeLayout(false);
            groupBox7.PerformLayout();
            groupBox6.ResumeLayout(false);
            groupBox6.PerformLayout();
            tabPageTrees.ResumeLayout(false);
            tabPageTrees.PerformLayout();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.ResumeLayout(false);
            splitContainer3.Panel1.ResumeLayout(false);
            splitContainer3.Panel2.ResumeLayout(false);
            splitContainer3.Panel2.PerformLayout();
            splitContainer3.ResumeLayout(false);
            splitContainer6.Panel1.ResumeLayout(false);
            splitContainer6.Panel2.ResumeLayout(false);
            splitContainer6.ResumeLayout(false);
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel2.ResumeLayout(false);
            splitContainer2.ResumeLayout(false);
            splitContainer4.Panel1.ResumeLayout(false);
            splitContainer4.Panel2.ResumeLayout(false);
            splitContainer4.Panel2.PerformLayout();
            splitContainer4.ResumeLayout(false);
            splitContainer7.Panel1.ResumeLayout(false);
            splitContainer7.Panel2.ResumeLayout(false);
            splitContainer7.ResumeLayout(false);
            splitContainer5.Panel1.ResumeLayout(false);
            splitContainer5.Panel2.ResumeLayout(false);
            splitContainer5.Panel2.PerformLayout();
            splitContainer5.ResumeLayout(false);
            splitContainer8.Panel1.ResumeLayout(false);
            splitContainer8.Panel2.ResumeLayout(false);
            splitContainer8.ResumeLayout(false);
            contextMenuCanvas.ResumeLayout(false);
            contextMenuStripTree.ResumeLayout(false);
            ResumeLayout(false);
        }

        private Lassalle.Flow.AddFlow _canvas;
        private CheckBox _chkKategorien;
        private CheckBox _chkOrte;
        private CheckBox _chkPersonen;
        private CheckBox _chkSchlagworte;
        private NumericUpDown _datumMax;
        private NumericUpDown _datumMin;
        private Label _lblCountKategorien;
        private Label _lblCountOrte;
        private Label _lblCountPersonen;
        private Label _lblCountSchlagworte;
        private Label _lblMessageNoItems;
        private Label _lblPathKategorien;
        private Label _lblPathOrte;
        private Label _lblPathWorte;
        private NumericUpDown _mindestAnzahl;
        private NumericUpDown _nodeFactorSpin;
        private RadioButton _radioDatumJahr;
        private RadioButton _radioDatumOhneBegrenzung;
        private TreeView _tvKategorien;
        private TreeView _tvOrte;
        private TreeView _tvPersonen;
        private TreeView _tvWorte;
        private NumericUpDown _txtAnzahlTopBegriffe;
        private TextBox _txtBegriffSucheInBaumen;
        private NumericUpDown _txtDatumJahr;
        private TextBox _txtKanten;
        private TextBox _txtKnoten;
        private TextBox _txtStufe1;
        private TextBox _txtStufeN;
        private ToolStripMenuItem anAndereStelleToolStripMenuItem;
        private ContextMenuStrip contextMenuCanvas;
        private ContextMenuStrip contextMenuNode;
        private ContextMenuStrip contextMenuStripTree;
        private ToolStripMenuItem erweiternToolStripMenuItem;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private GroupBox groupBox5;
        private GroupBox groupBox6;
        private GroupBox groupBox7;
        private ToolStripMenuItem imBaumAnzeigenToolStripMenuItem;
        private ToolStripMenuItem inDerGrafikZeigenToolStripMenuItem;
        private ToolStripMenuItem kategorieEingebenToolStripMenuItem;
        private ToolStripMenuItem kategorienToolStripMenuItemKategorien;
        private Label label1;
        private Label label10;
        private Label label14;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private ToolStripMenuItem ortEingebenToolStripMenuItem;
        private ToolStripMenuItem orteToolStripMenuItemOrte;
        private ToolStripMenuItem personEingebenToolStripMenuItem;
        private ToolStripMenuItem personenToolStripMenuItemPersonen;
        private ToolStripMenuItem recherchierenToolStripMenuItem;
        private ToolStripMenuItem recherchierenToolStripMenuItem1;
        private ToolStripMenuItem schlagwortEingebenToolStripMenuItem;
        private ToolStripMenuItem schlagworteToolStripMenuItemSchlagworte;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer3;
        private SplitContainer splitContainer4;
        private SplitContainer splitContainer5;
        private SplitContainer splitContainer6;
        private SplitContainer splitContainer7;
        private SplitContainer splitContainer8;
        private SplitContainer splitContainer9;
        private ToolStripMenuItem suchenToolStripMenuItem;
        private TabControl tabControl1;
        private TabPage tabPageGraph;
        private TabPage tabPageTrees;
        private ToolStrip toolStrip1;
        private ToolStrip toolStrip2;
        private ToolStrip toolStrip3;
        private ToolStrip toolStrip4;
        private ToolStrip toolStrip5;
        private ToolStripButton toolStripButtonAddKategorie;
        private ToolStripButton toolStripButtonAddOrt;
        private ToolStripButton toolStripButtonAddPerson;
        private ToolStripButton toolStripButtonAddSchlagwort;
        private ToolStripButton toolStripButtonClear;
        private ToolStripButton toolStripButtonEinstellungen;
        private ToolStripButton toolStripButtonExportImage;
        private ToolStripButton toolStripButtonExportVektor;
        private ToolStripButton toolStripButtonPageSetup;
        private ToolStripButton toolStripButtonPrint;
        private ToolStripButton toolStripButtonPrintPreview;
        private ToolStripButton toolStripButtonRefresh;
        private ToolStripButton toolStripButtonShowGrid;
        private ToolStripButton toolStripButtonTreeEast;
        private ToolStripButton toolStripButtonTreeNorth;
        private ToolStripButton toolStripButtonTreeRadial;
        private ToolStripButton toolStripButtonTreeSouth;
        private ToolStripButton toolStripButtonTreeWest;
        private ToolStripButton toolStripButtonZoomAll;
        private ToolStripButton toolStripButtonZoomIn;
        private ToolStripButton toolStripButtonZoomOrig;
        private ToolStripButton toolStripButtonZoomOut;
        private ToolStripComboBox toolStripComboBoxFavoriten;
        private ToolStripContainer toolStripContainer1;
        private ToolStripContainer toolStripContainer2;
        private ToolStripDropDownButton toolStripDropDownButtonBegriffe;
        private ToolStripSeparator toolStripMenuItem1;
        private TreeView treeView1;
        private TreeView treeView2;
        private TreeView treeView3;
        private TextBox txtFindKategorie;
        private TextBox txtFindOrt;
        private TextBox txtFindWort;
        private ToolStripMenuItem umbenennenToolStripMenuItem;
        private ToolStripMenuItem verschiebenToolStripMenuItem;
        private ToolStripMenuItem verschiebenToolStripMenuItem1;
        private ToolStripMenuItem grafikLöschenToolStripMenuItem;
        private ToolStripMenuItem löschenToolStripMenuItem;
        private ToolStripMenuItem eineEbeneHöherToolStripMenuItem;
    }
}
