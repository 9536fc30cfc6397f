/*
 * A modal WinForms dialog lists agreements loaded from Core and lets the user narrow them by
 * person, Urheber, file name and grant or expiry date. It either just shows them or returns the
 * chosen agreement's Urheber, file name and id. The two static entry points build the dialog in
 * view-only or selection mode and show it modally. On load, the Urheber and person lists are read
 * at once, while a BackgroundWorker fills _lstAll and the file-name list and reports progress to
 * the status bar. Filtering and grouping run in memory over _lstAll in ShowLoadedData, and a
 * separate link reloads _lstAll from the database, restricted to one person when a name is
 * entered.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

using com.mivenia.core;

using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;

#endregion Using Directives

namespace com.mivenia.telvoBex.settingpanel.admin.tools.dsgvo.dialog
{
	//========================================================================
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Reliability", "CA2000:Dispose objects before losing scope", Justification = "<Ausstehend>")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1062:Validieren Sie Argumente öffentlicher Methoden", Justification = "<Ausstehend>")]
    public class DlgLookuFormular : Form
    {
		//--------------------------------------------------------------------
		/// <summary>
		/// The logger instance.
		/// </summary>
		private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgLookuFormular));

		//--------------------------------------------------------------------
		/// <summary>
		/// Zeigt alle Einverständniserklärungen der Datenbank an
		/// </summary>
        public static void ViewFormularInDb()
        {
            // The tracer is held for the whole block, so the modal ShowDialog call runs inside it.
            using (LogManager.GetTracer(Logger))
            {
                // View-only mode hides the cancel button and turns accept into a close button;
                // neither the dialog result nor the Selected properties are read afterwards.
                var dlg = new DlgLookuFormular(true);
                dlg.ShowDialog();
            }
        }

        //--------------------------------------------------------------------
		/// <summary>
		/// Zeigt den Suchdialog für Einverständniserklärungen in der Datenbank an
		/// </summary>
		/// <param name="urheber">Der Urheber am Formular, so wie es ausgewählt wurde</param>
		/// <param name="filename">Der Dateiname des Formulares, so wie er ausgewählt wurde</param>
		/// <param name="id">Die id des Formulares, wie ausgewählt.</param>
		/// <returns>true = ein Formular wurde aus der DB gewählt. false = sonst</returns>
		public static bool LookupFormularInDb(out string urheber, out string filename, out uint id)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The out values are set before the dialog opens, so a cancelled dialog hands back
                // empty strings and id 0.
                urheber = filename = string.Empty;
                id = 0;
                var dlg = new DlgLookuFormular(false);
                // OK comes only from the accept button or a grid double click; Escape, the cancel
                // button and closing the window all end in a result other than OK.
                bool res = (dlg.ShowDialog() == DialogResult.OK);
                if (!res)
                {
                    return false;
                }
	
                // These values were stored by the last left mouse down that hit a data-bound grid
                // row, which is also what enabled the accept button.
                urheber = dlg.SelectedUrheber;
                filename = dlg.SelectedFileName;
                id = dlg.SelectedId;
                return true;
            }
        }

		//--------------------------------------------------------------------
		/// <summary>
		/// Gets or sets the name of the selected file.
		/// </summary>
		/// <value>
		/// The name of the selected file.
		/// </value>
		public string SelectedFileName { get; set; }

		//--------------------------------------------------------------------
		/// <summary>
		/// Gets or sets the name of the selected Urheber.
		/// </summary>
		/// <value>
		/// Name of the selected Urheber.
		/// </value>
		public string SelectedUrheber { get; set; }

		//--------------------------------------------------------------------
		/// <summary>
		/// Gets or sets the id of the selected Einverständniserklärung.
		/// </summary>
		/// <value>
		/// The id of the selected file.
		/// </value>
		public uint SelectedId { get; set; }

		/// <summary>
		/// Das Tooltip für das Formular.
		/// </summary>
		private readonly ToolTip _formToolTip = new System.Windows.Forms.ToolTip();

        /// <summary>
        /// Set once in the constructor and read by OnDoubleClick and UpdateTooltips to switch
        /// between selection and view-only behaviour.
        /// </summary>
        private readonly bool _viewOnly;

		//--------------------------------------------------------------------
		/// <summary>
		/// Die Liste aller Urheber, die es gibt.
		/// </summary>
		List<string> _lstUrheber = new();	


        //--------------------------------------------------------------------
        /// <summary>
        /// Die Liste aller betroffenen Personen.
        /// </summary>
        List<string> _lstBetroffenePerson = new();

		//--------------------------------------------------------------------
		/// <summary>
		/// Die Liste mit allen Dateinamen der Formulare
		/// </summary>
		private readonly List<string> _lstDateinamen = new();

        //--------------------------------------------------------------------
        /// <summary>
        /// Die Namen, die bereits in die Liste eingefügt wurden.
        /// </summary>
        private readonly Dictionary<string, bool> _mapNames = new();

		//--------------------------------------------------------------------
		/// <summary>
		/// Liste mit allen geladenen Einverständniserklärungen.
		/// </summary>
		readonly List<TOEinverstaendniserklaerung>  _lstAll = new();

		//--------------------------------------------------------------------
		/// <summary>
		/// Der Backworker, der die Einverständniserklärungen im Hindergrund lädt.
		/// </summary>
        private readonly BackgroundWorker _workerThreadLoadData = new();

		/// <summary>
        /// Initializes a new instance of the <see cref="DlgLookuFormular"/> class.
        /// </summary>
        /// <param name="viewOnly">if set to <c>true</c> [view only].</param>
        private DlgLookuFormular(bool viewOnly)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Must run first, because the grid, buttons and other controls used by the
				// following lines are created here.
				InitializeComponent();
				// Loading is deferred to the Load event, so the worker starts only when the form
				// is about to be shown, not when it is constructed.
				Load += OnLoad;
				KeyDown += OnKeyDown;
                _grid.MouseDown += GridMouseDown;
                _grid.DoubleClick += OnDoubleClick;

				// BackgroundWorker throws InvalidOperationException on CancelAsync or
				// ReportProgress unless these two flags are set, and both are used by the load
				// loops and the cancel-progress button.
				_workerThreadLoadData.WorkerSupportsCancellation = true;
				_workerThreadLoadData.WorkerReportsProgress = true;

				// Removing each handler before adding it keeps at most one subscription per
				// handler on the worker.
				_workerThreadLoadData.RunWorkerCompleted -= WorkerThreadLoadDataRunWorkerCompleted;
				_workerThreadLoadData.RunWorkerCompleted += WorkerThreadLoadDataRunWorkerCompleted;

				_workerThreadLoadData.DoWork -= WorkerThreadLoadDataDoWork;
				_workerThreadLoadData.DoWork += WorkerThreadLoadDataDoWork;

				_workerThreadLoadData.ProgressChanged -= WorkerThreadLoadDataProgressChanged;
				_workerThreadLoadData.ProgressChanged += WorkerThreadLoadDataProgressChanged;

				_viewOnly = viewOnly;
				// In view-only mode nothing is selected, so accept is enabled at once and
				// relabelled to close; the tooltips are set again here so the accept tooltip
				// matches.
				if (viewOnly)
				{
					_btnCancel.Visible = false;
                    _btnAccept.Text = "Schließen";

                    _btnAccept.Enabled = true;
					UpdateTooltips();
				}
			}
		}

		//--------------------------------------------------------------------
		/// <summary>
		/// Bereitet die Statusbar darauf vor, dass eine Progressbar angezeigt wird.
		/// </summary>
		private void StoreStatusbar()
		{
			using (LogManager.GetTracer(Logger))
			{
				// During a load the hit label doubles as a status line; ShowLoadedData overwrites
				// it with the hit count when the load completes.
				_lblTreffer.Visible = true;
				_lblTreffer.Text = "Lade Daten...";

				_progressBar.Value = 0;
				_progressBar.Visible = true;
				_btnCancelProgress.Visible = true;
			}
		}

		//--------------------------------------------------------------------
		/// <summary>
		/// Setzt die Statusbar in ihren Ursprungszustand zurück.
		/// </summary>
		private void ReStoreStatusbar()
		{
			using (LogManager.GetTracer(Logger))
			{
				// The label is only emptied, not hidden; the completion handler calls
				// ShowLoadedData right after, which writes the hit count and shows the label.
				_lblTreffer.Text = "";

				_progressBar.Value = 0;
				_progressBar.Visible = false;
				_btnCancelProgress.Visible = false;
			}
		}

        //--------------------------------------------------------------------
        /// <summary>
        /// Startet den Hintergrund Thread zum Laden der Einverständniserklärungen
        /// </summary>
        void StartThreadLoadData()
        {
            using (LogManager.GetTracer(Logger))
            {
                // The suspension started here is ended by Suspender.EndSuspension in the
                // completion handler, which runs whether the load finished or was cancelled.
                Suspender.ShowNoSandTimerAndSuspend(this, _btnCancelProgress);
				StoreStatusbar();
                // DoWork runs on a pool thread and calls LoadAgreements or
                // LoadAgreementsForPerson, depending on the person fields set before this call.
                _workerThreadLoadData.RunWorkerAsync();
            }
        }

		/// <summary>
		/// Number of ids handled in the current load run, including those for which GetAgreement
		/// returned false; it drives the progress percentage.
		/// </summary>
		private int _countAgreementsProcessed;
		/// <summary>
		/// Set together with _loadForPersonName by the database query link; DoWork loads a single
		/// person only when this is true and the name is not empty.
		/// </summary>
		private bool _loadForPerson;
		/// <summary>
		/// The person name after Core.SwapPersonName, passed to Core.GetAgreementsForPerson on the
		/// worker thread.
		/// </summary>
		private string _loadForPersonName;

		//--------------------------------------------------------------------
		/// <summary>
		/// Lädt alle Agreements in die interne Datenhaltung
		/// </summary>
		private void LoadAgreements()
		{
			using (LogManager.GetTracer(Logger))
			{
				// All three collections and the counter are reset so that a repeated load replaces
				// the previous result instead of adding to it.
				_lstAll.Clear();
				_lstDateinamen.Clear();
				_mapNames.Clear();
				_countAgreementsProcessed = 0;
				// The progress denominator comes from Core.CountAgreements, separately from the
				// enumeration that follows.
				int cnt = Core.CountAgreements;
				foreach (
                    uint id in Core.DsgvoAgreements)
				{
                    // C# requires ref arguments to be definitely assigned, so every output slot
                    // starts empty, false or zero before Core.GetAgreement fills it.
                    string person, validFrom, validTo, urheber, filename, shareComment, comment;
					int count;
					bool store = false, share = false, socialMedia = false, newsletter = false;
					bool onlineMedia = false, printMedia = false, intern = false;
					person = validFrom = validTo = urheber = filename = shareComment = comment = string.Empty;
					count = 0;

					// When GetAgreement returns false the id is skipped, but it still counts as
					// processed for the progress bar.
					if (Core.GetAgreement(id, ref person, ref validFrom, ref validTo,
                                          ref store, ref share, ref socialMedia, ref newsletter,
                                          ref onlineMedia, ref printMedia, ref intern,
                                          ref urheber, ref filename, ref shareComment,
                                          ref comment, ref count))
					{
						// Only id, file name, person, Urheber, the two dates and the image count
						// are kept; the purpose flags and the comments read here are discarded.
						_lstAll.Add(new TOEinverstaendniserklaerung(id, filename, person, urheber, validFrom, validTo, count));
						// _mapNames removes duplicates from the file-name list that feeds the
						// file-name autocomplete, keeping each name once in first-seen order.
						if (!_mapNames.ContainsKey(filename))
						{
							_mapNames[filename] = true;
							_lstDateinamen.Add(filename);
						}
					}

					// Example with cnt = 4: after the first id the report is (1+1)*100/4 = 50, and
					// after the fourth it is 125. The ProgressChanged handler drops values above
					// 100, so the bar stays at its last in-range value.
					_countAgreementsProcessed++;
					if (!_workerThreadLoadData.CancellationPending)
					{
						int percentComplete = ((_countAgreementsProcessed + 1)*100)/cnt;
						_workerThreadLoadData.ReportProgress(percentComplete);
					}
					else
					{
						// On cancellation the loop stops after the current agreement. Whatever was
						// loaded so far stays in the lists, and the completion handler shows it.
						return;
					}
				}
			}
		}

		//--------------------------------------------------------------------
		/// <summary>
		/// Lädt alle Agreements für die angegebene Person in die interne Datenhaltung
		/// </summary>
		/// <param name="personName">Name der gesuchten Person</param>
		private void LoadAgreementsForPerson(string personName)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Same reset as in LoadAgreements, so a query for one person replaces, rather than
				// extends, the previously loaded agreements.
				_lstAll.Clear();
				_lstDateinamen.Clear();
				_mapNames.Clear();
				_countAgreementsProcessed = 0;
				// The person query is enumerated once here only to get the progress denominator,
				// and then once more by the loop below.
				int cnt = EnumeratorHelper.Count(Core.GetAgreementsForPerson(personName));
				foreach (
					uint id in Core.GetAgreementsForPerson(personName))
				{
                    string person, validFrom, validTo, urheber, filename, shareComment, comment;
                    int count;
					bool store = false, share = false, socialMedia = false, newsletter = false;
					bool onlineMedia = false, printMedia = false, intern = false;
					person = validFrom = validTo = urheber = filename = shareComment = comment = string.Empty;
					count = 0;

					// Same per-id handling as in LoadAgreements: failed reads are skipped but
					// counted, and file names are deduplicated through _mapNames.
					if (Core.GetAgreement(id, ref person, ref validFrom, ref validTo,
                                          ref store, ref share, ref socialMedia, ref newsletter,
                                          ref onlineMedia, ref printMedia, ref intern,
                                          ref urheber, ref filename, ref shareComment,
                                          ref comment, ref count))
					{
						_lstAll.Add(new TOEinverstaendniserklaerung(id, filename, person, urheber, validFrom, validTo, count));
						if (!_mapNames.ContainsKey(filename))
						{
							_mapNames[filename] = true;
							_lstDateinamen.Add(filename);
						}
					}

					_countAgreementsProcessed++;
					if (!_workerThreadLoadData.CancellationPending)
					{
						// Uses the same formula as LoadAgreements, so the last reports can exceed
						// 100 and are ignored by the progress handler.
						int percentComplete = ((_countAgreementsProcessed + 1)*100)/cnt;
						_workerThreadLoadData.ReportProgress(percentComplete);
					}
					else
					{
						return;
					}
				}
			}
		}


		//--------------------------------------------------------------------
		/// <summary>
		/// Handles the ProgressChanged event of the WorkerThreadLoadData control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="ProgressChangedEventArgs"/> instance containing the event data.</param>
		private void WorkerThreadLoadDataProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				// ProgressBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum,
				// which is 0..100 unless changed, so out-of-range reports such as 125 are skipped.
				if ((e.ProgressPercentage >= 0) && (e.ProgressPercentage <= 100))
				{
					_progressBar.Value = e.ProgressPercentage;
				}
			}
		}

		//--------------------------------------------------------------------
		/// <summary>
		/// Handles the DoWork event of the WorkerThreadLoadData control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="DoWorkEventArgs"/> instance containing the event data.</param>
		private void WorkerThreadLoadDataDoWork(object sender, DoWorkEventArgs e)
        {
			using (LogManager.GetTracer(Logger))
			{
				// Both the flag and a non-empty name are needed; otherwise every agreement in the
				// database is loaded.
				if (_loadForPerson && !string.IsNullOrEmpty(_loadForPersonName))
				{
					LoadAgreementsForPerson(_loadForPersonName);
				}
				else
				{
					LoadAgreements();
				}
			}
        }

		//--------------------------------------------------------------------
		/// <summary>
		/// Handles the RunWorkerCompleted event of the WorkerThreadLoadData control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="RunWorkerCompletedEventArgs"/> instance containing the event data.</param>
		void WorkerThreadLoadDataRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
			using (LogManager.GetTracer(Logger))
			{
				// Runs on the UI thread after DoWork returns or stops early. It ends the
				// suspension, clears the status bar, applies the current filters to the freshly
				// loaded data, and refreshes the file-name suggestions that the worker gathered.
				Suspender.EndSuspension();
				ReStoreStatusbar();
				ShowLoadedData();
                BindTxtDateinameAutoCompleteCustomSource();
			}
        }

		//--------------------------------------------------------------------
		/// <summary>
		/// Called when [double click].
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        public void OnDoubleClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // A double click closes the dialog with OK only when the last mouse down hit a
                // row and stored its selection. In view-only mode this just closes.
                if (_viewOnly || _btnAccept.Enabled)
                {
                    // Setting DialogResult on a modal form closes it, and LookupFormularInDb then
                    // reads the Selected properties.
                    DialogResult = DialogResult.OK;
                }
            }
        }

		//--------------------------------------------------------------------
		/// <summary>
		/// Called when [key down].
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="KeyEventArgs" /> instance containing the event data.</param>
		void OnKeyDown(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // KeyPreview is on, so the form sees Return before the focused control does;
                // suppressing the key press keeps that control from handling it as well.
                if (e.KeyCode == Keys.Return)
                {
                    e.SuppressKeyPress = true;
                }

                // Return re-runs the in-memory filter only; it does not query the database again.
                switch (e.KeyCode)
                {
                    case Keys.Escape:
                        DialogResult = DialogResult.Cancel;
                        Close();
                        break;

                    case Keys.Return:
                        ShowLoadedData();
                        break;

                    case Keys.F1:
                        // Opens the same help topic as the help button.
                        DlgCfgManager.OnHelp("dsgvo.htm#ErklaerungAusDerDatenbank");
                        break;
                }
            }
        }

		//--------------------------------------------------------------------
		/// <summary>
		/// Loads the data.
		/// </summary>
        private void LoadData()
	    {
		    using (LogManager.GetTracer(Logger))
		    {
			    // Both name lists are filled synchronously and only appended to. OnLoad calls this
			    // once before binding the Urheber and person autocomplete sources, so those
			    // suggestions are complete when first bound.
			    foreach (var key in Core.Urheber)
			    {
				    _lstUrheber.Add(key);
			    }

			    foreach (var key in Core.Persons)
			    {
				    _lstBetroffenePerson.Add(key);
			    }

				// File names are only gathered by the background load, so their autocomplete is
				// bound again when the worker completes.
				StartThreadLoadData();
		    }
	    }

		//--------------------------------------------------------------------
		/// <summary>
		/// Called when [load].
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
		void OnLoad(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Called a second time after the constructor; UpdateTooltips clears existing
				// tooltips first, so nothing is duplicated.
				UpdateTooltips();

				LoadData();

				_txtUrheber.AutoCompleteMode = AutoCompleteMode.Suggest;
				_txtUrheber.AutoCompleteSource = AutoCompleteSource.CustomSource;
				BindTxtUrheberAutoCompleteCustomSource();

                _txtBetroffenePerson.AutoCompleteMode = AutoCompleteMode.Suggest;
                _txtBetroffenePerson.AutoCompleteSource = AutoCompleteSource.CustomSource;
                BindTxtPersonAutoCompleteCustomSource();

                _txtDateiname.AutoCompleteMode = AutoCompleteMode.Suggest;
                _txtDateiname.AutoCompleteSource = AutoCompleteSource.CustomSource;
                // At this point the worker may not have gathered any file names yet; the
                // completion handler rebinds this source.
                BindTxtDateinameAutoCompleteCustomSource();

                GridFormatter.ApplyDefaultGridStyle(_grid);

				// These sort methods are registered for the SortableBindingList type that
				// ShowLoadedData assigns to the grid. They make the two date columns sort as dates
				// and the image count sort as an integer, so clicking a column header does not
				// sort them as text.
				GridFormatter.RegisterSortMethod(typeof (SortableBindingList<TOEinverstaendniserklaerung>), "ValidFrom", GridFormatter.CustomSortMethod.SortDates);
				GridFormatter.RegisterSortMethod(typeof (SortableBindingList<TOEinverstaendniserklaerung>), "ValidTo", GridFormatter.CustomSortMethod.SortDates);
				GridFormatter.RegisterSortMethod(typeof (SortableBindingList<TOEinverstaendniserklaerung>), "CountImages", GridFormatter.CustomSortMethod.SortIntegers);
			}
		}

		/// <summary>
		/// Called when the mouse button is pressed in the grid.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="MouseEventArgs" /> instance containing the event data.</param>
		private void GridMouseDown(object sender, MouseEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Accept is disabled on every mouse down and enabled again only when a data row is
				// hit, so a right click, a click on the header or on empty space leaves nothing
				// accepted. The Selected properties keep their older values in those cases.
				_btnAccept.Enabled = false;
				if (e.Button != MouseButtons.Left)
				{
					return;
				}

				// HitTest gives RowIndex -1 for the column header and for the area below the last
				// row.
				var hit = _grid.HitTest(e.X, e.Y);
				if (hit.RowIndex < 0)
				{
					return;
				}

				// The row's bound item is the TOEinverstaendniserklaerung placed in the list by
				// ShowLoadedData; anything else is ignored.
				var ee = _grid.Rows[hit.RowIndex].DataBoundItem as TOEinverstaendniserklaerung;
				if (ee == null)
				{
					return;
				}

				// The file name returned to the caller is the agreement's OriginalFileName, the
				// same value shown in the Dateiname column and matched by the file-name filter.
				SelectedFileName = ee.OriginalFileName;
				SelectedUrheber = ee.Urheber;
				SelectedId = ee.ID;

				_btnAccept.Enabled = true;
			}
		}


		//--------------------------------------------------------------------
        /// <summary>
        /// Updates the tooltips.
        /// </summary>
        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                // RemoveAll comes first because this runs from both the constructor (in view-only
                // mode) and OnLoad.
                _formToolTip.RemoveAll();
				_formToolTip.SetToolTip(_btnCancelProgress,
										"Abbruch des Ladevorgangs");
				_formToolTip.SetToolTip(_btnCancel,
                                        "Dialog ohne Auswahl schließen");
                // The accept tooltip follows _viewOnly, matching the button text set in the
                // constructor.
                _formToolTip.SetToolTip(_btnAccept,
                                        _viewOnly
											? "Dialog schließen"
											: "Gefundene Einverständniserklärung übernehmen");
				_formToolTip.SetToolTip(_chkGroupResults,
										"Fasst Elemente mit gleichen Daten zusammen");

				_formToolTip.SetToolTip(_txtBetroffenePerson,
                                        "Name der betroffenen Person, " + Environment.NewLine + "zu dem Einverständniserklärungen gesucht werden sollen.");
				_formToolTip.SetToolTip(_txtUrheber,
                                        "Urheber des Formulars, zu dem " + Environment.NewLine + "Einverständniserklärungen gesucht werden sollen.");
				_formToolTip.SetToolTip(_btnSelectPerson,
                                        "Wählen Sie aus den möglichen betroffenen Personen, " + Environment.NewLine + "zu denen es Einverständniserklärungen gibt.");
				_formToolTip.SetToolTip(_btnSelectUrheber,
                                        "Wählen Sie aus den möglichen Urhebern der Formulare," + Environment.NewLine + " zu denen es Einverständniserklärungen gibt.");
				_formToolTip.SetToolTip(_btnClearDateiname,
										"Feld Dateiname leeren");
				_formToolTip.SetToolTip(_btnClearPerson,
										"Feld betroffene Person leeren");
				_formToolTip.SetToolTip(_btnClearUrheber,
										"Feld Urheber leeren");

				_formToolTip.SetToolTip(_chkErteilungsdatum,
										"Auswählen, um Einverständniserklärungen " + Environment.NewLine + "zu Erteilungsdatum zu suchen");
				_formToolTip.SetToolTip(_dateFrom,
										"Erteilungsdatum, zu dem Sie " +Environment.NewLine + "Einverständniserklärungen suchen möchten");
				_formToolTip.SetToolTip(_chkAblaufdatum,
										"Auswählen, um Einverständniserklärungen"+ Environment.NewLine + " zu Ablaufdatum zu suchen");
				_formToolTip.SetToolTip(_dateTo,
										"Ablaufdatum, zu dem Sie " + Environment.NewLine + "Einverständniserklärungen suchen möchten");
				_formToolTip.SetToolTip(_llSuchkriterienZuruecksetzen,
										"Setzt alle eingegebenen Suchkriterien zurück." + Environment.NewLine + " Danach werden ALLE Einverständniserklärungen der Datenbank gefunden.");
				_formToolTip.SetToolTip(_llSearchInDB,
										"Sucht die Einverständniserklärungen in " + Environment.NewLine + "der Datenbank zu den angegebenen Suchkriterien");
				_formToolTip.SetToolTip(_btnHelp,
										"Zeigt die Onlinehilfe zu diesem Dialog");
            }
        }
        /// <summary>
        /// Btn the accept click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void BtnAcceptClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Setting DialogResult closes the modal dialog; the button is enabled only after a
                // row was hit, or from the start in view-only mode.
                DialogResult = DialogResult.OK;
            }
        }

		//--------------------------------------------------------------------
		/// <summary>
		/// Btn the cancel click.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
		private void BtnCancelClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DialogResult = DialogResult.Cancel;
            }
        }

		//--------------------------------------------------------------------
		/// <summary>
		/// Btn the select person click.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
		private void BtnSelectPersonClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                string person;
                // The person list goes by ref, so the picker may replace it. A chosen name is
                // written to the field after Core.SwapPersonName.
                if (DlgPersonenliste.SelectPerson(ref _lstBetroffenePerson, out person))
                {
                    _txtBetroffenePerson.Text = Core.SwapPersonName(person);
                }
            }
        }

		//--------------------------------------------------------------------
		/// <summary>
		/// Btn the select urheber click.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
		private void BtnSelectUrheberClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                string urheber;
                // When the picker returns false the field is left unchanged.
                if (!DlgUrheberliste.SelectUrheber(ref _lstUrheber, out urheber))
                {
                    return;
                }

                _txtUrheber.Text = urheber;

				// Because _lstUrheber was passed by ref, the picker may have replaced it, so the
				// suggestions are rebuilt from whatever list the field now holds.
				BindTxtUrheberAutoCompleteCustomSource();
            }
        }

		//--------------------------------------------------------------------
		/// <summary>
		/// Btn the clear person click.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
		private void BtnClearPersonClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Emptying the text raises TextChanged, which hides this clear button again.
                _txtBetroffenePerson.Text = "";
            }
        }

		//--------------------------------------------------------------------
		/// <summary>
		/// Called when [clear urheber click].
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
		private void BtnClearUrheberClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _txtUrheber.Text = "";
            }
        }


		//--------------------------------------------------------------------
        /// <summary>
        /// Txts the person changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void TxtPersonChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The clear button is shown only while there is text to clear; the designer starts
                // it hidden.
                _btnClearPerson.Visible = !string.IsNullOrEmpty(_txtBetroffenePerson.Text);
            }
        }

		//--------------------------------------------------------------------
		/// <summary>
		/// Binds the TXT autocomplete user custom source.
		/// </summary>
        private void BindTxtPersonAutoCompleteCustomSource()
        {
            using (LogManager.GetTracer(Logger))
            {
                // A new collection replaces the old one on each call, so the suggestions always
                // mirror the list's current contents.
                string[] suggestions = _lstBetroffenePerson.ToArray();
                var ac = new AutoCompleteStringCollection();
                ac.AddRange(suggestions);
                _txtBetroffenePerson.AutoCompleteCustomSource = ac;
            }
        }

		//--------------------------------------------------------------------
		/// <summary>
		/// Binds the urheber autocomplete custom source.
		/// </summary>
		private void BindTxtUrheberAutoCompleteCustomSource()
		{
			using (LogManager.GetTracer(Logger))
			{
				string[] suggestions = _lstUrheber.ToArray();
				var ac = new AutoCompleteStringCollection();
				ac.AddRange(suggestions);
				// Replaces the Urheber suggestions with a fresh copy of _lstUrheber.
				_txtUrheber.AutoCompleteCustomSource = ac;
			}
		}

		//--------------------------------------------------------------------
		/// <summary>
		/// Binds the TXT dateiname autocompletecustomsource.
		/// </summary>
		private void BindTxtDateinameAutoCompleteCustomSource()
		{
			using (LogManager.GetTracer(Logger))
			{
				string[] suggestions = _lstDateinamen.ToArray();
				var ac = new AutoCompleteStringCollection();
				ac.AddRange(suggestions);
				// Rebuilt from _lstDateinamen, which holds each file name of the last load once.
				_txtDateiname.AutoCompleteCustomSource = ac;
			}
		}

		//--------------------------------------------------------------------
		/// <summary>
		/// Called when [text urheber changed].
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
		private void TxtUrheberChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _btnClearUrheber.Visible = !string.IsNullOrEmpty(_txtUrheber.Text);
            }
        }

		//--------------------------------------------------------------------
		/// <summary>
		/// Chks the erteilungsdatum changed.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
		private void ChkErteilungsdatumChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The date picker takes part in filtering only while its checkbox is checked, so
                // it is enabled only then.
                _dateFrom.Enabled = _chkErteilungsdatum.Checked;
            }
        }

		//--------------------------------------------------------------------
		/// <summary>
		/// Chks the ablaufdatum changed.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
		private void ChkAblaufdatumChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Same pairing for the expiry date picker and its checkbox.
                _dateTo.Enabled = _chkAblaufdatum.Checked;
            }
        }

		//--------------------------------------------------------------------
		/// <summary>
		/// Shows the loaded data.
		/// </summary>
        private void ShowLoadedData()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Works only on the agreements already in _lstAll. Each non-empty text field must
                // match exactly, with ordinal, case-sensitive string equality, and an empty field
                // does not filter. cnt always equals the number of rows placed in lstNeu.
                int cnt = 0;
                var mapFormulare = new Dictionary<string, bool>();
                var lstNeu = new List<TOEinverstaendniserklaerung>();
                foreach (var ee in _lstAll)
                {
                    string mapkey = string.Empty;
                    if (!string.IsNullOrEmpty(_txtBetroffenePerson.Text))
                    {
                        if (ee.Person != _txtBetroffenePerson.Text)
                        {
                            continue;
                        }
                    }

                    // The grouping key is built from the same fields the filters look at, joined
                    // without separators, e.g. person A, Urheber B, file f.pdf and a grant date
                    // give "ABf.pdf" followed by that date's short string.
                    mapkey += ee.Person;

                    if (!string.IsNullOrEmpty(_txtUrheber.Text))
                    {
                        if (ee.Urheber != _txtUrheber.Text)
                        {
                            continue;
                        }
                    }

                    mapkey += ee.Urheber;

                    if (!string.IsNullOrEmpty(_txtDateiname.Text))
                    {
                        if (ee.OriginalFileName != _txtDateiname.Text)
                        {
                            continue;
                        }
                    }

                    mapkey += ee.OriginalFileName;

                    // Only the date part is compared, so the time of day stored in ValidFrom or
                    // chosen in the picker makes no difference.
                    if (_chkErteilungsdatum.Checked)
                    {
                        if (!ee.ValidFrom.Date.Equals(_dateFrom.Value.Date))
                        {
                            continue;
                        }
                    }

                    // The key takes the declaration's own grant date, so grouping separates
                    // declarations by grant date.
                    mapkey += ee.ValidFrom.ToShortDateString();

                    if (_chkAblaufdatum.Checked)
                    {
                        // With the expiry filter on, agreements without an expiry date never
                        // match.
                        if (!ee.ValidTo.HasValue)
                        {
                            continue;
                        }

                        if (!ee.ValidTo.Value.Date.Equals(_dateTo.Value.Date))
                        {
                            continue;
                        }
                    }

                    // The declaration's own expiry date also distinguishes groups. Two rows merge
                    // when person, Urheber, file name and both dates all match.
                    mapkey += ee.ValidTo.HasValue ? ee.ValidTo.Value.ToShortDateString() : string.Empty;

                    // With grouping on, only the first agreement in _lstAll order is kept for each
                    // key, and the hit count counts groups rather than agreements.
                    if (_chkGroupResults.Checked)
                    {
                        if (!mapFormulare.ContainsKey(mapkey))
                        {
                            cnt++;
                            lstNeu.Add(ee);
                            mapFormulare[mapkey] = true;
                        }
                    }
                    else
                    {
                        cnt++;
                        lstNeu.Add(ee);
                    }
                }

				// The hit count is formatted with the invariant culture.
				_lblTreffer.Text = "Anzahl Treffer: " + cnt.ToString(CultureInfo.InvariantCulture);
				// A new SortableBindingList replaces the grid's data source each time, which is
				// the list type whose sort methods OnLoad registered.
				_grid.DataSource = SortableBindingList<TOEinverstaendniserklaerung>.GetList(lstNeu);
				_lblTreffer.Visible = true;
			}
        }

		//--------------------------------------------------------------------
		/// <summary>
		/// Lls the search in database clicked.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="LinkLabelLinkClickedEventArgs" /> instance containing the event data.</param>
		private void LlSearchInDbClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Despite the link's name, this only filters the loaded data; the database query
                // runs from llSearchForPerson.
                ShowLoadedData();
            }
        }

		//--------------------------------------------------------------------
		/// <summary>
		/// Lls the remove ee clicked.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="LinkLabelLinkClickedEventArgs" /> instance containing the event data.</param>
		private void LlRemoveEeClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Clearing the fields and checkboxes also fires their change handlers, which hide
                // the clear buttons and disable the date pickers. The grouping checkbox is left as
                // it is.
                _lblTreffer.Visible = false;
                _txtBetroffenePerson.Text = "";
                _txtUrheber.Text = "";
                _txtDateiname.Text = "";
                _chkErteilungsdatum.Checked = false;
                _chkAblaufdatum.Checked = false;

                // The grid is emptied, but _lstAll is kept, so the next filter with empty criteria
                // shows every loaded agreement.
                var lstNeu = new List<TOEinverstaendniserklaerung>();

				_grid.DataSource = SortableBindingList<TOEinverstaendniserklaerung>.GetList(lstNeu);
			}
        }

		//--------------------------------------------------------------------
		/// <summary>
		/// Btns the help click.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
		private void BtnHelpClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.OnHelp("dsgvo.htm#ErklaerungAusDerDatenbank");
            }
        }

		//--------------------------------------------------------------------
		/// <summary>
		/// Called when [cancel progress clicked].
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void BtnCancelProgressClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				// CancelAsync only sets CancellationPending; the load loop sees it after the
				// agreement it is currently reading, and the completion handler then runs as
				// usual.
				if (_workerThreadLoadData.IsBusy)
				{
					_workerThreadLoadData.CancelAsync();
				}
			}
		}

		//--------------------------------------------------------------------
		/// <summary>
		/// Called when [clear dateiname clicked].
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
		private void BtnClearDateinameClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Raises TextChanged, which hides this clear button.
				_txtDateiname.Text = "";
			}
		}

		//--------------------------------------------------------------------
		/// <summary>
		/// Called when [text dateiname changed].
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
		private void TxtDateinameChanged(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Same visibility rule as for the person and Urheber fields.
				_btnClearDateiname.Visible = !string.IsNullOrEmpty(_txtDateiname.Text);
			}
		}


		//--------------------------------------------------------------------
		/// <summary>
		/// Called when [checked changed].
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
		private void ChkGroupResultsChanged(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Unlike the text fields, toggling grouping re-applies the filter at once.
				ShowLoadedData();
			}
		}

		//--------------------------------------------------------------------
		/// <summary>
		/// Called when [search for person link clicked].
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
		private void llSearchForPerson_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				// BackgroundWorker throws InvalidOperationException when RunWorkerAsync is called
				// while it is busy, so a click during a running load is ignored.
				if (_workerThreadLoadData.IsBusy)
				{
					return;
				}

				// The typed name is converted with Core.SwapPersonName before the query. An empty
				// field clears _loadForPerson, which makes DoWork load all agreements again.
				_loadForPersonName = Core.SwapPersonName(_txtBetroffenePerson.Text);
				_loadForPerson = !string.IsNullOrEmpty(_loadForPersonName);

				// Same start sequence as StartThreadLoadData, inlined after the person fields are
				// set.
				Suspender.ShowNoSandTimerAndSuspend(this, _btnCancelProgress);
				StoreStatusbar();
				_workerThreadLoadData.RunWorkerAsync();
			}
		}

		//--------------------------------------------------------------------
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// The components container holds the binding source that was created with it; the
			// managed resources are released only when disposing is true.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The base Form disposes its controls and the window handle.
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		//--------------------------------------------------------------------
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		//--------------------------------------------------------------------
		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgLookuFormular));
			this._btnCancel = new System.Windows.Forms.Button();
			this._btnAccept = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this._grid = new System.Windows.Forms.DataGridView();
			this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Urheber = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this._chkGroupResults = new System.Windows.Forms.CheckBox();
			this._llSearchInDB = new System.Windows.Forms.LinkLabel();
			this._llSuchkriterienZuruecksetzen = new System.Windows.Forms.LinkLabel();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this._chkAblaufdatum = new System.Windows.Forms.CheckBox();
			this._dateTo = new System.Windows.Forms.DateTimePicker();
			this._chkErteilungsdatum = new System.Windows.Forms.CheckBox();
			this._dateFrom = new System.Windows.Forms.DateTimePicker();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this._btnClearDateiname = new System.Windows.Forms.Button();
			this._txtDateiname = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this._btnSelectPerson = new System.Windows.Forms.Button();
			this._btnSelectUrheber = new System.Windows.Forms.Button();
			this._btnClearUrheber = new System.Windows.Forms.Button();
			this._txtUrheber = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this._btnClearPerson = new System.Windows.Forms.Button();
			this._txtBetroffenePerson = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this._btnHelp = new com.mivenia.framework.common.ui.FramelessImageButton();
			this._lblTreffer = new System.Windows.Forms.Label();
			this._progressBar = new System.Windows.Forms.ProgressBar();
			this._btnCancelProgress = new System.Windows.Forms.Button();
			this.llSearchForPerson = new System.Windows.Forms.LinkLabel();
			this.personDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.validFromDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.validToDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.originalFileNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.countImagesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tOEinverstaendniserklaerungBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tOEinverstaendniserklaerungBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// _btnCancel
			// 
			this._btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._btnCancel.Location = new System.Drawing.Point(459, 337);
			this._btnCancel.Name = "_btnCancel";
			this._btnCancel.Size = new System.Drawing.Size(92, 23);
			this._btnCancel.TabIndex = 15;
			this._btnCancel.Text = "Abbrechen";
			this._btnCancel.UseVisualStyleBackColor = true;
			this._btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
			// 
			// _btnAccept
			// 
			this._btnAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._btnAccept.Enabled = false;
			this._btnAccept.Location = new System.Drawing.Point(557, 337);
			this._btnAccept.Name = "_btnAccept";
			this._btnAccept.Size = new System.Drawing.Size(92, 23);
			this._btnAccept.TabIndex = 14;
			this._btnAccept.Text = "Übernehmen";
			this._btnAccept.UseVisualStyleBackColor = true;
			this._btnAccept.Click += new System.EventHandler(this.BtnAcceptClick);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this._grid);
			this.groupBox1.Location = new System.Drawing.Point(12, 150);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(640, 181);
			this.groupBox1.TabIndex = 16;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Gefundene Einverständniserklärungen";
			// 
			// _grid
			// 
			this._grid.AllowUserToAddRows = false;
			this._grid.AllowUserToDeleteRows = false;
			this._grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this._grid.AutoGenerateColumns = false;
			this._grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this._grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.ID,
			this.personDataGridViewTextBoxColumn,
			this.validFromDataGridViewTextBoxColumn,
			this.validToDataGridViewTextBoxColumn,
			this.originalFileNameDataGridViewTextBoxColumn,
			this.Urheber,
			this.countImagesDataGridViewTextBoxColumn});
			this._grid.DataSource = this.tOEinverstaendniserklaerungBindingSource;
			this._grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this._grid.Location = new System.Drawing.Point(3, 16);
			this._grid.Name = "_grid";
			this._grid.ReadOnly = true;
			this._grid.RowHeadersVisible = false;
			this._grid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this._grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this._grid.Size = new System.Drawing.Size(634, 162);
			this._grid.TabIndex = 6;
			// 
			// ID
			// 
			this.ID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.ID.DataPropertyName = "ID";
			this.ID.HeaderText = "ID";
			this.ID.Name = "ID";
			this.ID.ReadOnly = true;
			this.ID.Visible = false;
			this.ID.Width = 24;
			// 
			// Urheber
			// 
			this.Urheber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.Urheber.DataPropertyName = "Urheber";
			this.Urheber.HeaderText = "Urheber";
			this.Urheber.Name = "Urheber";
			this.Urheber.ReadOnly = true;
			this.Urheber.Width = 70;
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox3.Controls.Add(this.llSearchForPerson);
			this.groupBox3.Controls.Add(this._chkGroupResults);
			this.groupBox3.Controls.Add(this._llSearchInDB);
			this.groupBox3.Controls.Add(this._llSuchkriterienZuruecksetzen);
			this.groupBox3.Controls.Add(this.groupBox4);
			this.groupBox3.Controls.Add(this.groupBox2);
			this.groupBox3.Location = new System.Drawing.Point(12, 12);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(636, 132);
			this.groupBox3.TabIndex = 17;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Suchkriterien";
			// 
			// _chkGroupResults
			// 
			this._chkGroupResults.AutoSize = true;
			this._chkGroupResults.Location = new System.Drawing.Point(164, 110);
			this._chkGroupResults.Name = "_chkGroupResults";
			this._chkGroupResults.Size = new System.Drawing.Size(162, 17);
			this._chkGroupResults.TabIndex = 23;
			this._chkGroupResults.Text = "Ergebnisse zusammenfassen";
			this._chkGroupResults.UseVisualStyleBackColor = true;
			this._chkGroupResults.CheckedChanged += new System.EventHandler(this.ChkGroupResultsChanged);
			// 
			// _llSearchInDB
			// 
			this._llSearchInDB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._llSearchInDB.AutoSize = true;
			this._llSearchInDB.Location = new System.Drawing.Point(344, 111);
			this._llSearchInDB.Name = "_llSearchInDB";
			this._llSearchInDB.Size = new System.Drawing.Size(87, 13);
			this._llSearchInDB.TabIndex = 22;
			this._llSearchInDB.TabStop = true;
			this._llSearchInDB.Text = "Ergebnisse filtern";
			this._llSearchInDB.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlSearchInDbClicked);
			// 
			// _llSuchkriterienZuruecksetzen
			// 
			this._llSuchkriterienZuruecksetzen.AutoSize = true;
			this._llSuchkriterienZuruecksetzen.Location = new System.Drawing.Point(9, 111);
			this._llSuchkriterienZuruecksetzen.Name = "_llSuchkriterienZuruecksetzen";
			this._llSuchkriterienZuruecksetzen.Size = new System.Drawing.Size(135, 13);
			this._llSuchkriterienZuruecksetzen.TabIndex = 21;
			this._llSuchkriterienZuruecksetzen.TabStop = true;
			this._llSuchkriterienZuruecksetzen.Text = "Suchkriterien zurücksetzen";
			this._llSuchkriterienZuruecksetzen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlRemoveEeClicked);
			// 
			// groupBox4
			// 
			this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox4.Controls.Add(this._chkAblaufdatum);
			this.groupBox4.Controls.Add(this._dateTo);
			this.groupBox4.Controls.Add(this._chkErteilungsdatum);
			this.groupBox4.Controls.Add(this._dateFrom);
			this.groupBox4.Location = new System.Drawing.Point(334, 19);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(289, 85);
			this.groupBox4.TabIndex = 14;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Gültigkeitszeitraum";
			// 
			// _chkAblaufdatum
			// 
			this._chkAblaufdatum.AutoSize = true;
			this._chkAblaufdatum.Location = new System.Drawing.Point(11, 41);
			this._chkAblaufdatum.Name = "_chkAblaufdatum";
			this._chkAblaufdatum.Size = new System.Drawing.Size(133, 17);
			this._chkAblaufdatum.TabIndex = 15;
			this._chkAblaufdatum.Text = "Suche zu Ablaufdatum";
			this._chkAblaufdatum.UseVisualStyleBackColor = true;
			this._chkAblaufdatum.CheckedChanged += new System.EventHandler(this.ChkAblaufdatumChanged);
			// 
			// _dateTo
			// 
			this._dateTo.Enabled = false;
			this._dateTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this._dateTo.Location = new System.Drawing.Point(163, 39);
			this._dateTo.Name = "_dateTo";
			this._dateTo.Size = new System.Drawing.Size(102, 20);
			this._dateTo.TabIndex = 16;
			// 
			// _chkErteilungsdatum
			// 
			this._chkErteilungsdatum.AutoSize = true;
			this._chkErteilungsdatum.Location = new System.Drawing.Point(11, 21);
			this._chkErteilungsdatum.Name = "_chkErteilungsdatum";
			this._chkErteilungsdatum.Size = new System.Drawing.Size(149, 17);
			this._chkErteilungsdatum.TabIndex = 14;
			this._chkErteilungsdatum.Text = "Suche zu Erteilungsdatum";
			this._chkErteilungsdatum.UseVisualStyleBackColor = true;
			this._chkErteilungsdatum.CheckedChanged += new System.EventHandler(this.ChkErteilungsdatumChanged);
			// 
			// _dateFrom
			// 
			this._dateFrom.Enabled = false;
			this._dateFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this._dateFrom.Location = new System.Drawing.Point(163, 19);
			this._dateFrom.Name = "_dateFrom";
			this._dateFrom.Size = new System.Drawing.Size(102, 20);
			this._dateFrom.TabIndex = 14;
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this._btnClearDateiname);
			this.groupBox2.Controls.Add(this._txtDateiname);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this._btnSelectPerson);
			this.groupBox2.Controls.Add(this._btnSelectUrheber);
			this.groupBox2.Controls.Add(this._btnClearUrheber);
			this.groupBox2.Controls.Add(this._txtUrheber);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this._btnClearPerson);
			this.groupBox2.Controls.Add(this._txtBetroffenePerson);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Location = new System.Drawing.Point(9, 19);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(317, 85);
			this.groupBox2.TabIndex = 10;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Einverständniserklärung";
			// 
			// _btnClearDateiname
			// 
			this._btnClearDateiname.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._btnClearDateiname.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnClearDateiname.FlatAppearance.BorderSize = 0;
			this._btnClearDateiname.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._btnClearDateiname.Image = ((System.Drawing.Image)(resources.GetObject("_btnClearDateiname.Image")));
			this._btnClearDateiname.Location = new System.Drawing.Point(270, 55);
			this._btnClearDateiname.Name = "_btnClearDateiname";
			this._btnClearDateiname.Size = new System.Drawing.Size(20, 20);
			this._btnClearDateiname.TabIndex = 19;
			this._btnClearDateiname.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this._btnClearDateiname.UseVisualStyleBackColor = true;
			this._btnClearDateiname.Visible = false;
			this._btnClearDateiname.Click += new System.EventHandler(this.BtnClearDateinameClick);
			// 
			// _txtDateiname
			// 
			this._txtDateiname.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this._txtDateiname.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this._txtDateiname.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this._txtDateiname.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._txtDateiname.Location = new System.Drawing.Point(107, 62);
			this._txtDateiname.Name = "_txtDateiname";
			this._txtDateiname.Size = new System.Drawing.Size(157, 13);
			this._txtDateiname.TabIndex = 18;
			this._txtDateiname.TextChanged += new System.EventHandler(this.TxtDateinameChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(11, 62);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(58, 13);
			this.label2.TabIndex = 17;
			this.label2.Text = "Dateiname";
			// 
			// _btnSelectPerson
			// 
			this._btnSelectPerson.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._btnSelectPerson.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnSelectPerson.FlatAppearance.BorderSize = 0;
			this._btnSelectPerson.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._btnSelectPerson.Image = ((System.Drawing.Image)(resources.GetObject("_btnSelectPerson.Image")));
			this._btnSelectPerson.Location = new System.Drawing.Point(270, 17);
			this._btnSelectPerson.Name = "_btnSelectPerson";
			this._btnSelectPerson.Size = new System.Drawing.Size(20, 20);
			this._btnSelectPerson.TabIndex = 16;
			this._btnSelectPerson.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this._btnSelectPerson.UseVisualStyleBackColor = true;
			this._btnSelectPerson.Click += new System.EventHandler(this.BtnSelectPersonClick);
			// 
			// _btnSelectUrheber
			// 
			this._btnSelectUrheber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._btnSelectUrheber.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnSelectUrheber.FlatAppearance.BorderSize = 0;
			this._btnSelectUrheber.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._btnSelectUrheber.Image = ((System.Drawing.Image)(resources.GetObject("_btnSelectUrheber.Image")));
			this._btnSelectUrheber.Location = new System.Drawing.Point(270, 37);
			this._btnSelectUrheber.Name = "_btnSelectUrheber";
			this._btnSelectUrheber.Size = new System.Drawing.Size(20, 20);
			this._btnSelectUrheber.TabIndex = 15;
			this._btnSelectUrheber.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this._btnSelectUrheber.UseVisualStyleBackColor = true;
			this._btnSelectUrheber.Click += new System.EventHandler(this.BtnSelectUrheberClick);
			// 
			// _btnClearUrheber
			// 
			this._btnClearUrheber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._btnClearUrheber.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnClearUrheber.FlatAppearance.BorderSize = 0;
			this._btnClearUrheber.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._btnClearUrheber.Image = ((System.Drawing.Image)(resources.GetObject("_btnClearUrheber.Image")));
			this._btnClearUrheber.Location = new System.Drawing.Point(291, 37);
			this._btnClearUrheber.Name = "_btnClearUrheber";
			this._btnClearUrheber.Size = new System.Drawing.Size(20, 20);
			this._btnClearUrheber.TabIndex = 14;
			this._btnClearUrheber.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this._btnClearUrheber.UseVisualStyleBackColor = true;
			this._btnClearUrheber.Visible = false;
			this._btnClearUrheber.Click += new System.EventHandler(this.BtnClearUrheberClick);
			// 
			// _txtUrheber
			// 
			this._txtUrheber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this._txtUrheber.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this._txtUrheber.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this._txtUrheber.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._txtUrheber.Location = new System.Drawing.Point(107, 43);
			this._txtUrheber.Name = "_txtUrheber";
			this._txtUrheber.Size = new System.Drawing.Size(157, 13);
			this._txtUrheber.TabIndex = 13;
			this._txtUrheber.TextChanged += new System.EventHandler(this.TxtUrheberChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(11, 43);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(90, 13);
			this.label3.TabIndex = 12;
			this.label3.Text = "Urheber / Partner";
			// 
			// _btnClearPerson
			// 
			this._btnClearPerson.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._btnClearPerson.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnClearPerson.FlatAppearance.BorderSize = 0;
			this._btnClearPerson.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._btnClearPerson.Image = ((System.Drawing.Image)(resources.GetObject("_btnClearPerson.Image")));
			this._btnClearPerson.Location = new System.Drawing.Point(291, 17);
			this._btnClearPerson.Name = "_btnClearPerson";
			this._btnClearPerson.Size = new System.Drawing.Size(20, 20);
			this._btnClearPerson.TabIndex = 9;
			this._btnClearPerson.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this._btnClearPerson.UseVisualStyleBackColor = true;
			this._btnClearPerson.Visible = false;
			this._btnClearPerson.Click += new System.EventHandler(this.BtnClearPersonClick);
			// 
			// _txtBetroffenePerson
			// 
			this._txtBetroffenePerson.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this._txtBetroffenePerson.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._txtBetroffenePerson.Location = new System.Drawing.Point(107, 23);
			this._txtBetroffenePerson.Name = "_txtBetroffenePerson";
			this._txtBetroffenePerson.Size = new System.Drawing.Size(157, 13);
			this._txtBetroffenePerson.TabIndex = 1;
			this._txtBetroffenePerson.TextChanged += new System.EventHandler(this.TxtPersonChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(11, 23);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(92, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Betroffene Person";
			// 
			// _btnHelp
			// 
			this._btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._btnHelp.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnHelp.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
			this._btnHelp.FlatAppearance.BorderSize = 0;
			this._btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("_btnHelp.Image")));
			this._btnHelp.Location = new System.Drawing.Point(12, 339);
			this._btnHelp.Name = "_btnHelp";
			this._btnHelp.Size = new System.Drawing.Size(18, 18);
			this._btnHelp.TabIndex = 32;
			this._btnHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._btnHelp.UseVisualStyleBackColor = true;
			this._btnHelp.Click += new System.EventHandler(this.BtnHelpClick);
			// 
			// _lblTreffer
			// 
			this._lblTreffer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._lblTreffer.AutoSize = true;
			this._lblTreffer.Location = new System.Drawing.Point(49, 342);
			this._lblTreffer.Name = "_lblTreffer";
			this._lblTreffer.Size = new System.Drawing.Size(94, 13);
			this._lblTreffer.TabIndex = 33;
			this._lblTreffer.Text = "Anzahl Treffer: xxx";
			this._lblTreffer.Visible = false;
			// 
			// _progressBar
			// 
			this._progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this._progressBar.Location = new System.Drawing.Point(167, 343);
			this._progressBar.Name = "_progressBar";
			this._progressBar.Size = new System.Drawing.Size(242, 10);
			this._progressBar.TabIndex = 34;
			this._progressBar.Visible = false;
			// 
			// _btnCancelProgress
			// 
			this._btnCancelProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._btnCancelProgress.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnCancelProgress.FlatAppearance.BorderSize = 0;
			this._btnCancelProgress.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._btnCancelProgress.Image = ((System.Drawing.Image)(resources.GetObject("_btnCancelProgress.Image")));
			this._btnCancelProgress.Location = new System.Drawing.Point(413, 336);
			this._btnCancelProgress.Name = "_btnCancelProgress";
			this._btnCancelProgress.Size = new System.Drawing.Size(20, 20);
			this._btnCancelProgress.TabIndex = 35;
			this._btnCancelProgress.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this._btnCancelProgress.UseVisualStyleBackColor = true;
			this._btnCancelProgress.Visible = false;
			this._btnCancelProgress.Click += new System.EventHandler(this.BtnCancelProgressClick);
			// 
			// llSearchForPerson
			// 
			this.llSearchForPerson.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.llSearchForPerson.AutoSize = true;
			this.llSearchForPerson.Location = new System.Drawing.Point(463, 111);
			this.llSearchForPerson.Name = "llSearchForPerson";
			this.llSearchForPerson.Size = new System.Drawing.Size(146, 13);
			this.llSearchForPerson.TabIndex = 24;
			this.llSearchForPerson.TabStop = true;
			this.llSearchForPerson.Text = "Datenbankabfrage ausführen";
			this.llSearchForPerson.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llSearchForPerson_LinkClicked);
			// 
			// personDataGridViewTextBoxColumn
			// 
			this.personDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.personDataGridViewTextBoxColumn.DataPropertyName = "Person";
			this.personDataGridViewTextBoxColumn.HeaderText = "Betroffene Person";
			this.personDataGridViewTextBoxColumn.Name = "personDataGridViewTextBoxColumn";
			this.personDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// validFromDataGridViewTextBoxColumn
			// 
			this.validFromDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.validFromDataGridViewTextBoxColumn.DataPropertyName = "ValidFrom";
			this.validFromDataGridViewTextBoxColumn.HeaderText = "Erteilungsdatum";
			this.validFromDataGridViewTextBoxColumn.Name = "validFromDataGridViewTextBoxColumn";
			this.validFromDataGridViewTextBoxColumn.ReadOnly = true;
			this.validFromDataGridViewTextBoxColumn.Width = 107;
			// 
			// validToDataGridViewTextBoxColumn
			// 
			this.validToDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.validToDataGridViewTextBoxColumn.DataPropertyName = "ValidTo";
			this.validToDataGridViewTextBoxColumn.HeaderText = "Ablaufdatum";
			this.validToDataGridViewTextBoxColumn.Name = "validToDataGridViewTextBoxColumn";
			this.validToDataGridViewTextBoxColumn.ReadOnly = true;
			this.validToDataGridViewTextBoxColumn.Width = 91;
			// 
			// originalFileNameDataGridViewTextBoxColumn
			// 
			this.originalFileNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.originalFileNameDataGridViewTextBoxColumn.DataPropertyName = "OriginalFileName";
			this.originalFileNameDataGridViewTextBoxColumn.HeaderText = "Dateiname";
			this.originalFileNameDataGridViewTextBoxColumn.Name = "originalFileNameDataGridViewTextBoxColumn";
			this.originalFileNameDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// countImagesDataGridViewTextBoxColumn
			// 
			this.countImagesDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.countImagesDataGridViewTextBoxColumn.DataPropertyName = "CountImages";
			this.countImagesDataGridViewTextBoxColumn.HeaderText = "Anzahl";
			this.countImagesDataGridViewTextBoxColumn.Name = "countImagesDataGridViewTextBoxColumn";
			this.countImagesDataGridViewTextBoxColumn.ReadOnly = true;
			this.countImagesDataGridViewTextBoxColumn.Width = 64;
			// 
			// tOEinverstaendniserklaerungBindingSource
			// 
			this.tOEinverstaendniserklaerungBindingSource.DataSource = typeof(TOEinverstaendniserklaerung);
			// 
			// DlgLookuFormular
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(663, 367);
			this.Controls.Add(this._btnCancelProgress);
			this.Controls.Add(this._progressBar);
			this.Controls.Add(this._lblTreffer);
			this.Controls.Add(this._btnHelp);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this._btnCancel);
			this.Controls.Add(this._btnAccept);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(679, 348);
			this.Name = "DlgLookuFormular";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "DSGVO - Einverständniserklärung aus der Datenbank auswählen";
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tOEinverstaendniserklaerungBindingSource)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Button _btnCancel;
		/// <summary>
		/// Starts disabled in the designer; GridMouseDown enables it after a row hit, and the
		/// constructor enables it in view-only mode.
		/// </summary>
		private System.Windows.Forms.Button _btnAccept;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox _chkAblaufdatum;
		private System.Windows.Forms.DateTimePicker _dateTo;
		/// <summary>
		/// Checking it enables _dateFrom and makes ShowLoadedData match the grant date.
		/// </summary>
		private System.Windows.Forms.CheckBox _chkErteilungsdatum;
		private System.Windows.Forms.DateTimePicker _dateFrom;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button _btnSelectPerson;
		private System.Windows.Forms.Button _btnSelectUrheber;
		private System.Windows.Forms.Button _btnClearUrheber;
		/// <summary>
		/// Compared exactly with each agreement's Urheber when not empty; autocomplete comes from
		/// _lstUrheber.
		/// </summary>
		private System.Windows.Forms.TextBox _txtUrheber;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button _btnClearPerson;
		/// <summary>
		/// Used both for the in-memory person filter and, after Core.SwapPersonName, for the
		/// database query by person.
		/// </summary>
		private System.Windows.Forms.TextBox _txtBetroffenePerson;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.LinkLabel _llSuchkriterienZuruecksetzen;
		/// <summary>
		/// Columns are fixed in the designer with AutoGenerateColumns off and bound by
		/// DataPropertyName; the ID column is hidden but still present.
		/// </summary>
		private System.Windows.Forms.DataGridView _grid;
		private com.mivenia.framework.common.ui.FramelessImageButton _btnHelp;
		/// <summary>
		/// The binding source is only the designer's initial data source; ShowLoadedData replaces
		/// it with a SortableBindingList.
		/// </summary>
		private System.Windows.Forms.BindingSource tOEinverstaendniserklaerungBindingSource;
		/// <summary>
		/// Labelled for filtering: it re-runs ShowLoadedData over the loaded data without touching
		/// the database.
		/// </summary>
		private System.Windows.Forms.LinkLabel _llSearchInDB;
		/// <summary>
		/// Shows "Lade Daten..." while loading and the hit count after each filter run.
		/// </summary>
		private System.Windows.Forms.Label _lblTreffer;
		/// <summary>
		/// Fed by ProgressChanged; StoreStatusbar and ReStoreStatusbar reset it to zero and toggle
		/// its visibility.
		/// </summary>
		private System.Windows.Forms.ProgressBar _progressBar;
		/// <summary>
		/// Visible only while a load runs; its click asks the worker to cancel.
		/// </summary>
		private System.Windows.Forms.Button _btnCancelProgress;
		private System.Windows.Forms.Button _btnClearDateiname;
		private System.Windows.Forms.TextBox _txtDateiname;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// When checked, rows with the same person, Urheber, file name and both dates appear once.
		/// </summary>
		private System.Windows.Forms.CheckBox _chkGroupResults;
		private System.Windows.Forms.DataGridViewTextBoxColumn ID;
		private System.Windows.Forms.DataGridViewTextBoxColumn personDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn validFromDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn validToDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn originalFileNameDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn Urheber;
		private System.Windows.Forms.DataGridViewTextBoxColumn countImagesDataGridViewTextBoxColumn;
		/// <summary>
		/// Runs the background database load, for one person when the person field is filled and
		/// for all agreements otherwise.
		/// </summary>
		private System.Windows.Forms.LinkLabel llSearchForPerson;
	}
	//========================================================================
}
//========================================================================
