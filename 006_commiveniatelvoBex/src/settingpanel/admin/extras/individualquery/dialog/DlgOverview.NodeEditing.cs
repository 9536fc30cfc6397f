/*
 * Lets the user add a person, place, keyword or category as the starting node of the canvas, and
 * rename, move or delete terms in the side trees. It also toggles the display filters, marks
 * pictures that match the selected canvas node, and prints or exports the canvas. Every rename,
 * move and delete of a term goes to the database through Core (KnotenUmbenennen,
 * KnotenVerschieben, KnotenLoeschen), and the TreeView is changed only when that call returns
 * true. The database helpers choose the item type by comparing _currentTreeViewInContext with
 * _tvOrte, _tvWorte and _tvKategorien, so that field must point at the tree being edited before
 * they run. The checkbox and single-value date handlers write the shared _show* and _datum* state
 * and then redraw through ShowTopBegriff, while the canvas menu actions read _lastNodeSelected.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.settinginterface;
using Lassalle.Flow;
using Lassalle.Flow.Layout.Hierarchic;
using Lassalle.Flow.Layout.Tree;
using Lassalle.Flow.SVG;
using Lassalle.PrnFlow;
using Orientation = Lassalle.Flow.Layout.Tree.Orientation;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.individualquery.dialog
{
    public partial class DlgOverview : Form
    {
        #region Methoden

        /// <summary>
        ///     Neue Person als initialen Knoten in die Zeichenfläche einfügen
        /// </summary>
        private void AddPerson()
        {
            using (LogManager.GetTracer(Logger))
            {
                // CanvasMouseHover is detached while the modal name dialog is open and reattached
                // after it closes, whether or not the user confirmed.
                _canvas.MouseHover -= CanvasMouseHover;

                // The suggestion list starts empty and GetList fills it from the persons tree, so
                // the dialog can offer names that already exist.
                var lCompletionList = new List<string>();
                _tvPersonen.GetList(ref lCompletionList);

                var dlgNew = new DlgNew(lCompletionList, "Personen", "Bitte geben Sie den gewünschten Personennamen ein.", true);

                // Only an OK result adds the entered term. Any other result just restores the
                // hover handler.
                if (dlgNew.ShowDialog(this) == DialogResult.OK)
                {
                    AddSpecificPerson(dlgNew.Suchbegriff);
                }

                _canvas.MouseHover += CanvasMouseHover;
            }
        }

        /// <summary>
        ///     Neue Person als initialen Knoten in die Zeichenfläche einfügen
        /// </summary>
        /// <param name="name">Name der Person</param>
        private void AddSpecificPerson(string name)
        {
            using (LogManager.GetTracer(Logger))
            {
                // _itemType is set first, so BelegeTopPersonen and, if needed, ShowTopBegriff both
                // run with the person type already in place.
                _itemType = Core.ItemType.Person;

                // When BelegeTopPersonen returns false, the name is drawn through ShowTopBegriff
                // with false as its flag. On true nothing more is done here.
                if (!BelegeTopPersonen(true, name))
                {
                    ShowTopBegriff(name, false);
                }
            }
        }

        /// <summary>
        ///     Neuen Ort als initialen Knoten in die Zeichenfläche einfügen
        /// </summary>
        private void AddOrt()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Same sequence as adding a person, but the suggestions come from the places tree
                // and the result goes to AddSpecificOrt.
                _canvas.MouseHover -= CanvasMouseHover;

                var lCompletionList = new List<string>();
                _tvOrte.GetList(ref lCompletionList);

                var wizard = new DlgNew(lCompletionList, "Orte", "Bitte geben Sie den gewünschten Ortsnamen ein.", true);

                if (wizard.ShowDialog(this) == DialogResult.OK)
                {
                    AddSpecificOrt(wizard.Suchbegriff);
                }

                _canvas.MouseHover += CanvasMouseHover;
            }
        }

        /// <summary>
        ///     Bestimmten Ort als initialen Knoten in die Zeichenfläche einfügen
        /// </summary>
        /// <param name="name">Name des Ortes</param>
        private void AddSpecificOrt(string name)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The place type is stored before BelegeTopOrte runs. A false result falls back to
                // ShowTopBegriff with the typed name.
                _itemType = Core.ItemType.Ort;

                if (!BelegeTopOrte(true, name))
                {
                    ShowTopBegriff(name, false);
                }
            }
        }

        /// <summary>
        ///     Neues Schlagwort als initialen Knoten in die Zeichenfläche einfügen
        /// </summary>
        private void AddSchlagwort()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Same sequence again, with suggestions taken from the keywords tree.
                _canvas.MouseHover -= CanvasMouseHover;

                var lCompletionList = new List<string>();
                _tvWorte.GetList(ref lCompletionList);

                var wizard = new DlgNew(lCompletionList, "Schlagworte", "Bitte geben Sie das gewünschte Schlagwort ein.", true);

                if (wizard.ShowDialog(this) == DialogResult.OK)
                {
                    AddSpecificSchlagwort(wizard.Suchbegriff);
                }

                _canvas.MouseHover += CanvasMouseHover;
            }
        }

        /// <summary>
        ///     Bestimmtes Schlagwort als initialen Knoten in die Zeichenfläche einfügen
        /// </summary>
        /// <param name="name">Schlagwort</param>
        private void AddSpecificSchlagwort(string name)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The keyword type is stored before BelegeTopSchlagworte. If that returns false,
                // the name is drawn through ShowTopBegriff.
                _itemType = Core.ItemType.Schlagwort;

                if (!BelegeTopSchlagworte(true, name))
                {
                    ShowTopBegriff(name, false);
                }
            }
        }

        /// <summary>
        ///     Neue Kategorie als initialen Knoten in die Zeichenfläche einfügen
        /// </summary>
        private void AddKategorie()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Same sequence, with suggestions from the categories tree.
                _canvas.MouseHover -= CanvasMouseHover;

                var lCompletionList = new List<string>();
                _tvKategorien.GetList(ref lCompletionList);

                var wizard = new DlgNew(lCompletionList, "Kategorien", "Bitte geben Sie die gewünschte Kategorie ein.", true);

                if (wizard.ShowDialog(this) == DialogResult.OK)
                {
                    AddSpecificKategorie(wizard.Suchbegriff);
                }

                _canvas.MouseHover += CanvasMouseHover;
            }
        }

        /// <summary>
        ///     Bestimmte Kategorie als initialen Knoten in die Zeichenfläche einfügen
        /// </summary>
        /// <param name="name">Name der Kategorie</param>
        private void AddSpecificKategorie(string name)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The category type is stored before BelegeTopKategorien. A false result falls
                // back to ShowTopBegriff.
                _itemType = Core.ItemType.Kategorie;
                if (!BelegeTopKategorien(true, name))
                {
                    ShowTopBegriff(name, false);
                }
            }
        }

        /// <summary>
        /// Deletes the term selected in the tree currently in context, first in the database and
        /// then in the TreeView, after a confirmation whose wording depends on whether the node has
        /// children.
        /// </summary>
        private void DeleteSelectedNodeFromDb()
        {
            using (LogManager.GetTracer(Logger))
            {
                var selectedNode = _currentTreeViewInContext.SelectedNode;
                // With no selection there is nothing to delete, and no dialog is shown.
                if (null == selectedNode)
                {
                    return;
                }

                DialogResult answer;
                // A node with children gets the prompt that also names its subterms. Both prompts
                // offer Yes, No and Cancel.
                if (selectedNode.Nodes.Count > 0)
                {
                    answer = XMessageBox.Show("Soll der selektierte Begriff samt aller Unterbegriffe wirklich gelöscht werden?" +
                                              Environment.NewLine + "Begriff: " + selectedNode.Text,
                                              "Viele Begriffe löschen",
                                              MessageBoxButtons.YesNoCancel,
                                              MessageBoxIcon.Question,
                                              true,
                                              "hauptmas.htm#Meldungen");
                }
                else
                {
                    answer = XMessageBox.Show("Soll der selektierte Begriff wirklich gelöscht werden?" +
                                              Environment.NewLine + selectedNode.Text,
                                              "Einen Begriff löschen",
                                              MessageBoxButtons.YesNoCancel,
                                              MessageBoxIcon.Question,
                                              true,
                                              "hauptmas.htm#Meldungen");
                }

                // Only Yes goes on. No and Cancel both end here after logging.
                if (answer != DialogResult.Yes)
                {
                    Logger.Info("Löschen vom Benutzer abgebrochen");
                    return;
                }

                // When the database delete fails, the TreeView is left untouched so it keeps
                // matching the database. DeleteNodeFromDb has already shown its own failure
                // message.
                if (!DeleteNodeFromDb(selectedNode.Text))
                {
                    Logger.Warn("Löschen des Knotens " + selectedNode.Text + " fehlgeschlagen");
                    return;
                }

                Logger.Info("Lösche Knoten: " + selectedNode.Text);
                // A root node has no Parent, so it has to be removed from the TreeView's own Nodes
                // collection instead.
                if (selectedNode.Parent != null)
                {
                    selectedNode.Parent.Nodes.Remove(selectedNode);
                }
                else
                {
                    _currentTreeViewInContext.Nodes.Remove(selectedNode);
                }
            }
        }

        /// <summary>
        /// Renames a term in the database for the tree in context. Equal old and new texts,
        /// compared with string.Equals (ordinal and case-sensitive), return false without calling
        /// Core.
        /// </summary>
        private bool RenameDb(string oldString, string newString)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (oldString.Equals(newString))
                {
                    Logger.Error("Umbenennung, neuer Begriff = bestehender: " + oldString + " -> " + newString);
                    return false;
                }

                // Schlagwort is the fallback: any tree other than places and categories, the
                // persons tree included, is treated as keywords. The three checks are separate
                // ifs, and at most one can match because the field holds a single reference.
                var itemType = Core.ItemType.Schlagwort;
                if (_currentTreeViewInContext == _tvOrte)
                {
                    Logger.Info("Umbenennung des Ortes " + oldString + " -> " + newString);
                    itemType = Core.ItemType.Ort;
                }

                if (_currentTreeViewInContext == _tvWorte)
                {
                    Logger.Info("Umbenennung des Schlagwortes " + oldString + " -> " + newString);
                    itemType = Core.ItemType.Schlagwort;
                }

                if (_currentTreeViewInContext == _tvKategorien)
                {
                    Logger.Info("Umbenennung der Kategorie " + oldString + " -> " + newString);
                    itemType = Core.ItemType.Kategorie;
                }

                // A failed rename is reported to the user here, so callers only log and skip their
                // TreeView update.
                if (!Core.KnotenUmbenennen(itemType, oldString, newString))
                {
                    Logger.Warn("Umbenennen fehlgeschlagen.");
                    XMessageBox.Show("Umbenennung fehlgeschlagen.");
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Deletes one term of the type matching the tree in context. Null or empty text is
        /// rejected before any database call.
        /// </summary>
        private bool DeleteNodeFromDb(string node)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(node))
                {
                    Logger.Error("Löschen nicht möglich, kein Knoten ausgewählt.");
                    return false;
                }

                // The item type is chosen by the same rule as in RenameDb, with keywords as the
                // fallback.
                var itemType = Core.ItemType.Schlagwort;
                if (_currentTreeViewInContext == _tvOrte)
                {
                    Logger.Info("Löschen des Ortes " + node);
                    itemType = Core.ItemType.Ort;
                }

                if (_currentTreeViewInContext == _tvWorte)
                {
                    Logger.Info("Löschen des Schlagwortes " + node);
                    itemType = Core.ItemType.Schlagwort;
                }

                if (_currentTreeViewInContext == _tvKategorien)
                {
                    Logger.Info("Löschen der Kategorie " + node);
                    itemType = Core.ItemType.Kategorie;
                }

                // On failure the user sees a message box and false is returned, which keeps
                // DeleteSelectedNodeFromDb from touching the TreeView.
                if (!Core.KnotenLoeschen(itemType, node))
                {
                    Logger.Warn("Löschen fehlgeschlagen.");
                    XMessageBox.Show("Löschen fehlgeschlagen.");
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Moves a term under a new parent term in the database. Only identical names are rejected
        /// here. Any other refusal comes back as false from Core.KnotenVerschieben.
        /// </summary>
        private bool MoveNode(string name, string newParent)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (name.Equals(newParent))
                {
                    Logger.Error("Verschieben eines Begriffes nicht möglich, da gleicher Name: " + name + " -> " + newParent);
                    return false;
                }

                var itemType = Core.ItemType.Schlagwort;
                if (_currentTreeViewInContext == _tvOrte)
                {
                    Logger.Info("Verschieben des Ortes " + name + " -> " + newParent);
                    itemType = Core.ItemType.Ort;
                }

                if (_currentTreeViewInContext == _tvWorte)
                {
                    Logger.Info("Verschieben des Schlagwortes " + name + " -> " + newParent);
                    itemType = Core.ItemType.Schlagwort;
                }

                if (_currentTreeViewInContext == _tvKategorien)
                {
                    Logger.Info("Verschieben der Kategorie " + name + " -> " + newParent);
                    itemType = Core.ItemType.Kategorie;
                }

                // The failure message names both terms and asks the user to take newParent out of
                // the subterms of name first.
                if (!Core.KnotenVerschieben(itemType, name, newParent))
                {
                    Logger.Warn("Verschieben fehlgeschlagen.");
                    XMessageBox.Show("Das Verschieben des Knotens ist fehlgeschlagen." + Environment.NewLine +
                                     "Vermutlich wurde versucht, einen Oberbegriff unter einen seiner eigenen " + Environment.NewLine +
                                     "Unterbegriffe zu verschieben. Dies ist nicht möglich." + Environment.NewLine + Environment.NewLine +
                                     "Bitte entfernen Sie zunächst " + newParent + " aus den Unterbegriffen von " + name + Environment.NewLine +
                                     "und versuchen es anschließend erneut.", "Verschieben nicht möglich", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, false);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Both date radio buttons only switch which date controls are enabled. They do not redraw
        /// the canvas.
        /// </summary>
        private void RadioDatumJahrCheckedChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                EnableDatumBereiche();
            }
        }

        private void TxtDatumJahrValueChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // One value sets both ends of the date range to the same invariant-culture string,
                // so the range starts and ends at that value. The canvas is then redrawn.
                _datumVon = _datumBis = _txtDatumJahr.Value.ToString(CultureInfo.InvariantCulture);
                ShowTopBegriff(false);
            }
        }

        private void RadioDatumOhneBegrenzungCheckedChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                EnableDatumBereiche();
            }
        }

        private void ChkPersonenCheckedChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Each filter checkbox writes both the Zeige* property and the matching _show*
                // field before redrawing, so the two stay equal. The three checkbox handlers that
                // follow do the same for their types.
                ZeigePersonen = _showPersonen = _chkPersonen.Checked;
                ShowTopBegriff(false);
            }
        }

        private void ChkSchlagworteCheckedChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ZeigeWorte = _showSchlagworte = _chkSchlagworte.Checked;
                ShowTopBegriff(false);
            }
        }

        private void ChkKategorienCheckedChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ZeigeKategorien = _showKategorien = _chkKategorien.Checked;
                ShowTopBegriff(false);
            }
        }

        private void ChkOrteCheckedChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ZeigeOrte = _showOrte = _chkOrte.Checked;
                ShowTopBegriff(false);
            }
        }

        /// <summary>
        /// Expands the canvas node selected last. The tree layout is rerun only when the expansion
        /// really added nodes.
        /// </summary>
        private void ErweiternToolStripMenuItemClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (null == _lastNodeSelected)
                {
                    return;
                }

                var countNodes = _canvas.Nodes.Count;

                ExpandNode(_lastNodeSelected);

                // Worked case: with 5 canvas nodes before expanding and 8 after, the layout runs.
                // With 5 and 5 it is skipped.
                if (countNodes < _canvas.Nodes.Count)
                {
                    TreeLayout(_drawingStyle, MapOrientierung);
                }
            }
        }

        /// <summary>
        /// Live search in the places tree. A match is selected and its path is shown. No match
        /// clears the path label and collapses the whole tree.
        /// </summary>
        private void TxtFindOrtTextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var n = TreeViewExtension.FindNodeInTree(txtFindOrt.Text, _tvOrte, true);

                if (null != n)
                {
                    _tvOrte.SelectedNode = n;
                    _lblPathOrte.Text = GetNodePath(n);
                }
                else
                {
                    _lblPathOrte.Text = "";
                    _tvOrte.CollapseAll();
                }
            }
        }

        /// <summary>
        /// Same search as for places, applied to the keywords tree and its path label.
        /// </summary>
        private void TxtFindWortTextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var n = TreeViewExtension.FindNodeInTree(txtFindWort.Text, _tvWorte, true);

                if (null != n)
                {
                    _tvWorte.SelectedNode = n;
                    _lblPathWorte.Text = GetNodePath(n);
                }
                else
                {
                    _lblPathWorte.Text = "";
                    _tvWorte.CollapseAll();
                }
            }
        }

        /// <summary>
        /// Same search for the categories tree.
        /// </summary>
        private void TxtFindKategorieTextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var n = TreeViewExtension.FindNodeInTree(txtFindKategorie.Text, _tvKategorien, true);

                if (null != n)
                {
                    // Here the label is cleared before GetNodePath runs. The places and keywords
                    // handlers set it directly.
                    _lblPathKategorien.Text = "";
                    _tvKategorien.SelectedNode = n;
                    _lblPathKategorien.Text = GetNodePath(n);
                }
                else
                {
                    _lblPathKategorien.Text = "";
                    _tvKategorien.CollapseAll();
                }
            }
        }

        private void SuchenToolStripMenuItemClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                MarkiereBilderZuSelektiertemKnoten();
            }
        }

        /// <summary>
        ///     Alle Bilder, welche den Kriterien des selektierten Knotens entsprechen, werden markiert
        /// </summary>
        private void MarkiereBilderZuSelektiertemKnoten()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_lastNodeSelected == null)
                {
                    return;
                }

                // The marked count is read before the search, so the result is judged by the
                // difference. With 12 marked before and 12 after, the warning appears. With 12 and
                // 15 it does not.
                var anzMarkierung = Core.AnzahlMarkiert;

                var person = "";
                var ort = "";
                var schlagwort = "";
                var kategorie = "";
                // GetSearchParams fills the four strings through ref. Any it leaves alone stay
                // empty.
                GetSearchParams(_lastNodeSelected, ref person, ref ort, ref schlagwort, ref kategorie);

                Logger.Info("Suche zu Personen: " + person + " Orte: " + ort + " Schlagworte: " + schlagwort + " Kategorien: " + kategorie + " Datum von " +
                            _datumVon + " bis " + _datumBis);

                // The argument order here is dates, person, keyword, place, category, which
                // differs from the order of GetSearchParams.
                Core.MarkiereBilderZuStandardKriterien(_datumVon, _datumBis, person, schlagwort, ort, kategorie);

                var aktuell = Core.AnzahlMarkiert;

                if (anzMarkierung == aktuell)
                {
                    XMessageBox.Show("Es wurden keine Bilder markiert." + Environment.NewLine +
                                     "Dies ist ein Zeichen dafür, dass die mivenia-Bäume reorganisiert werden müssen.",
                                     "Keine Bilder gefunden",
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Information);
                }

                // ShowMarked runs even when nothing new was marked.
                _dlgParent.ShowMarked();
            }
        }

        /// <summary>
        /// The menu entries and toolbar buttons below are thin wrappers. For each type, the menu
        /// path and the toolbar path end in the same Add method.
        /// </summary>
        private void PersonEingebenToolStripMenuItemClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                AddPerson();
            }
        }

        private void OrtEingebenToolStripMenuItemClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                AddOrt();
            }
        }

        private void SchlagwortEingebenToolStripMenuItemClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                AddSchlagwort();
            }
        }

        private void KategorieEingebenToolStripMenuItemClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                AddKategorie();
            }
        }

        /// <summary>
        /// The toolbar buttons share the Add methods with the menu entries above, so both paths
        /// behave the same way.
        /// </summary>
        private void ToolStripButtonAddKategorieClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                AddKategorie();
            }
        }

        private void ToolStripButtonAddOrtClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                AddOrt();
            }
        }

        private void ToolStripButtonAddPersonClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                AddPerson();
            }
        }

        private void ToolStripButtonAddSchlagwortClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                AddSchlagwort();
            }
        }

        private void ToolStripButtonClearClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ClearAfterQuestion();
            }
        }

        /// <summary>
        /// Clears the canvas only on Yes and then selects the first entry of the favourites combo.
        /// No and Cancel leave both unchanged.
        /// </summary>
        private void ClearAfterQuestion()
        {
            var answer = XMessageBox.Show(this,
                                       "Möchten Sie die aktuelle Grafik verwerfen?",
                                       "Grafik löschen",
                                       MessageBoxButtons.YesNoCancel,
                                       true,
                                       "hauptmas.htm#Meldungen");

            if (DialogResult.Yes == answer)
            {
                ClearCanvas();
                toolStripComboBoxFavoriten.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Toggles the settings panel. This changes the space left for the canvas, so in zoom-all
        /// mode ZoomAll is applied again to fit the new size.
        /// </summary>
        private void ToolStripButtonEinstellungenClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                splitContainer9.Panel2Collapsed = !splitContainer9.Panel2Collapsed;

                if (_isZoomAll)
                {
                    ZoomAll();
                }
            }
        }

        //PRINT
        private bool PageSetup()
        {
            using (LogManager.GetTracer(Logger))
            {
                // This PrintDialog is only created to read its PrinterSettings. It is never shown.
                var dlgPrint = new PrintDialog();

                if (!dlgPrint.PrinterSettings.IsValid)
                {
                    XMessageBox.Show("Es ist kein Drucker installiert." + Environment.NewLine +
                                     "Auf dem Computer wurde noch kein Drucker eingerichtet." + Environment.NewLine +
                                     "Bitte installieren Sie zunächst einen Durcker und versuchen es anschließend erneut.", "Kein Drucker", MessageBoxButtons.OK,
                                     MessageBoxIcon.Information);
                    return false;
                }

                _prnflow.PageSetup();
                    _pagesize = _prnflow.GetPageSize(_canvas);
                    _canvas.Invalidate();
                    // The float page size is truncated to whole pixels, for example 826.8 by
                    // 1169.3 becomes 826 by 1169.
                    _canvas.PageGrid.Size = new Size((int) _pagesize.Width, (int) _pagesize.Height);

                return true;
            }
        }

        private void ToolStripButtonShowGridClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // One flag drives both the normal grid and the page grid, so the two are always
                // shown or hidden together.
                _showGrid = !_showGrid;
                _canvas.Grid.Draw = _showGrid;
                _canvas.PageGrid.Draw = _showGrid;
                _canvas.Refresh();
            }
        }

        private void ToolStripButtonPageSetupClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                PageSetup();
            }
        }

        private void ToolStripButtonPrintPreviewClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // PageSetup runs only while _pagesize is still empty, that is before the first
                // successful page setup. If it returns false, the preview is skipped.
                if (_pagesize.Equals(SizeF.Empty)
                        && !PageSetup())
                {
                    return;
                }

                _prnflow.Preview(_canvas);
            }
        }

        private void ToolStripButtonPrintClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Same guard as for the preview: the page size is set up once, and printing is
                // skipped when no printer is available.
                if (_pagesize.Equals(SizeF.Empty)
                        && !PageSetup())
                {
                    return;
                }

                _prnflow.Print(_canvas);
            }
        }

        //EXPORT
        private void ToolStripButtonExportImageClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Exports the canvas as a raster or metafile image. FilterIndex is 1-based and
                // maps, in filter order, to an ImageFormat.
                var save = new SaveFileDialog
                           {
                               Title = "Als Bild speichern",
                               DefaultExt = ".jpg",
                               AddExtension = true,
                               Filter = "Bitmap (*.bmp)|*.bmp|" +
                                        "Enhanced Windows Metafile (*.emf)|*.emf|" +
                                        "*Exchangeable Image File (*exif)|*.exif|" +
                                        "Graphics Interchange Format (*.gif)|*.gif|" +
                                        "Windows Icon (*.ico)|*.ico|" +
                                        "Joint Photographic Experts Group (*.jpeg)|*.jpeg|" +
                                        "W3C Portable Network Graphics (*png)|*.png|" +
                                        "Tag Image File Format (*tiff)|*.tiff|" +
                                        "Windows Metafile (*.wmf)|*.wmf"
                           };

                if (save.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // The canvas is exported once as a metafile, and that same image is saved in the
                // chosen format.
                var metafile = _canvas.ExportMetafile(false, true, true);
                // Bmp is the starting value, so it is also what stays for any filter index outside
                // 1 to 9.
                var format = ImageFormat.Bmp;
                switch (save.FilterIndex)
                {
                    case 1:
                        format = ImageFormat.Bmp;
                        break;

                    case 2:
                        format = ImageFormat.Emf;
                        break;

                    case 3:
                        format = ImageFormat.Exif;
                        break;

                    case 4:
                        format = ImageFormat.Gif;
                        break;

                    case 5:
                        format = ImageFormat.Icon;
                        break;

                    case 6:
                        format = ImageFormat.Jpeg;
                        break;

                    case 7:
                        format = ImageFormat.Png;
                        break;

                    case 8:
                        format = ImageFormat.Tiff;
                        break;

                    case 9:
                        format = ImageFormat.Wmf;
                        break;
                }

                metafile.Save(save.FileName, format);
            }
        }

        /// <summary>
        /// Writes the canvas as SVG, then opens the saved file through Process.Start, which hands
        /// it to the program the system associates with that file type.
        /// </summary>
        private void ToolStripButtonExportVektorClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var save = new SaveFileDialog
                {
                    Title = "Als Vektordatei speichern",
                    DefaultExt = ".svg",
                    AddExtension = true,
                    Filter = "SVG file(*.svg)|*.svg"
                };

                if (save.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                //select svg
                {
                    // The exporter is built from the current canvas contents and saved under the
                    // chosen file name before the file is opened.
                    var exporter = SVGFlow.FlowToSVG(_canvas);
                    exporter.Save(save.FileName);
                    Process.Start(save.FileName);
                }
            }
        }

        #region Grafik löschen

        private void GrafikLöschenToolStripMenuItemClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ClearAfterQuestion();
            }
        }

        #endregion

        #region Suchen

        /// <summary>
        ///     Im Suchfenster, welches die dynamische Suche ermöglicht, wurde wird der Suchbegriff in den Textfeldern für die
        ///     Suche in den jeweiligen Bäumen entsprechend der Eingabe aktualisiert.
        /// </summary>
        private void TxtBegriffSucheInBaumenTextChanged(object sender, EventArgs e)
        {
            // Setting the three find boxes raises their own TextChanged handlers whenever the text
            // differs, so one entry searches the places, keywords and categories trees at once.
            using (LogManager.GetTracer(Logger))
            {
                txtFindOrt.Text = _txtBegriffSucheInBaumen.Text;
                txtFindWort.Text = _txtBegriffSucheInBaumen.Text;
                txtFindKategorie.Text = _txtBegriffSucheInBaumen.Text;
            }
        }

        #endregion

        #region ContextMenu

        /// <summary>
        ///     Ein Knoten im aktuellen Canvas wurde angeklickt. Der Baum und der Knoten im Baum werden selektiert.
        /// </summary>
        private void ImBaumAnzeigenToolStripMenuItemClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_lastNodeSelected == null)
                {
                    return;
                }

                // Putting InternalText into the shared search box drives the three tree searches
                // through its TextChanged handler. The tab at index 1 is then selected.
                _txtBegriffSucheInBaumen.Text = _lastNodeSelected.InternalText;
                tabControl1.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// These attributes only silence analyzer warnings and do not change behaviour.
        /// </summary>
        [SuppressMessage("ReSharper", "UnusedParameter.Local")]
        [SuppressMessage("ReSharper", "EmptyGeneralCatchClause")]
        [SuppressMessage("ReSharper", "UnusedVariable")]
        [SuppressMessage("ReSharper", "InconsistentNaming")]
        private void UmbenennenToolStripMenuItemClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                OpenDialogForRenameNode();
            }
        }

        [SuppressMessage("ReSharper", "UnusedVariable")]
        private void OpenDialogForRenameNode()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Nothing happens when no node is selected in the tree in context. The dialog title
                // comes from the first root node's text.
                var selectedNode = _currentTreeViewInContext.SelectedNode;
                if (null == selectedNode)
                {
                    return;
                }
                // The suggestions come from the same tree, and the first root node's text serves
                // as the dialog title.
                var completionList = new List<string>();
                _currentTreeViewInContext.GetList(ref completionList);
                var wizard = new DlgNew(completionList, _currentTreeViewInContext.Nodes[0].Text, "Bitte geben Sie den neuen Text ein.", false)
                             {
                                 Suchbegriff = selectedNode.Text
                             };

                // The dialog opens with the old text already in Suchbegriff, so pressing OK
                // without editing returns the same text and is stopped by the equality check
                // below.
                DialogResult r = wizard.ShowDialog();

                if (r != DialogResult.OK)
                {
                    Logger.Info("Umbenennen durch Benutzer abgebrochen.");
                    return;
                }

                if (selectedNode.Text.Equals(wizard.Suchbegriff))
                {
                    Logger.Warn("Umbenennen nicht möglich, da Quell- und Zielknoten identisch");
                    return;
                }

                // The TreeView text changes only after the database rename succeeds. The parent's
                // children are then re-sorted because the new name may belong at a different
                // position.
                if (RenameDb(selectedNode.Text, wizard.Suchbegriff))
                {
                    selectedNode.Text = wizard.Suchbegriff;
                    SortTreeElement(selectedNode.Parent);
                }
                else
                {
                    Logger.Warn("Umbenennen fehlgeschlagen " + selectedNode.Text + " -> " + wizard.Suchbegriff);
                }
            }
        }

        /// <summary>
        /// Moves the selected term one level up, so that its grandparent becomes its new parent.
        /// </summary>
        private void EineEbeneHöherToolStripMenuItemClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Nothing happens when no node is selected in the tree in context.
                var selectedNode = _currentTreeViewInContext.SelectedNode;
                if (null == selectedNode)
                {
                    return;
                }

                //Knoten kopieren
                var copyOfSelectedNode = (TreeNode) selectedNode.Clone();
                // Nodes at root level, or directly under a root, have no grandparent and cannot
                // move up. The clone taken above is then not used.
                if (selectedNode.Parent?.Parent == null)
                {
                    return;
                }

                // The database goes first: if MoveNode refuses, the tree stays as it is.
                if (!MoveNode(selectedNode.Text, selectedNode.Parent.Parent.Text))
                {
                    return;
                }

                // The clone is added before the original is removed, because Remove detaches
                // selectedNode and clears the Parent chain this line still reads.
                selectedNode.Parent.Parent.Nodes.Add(copyOfSelectedNode);
                selectedNode.Remove();
                SortTreeElement(copyOfSelectedNode.Parent);

                // The clone is now the node in the tree, so it becomes the selection before
                // ShowTopBegriff(true) redraws.
                _currentTreeViewInContext.SelectedNode = copyOfSelectedNode;
                ShowTopBegriff(true);
            }
        }

        /// <summary>
        /// Moves the selected term under any other term, chosen by name in a dialog whose
        /// suggestions come from the same tree.
        /// </summary>
        private void AnAndereStelleToolStripMenuItemClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var selectedNode = _currentTreeViewInContext.SelectedNode;
                if (null == selectedNode)
                {
                    return;
                }

                var completionList = new List<string>();
                _currentTreeViewInContext.GetList(ref completionList);
                var wizard = new DlgNew(completionList, _currentTreeViewInContext.Nodes[0].Text, "Bitte wählen Sie den übergeordneten Knoten.", true);

                DialogResult r = wizard.ShowDialog();

                if (r != DialogResult.OK)
                {
                    return;
                }

                // The target is looked up through FindNode on Nodes[0], the first root node of the
                // tree in context.
                var newParent = _currentTreeViewInContext.Nodes[0].FindNode(wizard.Suchbegriff);
                if (newParent == null)
                {
                    Logger.Warn("Verschieben nicht möglich, da Quellknoten nicht gefunen zu " + wizard.Suchbegriff);
                    return;
                }

                // The name check is ordinal, so names that differ only in case count as different
                // here.
                if (selectedNode.Text.Equals(newParent.Text, StringComparison.Ordinal))
                {
                    Logger.Warn("Verschieben nicht möglich, da Quell- und Zielknoten identisch: " + newParent.Text);
                    return;
                }

                // Walking up from the target's parent rejects any target inside the selected
                // node's own subtree. Example: moving A under C, where C sits under B and B under
                // A, stops when the walk reaches A.
                for (var node = newParent.Parent; node != null; node = node.Parent)
                {
                    if (node == selectedNode)
                    {
                        Logger.Warn("Verschieben nicht möglich, da Zielknoten unterhalb des Quellknotens liegt: " + newParent.Text);
                        return;
                    }
                }

                // Only after the database move succeeds is the TreeView changed. The clone is
                // attached under the target, the original is removed and the target's children are
                // re-sorted.
                if (MoveNode(selectedNode.Text, newParent.Text))
                {
                    var copyOfSelectedNode = (TreeNode) selectedNode.Clone();

                    newParent.Nodes.Add(copyOfSelectedNode);
                    selectedNode.Remove();
                    SortTreeElement(newParent);

                    _currentTreeViewInContext.SelectedNode = copyOfSelectedNode;
                    ShowTopBegriff(true);
                }
                else
                {
                    Logger.Warn("Verschieben fehlgeschlagen von " + selectedNode.Text + " nach " + wizard.Suchbegriff);
                }
            }
        }

        private void LöschenToolStripMenuItemClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Confirmation, the database delete and the TreeView update all happen inside
                // DeleteSelectedNodeFromDb.
                DeleteSelectedNodeFromDb();
            }
        }

        #endregion

        #endregion
    }
}
