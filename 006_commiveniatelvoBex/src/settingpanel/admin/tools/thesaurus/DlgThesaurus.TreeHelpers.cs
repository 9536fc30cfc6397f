/*
 * Drives the tab-by-tab workflow of a thesaurus import panel and supplies the recursive tree
 * helpers behind it. OnIndexChanged first hides every action button, then shows and enables only
 * what the newly selected tab needs, and it resizes tabControl1 whenever the _goupActions group
 * appears or disappears. Terms are held as checkable nodes in _treeData and as a preview hierarchy
 * in _tvMivenia. The helpers walk these trees to collect leaves or checked nodes, count
 * selections, find nodes by text and build root-to-node lines. Those lines fill the selection list
 * and the CSV export in SaveSelectionAs, Spellcheck stores a per-node result in _spellResults,
 * ReadFile starts an asynchronous read, and DoImport runs the import chosen by the radio buttons.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.FtpClient;
using System.Text;
using System.Windows.Forms;

using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.settingpanel.admin.tools.thesaurus.dialog;
using com.mivenia.telvoBex.thesaurusservice;
using com.mivenia.framework.common.ui;
using com.mivenia.minoVan;


namespace com.mivenia.telvoBex.settingpanel.admin.tools.thesaurus
{
    //------------------------------------------------------------------------------------------------------------------
    /// <summary>
    /// Settings Click Panel zum Import eines Thesaurus
    /// </summary>
    public partial class DlgThesaurus : SettingPanelBase
    {
        //--------------------------------------------------------------------------------------------------------------
        private void OnIndexChanged(object sender, EventArgs e)
        {
            // Runs on each tab switch. This first block puts every action button into a hidden
            // baseline and sets their enabled states from _countLines, _countSelected and the
            // preview tree. Each tab branch below then only turns on what that tab uses, and any
            // button a branch does not mention stays hidden.
            using (LogManager.GetTracer(Logger))
            {
                SetStatus("");
                _btnSelectAll.Enabled    = _countLines > 0;
                _btnSelectNone.Enabled   = _countLines > 0;
                _btnFindNode.Enabled     = _countLines > 0;
                _btnSaveMiveniaTree.Enabled = _tvMivenia.Nodes.Count > 0;
                _btnSaveSelection.Enabled  = _countSelected > 0;
                _btnUploadSelection.Enabled = _countSelected > 0;
                _btnSpellCheck.Visible = false;
                _btnShowLexikon.Visible= false;
                _btnSelectAll.Visible = false;
                _btnSelectNone.Visible = false;
                _btnExpandTree.Visible = false;
                _btnCollapseTree.Visible = false;
                _btnFindNode.Visible = false;
                _btnSimulateImport.Visible = false;
                _btnSaveMiveniaTree.Visible = false;
                _btnSaveSelection.Visible = false;
                _btnUploadSelection.Visible = false;
                _btnBaumAufbauen.Visible = false;
                _chkSelectUnterbegriffe.Visible = false;
                _chkShowSelectedOnly.Visible = false;
                _btnTwoView.Visible = false;
                _btnBaumUmstrukturieren.Visible = false;
                btnZurueck.Visible = true;

                // Drag and drop is first reset to off through RecurisiveAllowDrop(false) and
                // switched back on only on the file-reading page below. Disable2TreeView is called
                // before any tab branch runs.
                RecurisiveAllowDrop(false);
                Disable2TreeView();


                if (tabControl1.SelectedTab == tabPageReadData)
                {
                    RecurisiveAllowDrop(true);
                    tabControl1.AllowDrop = true;
                    tabPageReadData.AllowDrop = true;
                    groupLocalFileAccessParameters.AllowDrop = true;
                    groupRemoteFileAccessParameters.AllowDrop = true;
                    groupBox2.AllowDrop = true;
                    panel2.AllowDrop = true;
                    // _goupActions and tabControl1 share vertical space. Hiding the group hands
                    // its height back to the tab control, and every branch that shows it subtracts
                    // the same height again. The Visible check keeps the height from changing
                    // twice: with a group height of 40, the tab control grows by 40 exactly once.
                    if(_goupActions.Visible)
                    {
                        _goupActions.Visible = false;
                        tabControl1.Height += _goupActions.Height;
                        tabControl1.Refresh();
                    }
                    // The first page has no previous step, so the back button is hidden and
                    // forward is always allowed here.
                    btnZurueck.Visible = false;
                    _btnWeiter.Enabled = true;
                    ShowInfosForReadingFile();
                }


                // The tree page needs the action group, so it takes that space from tabControl1
                // unless the group is already showing.
                if (tabControl1.SelectedTab == tabPageTree)
                {
                    if (!_goupActions.Visible)
                    {
                        tabControl1.Height -= _goupActions.Height;
                        _goupActions.Visible = true;
                    }
                    // Select-none appears as soon as anything is checked and select-all only when
                    // nothing is, so exactly one of the two is visible. Forward is allowed only
                    // when at least one term is checked.
                    _btnTwoView.Visible   = _countLines > 0;
                    _btnSpellCheck.Visible = _treeData.Nodes.Count > 0;
                    _btnShowLexikon.Visible = true;
                    _btnExpandTree.Enabled = _countLines > 0;
                    _btnCollapseTree.Enabled = _countLines > 0;
                    _lblKeineDaten.Visible = (_countLines == 0);
                    _btnSelectNone.Visible = _countSelected > 0;
                    _btnSelectAll.Visible  = !_btnSelectNone.Visible;
                    _btnExpandTree.Visible = true;
                    _btnFindNode.Visible   = true;
                    _btnWeiter.Enabled = (_countSelected >0);   // Button - Aktiv
                    _chkSelectUnterbegriffe.Visible = true;

                    btnZurueck.Text = @"&Zurück";
                    _btnWeiter.Text = @"&Weiter";
                    lblHeader.Text = _headerBaumdarstellung;
                    lblDescription.Text = _descriptionBaumdarstellung;





                }
                if (tabControl1.SelectedTab == tabPageText)
                {
                    // Setting _currentTreeViewInContext makes FindNode(string), FindNodes and
                    // Uncheck search _treeData while this page is shown.
                    _currentTreeViewInContext = _treeData;
                    _btnSpellCheck.Visible = _treeData.Nodes.Count >0;
                    _btnShowLexikon.Visible = true;
                    if (!_goupActions.Visible)
                    {
                        tabControl1.Height -= _goupActions.Height;
                        _goupActions.Visible = true;
                    }
                    // BuildSelectedList runs before ShowInfoNoSelection, whose check depends on
                    // _countSelected and on whether _lstBoxSelectedItems is visible.
                    BuildSelectedList();
                    _chkShowSelectedOnly.Visible = true;
                    ShowInfoNoSelection();

                    btnZurueck.Text = @"&Zurück";
                    _btnWeiter.Text = @"&Weiter";
                    lblHeader.Text = _headerTextdarstellung;
                    lblDescription.Text = _descriptionTextdarstellung;
                }
                // The import parameter page only restores the action group and sets its texts. Its
                // radio choices are read later by the simulation page and by DoImport.
                if (tabControl1.SelectedTab == tabPageImportParameters)
                {
                    if(!_goupActions.Visible)
                    {
                        tabControl1.Height -= _goupActions.Height;
                        _goupActions.Visible = true;
                    }

                    btnZurueck.Text = @"&Zurück";
                    _btnWeiter.Text = @"&Weiter";
                    lblHeader.Text = _headerImportparameter;
                    lblDescription.Text = _descriptionImportparameter;
                }
                if (tabControl1.SelectedTab == tabPageSimulationTab)
                {
                    if (!_goupActions.Visible)
                    {
                        tabControl1.Height -= _goupActions.Height;
                        _goupActions.Visible = true;
                    }
                    // Building a preview tree needs one of the three import kinds. The button
                    // caption and header texts follow whichever radio is checked, and if several
                    // were checked the last matching if would win. With none checked, the generic
                    // simulation texts are shown.
                    _btnBaumAufbauen.Enabled = (radio_Import_Schlagwortbaum.Checked || radio_Import_Ortbaum.Checked || radio_Import_Kategoriebaum.Checked);
                    if (_btnBaumAufbauen.Enabled)
                    {
                        if (radio_Import_Schlagwortbaum.Checked)
                        {
                            _btnBaumAufbauen.Text = @"Worte anzeigen";
                            lblHeader.Text = _headerSimulationSchlagwortbaum;
                            lblDescription.Text = _descriptionSimulationSchlagwortbaum;
                        }
                        if (radio_Import_Ortbaum.Checked)
                        {
                            _btnBaumAufbauen.Text = @"Orte anzeigen";
                            lblHeader.Text = _headerSimulationOrtbaum;
                            lblDescription.Text = _descriptionSimulationOrtbaum;
                        }
                        if (radio_Import_Kategoriebaum.Checked)
                        {
                            _btnBaumAufbauen.Text = @"Kategorien anzeigen";
                            lblHeader.Text = _headerSimulationKategoriebaum;
                            lblDescription.Text = _descriptionSimulationKategoriebaum;
                        }
                    }
                    else
                    {
                        lblHeader.Text = _headerSimulation;
                        lblDescription.Text = _descriptionSimulation;
                    }

                    // Restructuring is offered only when an import kind is chosen and _tvMivenia
                    // already has nodes. On this page, expand and collapse depend on that preview
                    // tree rather than on the loaded data.
                    if (radio_Import_Kategoriebaum.Checked||radio_Import_Ortbaum.Checked||radio_Import_Schlagwortbaum.Checked)
                    {
                        _btnBaumUmstrukturieren.Visible = (_tvMivenia.Nodes.Count > 0);
                    }
                    _btnExpandTree.Enabled = _tvMivenia.Nodes.Count > 0;
                    _btnCollapseTree.Enabled = _tvMivenia.Nodes.Count > 0;
                    _btnSimulateImport.Visible = true;
                    _btnExpandTree.Visible     = true;
                    _btnBaumAufbauen.Visible   = true;

                    _btnSaveMiveniaTree.Visible = true;
                    _btnSpellCheck.Visible = false;
                    _btnShowLexikon.Visible = true;

                    btnZurueck.Text = @"&Zurück";
                    _btnWeiter.Text = @"&Weiter";
                }
                if (tabControl1.SelectedTab == tabPageImport)
                {
                    _btnSaveSelection.Visible = true;
                    // The last page shows no action group, so its height is returned to
                    // tabControl1 in the same way as on the file-reading page.
                    if (_goupActions.Visible)
                    {
                        tabControl1.Height += _goupActions.Height;
                        _goupActions.Visible = false;
                        tabControl1.Refresh();
                    }
                    // Without any checked term the import step cannot go on, so forward is
                    // disabled and the reason is shown in _lblSelectd.
                    if (_countSelected == 0)
                    {
                        _lblSelectd.Text = "Aktuell sind keine Begriffe zum Import nach mivenia selektiert.";
                        _btnWeiter.Enabled = false;

                    }
                    else
                    {
                        _lblSelectd.Text = "";
                        _btnWeiter.Enabled = true;
                    }

                    ShowInfosForImport();
                    CreateSummary();

                }

            }

        }



        //--------------------------------------------------------------------------------------------------------------
        private void ShowInfoNoSelection()
        {
            using (LogManager.GetTracer(Logger))
            {
                // The message appears when nothing is checked while the selection list is visible,
                // or whenever no data lines are loaded, whatever the list's state. In every other
                // case both labels are hidden together.
                if ((_countSelected == 0 && _lstBoxSelectedItems.Visible) || _countLines == 0) // keine selektierten Elemente!
                {
                    _lblNullSelektion.Visible = _lblSelectd.Visible = true;
                    _lblNullSelektion.Text = _lblSelectd.Text = "Aktuell sind keine Begriffe zum Import nach mivenia selektiert.";
                }
                else
                {
                    _lblSelectd.Visible = _lblNullSelektion.Visible = false;
                }
            }
        }




        //--------------------------------------------------------------------------------------------------------------
        private void ReadFile()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Unless the append box is checked, Clear runs first. A false result from Clear
                // aborts the read before any file dialog is shown.
                if (!_checkHinzuladen.Checked)
                {
                    if (!Clear()) return;
                }

                // Only files matching *.csv are offered in the dialog.
                OpenFileDialog dlgDatei = new OpenFileDialog();
                dlgDatei.Filter = "CSV-Dateien|*.csv";
                dlgDatei.Title = "Datei öffnen...";
                if (dlgDatei.ShowDialog() == DialogResult.OK)
                {
                    _readFilePath = dlgDatei.FileName;  // Vollqualifizierter Pfad
                    SetStatus(_readFilePath);
                    // Appending a further file marks the panel as changed. A fresh load instead
                    // remembers this path as the first file and resets _needAskForNewFileName, and
                    // later appends leave _readFirstFilePath as it is.
                    if (_checkHinzuladen.Checked)
                        HasChanges = true;
                    else
                    {
                        _needAskForNewFileName = false;
                        _readFirstFilePath = _readFilePath; // Für Autospeichern merken
                    }
                    // _threadReadFile does the reading asynchronously, so this method returns
                    // before any data is loaded.
                    _threadReadFile.RunWorkerAsync();
                }
                else
                {
                    // A cancelled dialog only clears the status line. When not appending, Clear
                    // has already run by this point.
                    SetStatus("");
                }
            }
        }


        //--------------------------------------------------------------------------------------------------------------
        private void SaveSelection()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Ausgabedatei
                SaveFileDialog dlgSaveAs = new SaveFileDialog();
                dlgSaveAs.Filter = "CSV-Dateien|*.csv";
                dlgSaveAs.Title = "Datei speichern...";
                if (dlgSaveAs.ShowDialog() != DialogResult.OK)
                    return;

                // Writing is delegated to SaveSelectionAs. A cancelled dialog returns before any
                // file is touched.
                SaveSelectionAs(dlgSaveAs.FileName, true);                
            }
        }



        //--------------------------------------------------------------------------------------------------------------
        public bool SaveSelectionAs(string fileName, bool showDialog)
        {
            using (LogManager.GetTracer(Logger))
            {
                // FileMode.Create creates the file or overwrites an existing one. SelectedCsvLines
                // is lazy, so the tree is walked while writing, and an exception from the walk or
                // from the write lands in the catch below.
                try
                {
                    // Counts the lines actually written, for the log entry after the stream is
                    // closed.
                    int countLines = 0;
                    Logger.Info("Schreibe Datei: " + fileName);

                    using (var fs = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                    {
                        // Encoding.Default is the platform's default encoding, so the bytes
                        // written depend on the system the panel runs on.
                        using (var sw = new StreamWriter(fs, Encoding.Default))
                        {
                            // Yields one line per checked node of _treeData, each a root-to-node
                            // path joined with the CSV separator.
                            var l = SelectedCsvLines;
                            foreach (var line in l)
                            {
                                sw.WriteLine(line);
                                countLines++;
                            }
                        }
                    }

                    Logger.Info("Geschriebene Zeilen: " + countLines);
                    return true;

                }
                catch (Exception ex)
                {
                    // A failure is logged and shown to the user, and the method then returns false
                    // instead of rethrowing.
                    Logger.Error("Problem beim Schreiben der Datei " + fileName + " " + ex.Message);

                    XMessageBox.Show(
                        "Eine Datei konnte nicht geschrieben werden." +
                        Environment.NewLine + "Dateiname: " +
                        fileName + Environment.NewLine + Environment.NewLine + ex.Message,
                        "Problem beim Datei Schreiben",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information, false);
                }
                return false;
            }
        }



        //--------------------------------------------------------------------------------------------------------------
        private void DoImport()
        {
            using (LogManager.GetTracer(Logger))
            {
                // The radios are tested in a fixed order: keyword tree, then place tree, then
                // category tree. Only the first checked one runs, and with none checked nothing is
                // imported.
                if (radio_Import_Schlagwortbaum.Checked)
                {
                    ImportWortBaum();
                    return;
                }
                if (radio_Import_Ortbaum.Checked)
                {
                    ImportOrtBaum();
                    return;
                }
                if (radio_Import_Kategoriebaum.Checked)
                {
                    ImportKategorieBaum();
                }
            }
        }





        //--------------------------------------------------------------------------------------------------------------
        private static void GetLeaves(System.Windows.Forms.TreeNode node, List<TreeNode> lstLeaves)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Only nodes without children are collected, and inner nodes are just descended
                // into. The Contains check keeps the same node from being added twice, at the cost
                // of a linear scan per leaf.
                if (node.Nodes.Count == 0)
                {
                    if (!lstLeaves.Contains(node))
                        lstLeaves.Add(node);
                    return;
                }

                // Children are visited in their tree order, so leaves come out left to right.
                foreach (TreeNode subNode in node.Nodes)
                {
                    GetLeaves(subNode, lstLeaves);
                }
            }
        }


        //--------------------------------------------------------------------------------------------------------------
        private static void GetCheckedTreeElements(TreeNode node, ICollection<TreeNode> lstTreeElements)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Collects checked nodes in pre-order, inner nodes as well as leaves, so a checked
                // parent and its checked child both end up in the collection.
                if (node.Checked == true)
                {
                    lstTreeElements.Add(node);
                }

                foreach(TreeNode subNode in node.Nodes)
                {
                    GetCheckedTreeElements(subNode, lstTreeElements);
                }
            }
        }



        //--------------------------------------------------------------------------------------------------------------
        private static void GetLine(TreeNode node, ref string line)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Builds the path upward by putting each ancestor in front of the text so far. For
                // leaf Dackel under Hund under Tier, the first call gives Dackel, the next gives
                // Hund <- Dackel, and the root call gives Tier <- Hund <- Dackel. The caller
                // starts with an empty string.
                if (line.Length > 0)
                {
                    line = node.Text + " <- " + line;
                }
                else
                {
                    line = node.Text;
                }

                if (node.Parent != null)
                {
                    GetLine(node.Parent, ref line);
                }
            }
        }


        //--------------------------------------------------------------------------------------------------------------
        private void GetLineForCsv(TreeNode node, ref string line)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Does the same upward walk as GetLine but joins with the first element of
                // _seperator. With a semicolon there, Dackel under Hund under Tier becomes
                // Tier;Hund;Dackel, one CSV column per tree level.
                if (line.Length > 0)
                {
                    line = node.Text + _seperator[0] + line;

                }
                else
                {
                    line = node.Text;
                }

                if (node.Parent != null)
                {
                    GetLineForCsv(node.Parent, ref line);
                }
            }
        }





        //--------------------------------------------------------------------------------------------------------------
        // Liefert für jedes Blatt des Vorschaubaums eine CSV Zeile.
        private IEnumerable<string> MiveniaTreeCsvLines
        {
            get
            {
                // As an iterator, this body runs only when the result is enumerated. The tracer
                // scope stays open until the enumeration finishes or is disposed, and each
                // enumeration walks _tvMivenia anew.
                using (LogManager.GetTracer(Logger))
                {
                    var lstLeaves = new List<TreeNode>();

                    // All leaves are gathered from every root before any line is built. Inner
                    // nodes produce no line of their own, since their texts appear as the leading
                    // columns of their leaves' lines.
                    foreach (TreeNode node in _tvMivenia.Nodes) // Root-Node(s)
                    {
                        GetLeaves(node, lstLeaves);
                    }

                    foreach (TreeNode node in lstLeaves)
                    {
                        string line = "";
                        GetLineForCsv(node, ref line);
                        yield return line;
                    }
                }
            }
        }




        //--------------------------------------------------------------------------------------------------------------
        // Liefert für jedes selektierte Element eine CSV Zeile.
        private IEnumerable<string> SelectedCsvLines
        {
            get
            {
                using (LogManager.GetTracer(Logger))
                {
                    // The list also holds checked inner nodes, so a checked parent yields its own
                    // shorter line in addition to the lines of its checked children.
                    var lstCheckedLeaves = new List<TreeNode>();

                    foreach (TreeNode node in _treeData.Nodes)
                    {
                        GetCheckedTreeElements(node, lstCheckedLeaves);
                    }

                    // Lines follow the pre-order of collection, so a parent's line comes before
                    // its descendants' lines.
                    foreach (TreeNode leaf in lstCheckedLeaves)
                    {
                        string line = "";
                        GetLineForCsv(leaf, ref line);
                        yield return line;
                    }
                }
            }
        }


        //--------------------------------------------------------------------------------------------------------------
        // Liefert für jedes selektierte Element eine Textzeile.
        private IEnumerable<string> SelectedLines
        {
            get
            {
                using (LogManager.GetTracer(Logger))
                {
                    // Collects the same nodes as SelectedCsvLines, but each line uses the readable
                    // " <- " form from GetLine, which NodeNameToLine can reduce back to the node's
                    // own text.
                    var lstCheckedLeaves = new List<TreeNode>();

                    foreach (TreeNode node in _treeData.Nodes)
                    {
                        GetCheckedTreeElements(node, lstCheckedLeaves);
                    }

                    foreach (TreeNode leaf in lstCheckedLeaves)
                    {
                        string line = "";
                        GetLine(leaf, ref line);
                        yield return line;
                    }
                }
            }
        }



        //--------------------------------------------------------------------------------------------------------------
        private static TreeNode FindNode(TreeNode nStart, string text)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Searches depth-first in pre-order with an exact, case-sensitive text comparison.
                // The node itself is tested before its children, so the first match in tree order
                // wins and later nodes with the same text are never returned.
                if (nStart.Text == text)
                    return nStart;

                foreach (TreeNode n in nStart.Nodes)
                {
                    // A null from a child subtree means no match there, so the search moves on to
                    // the next sibling.
                    TreeNode node = FindNode(n, text);
                        
                    if (node != null)
                        return node;
                }
                return null;
            }
        }


        //--------------------------------------------------------------------------------------------------------------
        private void FindNode()
        {
            using (LogManager.GetTracer(Logger))
            {
                // The dialog is given this panel. After OK, the text it reports is looked up again
                // in the tree in context, and nothing happens if it is not found.
                var dlg = new DlgFindNode(this);
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;

                var se = FindNode(dlg.FoundNode);

                if (se == null)
                    return;

                // Selecting the node and focusing _treeData highlights the match and sends
                // keyboard input to the tree.
                _treeData.SelectedNode = se;
                _treeData.Focus();
            }
        }






        //--------------------------------------------------------------------------------------------------------------
        private static void FindNodesNoCase(TreeNode n, string txtStartsWidth, bool matchStart, ref List<string> lstFound, bool caseSensitive)
        {
            {
                // With matchStart false the text is tested as a suffix instead of a prefix. The
                // case-sensitive branches use the culture-sensitive overloads and the others an
                // ordinal ignore-case comparison. For example, "haus" at the end without case
                // matches both Rathaus and Haus.
                if (matchStart)
                {
                    if (caseSensitive)
                    {
                        if (n.Text.StartsWith(txtStartsWidth))
                            lstFound.Add(n.Text);
                    }
                    else
                    {
                        if (n.Text.StartsWith(txtStartsWidth, StringComparison.OrdinalIgnoreCase))
                            lstFound.Add(n.Text);
                    }
                }
                else
                {
                    if (caseSensitive)
                    {
                        if (n.Text.EndsWith(txtStartsWidth))
                            lstFound.Add(n.Text);

                    }
                    else
                    {
                        if (n.Text.EndsWith(txtStartsWidth, StringComparison.OrdinalIgnoreCase))
                            lstFound.Add(n.Text);
                    }
                }

                // Children are searched after the node itself, so texts are collected in
                // pre-order. A text that occurs on several nodes is added once per node.
                foreach (TreeNode node in n.Nodes)
                {
                    FindNodesNoCase(node, txtStartsWidth, matchStart, ref lstFound,caseSensitive);
                }
            }
        }



        //--------------------------------------------------------------------------------------------------------------
        public List<string> FindNodes(string txtStartsWidth, bool matchStart, bool caseSensitive)
        {
            var lstFound = new List<string>();

            // Searches every root of _currentTreeViewInContext and returns the matching texts, not
            // the nodes. An empty list means nothing matched.
            foreach (TreeNode node in this._currentTreeViewInContext.Nodes)
            {
                FindNodesNoCase(node, txtStartsWidth, matchStart, ref lstFound,caseSensitive);
            }

            return lstFound;
        }


        //--------------------------------------------------------------------------------------------------------------
        private static bool HasSelectedSubNodes(TreeNode node)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Direct children are tested first, so a checked child is found without descending
                // further. The node's own Checked state is ignored.
                foreach (TreeNode n in node.Nodes)
                {
                    if (n.Checked)
                        return true;
                }

                // Only when no direct child is checked are the grandchildren and deeper levels
                // searched, child by child.
                foreach (TreeNode n in node.Nodes)
                {
                    if (HasSelectedSubNodes(n))
                        return true;
                }
                return false;
            }
        }



        //--------------------------------------------------------------------------------------------------------------
        private void Spellcheck(object sender, DoWorkEventArgs e, TreeNode node, minoVan.MinoVan pT, DlgProgress p)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Cancellation is checked before any work, so a cancelled run leaves this node
                // without an entry in _spellResults and without a progress step.
                if (CheckUserCancelation(sender, e))
                {
                    return;
                }

                p.ProgressText = node.Text;

                // The spell checker is given the node text. Its IsCorrect, HasCorrectWord and
                // CorrectWord are read below, after this assignment.
                pT.CurrentWord = node.Text;


                // Text containing any of the characters # ' " ~ ^ is not checked. Those characters
                // are stripped and the rest is stored as the result, so Haus# becomes Haus.
                if (node.Text.IndexOfAny(new[] { '#', '\'', '"', '~', '^' }) != -1)
                {
                    string text = node.Text.Replace("#", "");
                    text = text.Replace("'", "");
                    text = text.Replace("\"", "");
                    text = text.Replace("~", "");
                    text = text.Replace("^", "");

                    _spellResults[node] = new SpellInfo(text);
                }
                else if (!pT.IsCorrect)
                {
                    // An incorrect word stores the suggested word when one exists and an empty
                    // SpellInfo otherwise, and a correct word stores SpellInfo(true). Each visited
                    // node gets an entry, replacing any earlier result for that node.
                    if (pT.HasCorrectWord)
                    {
                        _spellResults[node] = new SpellInfo(pT.CorrectWord);
                    }
                    else
                    {
                        _spellResults[node] = new SpellInfo();
                    }
                }
                else
                {
                    _spellResults[node] = new SpellInfo(true);
                }

                // The progress bar advances once for every node that was not cancelled.
                p.PerformStep();
            }
        }



        //--------------------------------------------------------------------------------------------------------------
        private TreeNode FindNode(string text)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Searches the roots of whichever tree is in context, in order, and the first root
                // containing a match wins.
                foreach (TreeNode n in this._currentTreeViewInContext.Nodes)
                {
                    TreeNode node = FindNode(n, text);

                    if (node != null)
                        return node;
                }
                return null;
            }
        }

        private TreeNode FindMiveniaNode(string text)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Does the same lookup, but always in the preview tree _tvMivenia, whatever tree
                // is in context.
                foreach (TreeNode n in this._tvMivenia.Nodes)
                {
                    TreeNode node = FindNode(n, text);

                    if (node != null)
                        return node;
                }
                return null;
            }
        }




        //--------------------------------------------------------------------------------------------------------------
        private void GetSelection()
        {
            using (LogManager.GetTracer(Logger))
            {
                // The list is rebuilt from scratch so that unchecked terms disappear. It then
                // holds one GetLine path per checked node.
                _lstBoxSelectedItems.Items.Clear();

                foreach (var line in SelectedLines) // Alle selektierten Linien
                {
                    _lstBoxSelectedItems.Items.Add(line);
                }
            }
        }

        //--------------------------------------------------------------------------------------------------------------
        private static void SelectSubTree(TreeNode node, bool select, bool bSelectAllSub)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The node's own Checked state is always set, and with bSelectAllSub false the
                // method stops there. The recursion passes true, so once it starts the whole
                // subtree follows. Assigning Checked raises the tree view's check events for each
                // node touched.
                node.Checked = select;
                if (bSelectAllSub == false)
                    return;

                foreach (TreeNode subNode in node.Nodes)
                {
                    SelectSubTree(subNode, select, true);
                }
            }
        }

        //--------------------------------------------------------------------------------------------------------------
        private static string GetBegriffe(TreeNode n)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Joins the texts from the node up to the root with +, node first. Dackel under
                // Hund under Tier gives Dackel+Hund+Tier, the reverse order of GetLine.
                string begriffe = n.Text;
                if (n.Parent == null)   // root
                    return begriffe;

                n = n.Parent;
                begriffe = begriffe + @"+" + GetBegriffe(n);
                return begriffe;
            }
        }

        //--------------------------------------------------------------------------------------------------------------
        private static void SelectTopTree(TreeNode node, bool select)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Sets the node and every ancestor up to the root to the same state, so checking a
                // term also checks the terms above it. Siblings are not touched.
                node.Checked = @select;

                if (node.Parent == null)
                    return;

                node = node.Parent;

                SelectTopTree(node, select);
            }

        }

        //--------------------------------------------------------------------------------------------------------------
        private static int CountSelectedNodes(TreeNode node)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Counts the node itself when it is checked, plus every checked descendant.
                int count = 0;
                if (node.Checked)
                    count++;

                foreach (TreeNode subNode in node.Nodes)
                {
                    // The recursion visits the whole subtree, so the cost grows with the node
                    // count, not with the number of checked nodes.
                    count += CountSelectedNodes(subNode);
                }
                return count;
            }
        }

        //--------------------------------------------------------------------------------------------------------------
        private static int CheckNodes(TreeNode node, ICollection<TreeNode> problemNodes)
        {
            // Each call starts a fresh text index, so duplicates are found only within the subtree
            // passed in, not across separate roots.
            return CheckNodes(node, problemNodes, new Dictionary<string, TreeNode>());
        }

        private static int CheckNodes(TreeNode node, ICollection<TreeNode> problemNodes, Dictionary<string, TreeNode> nodesByText)
        {
            using (LogManager.GetTracer(Logger))
            {
                int count = 0;

                // Prüfen auf doppelte Einträge
                if (nodesByText.ContainsKey(node.Text))
                {
                    // A node whose text was already seen earlier in the pre-order walk is
                    // reported, but the first occurrence is not. With texts A, B, A in that order,
                    // the second A is added, and a text seen three times adds two nodes. Matching
                    // is case-sensitive.
                    problemNodes.Add(node);
                }

                nodesByText[node.Text] = node;
                // The return value counts every node of the subtree, duplicates included. For
                // example, a root with two leaves returns 3.
                count++;

                foreach (TreeNode subNode in node.Nodes)
                {
                    count += CheckNodes(subNode, problemNodes, nodesByText);
                }
                return count;
            }
        }


        //--------------------------------------------------------------------------------------------------------------
        private string GetUniqueEntry(string trial)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The text is returned unchanged when it is not yet a key of _importTreenodes.
                if (!_importTreenodes.ContainsKey(trial))
                {
                    return trial;
                }
                int counter = 0;
                string newCandidate;
                do
                {
                    counter++;
                    // Tries _1, _2 and so on until a free key is found, so with Haus and Haus_1
                    // taken the result is Haus_2. The candidate is not added to _importTreenodes,
                    // so the caller must insert it before asking again.
                    newCandidate = trial + "_" + counter.ToString();
                } while (_importTreenodes.ContainsKey(newCandidate));

                return newCandidate;
            }
        }

        //--------------------------------------------------------------------------------------------------------------
        private bool Uncheck(string line)
        {
            // Problem: irgendwo in der Hierarchie stehen 2 identische Linien
            using (LogManager.GetTracer(Logger))
            {
                // The line is in GetLine form. NodeNameToLine reduces it to the last segment, the
                // node's own text, which is then looked up in the tree in context.
                string nodeName = NodeNameToLine(line);
                var node = FindNode(nodeName);
                // A node with checked descendants stays checked and false is returned, so a
                // checked child never loses its checked ancestor this way. Otherwise the node is
                // unchecked and true is returned.
                if(HasSelectedSubNodes(node))
                {
                    return false;
                }
                node.Checked = false;
                return true;
            }
        }


        //--------------------------------------------------------------------------------------------------------------
        private int CountAnzahlSelektiert()
        {
            using (LogManager.GetTracer(Logger))
            {
                int count = 0;
                // Sums the checked nodes under every root of _treeData. The total is written to
                // the status line and also returned.
                foreach (TreeNode node in _treeData.Nodes)
                {
                    count += CountSelectedNodes(node);
                }

                SetStatus("selektierte Elemente: " + count);
                return count;
            }
        }


        //--------------------------------------------------------------------------------------------------------------
        private static void GetAllNodes(TreeNode n, List<TreeNode> lst)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Works in pre-order: each node is added before its children, so a parent always
                // comes before its descendants in the list.
                lst.Add(n);
                foreach (TreeNode nn in n.Nodes)
                {
                    GetAllNodes(nn, lst);
                }
            }
        }

        private static List<TreeNode> GetAllNodes(TreeView tv)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Collects every node of the given tree view, roots in their own order, each
                // followed by its whole subtree.
                var lst = new List<TreeNode>();
                foreach (TreeNode n in tv.Nodes)
                {
                    GetAllNodes(n, lst);
                }
                return lst;
            }
        }

        //--------------------------------------------------------------------------------------------------------------
        private static bool IsDirectParentNode(TreeNode n, TreeNode possibleParent)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Returns true when possibleParent is n itself or any ancestor of n at any depth,
                // not only the immediate parent.
                if (n == possibleParent)
                    return true;

                // Walks up one level at a time and ends at the root, where Parent is null.
                while (n.Parent != null)
                {
                    n = n.Parent;

                    if (n == possibleParent)
                        return true;

                }
                return false;
            }
        }





        //--------------------------------------------------------------------------------------------------------------
        private static bool ContainsElementInParents(TreeNode n, string newName)
        {
            // eigener Text in der Suchliste?
            using (LogManager.GetTracer(Logger))
            {
                // Compares the node and every ancestor up to the root with the new name, ignoring
                // case under the current culture. Because n itself is included, a name equal to
                // its own text also returns true.
                if (n.Text.Equals(newName, StringComparison.CurrentCultureIgnoreCase))
                    return true;

                while (n.Parent != null)
                {
                    n = n.Parent;
                    if (n.Text.Equals(newName, StringComparison.CurrentCultureIgnoreCase))
                        return true;
                }
                return false;
            }
        }



        //--------------------------------------------------------------------------------------------------------------
        private static string GetPathInTree(TreeNode n)
        {
            using (LogManager.GetTracer(Logger))
            {
                // A null node yields an empty path.
                if (n == null)
                    return "";



                string path = n.Text;
                // Puts each ancestor in front with a backslash, so Dackel under Hund under Tier
                // becomes Tier\Hund\Dackel.
                while (n.Parent != null)
                {
                    n = n.Parent;
                    path = n.Text + @"\" + path;
                }

                return path;
            }
        }







        //--------------------------------------------------------------------------------------------------------------
        private static string NodeNameToLine(string line)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Turns a GetLine result back into the node's own text: the arrows become
                // semicolons and the last segment is kept, so Tier <- Hund <- Dackel gives Dackel.
                line = line.Replace(" <- ", ";");

                string iCName;
                if (line.Contains(";"))
                {
                    string[] values = line.Split(';');
                    int count = values.Length;
                    iCName = values[count - 1];
                }
                else
                {
                    // A line without any separator is a root-level name and is returned as it is.
                    iCName = line;
                }
                return iCName;
            }
        }


        //--------------------------------------------------------------------------------------------------------------
        private void EnableSimulation(bool bEnable)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The flag is stored even when the tab collection does not change. The Contains
                // checks mean repeated calls with the same value change nothing.
                _simulationEnabled = bEnable;
                if (!bEnable)
                {
                    if (tabControl1.TabPages.Contains(tabPageSimulationTab))
                    {
                        tabControl1.TabPages.Remove(tabPageSimulationTab);
                    }
                }
                else if (!tabControl1.TabPages.Contains(tabPageSimulationTab))
                {
                    // Index 4 puts the simulation page back in fifth position, which needs at
                    // least four pages to be present at that moment.
                    tabControl1.TabPages.Insert(4, tabPageSimulationTab);
                }
            }
        }




        //--------------------------------------------------------------------------------------------------------------
        private void TreeDataAfterSelect(object sender, TreeViewEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Selection changes in _treeData only refresh the status path, through
                // AktuelleSelektionAnzeigen.
                AktuelleSelektionAnzeigen();
            }
        }


        private void AktuelleSelektionAnzeigen()
        {
            using (LogManager.GetTracer(Logger))
            {
                // The status line shows the selected node's backslash path only while the tree
                // page is active, so selection changes on other pages leave the status alone.
                var n = _treeData.SelectedNode;
                if (n == null)
                    return;

                if (tabControl1.SelectedTab != tabPageTree) return;
                SetStatus(GetPathInTree(n));
            }
        }


        private void TreeDataAfterSelect2(object sender, TreeViewEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Applies the same rule to the second tree view _treeData_2: its path appears in
                // the status line only on the tree page.
                var n = _treeData_2.SelectedNode;
                if (n == null)
                    return;

                if (tabControl1.SelectedTab != tabPageTree) return;
                SetStatus(GetPathInTree(n));
            }
        }





        //--------------------------------------------------------------------------------------------------------------
        private static SortableBindingList<StructureFileInfo> ToList(IEnumerable<StructureFileInfo> iter)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Copies the sequence into a new SortableBindingList in enumeration order,
                // enumerating the source once.
                var lst = new SortableBindingList<StructureFileInfo>();
                foreach (StructureFileInfo t in iter)
                {
                    lst.Add(t);
                }
                return lst;
            }
        }



        //--------------------------------------------------------------------------------------------------------------
        private static bool MatchesFilter(string filter, string property)
        {
            using (LogManager.GetTracer(Logger))
            {
                // A null or empty filter matches everything. Otherwise the property must begin
                // with the filter, using the culture-sensitive, case-sensitive StartsWith
                // overload.
                if (String.IsNullOrEmpty(filter))
                {
                    return true;
                }
                return property.StartsWith(filter);
            }
        }





        //--------------------------------------------------------------------------------------------------------------
        private IEnumerable<StructureFileInfo> AlleInformationen
        {
            get
            {
                // Lazily yields the entries of _lstFiles that pass all three filters together. The
                // filters are read during enumeration, so changing them affects the next
                // enumeration without rebuilding anything.
                foreach (var si in this._lstFiles)
                {
                    if (MatchesFilter(_filterKategorie, si.Kategorie) &&
                        MatchesFilter(_filterAutor, si.Author) &&
                        MatchesFilter(_filterBeschreibung, si.Description))
                    {
                        yield return si;
                    }
                }
            }
        }
    }
}
