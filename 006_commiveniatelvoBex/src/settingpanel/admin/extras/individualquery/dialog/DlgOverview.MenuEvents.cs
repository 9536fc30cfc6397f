/*
 * Handles the overview dialog's menu, toolbar and input events for three kinds of terms (Orte,
 * Kategorien, Schlagworte), which appear as nodes in a flow graph and also in tree views. Moving a
 * node re-parents it in the graph, lays the graph out again, and then mirrors the move in the
 * matching tree view once MoveNode succeeds. The handlers share two pieces of state:
 * _lastNodeSelected, the selected graph node, and _currentTreeViewInContext, the tree view in use,
 * which the move handler sets. The research handlers open a web search only when a connection is
 * reported and otherwise show a warning. IsGraphDescendant keeps a move from making a node a child
 * of its own subtree.
 */
#region

using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Lassalle.Flow;
using Lassalle.Flow.Layout.Tree;

#endregion

namespace com.mivenia.telvoBex.settingpanel.admin.extras.individualquery.dialog
{
    public partial class DlgOverview : Form
    {
        #region Events

        /// <summary>
        /// Moves the selected graph node under a new parent chosen by the user, first in the graph
        /// and then in the tree view of its type.
        /// </summary>
        private void VerschiebenToolStripMenuItem1Click(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (this._lastNodeSelected == null)
                {
                    return;
                }

                var listeEntries = new List<string>();
                var type = "";

                Dictionary<string, Node> map = null;
                // The node's type picks the tree view, the dialog label, the map from text to
                // graph node and the list of possible parents. Nodes with the same text as the
                // selected one are left out of that list. For any other node type, map stays null
                // and the list stays empty.
                switch (_lastNodeSelected)
                {
                    case OrtNode _:
                        Logger.Info("Verschiebe Ortsknoten");
                        _currentTreeViewInContext = _tvOrte;
                        type = "Orte";
                        map = _mapOrte;
                        listeEntries.AddRange(from node in NodesOrt where
                        !node.Text.Equals(_lastNodeSelected.Text) select node.Text);
                        break;
                    case KategorieNode _:
                        Logger.Info("Verschiebe Kategorieknoten");
                        _currentTreeViewInContext = _tvKategorien;
                        type = "Kategorien";
                        map = _mapKategorien;
                        listeEntries.AddRange(from node in NodesKategorie where
                        !node.Text.Equals(_lastNodeSelected.Text) select node.Text);
                        break;
                    case SchlagwortNode _:
                        Logger.Info("Verschiebe Schlagwortknoten");
                        _currentTreeViewInContext = _tvWorte;
                        type = "Schlagworte";
                        map = _mapSchlagworte;
                        listeEntries.AddRange(from node in NodesSchlagwort where
                        !node.Text.Equals(_lastNodeSelected.Text) select node.Text);
                        break;
                }

                // The chosen entry comes back as Suchbegriff and is used below as a key into map,
                // which throws if the key is missing.
                var dlgNew = new DlgNew(listeEntries, type, "Bitte wählen Sie den neuen übergeordneten Knoten.", true);

                if (dlgNew.ShowDialog() != DialogResult.OK)
                {
                    Logger.Info("Verschieben abgebrochen");
                    return;
                }

                // Reached only for node types outside the switch, so nothing is changed even after
                // the dialog was confirmed.
                if (map == null)
                {
                    return;
                }

                // Linking a node under one of its own descendants would form a cycle: with A→B→C,
                // moving A under C is rejected because C is reachable from A.
                if (IsGraphDescendant(_lastNodeSelected, map[dlgNew.Suchbegriff]))
                {
                    Logger.Warn("Verschieben nicht möglich, da Zielknoten unterhalb des Quellknotens liegt: " + dlgNew.Suchbegriff);
                    return;
                }

                // Dropping the incoming links detaches the node from its old parent, so after
                // LinkNodes it has only the new one.
                foreach (var link in _lastNodeSelected.InLinks)
                {
                    _lastNodeSelected.Links.Remove(link);
                }

                var parent = map[dlgNew.Suchbegriff];
                
                Logger.Info("Verschieben zu neuem Vaterknoten: " + parent.Text);
                LinkNodes(_lastNodeSelected, parent, "");
                // The graph is laid out again before the tree view is touched, so the graph shows
                // the move even if the tree update below fails.
                this.TreeLayout(this._drawingStyle, this.MapOrientierung);

                // The search starts from the first root of the tree view and uses the internal
                // text of the source and the display text of the target.
                var fromNode = _currentTreeViewInContext.Nodes[0].FindNode(_lastNodeSelected.InternalText, false);
                if (fromNode != null)
                {
                    var toNode = _currentTreeViewInContext.Nodes[0].FindNode(dlgNew.Suchbegriff, false);

                    if (toNode == null)
                    {
                        Logger.Error("Zielknoten nicht gefunden: " + dlgNew.Suchbegriff);
                        return;
                    }

                    if (fromNode.Text.Equals(toNode.Text, StringComparison.Ordinal))
                    {
                        Logger.Warn("Verschieben nicht möglich, da Quell- und Zielknoten identisch: " + toNode.Text);
                        return;
                    }

                    // Only when MoveNode reports success is the tree view changed: the clone
                    // carries the node's subtree under the target before the original is removed,
                    // and the clone is then selected.
                    if (MoveNode(fromNode.Text, toNode.Text))
                    {
                        var newNode = (TreeNode)fromNode.Clone();

                        toNode.Nodes.Add(newNode);
                        fromNode.Remove();

                        _currentTreeViewInContext.SelectedNode = newNode;
                        return;
                    }

                    // At this point the graph has already been changed, while the tree view is
                    // left as it was.
                    Logger.Error("Problem bei der Aktualisierung des Baumes von : " + fromNode.Text + " nach " + toNode.Text);

                    return;
                }

                Logger.Error("Quellknoten nicht gefunden: " + _lastNodeSelected.InternalText);
            }
        }

        private void ToolStripButtonRefreshClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The refresh button rebuilds the display through ShowTopBegriff, passing true.
                this.ShowTopBegriff(true);
            }
        }

        private void InDerGrafikZeigenToolStripMenuItemClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Nothing happens when no node is selected in the tree view of the current context.
                var suchbegriff = this._currentTreeViewInContext.SelectedNode?.Text;
                if (suchbegriff == null)
                {
                    return;
                }
                // These are reference checks against the three tree views, so at most one branch
                // runs. Afterwards the first tab is selected so the added term can be seen.
                if (_currentTreeViewInContext == _tvOrte)
                {
                    this.AddSpecificOrt(suchbegriff);
                }
                if (_currentTreeViewInContext == _tvWorte)
                {
                    this.AddSpecificSchlagwort(suchbegriff);
                }
                if (_currentTreeViewInContext == _tvKategorien)
                {
                    this.AddSpecificKategorie(suchbegriff);
                }
                this.tabControl1.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Gibt an, ob eine Internetverbindung besteht.
        /// </summary>
        public bool IsOnline
        {
            get
            {
                using (LogManager.GetTracer(Logger))
                {
                    // Reads the shared connection status each time the property is asked for;
                    // nothing is cached here.
                    return NetworkConnectionAvailability.Instanz.IsOnline;
                }
            }
        }

        /// <summary>
        /// Gibt eine Info aus, wenn keine Netzwerkverbindung besteht.
        /// </summary>
        public void NoNetWarning()
        {
            using (LogManager.GetTracer(Logger))
            {
                Logger.Warn("Es besteht keine Internetverbindung");
                XMessageBox.Show(this, "Es besteht keine Internetverbindung, darum kann auf diese Ressourcen nicht zugegriffen werden." + Environment.NewLine + "Bitte prüfen Sie die Netzwerkverbindung Ihres Computers und versuchen es anschließend erneut.", "Keine Netzwerkverbindung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Searches the web for the text of the graph node last selected. Uri.EscapeDataString
        /// keeps spaces and characters such as &amp; from breaking the query, and a null text
        /// becomes an empty query.
        /// </summary>
        private void RecherchierenToolStripMenuItemClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (this.IsOnline)
                {
                    var searchTerm = this._lastNodeSelected.Text;
                    Process.Start(@"https://www.google.de/?gws_rd=ssl#q=" + Uri.EscapeDataString(searchTerm ?? string.Empty));
                    return;
                }

                this.NoNetWarning();
            }
        }

        /// <summary>
        /// Same search as the graph variant, but for the node selected in the current tree view;
        /// with no selection the query is empty.
        /// </summary>
        private void RecherchierenToolStripMenuItem1Click(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (this.IsOnline)
                {
                    var searchTerm = _currentTreeViewInContext.SelectedNode?.Text;
                    Process.Start(@"https://www.google.de/?gws_rd=ssl#q=" + Uri.EscapeDataString(searchTerm ?? string.Empty));
                    return;
                }

                this.NoNetWarning();
            }
        }

        private void TxtAnzahlTopBegriffeValueChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Copies MaximaleAnzahlTopBegriffe into MaxAnzahlTopBegriffe whenever the count
                // field changes.
                this.MaxAnzahlTopBegriffe = MaximaleAnzahlTopBegriffe;
            }
        }


        #endregion

        /// <summary>
        /// Walks depth-first along OutLinks from root with an explicit stack and returns true as
        /// soon as candidate is the target of a link. Root itself counts only if a cycle leads back
        /// to it. The visited set stops endless loops on cyclic graphs, and null entries are
        /// skipped.
        /// </summary>
        private static bool IsGraphDescendant(Node root, Node candidate)
        {
            var visited = new HashSet<Node>();
            var stack = new Stack<Node>();
            stack.Push(root);
            while (stack.Count > 0)
            {
                var current = stack.Pop();
                if (current == null || !visited.Add(current))
                {
                    continue;
                }
                foreach (Link link in current.OutLinks)
                {
                    if (link.Dst == candidate)
                    {
                        return true;
                    }
                    stack.Push(link.Dst);
                }
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the designer's component container only on an explicit dispose and then leaves
            // the rest to the base Form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
