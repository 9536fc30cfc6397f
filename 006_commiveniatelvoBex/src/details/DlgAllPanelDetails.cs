/*
 * Shows settings in a grid in one of three modes and lets the user filter, protect, select, reset
 * or remove them. The static entry points build the form from either the panel set or a clipboard
 * dictionary, set the mode, and show it modally; OnLoad then wires grid events and calls DataBind.
 * DataBind rebuilds _currentList from whichever source is non-null, applying the "only changed",
 * filter and protected-only rules, and binds it to the grid. The check buttons, context menu and
 * clipboard removal paths change settings or the clipboard, then rebind. The local-path checks
 * share the static _tempClipboard, so ContainsSettingWithLocalPath must run before
 * HasIndividualPath or RemoveSetting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.setting;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.settingpanel.options;
using com.mivenia.settinginterface;
using com.mivenia.telvoBex.Properties;

namespace com.mivenia.telvoBex.details
{
	/// <summary>
	/// Anzeige aller im Baum abgelegten Settings; diese können gefiltert werden. Es können auch einzelne Settings geschützt werden
	/// Dieser Dialog wird aus dem Setting-Cfg-Dialog aufgrufen.
	/// </summary>
	public partial class DlgAllPanelDetails : Form
	{
		private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgAllPanelDetails));

		/// <summary>
		/// Set only by SetLookupMode and SetClipboardMode, each of which clears the other, so at
		/// most one of these two flags is true.
		/// </summary>
		private bool _lookupMode;
		private bool _clipboardMode;

		private readonly ToolTip _formToolTip = new ToolTip();
		/// <summary>
		/// Holds "Dialogname::Name" of each setting dropped by the local-path cleanup; it is
		/// cleared at the start of each run and listed in the result message.
		/// </summary>
		private readonly List<string> _lstSettingsRemoved = new List<string>();

		/// <summary>
		/// Set in lookup mode; OnLoad then opens the filter panel at once and hides the filter
		/// toggle and clear buttons.
		/// </summary>
		private bool _showFilterAtStart;
		private bool _filterActive;

		/// <summary>
		/// Exactly one of _allDialogs and _clipboard is non-null, depending on which constructor
		/// ran; DataBind reads whichever is set.
		/// </summary>
		private readonly DlgCfgManager _mainDialog;
		private readonly HashSet<SettingPanelBase> _allDialogs;
		private readonly Dictionary<string, object> _clipboard;

		/// <summary>
		/// Static and shared by all instances; ContainsSettingWithLocalPath assigns it, and the
		/// static helpers RemoveSetting and HasIndividualPath read it.
		/// </summary>
		private static Dictionary<string, object> _tempClipboard;

		/// <summary>
		/// Row under the last right-click; the context menu handlers act on it, and it is reset to
		/// null on every mouse-up in the grid.
		/// </summary>
		private ISetting _settingInContext;
		/// <summary>
		/// Backing list of the rows currently bound; the check buttons and BtnRemoveCheckedClick
		/// act only on these, i.e. only on rows that passed the filter.
		/// </summary>
		private readonly List<ISetting> _currentList = new List<ISetting>();
		/// <summary>
		/// Grid column indexes as added by the designer: index 0 is IsSelected and index 5 is
		/// isProtectedDataGridViewCheckBoxColumn. Reordering the columns requires updating these
		/// constants and the literal 3 and 4 used in the mode setters.
		/// </summary>
		private const int ColumnNumberProtection = 5;
		private const int ColumnNumberSelection = 0;
		private bool _showProtectedOnly;
		private readonly bool _showUnchangedAsDefault;

		public delegate void CountClipBoardChanged(int count);

		private static CountClipBoardChanged _countClipboardChanged;

		/// <summary>
		/// Custom accessors keep a handler from being registered twice. The add accessor first
		/// removes the same delegate and then adds it, so subscribing twice still results in one
		/// call per raise.
		/// </summary>
		public static event CountClipBoardChanged CountClipboardChanged
		{
			add
			{
				if (_countClipboardChanged != null)
				{
					_countClipboardChanged -= value;
				}
				_countClipboardChanged += value;
			}
			remove
			{
				if (_countClipboardChanged != null)
				{
					_countClipboardChanged -= value;
				}
			}
		}

		/// <summary>
		/// Raises CountClipboardChanged with the total key count of the clipboard, which includes
		/// any "...Protection" companion keys; a clipboard holding A and AProtection reports 2.
		/// </summary>
		private static void OnCountClipboardChanged(int count)
	    {
			using (LogManager.GetTracer(Logger))
			{
				if (_countClipboardChanged != null)
				{
					_countClipboardChanged(count);
				}
			}
        }
		

		/// <summary>
		/// Tree mode: settings come from the given panels. The static entry points below are the
		/// shown callers, and they configure the mode after construction.
		/// </summary>
		protected DlgAllPanelDetails(HashSet<SettingPanelBase> allDialogs, DlgCfgManager parent, bool showUnchangedAsDefault)
		{
			using (LogManager.GetTracer(Logger))
			{
				InitializeComponent();
				_showUnchangedAsDefault = showUnchangedAsDefault;
				_allDialogs = allDialogs;
				_clipboard = null;
				_mainDialog = parent;
				Load += OnLoad;
				KeyDown += OnKeyDown;
			}
		}

		/// <summary>
		/// Clipboard mode: settings come from the dictionary. Unchecking _chkOnlyChanged here has
		/// no effect on the rows, because that checkbox is only read in the _allDialogs branch of
		/// DataBind, which is skipped while _allDialogs is null.
		/// </summary>
		protected DlgAllPanelDetails(Dictionary<string, object> clipboard, DlgCfgManager parent, bool showUnchangedAsDefault)
		{
			using (LogManager.GetTracer(Logger))
			{
				InitializeComponent();
				_showUnchangedAsDefault = showUnchangedAsDefault;
				_allDialogs = null;
				_clipboard = clipboard;
				Text = "Einstellungen Details (alle Settings im Clipboard)";
				_chkOnlyChanged.Checked = false;
				_mainDialog = parent;
				Load += OnLoad;
				KeyDown += OnKeyDown;
			}
		}

		/// <summary>
		/// Sealed so that the assignment to Text inside the constructor cannot dispatch to an
		/// override in a derived class.
		/// </summary>
		public sealed override string Text
		{
			get { return base.Text; }
			set { base.Text = value; }
		}

		/// <summary>
		/// Protected-only view hides and unchecks the "only changed" box, so every protected
		/// setting is listed and not only changed ones. Turning it off shows the box again, unless
		/// a later step hides it.
		/// </summary>
		public bool ShowProtectedOnly
		{
			get { return _showProtectedOnly; }
			set
			{
				_showProtectedOnly = value;
				if (value)
				{
					_chkOnlyChanged.Visible = false;
					_chkOnlyChanged.Checked = false;
				}
				else
				{
					_chkOnlyChanged.Visible = true;
				}
			}
		}

		/// <summary>
		/// Setting this shows or collapses the criteria panel, swaps the button image, rebinds and
		/// refreshes tooltips. While false, DataBind ignores all three filter text boxes.
		/// </summary>
		private bool Filter
		{
			set
			{
				_filterActive = value;
				if (value)
				{
					_splitContainer.Panel1Collapsed = false;
					_btnFilter.Image = Resources.FilterAktiv;
				}
				else
				{
					_splitContainer.Panel1Collapsed = true;
					_btnFilter.Image = Resources.Filter;
				}

				DataBind();
				UpdateTooltips();
			}

			get { return _filterActive; }
		}

		/// <summary>
		/// Runs after the mode setters, because the static entry points call them before
		/// ShowDialog. Setting Checked here raises ChkOnlyCheckedChanged, and so triggers an extra
		/// DataBind, whenever the value actually changes.
		/// </summary>
		private void OnLoad(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				_chkOnlyChanged.Checked = !_showUnchangedAsDefault && !_showProtectedOnly;

				_grid.MouseUp += GridDetailsMouseUp;
				GridFormatter.ApplyDefaultGridStyle(_grid);
				// GridFormatter.CheckBoxChanged is a static event; removing before adding keeps
				// one subscription even if OnLoad runs again, and Dispose unsubscribes it.
				GridFormatter.CheckBoxChanged -= GridCheckBoxChanged;
				GridFormatter.CheckBoxChanged += GridCheckBoxChanged;

				if (!_lookupMode && !_clipboardMode)
				{
					// In tree mode only superusers see and edit the protection column; the other
					// modes have already hidden it in their setters.
					_grid.Columns[ColumnNumberProtection].Visible = DlgCfgManager.IsSuperuser;
				}

				_splitContainer.Panel1Collapsed = true;

				if (_showFilterAtStart)
				{
					Filter = true;
					_btnClearFilter.Visible = _btnFilter.Visible = false;
				}
				_btnRemoveChecked.Visible = false;

				// The colouring handler is attached only in clipboard mode, since it reads
				// _clipboard, which is null in tree mode.
				_grid.DataBindingComplete -= GridDataBindingComplete;
				if (_clipboardMode)
				{
					foreach (var sett in _currentList)
					{
						sett.IsSelected = false;
					}
					_grid.DataBindingComplete += GridDataBindingComplete;
				}
				// Calling this may already remove a qualifying "papierkorb" entry from _clipboard,
				// because ContainsSettingWithLocalPath calls RemoveSetting first.
				_llRemoveLocalPathes.Visible = _clipboardMode && ContainsSettingWithLocalPath(_clipboard);
				UpdateTooltips();
				DataBind();
			}
		}

		/// <summary>
		/// RemoveAll clears earlier texts so a mode or filter change doesn't leave stale tooltips.
		/// When one control gets two SetToolTip calls, the later call wins.
		/// </summary>
		private void UpdateTooltips()
		{
			using (LogManager.GetTracer(Logger))
			{
				_formToolTip.ShowAlways = true;
				_formToolTip.RemoveAll();
				if (_clipboardMode)
				{
					_formToolTip.SetToolTip(_btnCheckAll, "alle Einstellungen auswählen");
					_formToolTip.SetToolTip(_btnCheckNone, "keine Einstellung auswählen");
				}
				else
				{
					_formToolTip.SetToolTip(_btnCheckAll, "alle Einstellungen schützen");
					_formToolTip.SetToolTip(_btnCheckNone, "keine Einstellung schützen");
				}
				_formToolTip.SetToolTip(_btnRemoveChecked, "ausgewählte Einstellungen aus der Zwischenablage entfernen");
				_formToolTip.SetToolTip(_llRemoveLocalPathes, "Einstellungen mit lokalen Pfaden aus der Zwischenablage entfernen");
				_formToolTip.SetToolTip(_btnCheckNone, "Schutz von allen sichtbaren Einstellungen entfernen");
				_formToolTip.SetToolTip(_llClose, "Fenster schließen");
				_formToolTip.SetToolTip(_btnClearFilter, "Alle Filterkriterien zurücksetzen");
				_formToolTip.SetToolTip(_btnFilter, Filter ? "Filter entfernen und Filterkriterien ausblenden" : "Filterkriterien einblenden");
			}
		}

		/// <summary>
		/// Lookup mode hides the selection, current value, initial value and protection columns, so
		/// only the dialog, caption and documentation columns remain. The filter panel opens at
		/// load.
		/// </summary>
		public void SetLookupMode()
		{
			using (LogManager.GetTracer(Logger))
			{
				_lookupMode = true;
				_clipboardMode = false;
				_grpFilter.Text = "Bitte Suchkriterien eingeben...";
				_grid.Columns[ColumnNumberSelection].Visible = false;
				_grid.Columns[3].Visible = false;
				_grid.Columns[4].Visible = false;
				_grid.Columns[ColumnNumberProtection].Visible = false;
				_showFilterAtStart = true;
			}
		}

		/// <summary>
		/// Clipboard mode shows the selection column instead of protection and hides both value
		/// columns.
		/// </summary>
		public void SetClipboardMode()
		{
			using (LogManager.GetTracer(Logger))
			{
				_clipboardMode = true;
				_lookupMode = false;
				_grpFilter.Text = "Bitte Suchkriterien eingeben...";
				_grid.Columns[ColumnNumberSelection].Visible = true;
				_grid.Columns[3].Visible = false;
				_grid.Columns[4].Visible = false;
				_grid.Columns[ColumnNumberProtection].Visible = false;
				_showFilterAtStart = false;
			}
		}

		/// <summary>
		/// Tree-mode entry: the object initializer sets ShowProtectedOnly before OnLoad runs, so it
		/// is already known when OnLoad computes the checkbox state.
		/// </summary>
		public static void EditSettingDetails(HashSet<SettingPanelBase> allDialogs, bool protectedOnly, DlgCfgManager parent, bool showUnchangedAsDefault = false)
		{
			using (LogManager.GetTracer(Logger))
			{
				using (var dlg = new DlgAllPanelDetails(allDialogs, parent, showUnchangedAsDefault) { ShowProtectedOnly = protectedOnly })
				{
					dlg.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Initializer order matters: ShowProtectedOnly = false would make the checkbox visible,
		/// and the following _chkOnlyChanged initializer hides it again. SetClipboardMode must come
		/// before ShowDialog.
		/// </summary>
		public static void EditSettingDetailsInClipboard(Dictionary<string, object> clipboard, bool protectedOnly, DlgCfgManager parent, bool showUnchangedAsDefault = false)
		{
			using (LogManager.GetTracer(Logger))
			{
				using (var dlg = new DlgAllPanelDetails(clipboard, parent, showUnchangedAsDefault) { ShowProtectedOnly = protectedOnly, _chkOnlyChanged = { Visible = false } })
				{
					dlg.SetClipboardMode();
					dlg.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Passing showUnchangedAsDefault = true makes OnLoad uncheck "only changed", so the lookup
		/// searches all settings of every panel.
		/// </summary>
		public static void Lookup(HashSet<SettingPanelBase> allDialogs, DlgCfgManager parent)
		{
			using (LogManager.GetTracer(Logger))
			{
				using (var dlg = new DlgAllPanelDetails(allDialogs, parent, true) { ShowProtectedOnly = false })
				{
					dlg.SetLookupMode();
					dlg.ShowDialog();
				}
			}
		}

		/// <summary>
		/// An empty or null needle matches anything, so an empty filter box never excludes a row.
		/// Otherwise the match is a culture-aware, case-insensitive substring test, e.g.
		/// ("Arbeitsverzeichnis", "VERZ") returns true. The haystack a must be non-null whenever b
		/// is non-empty.
		/// </summary>
		public static bool ContainsNoCase(string a, string b)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (string.IsNullOrEmpty(b))
				{
					return true;
				}
				return a.IndexOf(b, StringComparison.CurrentCultureIgnoreCase) >= 0;
			}
		}

		/// <summary>
		/// Greys a row when the clipboard holds a bool true under "&lt;fqn&gt;Protection" and
		/// whitens it when that value is false or not a bool. Rows with no such key keep their
		/// current style.
		/// </summary>
		private void GridDataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				foreach (DataGridViewRow row in _grid.Rows)
				{
					var setting = row.DataBoundItem as ISetting;
					if (setting != null)
					{
						string fqn = setting.FullQualifiedName;
						if (!string.IsNullOrEmpty(fqn) && _clipboard.ContainsKey(fqn + "Protection"))
						{
							bool protection = false;
							if (_clipboard[fqn + "Protection"] is bool)
							{
								bool get() { var value = (bool)_clipboard[fqn + "Protection"]; return value; }
								protection = get();
							}
							row.DefaultCellStyle.BackColor = protection ? Color.LightGray : Color.White;
						}
					}
				}
			}
		}

		/// <summary>
		/// Detaches the grid first so it does not react while _currentList is cleared and refilled.
		/// The filter, and then the protected-only rule, apply in every branch.
		/// </summary>
		private void DataBind()
		{
			using (LogManager.GetTracer(Logger))
			{
				int countSelected = 0;
	            _grid.DataSource = null;
				_currentList.Clear();
				if (_allDialogs != null)
				{
					foreach (var setpanelBase in _allDialogs)
					{
						// When checked, only each panel's ChangedSettings are candidates;
						// otherwise all Settings of the panel are.
						if (_chkOnlyChanged.Checked)
						{
							foreach (var setting in setpanelBase.ChangedSettings)
							{
								if (!Filter || (ContainsNoCase(setting.Dialogname, _txtFilterDialogname.Text) && ContainsNoCase(setting.Caption, _txtFilterEinstellung.Text) && ContainsNoCase(setting.Description, _txtFilterDokumentation.Text)))
								{
									if (ShowProtectedOnly)
									{
										if (setting.IsProtected)
										{
											_currentList.Add(setting);
										}
									}
									else
									{
										_currentList.Add(setting);
									}
								}
							}
						}
						else
						{
							foreach (var setting in setpanelBase.Settings)
							{
								if (!Filter || (ContainsNoCase(setting.Dialogname, _txtFilterDialogname.Text) && ContainsNoCase(setting.Caption, _txtFilterEinstellung.Text) && ContainsNoCase(setting.Description, _txtFilterDokumentation.Text)))
								{
									if (ShowProtectedOnly)
									{
										if (setting.IsProtected)
										{
											_currentList.Add(setting);
										}
									}
									else
									{
										_currentList.Add(setting);
									}
								}
							}
						}
					}
				}

				if (_clipboard != null)
				{
					// Each key is looked up as a registered setting, and keys with no match are
					// skipped. The match supplies the metadata, while the clipboard value becomes
					// both the current and initial text, so those columns show the stored value
					// rather than the live one.
					foreach (var clipItemKey in _clipboard.Keys)
					{
						var setting = Setting.FindByFullQualifiedName(clipItemKey);
						var clipValue = _clipboard[clipItemKey];
						if (setting != null)
						{
							var clipSetting = new ClipboardSetting
							{
								AppName = setting.AppName,
								ComponentName = setting.ComponentName,
								Dialogname = setting.Dialogname,
								DialogKey = setting.DialogKey,
								Name = setting.Name,
								FullQualifiedName = setting.FullQualifiedName,
								Value = clipValue,
								CurrentValueAsString = clipValue.ToString(),
								InitialValueAsString = clipValue.ToString(),
								Caption = setting.Caption,
								ToolTip = setting.ToolTip
							};
							// Counted before filtering, so selected entries hidden by the filter
							// still make the remove-checked button visible.
							if (clipSetting.IsSelected)
							{
								countSelected++;
							}
							if (!Filter || (ContainsNoCase(setting.Dialogname, _txtFilterDialogname.Text) && ContainsNoCase(setting.Caption, _txtFilterEinstellung.Text) && ContainsNoCase(setting.Description, _txtFilterDokumentation.Text)))
							{
								if (ShowProtectedOnly)
								{
									if (setting.IsProtected)
									{
										_currentList.Add(clipSetting);
									}
								}
								else
								{
									_currentList.Add(clipSetting);
								}
							}
						}
					}
				}

				// The three check/remove buttons stay hidden on an empty result; the check buttons
				// also need a visible check column and superuser rights.
				_grid.DataSource = SortableBindingList<ISetting>.GetList(_currentList);
				_lblCountAll.Text = string.Format("{0} Einstellungen", _currentList.Count);
				_lblCountAll.Visible = _currentList.Count > 0;
				_btnCheckAll.Visible = CheckVisible && DlgCfgManager.IsSuperuser && _currentList.Count > 0;
				_btnCheckNone.Visible = CheckVisible && DlgCfgManager.IsSuperuser && _currentList.Count > 0;
				_btnRemoveChecked.Visible = _clipboardMode && countSelected > 0;
			}
		}

		/// <summary>
		/// True when either the protection column or the selection column is visible, i.e. when
		/// there is a checkbox column for the check-all/none buttons to act on.
		/// </summary>
		private bool CheckVisible => _grid.Columns[ColumnNumberProtection].Visible || _grid.Columns[ColumnNumberSelection].Visible;

		private void GridDetailsMouseUp(object sender, MouseEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				ShowContextMenuOnGrid(e, _grid, _contextMenu);
			}
		}

		/// <summary>
		/// Acts only on a right-click over a data row bound to an ISetting; in every other case it
		/// returns with _settingInContext left null and shows no menu.
		/// </summary>
		private void ShowContextMenuOnGrid(MouseEventArgs e, DataGridView dataGridView, ToolStripDropDown menuStrip)
		{
			using (LogManager.GetTracer(Logger))
			{
				_settingInContext = null;
				if (e.Button != MouseButtons.Right || dataGridView == null)
				{
					return;
				}

				var clickIndexPoint = new Point(e.X, e.Y);
				int index = dataGridView.HitTest(e.X, e.Y).RowIndex;

				if (index < 0 || index >= dataGridView.Rows.Count)
				{
					return;
				}

				var currentRow = dataGridView.Rows[index];
				if (!(currentRow.DataBoundItem is ISetting))
				{
					return;
				}

				currentRow.Selected = true;
				_settingInContext = currentRow.DataBoundItem as ISetting;
				// Every item is enabled first and then narrowed, so states from the previous click
				// never carry over.
				foreach (var item in menuStrip.Items)
				{
					((ToolStripItem)item).Enabled = true;
				}

				if (_clipboard == null)
				{
					_ctxMnuRemoveFromClipboard.Enabled = false;
				}

				// Spotlight, undo and set-default require a Setting instance. Set-default is
				// disabled when the current text equals DefaultValue ignoring case, so "True"
				// against "true" disables it.
				_ctxMnuSpotlight.Enabled = _settingInContext is Setting;
				_ctxMnuUndo.Enabled = (_settingInContext is Setting) && _settingInContext.IsChanged;
				_ctxMnuSetDefault.Enabled = (_settingInContext is Setting) && !_settingInContext.CurrentValueAsString.Equals(_settingInContext.DefaultValue, StringComparison.OrdinalIgnoreCase);


				menuStrip.Show(dataGridView, clickIndexPoint);
			}
		}

	    #region Checkspalte-Vererbung

		/// <summary>
		/// Because the GridFormatter event is static and shared, calls for other grids are ignored.
		/// Column 5 writes IsProtected and column 0 writes IsSelected; afterwards
		/// ClipboardSetting.CountSelected decides whether the remove-checked button shows.
		/// </summary>
		private void GridCheckBoxChanged(DataGridView view, DataGridViewRow row, DataGridViewCell cell, bool newValue)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (view != _grid)
				{
					return;
				}

				bool doRefreshRemoveCheckedButton = false;
				var setting = row.DataBoundItem as ISetting;
				if (setting != null && cell.ColumnIndex == ColumnNumberProtection)
				{
					setting.IsProtected = newValue;
					doRefreshRemoveCheckedButton = true;
				}

				var clipboardSetting = row.DataBoundItem as ISetting;
				if (clipboardSetting != null && cell.ColumnIndex == ColumnNumberSelection)
				{
					clipboardSetting.IsSelected = newValue;
					doRefreshRemoveCheckedButton = true;
				}

				if (doRefreshRemoveCheckedButton)
				{
					int countSelected = ClipboardSetting.CountSelected;
					_btnRemoveChecked.Visible = _clipboardMode && countSelected > 0;
				}
			}
		}

#endregion

		private void LlCloseLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				Close();
			}
		}

		/// <summary>
		/// The designer sets KeyPreview, so Escape closes the form even while a grid cell or filter
		/// box has focus. F1 is caught and does nothing.
		/// </summary>
		private void OnKeyDown(object sender, KeyEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				switch (e.KeyCode)
				{
					case Keys.Escape:
						Close();
						break;

					case Keys.F1:
						break;
				}
			}
		}

		private void ChkOnlyCheckedChanged(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				DataBind();
			}
		}

		private void CtxMnuGotoDialogClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Opens the owning panel through the main dialog, then closes this form.
				_mainDialog.ShowSettingPanelDialog(_settingInContext.DialogKey, -1);
				Close();
			}
		}

		private void CtxMnuUndoClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				// ResetBindings and Refresh redraw the changed values in place without rebuilding
				// _currentList.
				_settingInContext.UndoChanges();
				_grid.ResetBindings();
				_grid.Refresh();
			}
		}

		private void CtxMnuRemoveFromClipboardClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (!_clipboardMode) return;
				// Removes only the entry under the setting's full name and then reports the new
				// total key count before rebinding.
				_clipboard.Remove(_settingInContext.FullQualifiedName);

				OnCountClipboardChanged(_clipboard.Count);

				DataBind();
			}
		}

		/// <summary>
		/// Drops a clipboard entry whose registered setting has a local path. The value tested is
		/// the setting's current value from SettingRegistry, not the stored clipboard value. Empty
		/// values are kept, and for a ';'-separated list the entry is kept only if every part
		/// passes StringTools.IsUncPath. For "a;b" where only a passes, the entry is removed.
		/// </summary>
		private void RemoveIndividualPath(string fullQualifiedSettingName)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (!_clipboardMode) return;
				if (string.IsNullOrEmpty(fullQualifiedSettingName))
				{
					return;
				}
				var setting = SettingRegistry.Instanz.GetSetting(fullQualifiedSettingName);
				if (setting == null)
				{
					return;
				}

				if (!_clipboard.ContainsKey(setting.FullQualifiedName))
				{
					return;
				}

				var clipvalue = setting.CurrentValueAsString;
				if (string.IsNullOrEmpty(clipvalue))
				{
					return;
				}
				if (clipvalue.Contains(";"))
				{
					var arrPaths = clipvalue.Split(';');
					bool isNetworkPaths = true;
					foreach (var path in arrPaths)
					{
						if (!StringTools.IsUncPath(path))
						{
							isNetworkPaths = false;
							break;
						}
					}
					if (isNetworkPaths)
					{
						return;
					}
				}
				else
				{
					if (StringTools.IsUncPath(clipvalue))
					{
						return;
					}
				}
				// Records the name for the summary message, then removes both the value key and
				// its "Protection" companion.
				_lstSettingsRemoved.Add(setting.Dialogname + "::" + setting.Name);
				_clipboard.Remove(setting.FullQualifiedName);
				_clipboard.Remove(setting.FullQualifiedName + "Protection");
			}
		}

		/// <summary>
		/// Static twin of RemoveIndividualPath that works on _tempClipboard and records nothing;
		/// ContainsSettingWithLocalPath must have set _tempClipboard first.
		/// </summary>
		private static void RemoveSetting(string fullQualifiedSettingName)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (string.IsNullOrEmpty(fullQualifiedSettingName))
				{
					return;
				}
				var setting = SettingRegistry.Instanz.GetSetting(fullQualifiedSettingName);
				if (setting == null)
				{
					return;
				}
				
				if (!_tempClipboard.ContainsKey(setting.FullQualifiedName))
				{
					return;
				}

				var clipvalue = setting.CurrentValueAsString;
				if (string.IsNullOrEmpty(clipvalue))
				{
					return;
				}
				if (clipvalue.Contains(";"))
				{
					var arrPaths = clipvalue.Split(';');
					bool isNetworkPaths = true;
					foreach (var path in arrPaths)
					{
						if (!StringTools.IsUncPath(path))
						{
							isNetworkPaths = false;
							break;
						}
					}
					if (isNetworkPaths)
					{
						return;
					}
				}
				else
				{
					if (StringTools.IsUncPath(clipvalue))
					{
						return;
					}
				}
				_tempClipboard.Remove(setting.FullQualifiedName);
				_tempClipboard.Remove(setting.FullQualifiedName + "Protection");
			}
		}

		/// <summary>
		/// Uses the same UNC rule as RemoveIndividualPath and returns true only for a non-empty,
		/// not fully UNC value whose key is present in _tempClipboard.
		/// </summary>
		private static bool HasIndividualPath(string fullQualifiedSettingName)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (string.IsNullOrEmpty(fullQualifiedSettingName))
				{
					return false;
				}
				var setting = SettingRegistry.Instanz.GetSetting(fullQualifiedSettingName);
				if (setting == null)
				{
					return false;
				}

				var clipvalue = setting.CurrentValueAsString;
				if (string.IsNullOrEmpty(clipvalue))
				{
					return false;
				}
				if (clipvalue.Contains(";"))
				{
					var arrPaths = clipvalue.Split(';');
					bool isNetworkPaths = true;
					foreach (var path in arrPaths)
					{
						if (!StringTools.IsUncPath(path))
						{
							isNetworkPaths = false;
							break;
						}
					}
					if (isNetworkPaths)
					{
						return false;
					}
				}
				else
				{
					if (StringTools.IsUncPath(clipvalue))
					{
						return false;
					}
				}
				return _tempClipboard.ContainsKey(setting.FullQualifiedName);
			}
		}
		/// <summary>
		/// Assigns the dictionary to the static _tempClipboard, so later static helper calls work
		/// on it. It first removes a qualifying "papierkorb" entry from the passed dictionary
		/// without raising CountClipboardChanged. It then returns true at the first listed setting
		/// for which HasIndividualPath is true.
		/// </summary>
		public static bool ContainsSettingWithLocalPath(Dictionary<string, object> clipboard)
		{
			using (LogManager.GetTracer(Logger))
			{
				_tempClipboard = clipboard;

				RemoveSetting(DlgOptionClassicPfade.Instanz.SettingName("papierkorb"));

				if (HasIndividualPath(DlgOptionClassicPfade.Instanz.SettingName("datenbankverzeichnis")))
					return true;
				if (HasIndividualPath(DlgOptionClassicPfade.Instanz.SettingName("backupverzeichnis")))
					return true;
				if (HasIndividualPath(DlgOptionClassicPfade.Instanz.SettingName("backupverzeichnisassets")))
					return true;
				if (HasIndividualPath(DlgOptionClassicPfade.Instanz.SettingName("arbeitsverzeichnis")))
					return true;
				if (HasIndividualPath(DlgOptionClassicPfade.Instanz.SettingName("autoupdateverzeichnis")))
					return true;
				if (HasIndividualPath(DlgOptionClassicPfade.Instanz.SettingName("eigeneabfragenverzeichnis")))
					return true;
				if (HasIndividualPath(DlgOptionClassicPfade.Instanz.SettingName("bildeditor_pfad_1")))
					return true;
				if (HasIndividualPath(DlgOptionClassicPfade.Instanz.SettingName("bildeditor_pfad_2")))
					return true;
				if (HasIndividualPath(DlgOptionClassicPfade.Instanz.SettingName("bildeditor_pfad_3")))
					return true;
				if (HasIndividualPath(DlgOptionClassicPfade.Instanz.SettingName("zusatzdatei_sidepfad_1")))
					return true;
				if (HasIndividualPath(DlgOptionClassicPfade.Instanz.SettingName("zusatzdatei_sidepfad_2")))
					return true;
				if (HasIndividualPath(DlgOptionClassicPfade.Instanz.SettingName("zusatzdatei_sidepfad_3")))
					return true;
				if (HasIndividualPath(DlgOptionClassicPfade.Instanz.SettingName("zusatzdatei_sidepfad_4")))
					return true;
				if (HasIndividualPath(DlgOptionClassicPfade.Instanz.SettingName("zusatzdatei_sidepfad_5")))
					return true;
				if (HasIndividualPath(DlgOptionClassicPfade.Instanz.SettingName("zusatzdatei_sidepfad_6")))
					return true;
				if (HasIndividualPath(DlgOptionClassicPfade.Instanz.SettingName("zusatzdatei_sidepfad_7")))
					return true;
				if (HasIndividualPath(DlgOptionClassicPfade.Instanz.SettingName("zusatzdatei_sidepfad_8")))
					return true;
				if (HasIndividualPath(DlgOptionClassicPfade.Instanz.SettingName("zusatzdatei_sidepfad_9")))
					return true;
				if (HasIndividualPath(DlgOptionClassicProtokolle.Instanz.SettingName("pfadderdiagnosedatei")))
					return true;
				if (HasIndividualPath(DlgOptionClassicProtokolle.Instanz.SettingName("pfaddersuchprotokolldatei")))
					return true;
				if (HasIndividualPath(DlgOptionClassicVideo.Instanz.SettingName("exportverzeichnis")))
					return true;
				if (HasIndividualPath(DlgOptionClassicDsgvo.Instanz.SettingName("dsgvoablageverzeichnis")))
					return true;
				if (HasIndividualPath(DlgOptionClassicFilemanager.Instanz.SettingName("destinationfolder")))
					return true;
					
				if (HasIndividualPath(DlgOptionClassicTransfer.Instanz.SettingName("exportverzeichnis")))
					return true;

				return false;
			}
		}
		/// <summary>
		/// Runs RemoveIndividualPath over the same settings as ContainsSettingWithLocalPath plus
		/// "papierkorb", then reports the count, rebinds and re-evaluates the link. With two
		/// removals the message reads "Es wurden folgende 2 Einstellungen ...", followed by a blank
		/// line and the names, one per line.
		/// </summary>
		private void OnRemoveLocalPathesClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (!_clipboardMode) return;
				_lstSettingsRemoved.Clear();

				RemoveIndividualPath(DlgOptionClassicPfade.Instanz.SettingName("datenbankverzeichnis"));
				RemoveIndividualPath(DlgOptionClassicPfade.Instanz.SettingName("backupverzeichnis"));
				RemoveIndividualPath(DlgOptionClassicPfade.Instanz.SettingName("backupverzeichnisassets"));
				RemoveIndividualPath(DlgOptionClassicPfade.Instanz.SettingName("arbeitsverzeichnis"));
				RemoveIndividualPath(DlgOptionClassicPfade.Instanz.SettingName("autoupdateverzeichnis"));
				RemoveIndividualPath(DlgOptionClassicPfade.Instanz.SettingName("papierkorb"));
				RemoveIndividualPath(DlgOptionClassicPfade.Instanz.SettingName("eigeneabfragenverzeichnis"));
				RemoveIndividualPath(DlgOptionClassicPfade.Instanz.SettingName("bildeditor_pfad_1"));
				RemoveIndividualPath(DlgOptionClassicPfade.Instanz.SettingName("bildeditor_pfad_2"));
				RemoveIndividualPath(DlgOptionClassicPfade.Instanz.SettingName("bildeditor_pfad_3"));
				RemoveIndividualPath(DlgOptionClassicPfade.Instanz.SettingName("zusatzdatei_sidepfad_1"));
				RemoveIndividualPath(DlgOptionClassicPfade.Instanz.SettingName("zusatzdatei_sidepfad_2"));
				RemoveIndividualPath(DlgOptionClassicPfade.Instanz.SettingName("zusatzdatei_sidepfad_3"));
				RemoveIndividualPath(DlgOptionClassicPfade.Instanz.SettingName("zusatzdatei_sidepfad_4"));
				RemoveIndividualPath(DlgOptionClassicPfade.Instanz.SettingName("zusatzdatei_sidepfad_5"));
				RemoveIndividualPath(DlgOptionClassicPfade.Instanz.SettingName("zusatzdatei_sidepfad_6"));
				RemoveIndividualPath(DlgOptionClassicPfade.Instanz.SettingName("zusatzdatei_sidepfad_7"));
				RemoveIndividualPath(DlgOptionClassicPfade.Instanz.SettingName("zusatzdatei_sidepfad_8"));
				RemoveIndividualPath(DlgOptionClassicPfade.Instanz.SettingName("zusatzdatei_sidepfad_9"));
				RemoveIndividualPath(DlgOptionClassicProtokolle.Instanz.SettingName("pfadderdiagnosedatei"));
				RemoveIndividualPath(DlgOptionClassicProtokolle.Instanz.SettingName("pfaddersuchprotokolldatei"));
				RemoveIndividualPath(DlgOptionClassicVideo.Instanz.SettingName("exportverzeichnis"));
				RemoveIndividualPath(DlgOptionClassicDsgvo.Instanz.SettingName("dsgvoablageverzeichnis"));
				RemoveIndividualPath(DlgOptionClassicFilemanager.Instanz.SettingName("destinationfolder"));
				
				RemoveIndividualPath(DlgOptionClassicTransfer.Instanz.SettingName("exportverzeichnis"));

				OnCountClipboardChanged(_clipboard.Count);

				DataBind();

				_llRemoveLocalPathes.Visible = _clipboardMode && ContainsSettingWithLocalPath(_clipboard);
				XMessageBox.Show(string.Format("Es wurden folgende {0} Einstellungen aus der Zwischenablage entfernt:{1}{2}", _lstSettingsRemoved.Count, Environment.NewLine + Environment.NewLine, StringTools.Join(_lstSettingsRemoved, Environment.NewLine)), "Einstellungen bereinigt");
			}
		}

		private void CtxMnuSetDefaultClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				// The grid is refreshed in place here, as it is after undo.
				_settingInContext.SetDefault();
				_grid.ResetBindings();
				_grid.Refresh();
			}
		}

		private void CtxMnuSpotlightClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Opens the owning panel first so Spotlight has the panel to act on, then closes
				// this form.
				_mainDialog.ShowSettingPanelDialog(_settingInContext.DialogKey, -1);
				_settingInContext.Spotlight();
				Close();
			}
		}

		/// <summary>
		/// Only rows in _currentList change; in clipboard mode that is selection, otherwise
		/// protection. The rebind then redraws the checkboxes.
		/// </summary>
		private void BtnCheckAllClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (_clipboardMode)
				{
					foreach (var sett in _currentList)
					{
						sett.IsSelected = true;
					}

				}
				else
				{
					foreach (var sett in _currentList)
					{
						sett.IsProtected = true;
					}
				}

				DataBind();
			}
		}

	    private void BtnCheckNoneClick(object sender, EventArgs e)
	    {
			using (LogManager.GetTracer(Logger))
			{
				if (_clipboardMode)
				{

					foreach (var sett in _currentList)
					{
						sett.IsSelected = false;
					}

				}
				else
				{
					foreach (var sett in _currentList)
					{
						sett.IsProtected = false;
					}
				}
				DataBind();
			}
		}

		private void BtnFilterClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				Filter = !Filter;
			}
		}

		/// <summary>
		/// Each cleared box raises its TextChanged event, so this can rebind up to three times,
		/// once per box whose text actually changes.
		/// </summary>
		private void BtnClearFilterClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				_txtFilterDialogname.Text = string.Empty;
				_txtFilterDokumentation.Text = string.Empty;
				_txtFilterEinstellung.Text = string.Empty;
			}
		}

		/// <summary>
		/// Every keystroke in a filter box rebinds; while Filter is false the text is ignored, but
		/// the rebind still runs.
		/// </summary>
		private void TxtFilterDialognameTextChanged(object sender, EventArgs e)
		{
			DataBind();
		}

		private void TxtFilterEinstellungTextChanged(object sender, EventArgs e)
		{
			DataBind();
		}

		private void TxtFilterDokumentationTextChanged(object sender, EventArgs e)
		{
			DataBind();
		}

		/// <summary>
		/// Only selected rows that are currently listed are removed, each with its "Protection"
		/// companion key; selected entries hidden by the filter stay in the clipboard.
		/// </summary>
		private void BtnRemoveCheckedClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (!_clipboardMode) return;

				foreach (var sett in _currentList)
				{
					if (sett.IsSelected)
					{
						_clipboard.Remove(sett.FullQualifiedName);
						_clipboard.Remove(sett.FullQualifiedName + "Protection");
					}
				}

				OnCountClipboardChanged(_clipboard.Count);
				DataBind();
			}
		}

	}
}
