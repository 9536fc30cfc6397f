using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework.common.logging;
using com.mivenia.telvoBex.commondialog;
using Lassalle.Flow;
using Lassalle.Flow.Layout.Tree;
using TreeOrientation = Lassalle.Flow.Layout.Tree.Orientation;
using HierarchicOrientation = Lassalle.Flow.Layout.Hierarchic.Orientation;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.individualquery.dialog
{
    public partial class DlgOverview : Form
    {
        #region Felder

        /// <summary>Der Abfragedialog, in den die Übersicht eingebettet ist.</summary>
        private readonly DlgQuery _dlgParent;

        private AnzeigeParameter _anzeigeParameter;
        private Core.ItemType _itemType = Core.ItemType.Person;

        /// <summary>
        /// The bounds 1000 and 3000 are the unbounded date range (see EnableDatumBereiche).
        /// </summary>
        private string _datumVon = "1000";
        private string _datumBis = "3000";

        /// <summary>Mindestanzahl Bilder eines Begriffs zum Startobjekt (1. Stufe).</summary>
        private int _mindestAnzahlBilder = 1;

        private bool _showPersonen = true;
        private bool _showSchlagworte = true;
        private bool _showOrte = true;
        private bool _showKategorien = true;
        private bool _showReorgWarning = true;
        private bool _showGrid;
        private bool _isZoomAll;

        /// <summary>Growth of the node size per power of ten of the picture count.</summary>
        private float _nodeFaktor = 1.0f;

        /// <summary>Layer distance of the radial layout in multiples of the largest node height.</summary>
        private float _radialFaktor = 2.0f;

        private DrawingStyle _drawingStyle = DrawingStyle.Single;
        private Orientierung _orientation;
        private TreeOrientation _lastTreeOrientation;
        private HierarchicOrientation _lastHorizontalOrientation;

        /// <summary>
        /// One map per term type, keyed by node text, so a term is drawn at most once.
        /// </summary>
        private readonly Dictionary<string, Node> _mapSchlagworte = new Dictionary<string, Node>();
        private readonly Dictionary<string, Node> _mapOrte = new Dictionary<string, Node>();
        private readonly Dictionary<string, Node> _mapPersonen = new Dictionary<string, Node>();
        private readonly Dictionary<string, Node> _mapKategorien = new Dictionary<string, Node>();

        private readonly Lassalle.PrnFlow.PrnFlow _prnflow = new Lassalle.PrnFlow.PrnFlow();
        private SizeF _pagesize = SizeF.Empty;

        /// <summary>Der Knoten der Grafik, auf den zuletzt geklickt wurde (null: keiner).</summary>
        private MiveniaNode _lastNodeSelected;

        /// <summary>Der Begriffsbaum, dessen Kontextmenü zuletzt geöffnet wurde.</summary>
        private TreeView _currentTreeViewInContext;

        #endregion

        public DlgOverview(DlgQuery dlgParent)
        {
            using (LogManager.GetTracer(Logger))
            {
                _dlgParent = dlgParent;
                InitializeComponent();

                // The standard size must be set before the first node is built.
                MiveniaNode.StdWidthNode = 80;
                MiveniaNode.StdHeightNode = 40;
                MapOrientierung = Orientierung.Nord;
                InitLassalleCanvas();
                ApplyToolTips();

                Resize += DlgOverviewResize;
                _chkPersonen.CheckedChanged += ChkPersonenCheckedChanged;
                _chkSchlagworte.CheckedChanged += ChkSchlagworteCheckedChanged;
                _chkKategorien.CheckedChanged += ChkKategorienCheckedChanged;
                _chkOrte.CheckedChanged += ChkOrteCheckedChanged;
                _txtDatumJahr.ValueChanged += TxtDatumJahrValueChanged;
                toolStripComboBoxFavoriten.SelectedIndexChanged += ToolStripComboBoxFavoritenSelectedIndexChanged;
                _tvKategorien.MouseUp += TvKategorienMouseUp;
                MaxAnzahlTopBegriffe = MaximaleAnzahlTopBegriffe;
                EnableToolbarButtons();
            }
        }

        /// <summary>Die zuletzt eingestellte Anzahl der Top-Begriffe.</summary>
        public int MaxAnzahlTopBegriffe { get; set; }

        /// <summary>Die zuletzt gewählte Anzeige der Begriffsarten in der Grafik.</summary>
        public bool ZeigePersonen { get; set; } = true;
        public bool ZeigeWorte { get; set; } = true;
        public bool ZeigeKategorien { get; set; } = true;
        public bool ZeigeOrte { get; set; } = true;

        /// <summary>
        /// Mindestanzahl Bilder eines erweiterten Begriffs (Feld "Erweiterung"); ohne gültige Zahl 1.
        /// </summary>
        private int AnzahlBilderStufeN
        {
            get { return int.TryParse(_txtStufeN.Text, out int anzahl) && anzahl > 0 ? anzahl : 1; }
        }

        /// <summary>
        /// Füllt die vier Begriffsbäume neu aus der Datenbank; jeder hat einen Wurzelknoten mit dem Namen
        /// der Begriffsart, darunter die Begriffe.
        /// </summary>
        public void InitTrees()
        {
            using (LogManager.GetTracer(Logger))
            {
                _tvWorte.Nodes.Clear();
                _tvOrte.Nodes.Clear();
                _tvKategorien.Nodes.Clear();
                _tvPersonen.Nodes.Clear();

                TreeViewHelper.FillTree(ref _tvWorte, Core.GetKeywordTree());
                TreeViewHelper.FillTree(ref _tvOrte, Core.GetLocationTree());
                TreeViewHelper.FillTree(ref _tvKategorien, Core.GetCategoryTree());
                var personen = new Node<string>("Person");
                foreach (var person in Core.Persons)
                {
                    personen.AddChild(person);
                }
                TreeViewHelper.FillTree(ref _tvPersonen, personen);
            }
        }

        /// <summary>
        /// Merkt sich den Baum für die Menüeinträge; ein Rechtsklick wählt den Begriff unter der Maus
        /// und öffnet das Kontextmenü der Bäume.
        /// </summary>
        private void TvMouseUp(MouseEventArgs e, TreeView tree)
        {
            _currentTreeViewInContext = tree;
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            var node = tree.GetNodeAt(e.X, e.Y);
            if (node == null)
            {
                return;
            }
            tree.SelectedNode = node;
            contextMenuStripTree.Show(tree, e.Location);
        }
    }
}
