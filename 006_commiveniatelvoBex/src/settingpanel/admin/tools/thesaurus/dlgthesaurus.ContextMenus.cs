/*
 * Drives a multi-page wizard for editing and importing a term tree, plus the context menus that
 * edit the trees shown in it. A file is read into the data tree in two passes: the first counts
 * lines for the progress bar, the second adds each line to the tree. AfterFileRead then shows the
 * tree page and reports the record count and any non-unique terms. Context-menu handlers act on
 * whichever tree was last right-clicked, stored in _currentTreeViewInContext, so every menu action
 * depends on the matching MouseUp handler having run first. Edits call Synchronize2Trees, which
 * flags unsaved changes and rebuilds the second view when it is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using XMessageBox = com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.settingpanel.admin.tools.thesaurus.dialog;
using com.mivenia.telvoBex.settingpanel.@base;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.thesaurus
{
	public partial class DlgThesaurus : SettingPanelBase
	{
		#region datafile read

		/// <summary>
		/// Reads the file synchronously on the calling thread while a progress dialog is shown. Any
		/// exception is logged and shown in a message box instead of being thrown, so the caller
		/// still continues with AfterFileRead.
		/// </summary>
		void ReadSynchron(string filename)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Earlier import nodes and counters are reset, so a second read does not add to
				// the totals of the first, which AfterFileRead reports.
				_importTreenodes.Clear();
				_countLines = 0;
				_countNotUnique = 0;
				using (var dlgProgress = new DlgProgress(DlgCfgManager.ActiveWindow))
				{
					dlgProgress.ProgressCaption = "Lese Datei";
					dlgProgress.ProgressText = filename;
					dlgProgress.Refresh();
					Logger.Info("Lese Datei " + filename);
					try
					{
						// The first pass only counts lines so the progress bar gets a Maximum; for
						// a 500-line file the second pass then calls PerformStep 500 times.
						using (var fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
						{
							using (var sr = new StreamReader(fs, _encoding))
							{
								while (sr.ReadLine() != null)
								{
									_countLines++;
								}
							}
						}

						dlgProgress.Maximum = _countLines;
						using (var fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
						{
							using (var sr = new StreamReader(fs, _encoding))
							{
								String line;

								// Read and display the lines from the file until the end 
								// of the file is reached.
								while ((line = sr.ReadLine()) != null)
								{
									// Every double quote is stripped before parsing, so a line
									// like "Haus";"Tür" reaches AddTreeElements as Haus;Tür.
									line = line.Replace("\"", "");
									AddTreeElements(line);
								    dlgProgress.PerformStep();
								}
							}
						}

						Logger.Info("Anzahl gelesender Zeilen: " + _countLines);
					}
					catch (Exception ex)
					{
						Logger.Error("Beim Lesen der Datei " + filename + " gab es den Fehler: " + ex.Message);
						XMessageBox.XMessageBox.Show("Eine Datei konnte nicht gelesen werden." + Environment.NewLine +
						                             "Dateiname: " + _readFilePath + Environment.NewLine + Environment.NewLine + ex.Message,
						                             "Problem beim Datei Öffnen", MessageBoxButtons.OK,
						                             MessageBoxIcon.Information,
						                             false);
					}
				}
			}
		}

		/// <summary>
		/// Runs when the background read worker finishes, so the UI updates in AfterFileRead happen
		/// only after all lines are in the tree.
		/// </summary>
		void ThreadReadFileRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				AfterFileRead();
			}
		}

		/// <summary>
		/// Shared finish step for both the background read and the synchronous restructuring read
		/// in BtnBaumUmstrukturierenClick.
		/// </summary>
		void AfterFileRead()
		{
			using (LogManager.GetTracer(Logger))
			{
				// Ends the suspension started by ShowSandTimerAndSuspend before the remote file is
				// opened in BtnWeiterClick.
				Suspender.EndSuspension();
				tabControl1.SelectedTab = tabPageTree;
				// Status example: reading C:\data\orte.csv with 120 lines shows "orte.csv - 120
				// Datensätze".
				SetStatus(Path.GetFileName(_readFilePath) + " - " + _countLines + " Datensätze");
				if (_countLines > 0)
				{
					// The reload option is only offered once at least one line was read.
					_checkHinzuladen.Visible = true;
				}

				// _countNotUnique is reset in ReadSynchron; a non-zero value means terms from this
				// read were renamed with a _1, _2 suffix, so the user gets a warning with the
				// count.
				if (_countNotUnique > 0)
				{
					Logger.Warn("Beim Import der Datei '" + _readFilePath + "' wurden " + _countNotUnique +
					            " Begriffe gefunden, die nicht eindeutig sind.");
					AddStatus(" - " + _countNotUnique + " Begriffe nicht eindeutig");

					XMessageBox.XMessageBox.Show(this,
					                             "Beim Import der Datei wurden Begriffe gefunden, die nicht eindeutig sind." +
					                             Environment.NewLine +
					                             "Dateiname: '" + Path.GetFileName(_readFilePath) + "'" +
					                             Environment.NewLine +
					                             "Problemstellen: " + _countNotUnique + Environment.NewLine +
					                             "Diese wurden mit der Endung _1, _2, ... versehen." +
					                             Environment.NewLine +
					                             "Zur Korrektur können Sie die Begriffe im Baum suchen (endet mit _1).",
					                             "Doppelte Begriffe",
					                             MessageBoxButtons.OK, MessageBoxIcon.Warning, false);
				}
			}
		}

		#endregion

		#region import and import progress

		/// <summary>
		/// These three workers differ only in the item type they pass to ImportBaumIntoMivenia.
		/// </summary>
		void ThreadReadWortbaum(object sender, DoWorkEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Ordnungsbegriff picks which tree kind the shared import routine writes.
				ImportBaumIntoMivenia(sender, e, Ordnungsbegriff.Schlagworte);
			}
		}

		void ThreadReadOrtBaumDoWork(object sender, DoWorkEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				ImportBaumIntoMivenia(sender, e, Ordnungsbegriff.Orte);
			}
		}

		void ThreadReadKategorieBaumDoWork(object sender, DoWorkEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				ImportBaumIntoMivenia(sender, e, Ordnungsbegriff.Kategorien);
			}
		}

		#endregion

		#region contextmenus

		/// <summary>
		/// Right-click handler for the editable data tree; it enables the full edit menu and
		/// records this tree as the menu's target.
		/// </summary>
		void TreeDataMouseUp(object sender, MouseEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Only a right click opens the menu; a left click keeps the normal TreeView
				// selection behaviour.
				if (e.Button != MouseButtons.Right)
				{
					return;
				}

				Point clickedPoint = new Point(e.X, e.Y);
				TreeNode clickedOnNode = _treeData.GetNodeAt(clickedPoint);
				// A click on empty space finds no node, and then no menu is shown.
				if (clickedOnNode == null)
				{
					return;
				}

				// The clicked node is made the selection because every menu handler works on
				// _currentTreeViewInContext.SelectedNode.
				_treeData.SelectedNode = clickedOnNode;

				// Kopieren Button
				einfügenToolStripMenuItem.Enabled = _copiedTreenode != null;
			    // Apart from paste, which needs a copied node, every edit action is allowed in
			    // this tree.
			    synonymeSuchenToolStripMenuItem.Enabled = true;
				begriffLöschenToolStripMenuItem.Enabled = true;
				kopierenToolStripMenuItem.Enabled = true;
				sortierenToolStripMenuItem.Enabled = true;
				verschiebenToolStripMenuItem.Enabled = true;
				begriffHinzufügenToolStripMenuItem.Enabled = true;
				begriffUmbenennenToolStripMenuItem.Enabled = true;
				rechtschreibkontrolleToolStripMenuItem.Enabled = true;

				// Must be set before Show, as the menu items are clicked afterwards and read this
				// field.
				_currentTreeViewInContext = _treeData;
				_contextMenuStripTree.Show(_treeData, clickedPoint);
			}
		}

		/// <summary>
		/// Right-click handler for the database tree; here the structure cannot be changed, so only
		/// rename and spell check can be enabled.
		/// </summary>
		void TreeViewMiveniaMouseUp(object sender, MouseEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (e.Button != MouseButtons.Right)
				{
					return;
				}

				Point clickedPoint = new Point(e.X, e.Y);
				TreeNode clickedOnNode = _tvMivenia.GetNodeAt(clickedPoint);
				if (clickedOnNode == null)
				{
					return;
				}

				_tvMivenia.SelectedNode = clickedOnNode;
				synonymeSuchenToolStripMenuItem.Enabled = false;
				begriffLöschenToolStripMenuItem.Enabled = false;
				einfügenToolStripMenuItem.Enabled = false;
				kopierenToolStripMenuItem.Enabled = false;
				sortierenToolStripMenuItem.Enabled = false;
				verschiebenToolStripMenuItem.Enabled = false;
				begriffHinzufügenToolStripMenuItem.Enabled = false;

				// Blue nodes are not renamed or spell-checked.
				if (clickedOnNode.ForeColor == Color.Blue)
				{
					begriffUmbenennenToolStripMenuItem.Enabled = false;
					rechtschreibkontrolleToolStripMenuItem.Enabled = false;
				}
				else
				{
					begriffUmbenennenToolStripMenuItem.Enabled = true;
					rechtschreibkontrolleToolStripMenuItem.Enabled = true;
				}

				// In category mode the three fixed root categories are locked as well; the blue
				// check is repeated so both rules apply together.
				if (radio_Import_Kategoriebaum.Checked)
				{
					// Disallowed chanced on default trees.
					if (clickedOnNode.Text == "KUNST" || clickedOnNode.Text == "FAVORIT" || clickedOnNode.Text == "GESCHUETZT")
					{
						begriffUmbenennenToolStripMenuItem.Enabled = false;
						rechtschreibkontrolleToolStripMenuItem.Enabled = false;
					}
					else if (clickedOnNode.ForeColor == Color.Blue)
					{
						begriffUmbenennenToolStripMenuItem.Enabled = false;
						rechtschreibkontrolleToolStripMenuItem.Enabled = false;
					}
					else
					{
						begriffUmbenennenToolStripMenuItem.Enabled = true;
						rechtschreibkontrolleToolStripMenuItem.Enabled = true;
					}
				}

				_currentTreeViewInContext = _tvMivenia;
				_contextMenuStripTree.Show(_tvMivenia, clickedPoint);
			}
		}



	

		#endregion

		#region Add, Delete, Rename ...

		

		/// <summary>
		/// Adds a sibling of the selected node, or a new root when the selected node has no parent.
		/// </summary>
		void ContextMenuNeuGleicheEbeneClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				TreeNode selectedNode = _currentTreeViewInContext.SelectedNode;

				var dlgNeuerKnoten = new DlgNewNode(this, _thesaurus);
				if (dlgNeuerKnoten.ShowDialog() != DialogResult.OK)
				{
					return;
				}

				TreeNode newNode;
				if (selectedNode.Parent != null)
				{
					// The entered term serves as both key and text, so FindNode-style key lookups
					// can find it later.
					newNode = selectedNode.Parent.Nodes.Add(dlgNeuerKnoten.NewNode, dlgNeuerKnoten.NewNode);
				}
				else
				{
					newNode = _currentTreeViewInContext.Nodes.Add(dlgNeuerKnoten.NewNode, dlgNeuerKnoten.NewNode);
				}
				// New nodes are checked so they are part of the next import selection.
				newNode.Checked = true;
				// _treeData is sorted even when the menu was opened on the database tree.
				_treeData.Sort();
				_treeData.SelectedNode = newNode;
				Synchronize2Trees();
			}
		}

		/// <summary>
		/// Adds a child under the selected node and expands the parent so the new entry is visible.
		/// </summary>
		void ContextMenuNeuUntergeordnetClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				TreeNode selectedNode = _currentTreeViewInContext.SelectedNode;
				var dlgNeuerKnoten = new DlgNewNode(this, _thesaurus);
				if (dlgNeuerKnoten.ShowDialog() == DialogResult.OK)
				{
					var newNode = selectedNode.Nodes.Add(dlgNeuerKnoten.NewNode, dlgNeuerKnoten.NewNode);
					newNode.Checked = true;
					_treeData.Sort();
					_treeData.SelectedNode = newNode;
					selectedNode.Expand();
					Synchronize2Trees();
				}
			}
		}

		void BegriffLöschenToolStripMenuItemClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				DeleteSelectedNode();
			}
		}

		/// <summary>
		/// Asks for confirmation first, with a stronger prompt when the node has children, because
		/// the whole subtree goes with it.
		/// </summary>
		void DeleteSelectedNode()
		{
			using (LogManager.GetTracer(Logger))
			{
				TreeNode selectedNode = _currentTreeViewInContext.SelectedNode;

				if (selectedNode == null)
				{
					return;
				}

				DialogResult result;
			    if (selectedNode.Nodes.Count > 0)
			    {
			        result = XMessageBox.XMessageBox.Show("Soll der selektierte Begriff samt aller Unterbegriffe wirklich gelöscht werden?" + Environment.NewLine +
			                                              "Begriff: '" + selectedNode.Text + "'",
			                                              "Viele Begriffe löschen", MessageBoxButtons.YesNoCancel,
			                                              MessageBoxIcon.Question);
			    }
			    else
			    {
			        result = XMessageBox.XMessageBox.Show("Soll der selektierte Begriff wirklich gelöscht werden?" +
			                                              Environment.NewLine +
			                                              "Selektierter Begriff: " + selectedNode.Text + "' ",
			                                              "Einen Begriff löschen", MessageBoxButtons.YesNoCancel,
			                                              MessageBoxIcon.Question);
			    }

				// Both No and Cancel leave the tree untouched.
				if (result != DialogResult.Yes)
				{
					return;
				}

				Logger.Info("Lösche Knoten: " + selectedNode.Text);
				// Root nodes have no Parent and must be removed from the tree's own Nodes
				// collection.
				if (selectedNode.Parent != null)
				{
					selectedNode.Parent.Nodes.Remove(selectedNode);
				}
				else
				{
					_currentTreeViewInContext.Nodes.Remove(selectedNode);
				}
				// Recounts the checked nodes because the removed subtree may have contained
				// checked ones.
				CountAnzahlSelektiert();
				Synchronize2Trees();
			}
		}

		/// <summary>
		/// Called after every tree edit; it marks the panel as changed even in single view, then
		/// rebuilds the second view from _treeData when two views are shown.
		/// </summary>
		void Synchronize2Trees()
		{
			using (LogManager.GetTracer(Logger))
			{
				HasChanges = true;
				if (!_twoViewDisplay)
				{
					return;
				}

				// The second view is cleared and fully recopied, not patched, so both views are
				// always identical after the call.
				_treeData_2.Nodes.Clear();
				CopyTree(_treeData, _treeData_2);
			}
		}

		void ContextMenuUmbenennenClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				OpenDialogForRenameNode();
			}
		}

		/// <summary>
		/// Renames the selected node after confirmation in DlgRenameNode.
		/// </summary>
		void OpenDialogForRenameNode()
		{
			using (LogManager.GetTracer(Logger))
			{
				TreeNode selectedNode = _currentTreeViewInContext.SelectedNode;
				var dlgRenameNode = new DlgRenameNode(this, selectedNode.Text, _thesaurus);
				if (dlgRenameNode.ShowDialog() != DialogResult.OK)
				{
					return;
				}

				// RenameDb must run before the node text changes, because it uses the old text to
				// find the entry in the database.
				RenameDb(selectedNode.Text, dlgRenameNode.RenamedNode);

			    // The node text is set whether or not the database rename succeeded.
			    selectedNode.Text = dlgRenameNode.RenamedNode;
				Synchronize2Trees();
			}
		}

		/// <summary>
		/// Writes a rename to the database, but only for the database tree and only when the name
		/// really changed; data-tree renames stay local until imported.
		/// </summary>
		void RenameDb(string oldString, string newString)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (_currentTreeViewInContext != _tvMivenia || oldString.Equals(newString))
				{
					return;
				}

				// KEYWORD is the fallback when no tree radio is checked; the checks run in the
				// order keyword, location, category, so a later checked radio wins.
				var itemType = Core.ItemType.KEYWORD;
				if (radio_Import_Schlagwortbaum.Checked)
				{
					Logger.Info(string.Format("Umbenennung des Schlagwortes {0} -> {1}", oldString, newString));
					itemType = Core.ItemType.KEYWORD;
				}

				if (radio_Import_Ortbaum.Checked)
				{
					Logger.Info(string.Format("Umbenennung des Ortes {0} -> {1}", oldString, newString));
					itemType = Core.ItemType.LOCATION;
				}

				if (radio_Import_Kategoriebaum.Checked)
				{
					Logger.Info(string.Format("Umbenennung der Kategorie {0} -> {1}", oldString, newString));
					itemType = Core.ItemType.CATEGORY;
				}

				// A failed rename is logged and shown, but nothing is rolled back.
				if (!Core.Rename(itemType, oldString, newString))
				{
					Logger.Warn("Umbenennen fehlgeschlagen.");
					MessageBox.Show("Umbenennung fehlgeschlagen.");
				}
			}
		}

		/// <summary>
		/// Adds the synonyms picked in the spell dialog as children of the selected node.
		/// </summary>
		void ContextMenuFindeSynonymeClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				TreeNode selectedNode = _currentTreeViewInContext.SelectedNode;
				var dlgSpellEngine = new DlgSpellEngine(this, selectedNode.Text, DlgSpellEngine.Modus.Synonymsuche,
				                                        _thesaurus);
				// IsValid is checked first, so an invalid dialog is never shown.
				if (!dlgSpellEngine.IsValid || dlgSpellEngine.ShowDialog() != DialogResult.OK)
				{
					return;
				}

				int countDoppelt = 0;
				int countGewaehlt = dlgSpellEngine.ChoosenSynonyms.Count;
				foreach (string synonym in dlgSpellEngine.ChoosenSynonyms)
				{
                    // A synonym is skipped when ContainsElementInParents reports it for the
                    // selected node.
                    if (ContainsElementInParents(selectedNode, synonym))
                    {
                        continue;
                    }

				    // GetUniqueEntry may return a changed name; per the message below, a clash
				    // becomes e.g. Haus_1.
				    string name = GetUniqueEntry(synonym);
					var newSynonymNode = selectedNode.Nodes.Add(name, name);

                    // Only renamed entries count as duplicates; they are colored red so the user
                    // can find and fix them.
                    if (name == synonym)
                    {
                        continue;
                    }
                    countDoppelt++;
				    newSynonymNode.ForeColor = Color.Red;
				}

				if (countDoppelt > 0)
				{
					XMessageBox.XMessageBox.Show(this,
					                             "Es wurden mehrere Synonyme hinzugefügt einige davon waren nicht eindeutig." +
					                             Environment.NewLine + "Anzahl Synonyme " + countGewaehlt +
                                                 Environment.NewLine + "Anzahl nicht eindeutig: " + countDoppelt +
                                                 Environment.NewLine + "Die Duplikate wurden mit der Endung _1 eingefügt.",
					                             "Synonyme", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}

				selectedNode.Expand();
			}
		}

		/// <summary>
		/// Replaces the selected term with the spelling chosen in the dialog, updating the database
		/// first when the node is in the database tree.
		/// </summary>
		void ContextMenuCheckRechtschreibungClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				TreeNode selectedNode = _currentTreeViewInContext.SelectedNode;
				var dlgSpellEngine = new DlgSpellEngine(this, selectedNode.Text,
				                                        DlgSpellEngine.Modus.Rechtschreibpruefung, _thesaurus);
				if (!dlgSpellEngine.IsValid || dlgSpellEngine.ShowDialog() != DialogResult.OK)
				{
					return;
				}

				RenameDb(selectedNode.Text, dlgSpellEngine.ChoosenWord);
				selectedNode.Text = dlgSpellEngine.ChoosenWord;
			    // Black resets the red marking that non-unique synonyms get.
			    selectedNode.ForeColor = Color.Black;
				Synchronize2Trees();
			}
		}

		/// <summary>
		/// Moves the node one level up: for A &gt; B &gt; C, moving C gives A with children B and
		/// C.
		/// </summary>
		void ContextMenuMoveNodeUpClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				TreeNode selectedNode = _currentTreeViewInContext.SelectedNode;
				// TreeNode.Clone copies the whole subtree, so the children move with the node; the
				// original is removed afterwards.
				var newNode = (TreeNode)selectedNode.Clone();
				// A child of a root node has no grandparent, so its clone becomes a root; a root
				// node is re-added at the end of the roots.
				if (selectedNode.Parent?.Parent != null)
				{
					selectedNode.Parent.Parent.Nodes.Add(newNode);
				}
				else
				{
					_currentTreeViewInContext.Nodes.Add(newNode);
				}
				selectedNode.Remove();
				// The clone becomes the selection because the original node is no longer in the
				// tree.
				_currentTreeViewInContext.SelectedNode = newNode;
				Synchronize2Trees();
			}
		}

		/// <summary>
		/// Moves the selected node under a target chosen by name in DlgFindNode.
		/// </summary>
		void ContextMenuMoveNodeInTreeClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				TreeNode selectedNode = _currentTreeViewInContext.SelectedNode;
				var dlgFindNode = new DlgFindNode(this);
				if (dlgFindNode.ShowDialog() != DialogResult.OK)
				{
					return;
				}

				// If no node matches the entered name, nothing is moved.
				TreeNode targetNode = FindNode(dlgFindNode.FoundNode);
				if (targetNode == null)
				{
					return;
				}
				// A node cannot be moved into itself or into one of its own descendants.
				if (IsDirectParentNode(targetNode, selectedNode))
				{
					return;
				}
				var newNode = (TreeNode)selectedNode.Clone();
				targetNode.Nodes.Add(newNode);
				selectedNode.Remove();
				_currentTreeViewInContext.SelectedNode = newNode;
				Synchronize2Trees();
			}
		}

		void TwoViewClick(object sender, EventArgs e)
		{
			ToggleTwoViewDiwsplay();
		}

		/// <summary>
		/// Swaps the data tree for a copy of the current database tree so its structure can be
		/// edited and then re-imported.
		/// </summary>
		void BtnBaumUmstrukturierenClick(object sender, EventArgs e)
		{
			// Stops when Clear returns false, leaving the current tree and selection unchanged.
			if (!Clear()) return;
			string message = string.Empty;
			string title = string.Empty;
			// Title and prompt follow the selected tree kind; when none is checked both stay
			// empty.
			if (radio_Import_Kategoriebaum.Checked)
			{
				message = "Möchten Sie den Kategoriebaum umstrukturieren?";
				title = "Kategoriebaum umstrukturieren";
			}

			if (radio_Import_Ortbaum.Checked)
			{
				message = "Möchten Sie den Ortbaum umstrukturieren?";
				title = "Ortbaum umstrukturieren";
			}
			if (radio_Import_Schlagwortbaum.Checked)
			{
				message = "Möchten Sie den Schlagwortbaum umstrukturieren?";
				title = "Schlagwortbaum umstrukturieren";
			}

			if (XMessageBox.XMessageBox.Show(message + Environment.NewLine + Environment.NewLine +
			                                 "Wählen Sie hier JA, dann wird der aktuelle mivenia Baum (mit den ggf. simulierten Begriffen)" + Environment.NewLine +
			                                 "zur weiteren Bearbeitung (Umstrukturierung) angezeigt." + Environment.NewLine +
			                                 Environment.NewLine +
			                                 "Sie können die Baumstruktur durch Verschieben der Begriffe beliebig ändern, dazu " + Environment.NewLine +
			                                 "kann auch die 2-Baum Ansicht hilfreich sein." + Environment.NewLine +
			                                 Environment.NewLine +
			                                 "Damit die Umstrukturierung in die mivenia Datenbank übernommen wird, müssen anschließend" + Environment.NewLine +
			                                 "ALLE Begriffe importiert werden.",
			                                 title,
			                                 MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, true,
			                                 "kategoriebaum.htm#DragDrop")
			    == DialogResult.Yes)
			{
				// The tree is saved as a CSV in the temp folder and read back through the normal
				// file path, so it is parsed like any imported file.
				string tempFile = Path.GetTempPath() + "miveniaTree.csv";

				SaveToFile(tempFile);

				ReadSynchron(tempFile);

				// Called directly because ReadSynchron does not use the worker whose completion
				// handler normally calls it.
				AfterFileRead();

				// Common part
				ExpandAllOfTreeData();
				TreeDataSelectAll();

				// Drag and drop on both trees is turned on only in this mode, where moving terms
				// is the point.
				_treeData.AllowDrop = true;
				_treeData_2.AllowDrop = true;
				_btnWeiter.Enabled = true;
			}
		}

		void AlleKnotenToolStripMenuItemClick(object sender, EventArgs e)
		{
			SortTree(_currentTreeViewInContext.Nodes);
		}

	
		/// <summary>
		/// Applies the author, category and description filters from DlgFilter and rebinds the
		/// list.
		/// </summary>
		void BtnFilterClick(object sender, EventArgs e)
		{
			var dlgFilter = new DlgFilter(_filterAutor, _filterKategorie, _filterBeschreibung);
			if (dlgFilter.ShowDialog() == DialogResult.OK)
			{
				_filterAutor = dlgFilter.Autor;
				_filterKategorie = dlgFilter.Kategorie;
				_filterBeschreibung = dlgFilter.Beschreibung;
				// The warning panel is shown while any of the three filters is non-empty.
				_panelFilterWarning.Visible = !string.IsNullOrEmpty(_filterAutor) ||
				                               !string.IsNullOrEmpty(_filterKategorie) ||
				                               !string.IsNullOrEmpty(_filterBeschreibung);
				DataBind();
			}
		}

		/// <summary>
		/// Searches the structure definitions for a term; the dialog's reset option reloads the
		/// full list instead.
		/// </summary>
		void BtnSucheBegriffClick(object sender, EventArgs e)
		{
			var suchbegriffDlg = new extras.individualquery.dialog.DlgNewNode { Text = "Begriff in Strukturdefinitionen suchen" };
			if (suchbegriffDlg.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			if (suchbegriffDlg.IsReset)
			{
				GetStrukturDefinitionenFromServer();
				return;
			}

			// search in selected sd
			if (GetStrukturDefinitionenZuWortFromServer(suchbegriffDlg.Suchbegriff))
			{
				// Selects the last combo item when the search succeeds, which switches the binding
				// through ComboBox1SelectedIndexChanged.
				comboBox1.SelectedIndex = comboBox1.Items.Count - 1;
				_panelSuchBegriffWarning.Visible = true;
			}
			else
			{
				XMessageBox.XMessageBox.Show("Es konnte keine Strukturdefinitionsdatei gefunden werden.",
				                             "Begriff suchen", MessageBoxButtons.OK, MessageBoxIcon.Information, false);
			}
		}

		#endregion

		#region button actions

		/// <summary>
		/// Moves one page back through the wizard: ReadData, Tree, Text, ImportParameters, optional
		/// Simulation, Import.
		/// </summary>
		void BtnZurueckClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (tabControl1.SelectedTab == tabPageTree)
				{
					tabControl1.SelectedTab = tabPageReadData;
					return;
				}

				if (tabControl1.SelectedTab == tabPageText)
				{
					tabControl1.SelectedTab = tabPageTree;
					return;
				}

				if (tabControl1.SelectedTab == tabPageImportParameters)
				{
					tabControl1.SelectedTab = tabPageText;
					return;
				}

				if (tabControl1.SelectedTab == tabPageSimulationTab)
				{
					tabControl1.SelectedTab = tabPageImportParameters;
					return;
				}

				if (tabControl1.SelectedTab == tabPageImport)
				{
					// The simulation page is skipped when simulation is disabled, mirroring
					// BtnWeiterClick.
					tabControl1.SelectedTab = _simulationEnabled ? tabPageSimulationTab : tabPageImportParameters;
				}
			}
		}

		void AlleUntergeordnetenKnotenToolStripMenuItemClick(object sender, EventArgs e)
		{
			SortTreeElements(_currentTreeViewInContext.SelectedNode);
			Synchronize2Trees();
		}

		/// <summary>
		/// Opens a web search for the node text with the shell's default handler; the text is
		/// appended to the address as is.
		/// </summary>
		void BegriffToolStripMenuItemClick(object sender, EventArgs e)
		{
			if (IsOnline)
			{
				var selectedNodeText = _currentTreeViewInContext.SelectedNode.Text;
				Process.Start("https://www.google.de/?gws_rd=ssl#q=" + selectedNodeText);
			}
			else
			{
				NoNetWarning();
			}
		}

		/// <summary>
		/// The dialog is given the current count of selected terms.
		/// </summary>
		void BtnUploadSelectionClick(object sender, EventArgs e)
		{
			var dlgUpload = new DlgUpload(this, _webservice, _countSelected);
			dlgUpload.ShowDialog();
		}

		void BtnRefreshClientClick(object sender, EventArgs e)
		{
			GetStrukturDefinitionenFromServer();
		}

		void RadioButtonUseRemoteFileCheckedChanged(object sender, EventArgs e)
		{
			// The chained assignment shows the filter button and both counters only while the
			// remote source is chosen.
			btnFilter.Visible = 
			lblCountCurrentView.Visible =
			lblCountSDs.Visible = radioButtonUseRemoteFile.Checked;
			if (radioButtonUseRemoteFile.Checked)
			{
				SetSettingsForRemoteFileUsage();
			}
		}

		void RadioButtonUseLocalFileCheckedChanged(object sender, EventArgs e)
		{
			if (radioButtonUseLocalFile.Checked)
			{
				SetSettingsForLocalFileUsage();
			}
		}

		void ComboBox1SelectedIndexChanged(object sender, EventArgs e)
		{
			DataBind();
		}

		void DataGridView1SelectionChanged(object sender, EventArgs e)
		{
			EnableOpenfileDependingOnSelectedRow();
		}

		/// <summary>
		/// Like the single-term search, but searches for the text GetBegriffe builds for the
		/// selected node.
		/// </summary>
		void BegriffsketteToolStripMenuItemClick(object sender, EventArgs e)
		{
			if (IsOnline)
			{
				var begriffe = GetBegriffe(_currentTreeViewInContext.SelectedNode);
				Process.Start("https://www.google.de/?gws_rd=ssl#q=" + begriffe);
			}
			else
			{
				NoNetWarning();
			}
		}

		/// <summary>
		/// Stores only a reference; nothing is copied until paste.
		/// </summary>
		void KopierenToolStripMenuItemClick(object sender, EventArgs e)
		{
			_copiedTreenode = _currentTreeViewInContext.SelectedNode;
		}

		/// <summary>
		/// Paste moves the stored node: a clone is added under the selected node and the original
		/// is removed, so this acts like cut and paste.
		/// </summary>
		void EinfügenToolStripMenuItemClick(object sender, EventArgs e)
		{
			if (_copiedTreenode == null)
			{
				return;
			}

			TreeNode selectedNode = _currentTreeViewInContext.SelectedNode;
			if (selectedNode == null)
			{
				return;
			}

			// A node cannot be pasted into itself or into its own subtree.
			if (IsDirectParentNode(selectedNode, _copiedTreenode))
			{
				return;
			}

			var clonedNode = (TreeNode)_copiedTreenode.Clone();
			selectedNode.Nodes.Add(clonedNode);
			_copiedTreenode.Remove();
			selectedNode.Expand();
			// Clearing the reference disables paste on the next right click until something is
			// copied again.
			_copiedTreenode = null;
		}

		void AktuellenKnotenToolStripMenuItemClick(object sender, EventArgs e)
		{
			SortTreeElement(_currentTreeViewInContext.SelectedNode);
			Synchronize2Trees();
		}

		/// <summary>
		/// Moves one page forward; on the first page it loads the data and on the last page it asks
		/// before importing.
		/// </summary>
		void BtnWeiterClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (tabControl1.SelectedTab == tabPageReadData)
				{
					if (_readLocalFile)
					{
						ReadFile();
					}
					else
					{
						// The sand timer stays until AfterFileRead ends the suspension once the
						// remote file is read.
						Suspender.ShowSandTimerAndSuspend(this);
						OpenSelectedRemoteFile();
					}

					// After loading, only selected terms are shown.
					_chkShowSelectedOnly.Checked = true;
					HandleSelectionOnly();
					return;
				}

				if (tabControl1.SelectedTab == tabPageTree)
				{
					tabControl1.SelectedTab = tabPageText;
					return;
				}

				if (tabControl1.SelectedTab == tabPageText)
				{
					tabControl1.SelectedTab = tabPageImportParameters;
					return;
				}

				if (tabControl1.SelectedTab == tabPageImportParameters)
				{
					tabControl1.SelectedTab = _simulationEnabled ? tabPageSimulationTab : tabPageImport;
					return;
				}

				if (tabControl1.SelectedTab == tabPageSimulationTab)
				{
					tabControl1.SelectedTab = tabPageImport;
					return;
				}

				if (tabControl1.SelectedTab == tabPageImport)
				{
					// Only Yes starts the import; No leaves the user on the page so a simulation
					// can be run first.
					if (XMessageBox.XMessageBox.Show(this, "Möchten Sie jetzt in die Datenbank importieren?" +
					                                       Environment.NewLine +
					                                       "Sofern Sie erst eine Simulation durchführen möchten, wählen Sie bitte NEIN?",
					                                 "Import der gewählten Begriffe", MessageBoxButtons.YesNoCancel,
					                                 MessageBoxIcon.Question, true, "hauptmas.htm#Meldungen")
					    == DialogResult.Yes)
					{
						DoImport();
					}
				}
			}
		}

		void BtnSelectAllClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				TreeDataSelectAll();
				// Next is enabled only when at least one node ended up checked.
				_btnWeiter.Enabled = _countSelected > 0;
			}
		}

		/// <summary>
		/// Checks every node, stores the new count and swaps the select-all button for select-none.
		/// </summary>
		void TreeDataSelectAll()
		{
			using (LogManager.GetTracer(Logger))
			{
				CheckAllNodes();
				_countSelected = CountAnzahlSelektiert();
				_btnSelectAll.Visible = false;
				_btnSelectNone.Visible = true;
			}
		}

		void BtnSelectNoneClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				// The AfterCheck handler is detached while unchecking so it does not fire for
				// every node, then reattached before the count is refreshed.
				_treeData.AfterCheck -= TreeDataAfterCheck;
				foreach (TreeNode node in _treeData.Nodes)
				{
					SelectSubTree(node, false, true);
				}

				_treeData.AfterCheck += TreeDataAfterCheck;
				_countSelected = CountAnzahlSelektiert();
				_btnSelectAll.Visible = true;
				_btnSelectNone.Visible = false;
			}
		}

		void BtnSaveSelectionClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				SaveSelection();
			}
		}
	}

	#endregion
}
