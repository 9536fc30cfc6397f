using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.settinginterface;
using com.mivenia.telvoBex.settingpanel.@base;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.dbcheck
{
    /// <summary>
    /// Prüft die Bildverzeichnisse: Dateien, zu denen es kein Objekt in der Datenbank gibt (überflüssige Dateien),
    /// und Dateien, die in mehr als einem Bildverzeichnis liegen (doppelte Dateien). Diese können im Reiter
    /// Ergebnis gelöscht oder verschoben werden.
    /// </summary>
    public class DlgCheckBildverzeichnisse : SettingPanelBase
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgCheckBildverzeichnisse));

        /// <summary>
        /// Unterordner mit Web-Surrogaten und Einverständniserklärungen; sie gehören nicht zu den Objekt-Dateien.
        /// </summary>
        private static readonly string[] NichtGepruefteOrdner = { "web", "dsgvo" };

        private readonly BackgroundWorker _threadCheck = new BackgroundWorker();

        private TabControl _tabControl;
        private TabPage _tabAnalyse;
        private TabPage _tabErgebnis;
        private ComboBox _cbDirectories;
        private Label _lblFreeSpace;
        private CheckBox _chkDateigroessen;
        private Button _btnCheck;
        private TextBox _txtProtokoll;
        private ListBox _lstUeberfluessige;
        private ListBox _lstDoppelte;
        private Button _btnDeleteUeberfluessige;
        private Button _btnMoveUeberfluessige;
        private Button _btnDeleteDoppelte;
        private Button _btnMoveDoppelte;
        private Label _lblDescription;

        /// <summary>
        /// Ergebnis einer Prüfung
        /// </summary>
        private class CheckResult
        {
            public readonly List<string> Protokoll = new List<string>();
            public readonly List<string> Ueberfluessige = new List<string>();
            public readonly List<string> Doppelte = new List<string>();
            public int Fehler;
        }

        public DlgCheckBildverzeichnisse()
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();
                Init("mivenia_db_check", "mivenia", "DBCheck", DlgCfgManager.Instanz.CurrentUser);
                HelpTopic = "einstPfade.htm";
                _threadCheck.DoWork += ThreadCheckDoWork;
                _threadCheck.RunWorkerCompleted += ThreadCheckRunWorkerCompleted;
                UpdateTooltips();
            }
        }

        public override IEnumerable<ISetting> Settings
        {
            get
            {
                // The panel stores nothing through ISetting.
                yield break;
            }
        }

        public override string ToString()
        {
            return "Datenablage prüfen";
        }

        public override void ActivatePanel()
        {
            using (LogManager.GetTracer(Logger))
            {
                base.ActivatePanel();
                _cbDirectories.Items.Clear();
                foreach (var folder in Core.Bildverzeichnisse)
                {
                    _cbDirectories.Items.Add(folder);
                }
                if (_cbDirectories.Items.Count > 0 && _cbDirectories.SelectedIndex < 0)
                {
                    _cbDirectories.SelectedIndex = 0;
                }
                UpdateTooltips();
            }
        }

        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                ClearToolTips();
                AdditionalToolTip(_cbDirectories, "Bildverzeichnisse der Datenbank und ihr freier Speicherplatz");
                AdditionalToolTip(_chkDateigroessen, "Zur Beschleunigung kann die Option 'Dateigrößen ermitteln' ausgeschaltet werden.");
                AdditionalToolTip(_btnCheck, "Datenbankverzeichnisse prüfen");
                AdditionalToolTip(_btnDeleteUeberfluessige, "Überflüssige Dateien löschen");
                AdditionalToolTip(_btnMoveUeberfluessige, "Verschieben überflüssiger Dateien in ein anderes Verzeichnis");
                AdditionalToolTip(_btnDeleteDoppelte, "Doppelte Dateien löschen");
                AdditionalToolTip(_btnMoveDoppelte, "Doppelte Dateien in ein anderes Verzeichnis verschieben");
                MainDialog.UpdateTooltips();
            }
        }

        private void ComboDirectoriesTextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _lblFreeSpace.Text = string.Empty;
                try
                {
                    var drive = new DriveInfo(Path.GetPathRoot(Path.GetFullPath(_cbDirectories.Text)));
                    _lblFreeSpace.Text = string.Format("{0:0.0} GB frei", drive.AvailableFreeSpace / (1024.0 * 1024 * 1024));
                }
                catch (Exception ex)
                {
                    Logger.WarnFormat("Freier Speicherplatz von {0}: {1}", _cbDirectories.Text, ex.Message);
                }
            }
        }

        private void BtnCheckClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_threadCheck.IsBusy)
                {
                    return;
                }
                if (XMessageBox.Show("Dies kann bei großen Bildbeständen einige Zeit in Anspruch nehmen." + Environment.NewLine +
                                     "Zur Beschleunigung kann die Option 'Dateigrößen ermitteln' ausgeschaltet werden." + Environment.NewLine + Environment.NewLine +
                                     "Möchten Sie die Prüfung starten?",
                                     "Datenbankverzeichnisse prüfen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                InvalidateResults();
                _btnCheck.Enabled = false;
                _threadCheck.RunWorkerAsync(_chkDateigroessen.Checked);
            }
        }

        private void InvalidateResults()
        {
            _txtProtokoll.Text = string.Empty;
            _lstUeberfluessige.Items.Clear();
            _lstDoppelte.Items.Clear();
            _lblDescription.Text = string.Empty;
        }

        private static void ThreadCheckDoWork(object sender, DoWorkEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                e.Result = Check(Core.Bildverzeichnisse.ToList(), (bool) e.Argument);
            }
        }

        /// <summary>
        /// Prüft alle Dateien der Bildverzeichnisse (außer web und dsgvo): eine Datei ist überflüssig, wenn ihr
        /// Name kein Objekt der Datenbank bezeichnet; doppelt, wenn derselbe relative Pfad schon in einem zuvor
        /// geprüften Bildverzeichnis liegt.
        /// </summary>
        private static CheckResult Check(List<string> folders, bool dateigroessen)
        {
            var result = new CheckResult();
            if (folders.Count == 0)
            {
                result.Fehler++;
                result.Protokoll.Add("Es ist kein vorhandenes Bildverzeichnis eingestellt.");
                return result;
            }
            var gesehen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (var folder in folders)
            {
                int anzahl = 0, ueberfluessig = 0, doppelt = 0;
                long bytes = 0;
                var imVerzeichnis = new List<string>();
                try
                {
                    foreach (var file in Directory.EnumerateFiles(folder, "*", SearchOption.AllDirectories))
                    {
                        var relativ = file.Substring(folder.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                        var ersterOrdner = relativ.Split(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)[0];
                        if (relativ.Contains(Path.DirectorySeparatorChar.ToString()) &&
                            NichtGepruefteOrdner.Contains(ersterOrdner, StringComparer.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                        anzahl++;
                        if (dateigroessen)
                        {
                            bytes += new FileInfo(file).Length;
                        }
                        if (gesehen.Contains(relativ))
                        {
                            doppelt++;
                            result.Doppelte.Add(file);
                        }
                        imVerzeichnis.Add(relativ);
                        var id = Core.GetIdForSurrogat(file);
                        if (id == 0 || !Core.CheckAssetExists(id, true))
                        {
                            ueberfluessig++;
                            result.Ueberfluessige.Add(file);
                        }
                    }
                }
                catch (Exception ex)
                {
                    result.Fehler++;
                    result.Protokoll.Add(string.Format("{0}: Fehler beim Lesen: {1}", folder, ex.Message));
                    Logger.ErrorFormat("Prüfung von {0}: {1}", folder, ex.Message);
                }
                gesehen.UnionWith(imVerzeichnis);
                result.Protokoll.Add(string.Format("{0}: {1} Dateien{2}, {3} überflüssige, {4} doppelte", folder, anzahl,
                    dateigroessen ? string.Format(" ({0:0.0} MB)", bytes / (1024.0 * 1024)) : string.Empty, ueberfluessig, doppelt));
            }
            return result;
        }

        private void ThreadCheckRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _btnCheck.Enabled = true;
                if (e.Error != null)
                {
                    Logger.ErrorFormat("Prüfung der Bildverzeichnisse: {0}", e.Error.Message);
                    _txtProtokoll.Text = e.Error.Message;
                    return;
                }
                var result = (CheckResult) e.Result;
                _txtProtokoll.Lines = result.Protokoll.ToArray();
                _lstUeberfluessige.Items.AddRange(result.Ueberfluessige.ToArray<object>());
                _lstDoppelte.Items.AddRange(result.Doppelte.ToArray<object>());

                string message;
                if (result.Fehler > 0)
                {
                    message = "Die Prüfung der Bildverzeichnisse erfolgte mit Fehlern." + Environment.NewLine +
                              "Eventuell können diese manuell korrigiert werden.";
                }
                else if (result.Ueberfluessige.Count + result.Doppelte.Count > 0)
                {
                    message = "Die Prüfung der Bildverzeichnisse erfolgte mit Warnungen." + Environment.NewLine +
                              "Diese können manuell korrigiert werden." + Environment.NewLine +
                              "Nutzen Sie dazu bitte den Reiter Ergebnis.";
                }
                else
                {
                    message = "Die Prüfung der Bildverzeichnisse erfolgte ohne Fehler und ohne Warnungen.";
                }
                XMessageBox.Show(message, "Prüfung abgeschlossen", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void ListSelectedIndexChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var file = ((ListBox) sender).SelectedItem as string;
                if (file == null || !File.Exists(file))
                {
                    _lblDescription.Text = string.Empty;
                    return;
                }
                var info = new FileInfo(file);
                _lblDescription.Text = string.Format("Dateigröße: {0:N0} Bytes, Erstellungsdatum: {1}, letzte Änderung: {2}, letzter Zugriff: {3}",
                    info.Length, info.CreationTime, info.LastWriteTime, info.LastAccessTime);
            }
        }

        private void BtnDeleteUeberfluessigeClick(object sender, EventArgs e)
        {
            DeleteSelected(_lstUeberfluessige, "Löschen überflüssiger Dateien");
        }

        private void BtnDeleteDoppelteClick(object sender, EventArgs e)
        {
            DeleteSelected(_lstDoppelte, "Doppelte Dateien löschen");
        }

        private void BtnMoveUeberfluessigeClick(object sender, EventArgs e)
        {
            MoveSelected(_lstUeberfluessige, "Verschieben überflüssiger Dateien");
        }

        private void BtnMoveDoppelteClick(object sender, EventArgs e)
        {
            MoveSelected(_lstDoppelte, "Doppelte Dateien verschieben");
        }

        private void DeleteSelected(ListBox list, string title)
        {
            using (LogManager.GetTracer(Logger))
            {
                var files = list.SelectedItems.Cast<string>().ToList();
                if (files.Count == 0 ||
                    XMessageBox.Show(string.Format("Möchten Sie die {0} ausgewählten Dateien löschen?", files.Count), title,
                                     MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                foreach (var file in files)
                {
                    try
                    {
                        File.Delete(file);
                        list.Items.Remove(file);
                    }
                    catch (Exception ex)
                    {
                        Logger.ErrorFormat("Löschen von {0}: {1}", file, ex.Message);
                        XMessageBox.Show("Beim Löschen ist ein Fehler aufgetreten." + Environment.NewLine + file + Environment.NewLine + ex.Message,
                                         title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }
        }

        private void MoveSelected(ListBox list, string title)
        {
            using (LogManager.GetTracer(Logger))
            {
                var files = list.SelectedItems.Cast<string>().ToList();
                if (files.Count == 0)
                {
                    return;
                }
                string ziel;
                using (var dlg = new FolderBrowserDialog { Description = "Bitte wählen Sie das Verzeichnis, in das die Dateien verschoben werden sollen." })
                {
                    if (dlg.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    ziel = dlg.SelectedPath;
                }
                foreach (var file in files)
                {
                    try
                    {
                        File.Move(file, Path.Combine(ziel, Path.GetFileName(file)));
                        list.Items.Remove(file);
                    }
                    catch (Exception ex)
                    {
                        Logger.ErrorFormat("Verschieben von {0}: {1}", file, ex.Message);
                        XMessageBox.Show("Beim Verschieben ist ein Fehler aufgetreten." + Environment.NewLine + file + Environment.NewLine + ex.Message,
                                         title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }
        }

        private void InitializeComponent()
        {
            _tabControl = new TabControl { Dock = DockStyle.Fill, Name = "_tabControl" };
            _tabAnalyse = new TabPage("Analyse") { Name = "_tabAnalyse" };
            _tabErgebnis = new TabPage("Ergebnis") { Name = "_tabErgebnis" };
            _cbDirectories = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 360, Name = "_cbDirectories" };
            _lblFreeSpace = new Label { AutoSize = true, Margin = new Padding(3, 7, 3, 0), Name = "_lblFreeSpace" };
            _chkDateigroessen = new CheckBox { Text = "Dateigrößen ermitteln", Checked = true, AutoSize = true, Name = "_chkDateigroessen" };
            _btnCheck = new Button { Text = "Prüfung starten", AutoSize = true, Name = "_btnCheck" };
            _txtProtokoll = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Name = "_txtProtokoll" };
            _lstUeberfluessige = new ListBox { Dock = DockStyle.Fill, SelectionMode = SelectionMode.MultiExtended, HorizontalScrollbar = true, Name = "_lstUeberfluessige" };
            _lstDoppelte = new ListBox { Dock = DockStyle.Fill, SelectionMode = SelectionMode.MultiExtended, HorizontalScrollbar = true, Name = "_lstDoppelte" };
            _btnDeleteUeberfluessige = new Button { Text = "Löschen", AutoSize = true, Name = "_btnDeleteUeberfluessige" };
            _btnMoveUeberfluessige = new Button { Text = "Verschieben...", AutoSize = true, Name = "_btnMoveUeberfluessige" };
            _btnDeleteDoppelte = new Button { Text = "Löschen", AutoSize = true, Name = "_btnDeleteDoppelte" };
            _btnMoveDoppelte = new Button { Text = "Verschieben...", AutoSize = true, Name = "_btnMoveDoppelte" };
            _lblDescription = new Label { Dock = DockStyle.Bottom, Height = 36, Name = "_lblDescription" };

            _cbDirectories.TextChanged += ComboDirectoriesTextChanged;
            _btnCheck.Click += BtnCheckClick;
            _lstUeberfluessige.SelectedIndexChanged += ListSelectedIndexChanged;
            _lstDoppelte.SelectedIndexChanged += ListSelectedIndexChanged;
            _btnDeleteUeberfluessige.Click += BtnDeleteUeberfluessigeClick;
            _btnMoveUeberfluessige.Click += BtnMoveUeberfluessigeClick;
            _btnDeleteDoppelte.Click += BtnDeleteDoppelteClick;
            _btnMoveDoppelte.Click += BtnMoveDoppelteClick;

            var kopf = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            kopf.Controls.AddRange(new Control[] { _cbDirectories, _lblFreeSpace, _chkDateigroessen, _btnCheck });
            _tabAnalyse.Controls.Add(_txtProtokoll);
            _tabAnalyse.Controls.Add(kopf);

            var ergebnis = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 1 };
            ergebnis.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            ergebnis.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            ergebnis.Controls.Add(ResultGroup("Überflüssige Dateien", _lstUeberfluessige, _btnDeleteUeberfluessige, _btnMoveUeberfluessige), 0, 0);
            ergebnis.Controls.Add(ResultGroup("Doppelte Dateien", _lstDoppelte, _btnDeleteDoppelte, _btnMoveDoppelte), 1, 0);
            _tabErgebnis.Controls.Add(ergebnis);
            _tabErgebnis.Controls.Add(_lblDescription);

            _tabControl.TabPages.Add(_tabAnalyse);
            _tabControl.TabPages.Add(_tabErgebnis);

            SuspendLayout();
            Controls.Add(_tabControl);
            ClientSize = new System.Drawing.Size(640, 420);
            Name = "DlgCheckBildverzeichnisse";
            Text = "Datenablage";
            ResumeLayout(false);
        }

        private static GroupBox ResultGroup(string title, ListBox list, params Control[] buttons)
        {
            var leiste = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            leiste.Controls.AddRange(buttons);
            var group = new GroupBox { Text = title, Dock = DockStyle.Fill };
            group.Controls.Add(list);
            group.Controls.Add(leiste);
            return group;
        }
    }
}
