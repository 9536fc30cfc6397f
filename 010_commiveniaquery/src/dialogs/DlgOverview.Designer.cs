using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lassalle.Flow;

namespace com.mivenia.query.dialogs
{
    partial class DlgOverview
    {
        private IContainer components;
        private AddFlow _canvas;
        private ToolStrip toolStrip1;
        private ToolStripDropDownButton toolStripDropDownButtonBegriffe;
        private ToolStripMenuItem personenToolStripMenuItemPersonen;
        private ToolStripMenuItem kategorienToolStripMenuItemKategorien;
        private ToolStripMenuItem schlagworteToolStripMenuItemSchlagworte;
        private ToolStripMenuItem orteToolStripMenuItemOrte;
        private ToolStripComboBox toolStripComboBoxFavoriten;
        private ToolStripButton toolStripButtonZoomIn;
        private ToolStripButton toolStripButtonZoomOut;
        private ToolStripButton toolStripButtonZoomAll;
        private ToolStripButton toolStripButtonZoomOrig;
        private ToolStripButton toolStripButtonTreeNorth;
        private ToolStripButton toolStripButtonTreeWest;
        private ToolStripButton toolStripButtonTreeEast;
        private ToolStripButton toolStripButtonTreeSouth;
        private ToolStripButton toolStripButtonTreeRadial;
        private NumericUpDown _txtAnzahlTopBegriffe;
        private TrackBar _trackBarStufeN;
        private TrackBar _trackKanten;
        private Label _lblMessageNoItems;
        private Label _lblCountPersonen;
        private Label _lblCountOrte;
        private Label _lblCountSchlagworte;
        private Label _lblCountKategorien;
        private TabControl tabControlTrees;
        private TreeView _tvWorte;
        private TreeView _tvOrte;
        private TreeView _tvKategorien;
        private TreeView _tvPersonen;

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
        /// Toolbar on top, settings and counts below, the term trees on the right and the graph in
        /// the middle.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            SuspendLayout();

            personenToolStripMenuItemPersonen = new ToolStripMenuItem("Personen");
            personenToolStripMenuItemPersonen.Click += PersonenToolStripMenuItemPersonenClick1;
            kategorienToolStripMenuItemKategorien = new ToolStripMenuItem("Kategorien");
            kategorienToolStripMenuItemKategorien.Click += KategorienToolStripMenuItemKategorienClick1;
            schlagworteToolStripMenuItemSchlagworte = new ToolStripMenuItem("Schlagworte");
            schlagworteToolStripMenuItemSchlagworte.Click += SchlagworteToolStripMenuItemSchlagworteClick1;
            orteToolStripMenuItemOrte = new ToolStripMenuItem("Orte");
            orteToolStripMenuItemOrte.Click += OrteToolStripMenuItemOrteClick1;
            toolStripDropDownButtonBegriffe = new ToolStripDropDownButton("Top-Begriffe");
            toolStripDropDownButtonBegriffe.DropDownItems.AddRange(new ToolStripItem[] { personenToolStripMenuItemPersonen,
                kategorienToolStripMenuItemKategorien, schlagworteToolStripMenuItemSchlagworte, orteToolStripMenuItemOrte });
            toolStripComboBoxFavoriten = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 250 };
            toolStripComboBoxFavoriten.SelectedIndexChanged += ToolStripComboBoxFavoritenSelectedIndexChanged;
            toolStripButtonZoomIn = Tool("Einzoomen", ToolStripButtonZoomInClick);
            toolStripButtonZoomOut = Tool("Auszoomen", ToolStripButtonZoomOutClick);
            toolStripButtonZoomAll = Tool("Alles", ToolStripButtonZoomAllClick);
            toolStripButtonZoomOrig = Tool("1:1", ToolStripButtonZoomOrigClick);
            toolStripButtonTreeNorth = Tool("Baum Nord", ToolStripButtonTreeNorthClick1);
            toolStripButtonTreeWest = Tool("West", ToolStripButtonTreeWestClick1);
            toolStripButtonTreeEast = Tool("Ost", ToolStripButtonTreeEastClick1);
            toolStripButtonTreeSouth = Tool("Süd", ToolStripButtonTreeSouthClick1);
            toolStripButtonTreeRadial = Tool("Stern", ToolStripButtonTreeRadialClick1);
            toolStrip1 = new ToolStrip();
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolStripDropDownButtonBegriffe, toolStripComboBoxFavoriten, new ToolStripSeparator(),
                toolStripButtonZoomIn, toolStripButtonZoomOut, toolStripButtonZoomAll, toolStripButtonZoomOrig, new ToolStripSeparator(),
                toolStripButtonTreeNorth, toolStripButtonTreeWest, toolStripButtonTreeEast, toolStripButtonTreeSouth, toolStripButtonTreeRadial });

            _txtAnzahlTopBegriffe = new NumericUpDown { Minimum = 1, Maximum = 100, Value = 20, Width = 50 };
            _trackBarStufeN = new TrackBar { Minimum = 1, Maximum = 100, Value = 1, TickFrequency = 10, Width = 150 };
            _trackKanten = new TrackBar { Minimum = 1, Maximum = 10, Value = 2, Width = 100, Enabled = false };
            _lblCountPersonen = CountLabel();
            _lblCountOrte = CountLabel();
            _lblCountSchlagworte = CountLabel();
            _lblCountKategorien = CountLabel();
            var settings = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            settings.Controls.AddRange(new Control[] { Caption("Top-Begriffe"), _txtAnzahlTopBegriffe, Caption("Mindestanzahl Bilder beim Erweitern"),
                _trackBarStufeN, Caption("Kanten"), _trackKanten, _lblCountPersonen, _lblCountOrte, _lblCountSchlagworte, _lblCountKategorien });

            tabControlTrees = new TabControl { Dock = DockStyle.Right, Width = 250 };
            tabControlTrees.TabPages.AddRange(new[] { TreePage("Schlagworte", out _tvWorte), TreePage("Orte", out _tvOrte),
                TreePage("Kategorien", out _tvKategorien), TreePage("Personen", out _tvPersonen) });

            _lblMessageNoItems = new Label { Dock = DockStyle.Top, Height = 40, ForeColor = Color.DarkRed, Visible = false };
            _canvas = new AddFlow { Dock = DockStyle.Fill, BackColor = Color.White };

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(900, 600);
            Controls.Add(_canvas);
            Controls.Add(_lblMessageNoItems);
            Controls.Add(tabControlTrees);
            Controls.Add(settings);
            Controls.Add(toolStrip1);
            Name = "DlgOverview";
            Text = "Grafische Analyse";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private static ToolStripButton Tool(string text, EventHandler click)
        {
            var button = new ToolStripButton(text) { DisplayStyle = ToolStripItemDisplayStyle.Text };
            button.Click += click;
            return button;
        }

        private static Label Caption(string text)
        {
            return new Label { Text = text, AutoSize = true, Margin = new Padding(3, 8, 3, 3) };
        }

        private static Label CountLabel()
        {
            return new Label { AutoSize = true, Margin = new Padding(10, 8, 3, 3) };
        }

        private static TabPage TreePage(string text, out TreeView tree)
        {
            tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
            var page = new TabPage(text);
            page.Controls.Add(tree);
            return page;
        }
    }
}
