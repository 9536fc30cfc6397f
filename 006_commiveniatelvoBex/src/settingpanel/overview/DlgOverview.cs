/*
 * Shows a dashboard panel of database statistics, licence editions and audit counts, with buttons
 * and link labels that switch to other settings panels. A refresh through UpdateDbStatus starts a
 * BackgroundWorker. Its DoWork handler stops the manager's heartbeat, blanks the display via
 * ClearOverview, queries Core, the licence dialogs and the online-user dialog, and pushes each
 * result into a label through UpdateLabel and EnableLinkLabelThreadSafe, which marshal onto the UI
 * thread with BeginInvoke. The completion handler re-enables the refresh button, ends the
 * sand-timer suspension and restarts the heartbeat. OnLoad must run before ClearOverview can blank
 * anything, because it fills the _allLabels list that ClearOverview walks, and the last
 * constructed panel is kept in a static field served by Instanz.
 */
namespace com.mivenia.telvoBex.settingpanel.overview
{
   using System;
   using System.Collections.Generic;
   using System.ComponentModel;
   using System.Drawing;
   using System.Threading;
   using System.Windows.Forms;

   using com.mivenia.core;
   using com.mivenia.framework.common;
   using com.mivenia.framework.common.logging;
   using com.mivenia.framework.common.ui;
   using com.mivenia.framework.common.ui.XMessageBox;
   using com.mivenia.telvoBex.commondialog;
   using com.mivenia.telvoBex.settingpanel.admin;
   using com.mivenia.telvoBex.settingpanel.admin.extras.audit;
   using com.mivenia.telvoBex.settingpanel.admin.licenses;
   using com.mivenia.telvoBex.settingpanel.@base;
   using com.mivenia.telvoBex.tip;
   using com.mivenia.settinginterface;
   using com.mivenia.user;

   /// <summary>
   ///    Zeigt die Übersichtsseite der mivenia miveniaClassic-Konfiguration und holt über <see cref="Core" />
   ///    diverse Informationen zur geöffneten Datenbank.
   /// </summary>
   public class DlgOverview : SettingPanelBase
   {
      /// <summary>
      /// Shared by every instance. Each method opens a tracer on it inside a using block, so the
      /// tracer is disposed when the method leaves, including on an early return or an exception.
      /// </summary>
      private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgOverview));

      #region delegate

      /// <summary>
      /// Matches the signature of EnableLinkLabelThreadSafe so that method can re-post itself
      /// through BeginInvoke when it is called off the UI thread.
      /// </summary>
      private delegate void EnableControlDelegate(LinkLabel c, bool val);

      /// <summary>
      /// Matches the signature of UpdateLabel so that method can re-post itself through BeginInvoke
      /// when it is called from the worker thread.
      /// </summary>
      private delegate void UpdateDelegate(Label c, string text);

      #endregion

      /// <summary>
      /// Assigned by the constructor to the most recently built panel and read by Instanz; building
      /// a second panel replaces the reference, and Instanz then returns the newer one.
      /// </summary>
      private static DlgOverview _instance;

      #region members

      /// <summary>
      /// Runs ThreadGetDbInfosDoWork off the UI thread. Its IsBusy flag is what keeps
      /// UpdateDbStatus from starting a second, overlapping refresh.
      /// </summary>
      private readonly BackgroundWorker _threadGetDbInfos = new BackgroundWorker();

      /// <summary>
      /// Disposed in Dispose, but only when it is non-null and the call is an explicit disposal.
      /// </summary>
      private IContainer _components;

      /// <summary>
      /// Every Label found under the panel's controls, including LinkLabels, which derive from
      /// Label. It is rebuilt by OnLoad and walked by ClearOverview to blank the count labels, so
      /// it stays empty until the Load event has fired.
      /// </summary>
      private List<Label> _allLabels = new List<Label>();

      #endregion

      /// <summary>
      ///    Initialisiert eine neue Instanz der <see cref="DlgOverview" /> Klasse.
      /// </summary>
      public DlgOverview()
      {
         // Order matters here: InitializeComponent must create the controls before Init,
         // UpdateTooltips and the event wiring refer to them, or those calls would meet null
         // fields.
         using (var trace = LogManager.GetTracer(Logger))
         {
            InitializeComponent();
            Init("Cockpit_Overview", "mivenia-Classic", "Übersicht",
                 DlgCfgManager.Instanz.CurrentUser);

            // Labels are collected on Load rather than here. Until Load fires, _allLabels is empty
            // and ClearOverview can only disable the links.
            Load += OnLoad;

            UpdateTooltips();

            // TippShown is static. Removing the handler before adding it keeps this panel from
            // being subscribed twice, which would run OnAppTippShown twice per event. The static
            // event also holds a reference to this panel through the delegate.
            DlgApplicationTipp.TippShown -= OnAppTippShown;
            DlgApplicationTipp.TippShown += OnAppTippShown;

            // Only DoWork and RunWorkerCompleted are wired. A BackgroundWorker raises
            // RunWorkerCompleted even when DoWork throws, passing the exception in the event args,
            // so the refresh button and the heartbeat are restored in both cases.
            _threadGetDbInfos.DoWork += ThreadGetDbInfosDoWork;
            _threadGetDbInfos.WorkerSupportsCancellation = true;
            _threadGetDbInfos.WorkerReportsProgress = true;
            _threadGetDbInfos.RunWorkerCompleted += ThreadThreadGetDbInfosDoWorkCompleted;

            // Assigned only after the controls, tooltips and handlers are in place, so a reader of
            // Instanz gets a fully built panel.
            _instance = this;
         }
      }

      /// <summary>
      ///    Gets die Singleton Instanz <see cref="DlgOverview" />
      /// </summary>
      /// <value>
      ///    Die Instanz.
      /// </value>
      public static DlgOverview Instanz
      {
         // When no panel has been built yet, the getter asks the config manager to preload the
         // panel registered under this class's name. It then returns whatever _instance holds.
         // Only the constructor assigns that field, so the result stays null if the preload did
         // not construct a DlgOverview.
         get
         {
            if (_instance == null)
            {
               DlgCfgManager.Instanz.PreloadPanel(ConstantForClass(typeof(DlgOverview).Name));
            }

            return _instance;
         }
      }

      /// <summary>
      ///    Gets a value indicating whether tipps available when 'Tipps' button is enabled
      /// </summary>
      public bool TippsAvailable
      {
         // Mirrors the Tipps button. OnAppTippShown disables the button while a tip is on screen,
         // so this property reads false during that time.
         get { return _btnTipps.Enabled; }
      }

      /// <summary>
      ///    Updates the tooltips of this dialog.
      /// </summary>
      private void UpdateTooltips()
      {
         // ClearToolTips runs before any text is attached. Each AdditionalToolTip call then pairs
         // one control with its text, and the main dialog's tooltips are refreshed last, so
         // repeated calls start from a cleared state.
         using (var trace = LogManager.GetTracer(Logger))
         {
            // erst einmal Auto-Anzeige der Tooltips verhindern
            ClearToolTips();

            // The invalid-agreements count is itself a link label. Clicking it runs
            // DeleteInvalidAgreements, which is the action this tooltip describes.
            AdditionalToolTip(_lblCountDsgvoEinverstaendniserklaerungenUngueltig,
                              "Entfernt die ungültigen Einverständniserkläreungen, "
                              + Environment.NewLine
                              + "denen kein Bild zugeordnet ist");
            AdditionalToolTip(_btnKonfiguration,
                              "Benutzerspezifische Einstellungen für mivenia Classic" + Environment.NewLine
                              + "und querschnittlich genutzte Werkzeuge");
            AdditionalToolTip(_btnAdministration,
                              "Benutzerübergreifende Einstellungen, " + Environment.NewLine
                              + "Lizenzen und Benutzerverwaltung");
            AdditionalToolTip(_btnWerkzeuge,
                              "Werkzeuge zur Medienbarbeitung, Datenschutz" + Environment.NewLine
                              + "und Weitergabe von Bildern sowie zur Administration");
            AdditionalToolTip(_btnExtras, "Spezielle Suchmöglichkeiten und Zusatzfunktionen");
            AdditionalToolTip(
                              _btnTipps,
                              "Tipps zur Nutzung von mivenia Cockpit" + Environment.NewLine
                              + "die den schnellen Einstieg erleichtern");
            AdditionalToolTip(
                              _btnLookup,
                              "Objekte zur ID nachschlagen: Bilder, Videos" + Environment.NewLine
                              + "aber auch Schlagworte, Orte, Kategorien, ...");
            AdditionalToolTip(_btnRefresh, "Datenbank Informationen aktualisieren");

            AdditionalToolTip(_llSichtbarkeitsgruppen,
                              "Wechsel zur Definition von Sichtbarkeitsgruppen");
            AdditionalToolTip(_llSonderformatdefinitionen,
                              "Wechsel zur Definition von Sonderformaten");
            AdditionalToolTip(_llUser, "Wechsel zur Pflege von Benutzern");
            AdditionalToolTip(_llVerknuepfungen, "Wechsel zur Definition von Verknüpfungen");
            AdditionalToolTip(_llDsgvo, "Wechsel zum Datenschutzdialog");
            AdditionalToolTip(_lblLinkGeodata, "Wechsel zur Umkreissuche");
            AdditionalToolTip(_llAblageverwaltung, "Wechsel zur Ablageverwaltung");
            AdditionalToolTip(_llAudit,
                              "Wechsel zum Datenbank-Audit um die Datenqualität zu analysieren und zu verbessern");
            AdditionalToolTip(_llKameramarken, "Wechsel zur Pflege der Brennweitenverlängerungen zu Kameras");
            AdditionalToolTip(_llDatanbankSchema, "Wechsel zu den allgemeinen Einstellungen von mivenia Classic"
                        + Environment.NewLine
                        + "Hier kann auch das Datenbankschema angepasst werden.");

            AdditionalToolTip(_llLizenzen, "Wechsel zu den Dialogen zur Eingabe der Lizenzdaten");
            AdditionalToolTip(_llLastChange,
                              "Wechsel zum Logbuch zur Analyse aller Datenbank-Änderungen");
            AdditionalToolTip(_llTrash,
                              "Wechsel zu den Verzeichnissen - hier kann der Papierkorb gelöscht werden");
            AdditionalToolTip(
                              _llCache,
                              "Wechsel zu den Verzeichnissen - hier kann das Arbeitsverzeichnis gelöscht werden");
            AdditionalToolTip(_llRedundantData, "Wechsel zum Datenbank-Audit um Duplikate zu entfernen");
            // This text only appears on hover. The hardware figures themselves are read when the
            // link is clicked, in OnHardwareReadLinkClicked.
            AdditionalToolTip(_llHardware, "Ermittelt den aktuellen Speicherverbrauch, den freien Speicher, "
                               + Environment.NewLine
                               + "Prozessorauslastung und Festplatten-Kennzahlen" + Environment.NewLine
                               + "Dieser Vorgang dauert 5 Sekunden");

            // Called after this panel's tooltips are set, so the main dialog's tooltips are
            // refreshed in the same pass.
            MainDialog.UpdateTooltips();
         }
      }

      /// <summary>
      ///    Updates the label.
      /// </summary>
      /// <param name="c">The c.</param>
      /// <param name="text">The text.</param>
      private static void UpdateLabel(Label c, string text)
      {
         // During a refresh this is called from the worker thread. There, InvokeRequired is true:
         // the call is re-posted to the label's UI thread with the same arguments, and the method
         // returns at once without waiting. BeginInvoke callbacks for one UI thread run in posting
         // order, so the blanking that ClearOverview posts at the start of a refresh lands before
         // the new values.
         using (var trace = LogManager.GetTracer(Logger))
         {
            if (c.InvokeRequired)
            {
               c.BeginInvoke(new UpdateDelegate(UpdateLabel), new object[] { c, text });
               return;
            }

            // An exception while setting the text is only logged at debug level, so one failing
            // label does not stop the remaining updates posted after it.
            try
            {
               c.Text = text;
            }
            catch (Exception ex)
            {
               Logger.DebugFormat("Problem beim Anzeigen der Datenbank Infos: " + ex.Message);
            }
         }
      }

      /// <summary>
      ///    Enables the control thread safe.
      /// </summary>
      /// <param name="c">The c.</param>
      /// <param name="val">if set to <c>true</c> [val].</param>
      private static void EnableLinkLabelThreadSafe(LinkLabel c, bool val)
      {
         using (var trace = LogManager.GetTracer(Logger))
         {
            // Same marshalling as UpdateLabel: from the worker thread the call is queued onto the
            // UI thread in order and returns immediately, so a later enable or disable of the same
            // link always wins over an earlier one.
            if (c.InvokeRequired)
            {
               c.BeginInvoke(new EnableControlDelegate(EnableLinkLabelThreadSafe), new object[] { c, val });
               return;
            }

            // Both the first link and the control are switched, so a disabled label neither reacts
            // to clicks nor draws as active. Links[0] is the link a LinkLabel creates for its
            // text; if the collection were empty, the index would throw and the catch below would
            // log it.
            try
            {
               c.Links[0].Enabled = val;
               c.Enabled = val;
            }
            catch (Exception ex)
            {
               Logger.DebugFormat("Problem beim Anzeigen der Datenbank Infos: " + ex.Message);
            }
         }
      }

      /// <summary>
      ///    Will be fired when a application tipp will be shown.
      /// </summary>
      /// <param name="shown">If <c>true</c> then a application tipp will shown.</param>
      private void OnAppTippShown(bool shown)
      {
         using (var trace = LogManager.GetTracer(Logger))
         {
            // A shown tip disables the Tipps button and a closed one re-enables it, which is
            // exactly what TippsAvailable reports.
            _btnTipps.Enabled = !shown;
         }
      }

      /// <summary>
      /// Called when [load].
      /// </summary>
      /// <param name="sender">The sender.</param>
      /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
      private void OnLoad(object sender, EventArgs e)
      {
         // Walks the whole control tree from the panel's top-level controls, so labels nested in
         // splitContainer1, its Panel1 and the _panelData table are all found.
         using (var trace = LogManager.GetTracer(Logger))
         {
            // Cleared first so that a repeated Load does not add each label a second time.
            _allLabels.Clear();
            foreach (Control c in Controls)
            {
               CollectLabels(c);
            }

            // Replaces the '...' placeholder of each _lblCount label with empty text and disables
            // the links until the first refresh fills them.
            ClearOverview();
         }
      }

      /// <summary>
      ///    Frischt die Datenbank-Statistik auf.
      /// </summary>
      public void UpdateDbStatus()
      {
         using (var trace = LogManager.GetTracer(Logger))
         {
            // The sand timer and suspension start on every call, even when a refresh is already
            // running. EndSuspension is called only in ThreadThreadGetDbInfosDoWorkCompleted, once
            // the current worker finishes.
            Suspender.ShowSandTimerAndSuspend(DlgCfgManager.ActiveWindow);
            _lblHeader.Text = "Datenbankstatus";

            // A refresh already in progress is left to finish. Calling RunWorkerAsync while the
            // worker is busy would throw InvalidOperationException.
            if (_threadGetDbInfos.IsBusy)
            {
               return;
            }

            // Disabled here and re-enabled only in the completion handler, so the button cannot
            // trigger a second refresh while one runs.
            _btnRefresh.Enabled = false;
            _threadGetDbInfos.RunWorkerAsync();
         }
      }

      /// <summary>
      ///    Collects all labels.
      /// </summary>
      /// <param name="c">The c.</param>
      private void CollectLabels(Control c)
      {
         using (var trace = LogManager.GetTracer(Logger))
         {
            // Recursion stops at a Label, whose children are not searched. Any other control is
            // descended into, for example DlgOverview, then splitContainer1, then Panel1, then
            // _panelData, then each label cell. LinkLabel derives from Label, so link labels are
            // collected here too.
            var l = c as Label;
            if (l != null)
            {
               _allLabels.Add(l);
               return;
            }

            foreach (Control y in c.Controls)
            {
               CollectLabels(y);
            }
         }
      }

      /// <summary>
      ///    Do the work of thread 'Get DB infos'.
      /// </summary>
      /// <param name="sender">The sender.</param>
      /// <param name="e">The instance containing the event data.</param>
      private void ThreadGetDbInfosDoWork(object sender, DoWorkEventArgs e)
      {
         using (var trace = LogManager.GetTracer(Logger))
         {
            // Runs on the worker thread. The heartbeat is stopped for the whole refresh and
            // restarted by the completion handler, even when this method throws.
            DlgCfgManager.Instanz.StopHeartbeat();
            // Blanking first means labels further down keep empty text rather than old numbers
            // while the earlier ones are already being filled, since each UpdateLabel posts its
            // value immediately.
            ClearOverview();

            // Ref targets for GetDatenbankStatus. Each starts at zero, so any value the call
            // leaves unchanged prints as 0.
            uint kat = 0;
            uint countImages = 0;
            uint countPhotograph = 0;
            uint countDias = 0;
            uint countArts = 0;
            uint countAll = 0;
            uint persons = 0;
            uint orte = 0;
            uint keywords = 0;
            ulong usedMbImages = 0;
            ulong usedMbThumbs = 0;
            ulong usedMbTotal = 0;
            uint websurrogate = 0;

            // The five special-format counts are read once and reused, both for their own labels
            // and for the total below.
            var cntAudio = Core.CountSonderformatAudios;
            var cntVideo = Core.CountSonderformatVideos;
            var cntDoc = Core.CountSonderformatDocuments;
            var cntGraphics = Core.CountSonderformatGraphics;
            var cntOthers = Core.CountSonderformatOthers;

            // Example: 3 audio, 10 video, 5 documents, 2 graphics and 0 others give a total of 20,
            // shown in _lblCountSonderformate and subtracted for the digital count.
            var cntSonderGesamt = cntAudio + cntVideo + cntDoc + cntGraphics + cntOthers;

            Core.GetDatenbankStatus(ref kat, ref countImages, ref countPhotograph, ref countDias, ref countArts,
                                    ref countAll, ref persons, ref orte, ref keywords, ref usedMbImages, ref usedMbThumbs,
                                    ref usedMbTotal, ref websurrogate);
            // The analog total is the sum of paper photos, slides and artworks, for example 120 +
            // 30 + 5 = 155.
            var countAnalogAll = countPhotograph + countDias + countArts;

            UpdateLabel(_lblCountBilderGesamt, countImages.ToString());
            // Digital images are all counted items minus the special-format total, for example
            // 1000 − 20 = 980.
            UpdateLabel(_lblCountDigitalbilder, (countAll - cntSonderGesamt).ToString());
            UpdateLabel(_lblCountRaw, Core.CountRawImages.ToString());
            UpdateLabel(_lblCountFotos, countPhotograph.ToString());
            UpdateLabel(_lblCountDias, countDias.ToString());
            UpdateLabel(_lblCountKunstwerke, countArts.ToString());
            UpdateLabel(_lblCountAnalogeBilder, countAnalogAll.ToString());
            UpdateLabel(_lblCountBackupMedien, websurrogate.ToString());

            // Sizes arrive in megabytes and are scaled by a decimal 1,000,000 to bytes for
            // GetFileSizeInfo. For example, 250 becomes 250,000,000 bytes before formatting.
            UpdateLabel(_lblCountMbBilder, DiskInspector.GetFileSizeInfo(usedMbImages*1000000));
            UpdateLabel(_lblCountMbThumbs, DiskInspector.GetFileSizeInfo(usedMbThumbs*1000000));
            UpdateLabel(_lblCountMbGesamt, DiskInspector.GetFileSizeInfo(usedMbTotal*1000000));
            UpdateLabel(_lblCountDsgvoVolume, Core.DsgvoDiskUsage);

            UpdateLabel(_lblCountKameramarken, Core.CountCameraMakes.ToString());
            UpdateLabel(_lblCountKameramodelle, Core.CountCameraModels.ToString());
            UpdateLabel(_lblCountClassicUser, Core.CountClassicUsers.ToString());
            UpdateLabel(_lblCountWebUser, Core.CountWebUsers.ToString());
            // The online counts come from the online-user dialog's singleton, not from Core, so
            // they reflect that dialog's current state.
            UpdateLabel(_lblCountClassicUserOnline,
                        DlgUserOnline.Instanz.CountClassicUsersOnline.ToString());
            UpdateLabel(_lblCountWebUserOnline,
                        DlgUserOnline.Instanz.CountWebUsersOnline.ToString());
            UpdateLabel(_lblCountAppUserOnline,
                        DlgUserOnline.Instanz.CountAppUsersOnline.ToString());
            UpdateLabel(_lblCountKameramarken, Core.CountCameraMakes.ToString());
            UpdateLabel(_lblCountKategorien, kat.ToString());
            UpdateLabel(_lblCountSchlagworte, keywords.ToString());
            UpdateLabel(_lblCountPersonen, Core.CountPersonsShown.ToString());
            UpdateLabel(_lblCountPersons, persons.ToString());
            UpdateLabel(_lblCountAutoren, Core.CountAuthors.ToString());
            UpdateLabel(_lblCountOrte, orte.ToString());
            UpdateLabel(_lblCountLinkedWords, Core.CountLinkedKeywords.ToString());
            UpdateLabel(_lblCountLinkedLocations, Core.CountLinkedLocations.ToString());
            UpdateLabel(_lblCountLinkedCategories, Core.CountLinkedCategories.ToString());
            UpdateLabel(_lblCountLinkedPersons, Core.CountLinkedPersons.ToString());
            UpdateLabel(_lblCountSichtbarkeitsgruppen, Core.CountVisibilityGroups.ToString());
            UpdateLabel(_lblCountSonderformatDefinitionen, Core.CountSonderformate.ToString());
            UpdateLabel(_lblCountWebsurrogate, Core.CountWebsurrogate.ToString());
            UpdateLabel(_lblCountWebsurrogateVolume, Core.WebsurrogateDiskUsage);
            UpdateLabel(_lblCountTrashVolume, Core.PapierkorbDiskUsage);
            UpdateLabel(_lblCountCacheVolume, Core.ArbeitsverzeichnisDiskUsage);
            UpdateLabel(_lblCountAudios, cntAudio.ToString());
            // These three links are enabled unconditionally once the volume figures have been
            // written.
            EnableLinkLabelThreadSafe(_llTrash, true);
            EnableLinkLabelThreadSafe(_llCache, true);
            EnableLinkLabelThreadSafe(_llRedundantData, true);
            UpdateLabel(_lblCountDokumente, cntDoc.ToString());
            UpdateLabel(_lblCountGrafiken, cntGraphics.ToString());
            UpdateLabel(_lblCountSonstigeSonderformate, cntOthers.ToString());
            UpdateLabel(_lblCountSonderformate, cntSonderGesamt.ToString());
            UpdateLabel(_lblCountVideos, cntVideo.ToString());

            var geoCount = Core.CountImagesWithGeoData;
            UpdateLabel(_lblCountGeoData, geoCount.ToString());

            UpdateLabel(_lblCountDsgvoEinverstaendniserklaerungen, Core.CountAgreements.ToString());
            // The agreement link is enabled only when Core lists at least one invalid agreement.
            // For a superuser it is enabled again unconditionally at the end of this method.
            EnableLinkLabelThreadSafe(_llDsgvo, EnumeratorHelper.Any(Core.DsgvoInValidAgreements));
            UpdateLabel(_lblCountUrheber, Core.CountUrheber.ToString());
            UpdateLabel(_lblCountBetroffenePersonen, Core.CountBetroffenePersonen.ToString());
            UpdateLabel(_lblCountDsgvoEinverstaendniserklaerungenAbgelaufen, Core.CountAbgelaufeneAgreements.ToString());
            UpdateLabel(_lblCountDsgvoNextAlbaufDatum, Core.NextAblaufDatumBezeichnung);

            // Read once and reused for both the missing-surrogate label text and that link's
            // enabled state below.
            var cntVideosToBeConverted = Core.CountVideosToBeConvertedForWeb;
            EnableLinkLabelThreadSafe(_llAudit, true);

            // Dialog Audit aktivieren

            // Ungültige Einverständniserklärungen prüfen und ggf. löschen
            UpdateLabel(_lblCountDsgvoEinverstaendniserklaerungenUngueltig, Core.CountInValidAgreements.ToString());
            // Enabling follows HasInvalidAgreements, so the delete action in
            // DeleteInvalidAgreements can only be reached while there is something to delete.
            EnableLinkLabelThreadSafe(_lblCountDsgvoEinverstaendniserklaerungenUngueltig, Core.HasInvalidAgreements);

            // Websurrogate
            UpdateLabel(_lblCountAuditWebsurrogateMissing, cntVideosToBeConverted.ToString());
            // The link is clickable only when at least one video awaits conversion; a count of 0
            // leaves it disabled from ClearOverview.
            EnableLinkLabelThreadSafe(_lblCountAuditWebsurrogateMissing, cntVideosToBeConverted > 0);

            // Duplikate
            ulong memory;
            // memory receives the duplicates' size, which is passed to GetFileSizeInfo unscaled,
            // unlike the megabyte totals above that are multiplied first.
            var dups = Core.CountDuplicatedAssets(out memory);
            UpdateLabel(_lblCountAuditDuplicates, dups.ToString());
            UpdateLabel(_lblCountAuditDuplicatesData, DiskInspector.GetFileSizeInfo(memory));

            // unverschlagwortete Bilder
            UpdateLabel(_lblCountAuditNotTagged, Core.CountAssetsNotTagged().ToString());

            // unkategorisierte Bilder
            UpdateLabel(_lblCountAuditNoCategory, Core.CountAssetsNoCategory().ToString());

            // ohne Ort
            UpdateLabel(_lblCountAuditNoLocation, Core.CountAssetsNoLocation().ToString());

            // ohne Autor
            UpdateLabel(_lblCountAuditNoAuthor, Core.CountAssetsNoAuthor().ToString());

            // Trend
            UpdateLabel(_lblTrendAllgemein, DlgAudit.Instanz.TrendAllgemein(0));
            // Together with the call above, argument 0 feeds the overall row, 1 the 24-hour row
            // and 7 the 7-day row, matching the captions beside those labels.
            UpdateLabel(_lblTrendHeute, DlgAudit.Instanz.TrendAllgemein(1));
            UpdateLabel(_lblTrendWoche, DlgAudit.Instanz.TrendAllgemein(7));

            // Personen die keinem Bild zugeordnet sind
            UpdateLabel(_lblCountAuditNotReferencedPersons, Core.CountNotReferencedPersons().ToString());

            // Kategorien die keinem Bild zugeordnet sind
            UpdateLabel(_lblCountAuditNotReferencedCategories, Core.CountCategoriesNotAssigned().ToString());

            // Orte die keinem Bild zugeordnet sind
            UpdateLabel(_lblCountAuditNotReferencedLocations, Core.CountLocationsNotAssigned().ToString());

            // Schlagworte die keinem Bild zugeordnet sind
            UpdateLabel(_lblCountAuditNotReferencedKeywords, Core.CountKeywordsNotAssigned().ToString());

            // Kategorien temporär
            UpdateLabel(_lblCountAuditTempCategories, Core.CountCategoriesDateNodes().ToString());

            // Ort temporär
            UpdateLabel(_lblCountAuditTempLocations, Core.CountLocationDateNodes().ToString());

            // Schlagworte temporär
            UpdateLabel(_lblCountAuditTempKeywords, Core.CountKeywordDateNodes().ToString());

            // temporäre Begriffe
            UpdateLabel(_lblCountTempItems, Core.CountTemporaryImageItems.ToString());
            // The temporary-items link is enabled only for a count above 0. LlTempItemsLinkClicked
            // applies the same test again after a cleanup.
            EnableLinkLabelThreadSafe(_llTempItems, Core.CountTemporaryImageItems > 0);

            UpdateLabel(_lblDBSchema, Core.Datenbankschema);
            // The schema link needs both a non-server setup and a schema value other than the
            // literal "n/a".
            EnableLinkLabelThreadSafe(_llDatanbankSchema, !Core.IsServer && Core.Datenbankschema != "n/a");

            UpdateLabel(_lblLastChangeDate, Core.LastChangeDate);
            UpdateLabel(_lblTimeLastChange, Core.LastChangeTime);
            UpdateLabel(_lblLastChangingUser, Core.LastChangeUser);
            UpdateLabel(_lblSystemSetup, Core.SystemSetup);
            UpdateLabel(_lblLastAuditDate, Core.LastExecutedAuditDate);
            UpdateLabel(_lblLastAuditUser, Core.LastExecutedAuditUser);
            UpdateLabel(_lblLicenseClassic, DlgLicensesClassic.Edition);
            UpdateLabel(_lblLicenseDsgvo, DlgLicensesDsgvo.Edition);
            UpdateLabel(_lblLicenseADSManager, DlgLicensesAds.Edition);
            UpdateLabel(_lblLicenseApp, DlgLicensesApp.Edition);
            UpdateLabel(_lblLicenseCockpit, DlgLicensesCfg.Edition);
            UpdateLabel(_lblLicenseTaggingEngine, DlgLicensesAutotagging.Edition);
            UpdateLabel(_lblLicenseAudit, DlgLicensesAudit.Edition);
            UpdateLabel(_lblLicenseWeb, DlgLicensesWeb.Edition);

            int versionMajor, versionMinor, build, revision;
            // The version parts come back through out parameters, but only the returned string is
            // shown.
            UpdateLabel(_lblVersionDB2, Core.GetDB2Version(out versionMajor, out versionMinor, out build, out revision));

            UpdateLabel(_lblCountCurrentUser, User.LoggedOnUser);
            UpdateLabel(_lblCountMarkedVideos, Core.CountMarkedVideos.ToString());
            UpdateLabel(_lblCountMarkedAll, Core.AnzahlMarkiert.ToString());
            UpdateLabel(_lblCountMarkedImages, Core.CountMarkedImages.ToString());
            UpdateLabel(_lblCountMarkedDocuments, Core.CountMarkedDocuments.ToString());
            UpdateLabel(_lblCountMarkedAudios, Core.CountMarkedAudios.ToString());
            UpdateLabel(_lblCountMarkedDsgvoImages, Core.CountMarkedImagesWithAgreements.ToString());
            UpdateLabel(_lblCountMarkedRawImages, Core.CountMarkedRawImages.ToString());
            UpdateLabel(_lblCountMarkedGraphic, Core.CountMarkedGraphic.ToString());
            UpdateLabel(_lblCountMarkedOther, Core.CountMarkedSonderformatOther.ToString());

            // The radius-search link is enabled only when at least one image has geodata, i.e.
            // geoCount > 0.
            EnableLinkLabelThreadSafe(_lblLinkGeodata, geoCount > 0);

            // init Enable / Disable Status Superuser-Links
            if (User.IsSuperuser)
            {
               // For a superuser these administrative links are switched on. For anyone else they
               // stay disabled as ClearOverview left them, except _llDsgvo, which may already have
               // been enabled above.
               EnableLinkLabelThreadSafe(_llAblageverwaltung, true);
               EnableLinkLabelThreadSafe(_llLizenzen, true);
               EnableLinkLabelThreadSafe(_llLastChange, true);
               EnableLinkLabelThreadSafe(_llKameramarken, true);
               EnableLinkLabelThreadSafe(_llSonderformatdefinitionen, true);
               EnableLinkLabelThreadSafe(_llVerknuepfungen, true);
               EnableLinkLabelThreadSafe(_llUser, true);
               EnableLinkLabelThreadSafe(_llSichtbarkeitsgruppen, true);
               EnableLinkLabelThreadSafe(_llDsgvo, true);
            }
         }
      }

      /// <summary>
      ///    Löscht alle Anzeigen
      /// </summary>
      public void ClearOverview()
      {
         // Safe to call from either thread, because both helpers marshal to the UI thread. Links
         // are disabled first; ThreadGetDbInfosDoWork re-enables those its rules allow.
         using (var trace = LogManager.GetTracer(Logger))
         {
            // disable LinkLabels
            EnableLinkLabelThreadSafe(_lblLinkGeodata, false);
            EnableLinkLabelThreadSafe(_llAblageverwaltung, false);
            EnableLinkLabelThreadSafe(_llAudit, false);
            EnableLinkLabelThreadSafe(_llLizenzen, false);
            EnableLinkLabelThreadSafe(_llLastChange, false);
            EnableLinkLabelThreadSafe(_llKameramarken, false);
            EnableLinkLabelThreadSafe(_llSonderformatdefinitionen, false);
            EnableLinkLabelThreadSafe(_llVerknuepfungen, false);
            EnableLinkLabelThreadSafe(_llUser, false);
            EnableLinkLabelThreadSafe(_llSichtbarkeitsgruppen, false);
            EnableLinkLabelThreadSafe(_llDsgvo, false);
            EnableLinkLabelThreadSafe(_llDatanbankSchema, false);
            EnableLinkLabelThreadSafe(_llTrash, false);
            EnableLinkLabelThreadSafe(_llCache, false);
            EnableLinkLabelThreadSafe(_llRedundantData, false);
            EnableLinkLabelThreadSafe(_llTempItems, false);

            foreach (var y in _allLabels)
            {
               // Only labels whose Name starts with "_lblCount" are blanked. Trend, licence,
               // schema, last-change and audit labels keep their previous text until overwritten.
               // The invalid-agreements and missing-surrogate link labels match the prefix and are
               // blanked as well.
               if (y.Name.StartsWith("_lblCount"))
               {
                  UpdateLabel(y, string.Empty);
               }
            }
         }
      }

      /// <summary>
      ///    Thread 'Thread: Get DB infos' has completed.
      /// </summary>
      /// <param name="sender">The sender.</param>
      /// <param name="e">The instance containing the event data.</param>
      private void ThreadThreadGetDbInfosDoWorkCompleted(object sender,
                                                          RunWorkerCompletedEventArgs e)
      {
         using (var trace = LogManager.GetTracer(Logger))
         {
            // Raised after DoWork ends, normally or by an exception. It undoes what UpdateDbStatus
            // and DoWork set up: the refresh button comes back, the suspension ends and the
            // heartbeat restarts.
            _btnRefresh.Enabled = true;
            Suspender.EndSuspension();

            DlgCfgManager.Instanz.StartHeartbeat();
         }
      }

      /// <summary>
      ///    Gibt die <see cref="T:System.String" /> zurück, die den aktuellen <see cref="T:System.Object" /> darstellt.
      /// </summary>
      /// <returns>
      ///    Eine <see cref="T:System.String" />, die den aktuellen <see cref="T:System.Object" /> darstellt.
      /// </returns>
      public override string ToString()
      {
         // Fixed display text for the panel, independent of the database state.
         return "Overview Cockpit";
      }

      #region Implementation of ISettingInterface

      /// <summary>
      /// Die Liste mit den benutzerspezifischen Einstellungen, die vom Admin verwaltet wird.
      /// </summary>
      /// <value>
      /// The settings.
      /// </value>
      public override IEnumerable<ISetting> Settings
      {
         // Yields nothing, so the panel contributes no user settings; enumeration ends on the
         // first MoveNext.
         get { yield break; }
      }

      /// <summary>
      /// Activates this panel.
      /// </summary>
      public override void ActivatePanel()
      {
         using (var trace = LogManager.GetTracer(Logger))
         {
            base.ActivatePanel();

            // Runs after the base activation, so this visibility is the last one applied: only
            // superusers see the Administration button.
            _btnAdministration.Visible = User.IsSuperuser;
         }
      }

      #endregion

      /// <summary>
      /// Called when [button konfiguration click].
      /// </summary>
      /// <param name="sender">The sender.</param>
      /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
      private void BtnKonfigurationClick(object sender, EventArgs e)
      {
         using (var trace = LogManager.GetTracer(Logger))
         {
            // Each navigation handler below follows this shape: GetPanelName maps a SettingPanel
            // value to a panel name, and DlgCfgManager.GotoDialog switches to it.
            DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Settings_Overview));
         }
      }

      /// <summary>
      /// Called when [button administration click].
      /// </summary>
      /// <param name="sender">The sender.</param>
      /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
      private void BtnAdministrationClick(object sender, EventArgs e)
      {
         using (var trace = LogManager.GetTracer(Logger))
         {
            DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Admin_Overview));
         }
      }

      /// <summary>
      /// Called when [button werkzeuge click].
      /// </summary>
      /// <param name="sender">The sender.</param>
      /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
      private void BtnWerkzeugeClick(object sender, EventArgs e)
      {
         using (var trace = LogManager.GetTracer(Logger))
         {
            DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Tools_Overview));
         }
      }

      /// <summary>
      /// Called when [button refresh click].
      /// </summary>
      /// <param name="sender">The sender.</param>
      /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
      private void BtnRefreshClick(object sender, EventArgs e)
      {
         using (var trace = LogManager.GetTracer(Logger))
         {
            // A click during a running refresh goes through the same busy check: the sand timer is
            // shown again, but no second worker is started.
            UpdateDbStatus();
         }
      }

      /// <summary>
      /// Handles the LinkClicked event of the _llSichtbarkeitsgruppen control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
      private void LlSichtbarkeitsgruppenLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         using (var trace = LogManager.GetTracer(Logger))
         {
            // The visibility-group link starts disabled and is enabled by a refresh only for
            // superusers, so this handler runs only after one.
            DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_Sichtbarkeitsgruppen));
         }
      }

      /// <summary>
      /// Handles the LinkClicked event of the _llDsgvo control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
      private void LlDsgvoLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         using (var trace = LogManager.GetTracer(Logger))
         {
            DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_dsgvo));
         }
      }

      /// <summary>
      /// Handles the LinkClicked event of the _llAudit control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
      private void LlAuditLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         using (var trace = LogManager.GetTracer(Logger))
         {
            // Also bound to _llRedundantData, so both the audit link and the redundant-data link
            // open the audit panel.
            DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_audit));
         }
      }

      /// <summary>
      /// Handles the LinkClicked event of the _llSonderformatdefinitionen control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
      private void LlSonderformatdefinitionenLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         using (var trace = LogManager.GetTracer(Logger))
         {
            DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_Sonderformate));
         }
      }

      /// <summary>
      /// Handles the LinkClicked event of the _llVerknuepfungen control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
      private void LlVerknuepfungenLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         using (var trace = LogManager.GetTracer(Logger))
         {
            DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_Links));
         }
      }

      /// <summary>
      /// Handles the LinkClicked event of the _llUser control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
      private void LlUserLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         using (var trace = LogManager.GetTracer(Logger))
         {
            DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_User));
         }
      }

      /// <summary>
      /// Handles the Click event of the llExtrasOverviewLinkClick control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
      private void LlExtrasOverviewLinkClick(object sender, EventArgs e)
      {
         using (var trace = LogManager.GetTracer(Logger))
         {
            // Bound to the Extras picture box's Click event, which is why it takes plain EventArgs
            // instead of link-click args.
            DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Extras_Overview));
         }
      }

      /// <summary>
      /// Handles the LinkClicked event of the _lblLinkGeodata control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
      private void LblLinkGeodataLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         using (var trace = LogManager.GetTracer(Logger))
         {
            // Reachable only after a refresh found images with geodata, since that is the only
            // condition under which the link is enabled.
            DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_radiussearch));
         }
      }

      /// <summary>
      /// Handles the LinkClicked event of the _llAblageverwaltung control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
      private void LlAblageverwaltungLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         using (var trace = LogManager.GetTracer(Logger))
         {
            // The storage link is enabled by a refresh only for superusers.
            DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_db_check));
         }
      }

      /// <summary>
      /// Handles the LinkClicked event of the _llKameramarken control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
      private void LlKameramarkenLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         using (var trace = LogManager.GetTracer(Logger))
         {
            // Dialog zur Verwaltung der Kameramarken
            DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_Cameras));
         }
      }

      /// <summary>
      /// Handles the LinkClicked event of the _llLizenzen control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
      private void LlLizenzenLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         using (var trace = LogManager.GetTracer(Logger))
         {
            DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Licenses_Overview));
         }
      }

      /// <summary>
      /// Handles the LinkClicked event of the _llLastChange control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
      private void LblLastChangeLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         using (var trace = LogManager.GetTracer(Logger))
         {
            // The last-change link is enabled by a refresh only for superusers; clicking it opens
            // the logbook panel.
            DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_Logbook));
         }
      }

      /// <summary>
      /// Handles the Click event of the _btnTipp control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
      private void BtnTippsClick(object sender, EventArgs e)
      {
         using (var trace = LogManager.GetTracer(Logger))
         {
            // Both flags are passed through to the tip dialog. If that dialog raises
            // TippShown(true), OnAppTippShown disables the Tipps button until it reports false.
            DlgApplicationTipp.ShowTipps(true, true);
         }
      }

      /// <summary>
      /// Handles the LinkClicked event of the _llDatanbankSchema control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
      private void LlDatanbankSchemaLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         using (var trace = LogManager.GetTracer(Logger))
         {
            // Enabled only when the refresh saw a non-server setup with a schema other than "n/a".
            DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Settings_miveniaClassic_Allgemein));
         }
      }

      /// <summary>
      /// Called when [button lookup click].
      /// </summary>
      /// <param name="sender">The sender.</param>
      /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
      private void BtnLookupClick(object sender, EventArgs e)
      {
         using (var trace = LogManager.GetTracer(Logger))
         {
            // The lookup runs entirely in the lookup dialog; nothing on this panel is refreshed
            // afterwards.
            DlgLookupId.LookUpItem();
         }
      }

      /// <summary>
      /// Handles the LinkClicked event of the _llTrash control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
      private void LlTrashLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         using (var trace = LogManager.GetTracer(Logger))
         {
            // Trash and cache links both open the same paths panel, where each directory can be
            // emptied.
            DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Settings_miveniaClassic_Pfade));
         }
      }

      /// <summary>
      /// Handles the LinkClicked event of the _llCache control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
      private void LlCacheLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         using (var trace = LogManager.GetTracer(Logger))
         {
            DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Settings_miveniaClassic_Pfade));
         }
      }

      /// <summary>
      /// Handles the LinkClicked event of the _llHardware control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
      private void OnHardwareReadLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         using (var trace = LogManager.GetTracer(Logger))
         {
            // The using block ends the suspension when the message box closes. All six Core
            // hardware figures are read while the format arguments are built, before the box
            // appears, so the sand timer covers that read.
            using (var sand = Suspender.ShowSandTimerAndSuspend(DlgCfgManager.ActiveWindow))
            {
               XMessageBox.Show(string.Format(
                  "Hauptspeicher" + Environment.NewLine + "RAM verwendet: {0}" + Environment.NewLine
                  + "RAM verfügbar: {1}" + Environment.NewLine + Environment.NewLine + "Prozessor"
                  + Environment.NewLine + "Prozessor Auslastung: {2} %" + Environment.NewLine
                  + Environment.NewLine + "Festplatten" + Environment.NewLine + "Festplatten Auslastung: {3} %"
                  + Environment.NewLine + "Durchschnittliche Schreibgeschwindigkeit: {4} bytes pro sek"
                  + Environment.NewLine + "Durchschnittliche Leseschwindigkeit: {5} bytes pro sek",
                  Core.RamUsed, Core.RamFree, Core.ProcessorUsage, Core.HddUsage, Core.HddAverageWritePerSecond,
                  Core.HddAverageReadPerSecond),
                          "Hardware-Auslastung", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
         }
      }

      /// <summary>
      /// Funktion löscht ungültige Einverständniserklärungen, d.h. die, welche keinem Bild oder Referenzbild zugeordnet sind
      /// </summary>
      /// <param name="sender">The sender.</param>
      /// <param name="e">The <see cref="LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
      private void DeleteInvalidAgreements(object sender, LinkLabelLinkClickedEventArgs e)
      {
         // Runs on the UI thread, so it reads and writes the link label directly without the
         // marshalling helpers. The count shown in the prompt is the label text from the last
         // refresh.
         using (var trace = LogManager.GetTracer(Logger))
         {
            // Anzahl ungültiger Einverständnisse anzeigen
            if (
               XMessageBox.Show(
                  "Möchten Sie die ungültigen Einverständniserklärungen entfernen?" + Environment.NewLine + "Es gibt aktuell " +
                  _lblCountDsgvoEinverstaendniserklaerungenUngueltig.Text +
                  " Erklärungen, denen kein Bild zugeordnet ist." + Environment.NewLine + Environment.NewLine +
                  "Wählen Sie <Ja> um diese Erklärungen zu löschen.", "ungültige Einverständniserklärungen löschen?",
                  MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
               // Only an explicit No cancels; Yes proceeds to deletion.
               return;
            }

            // Einverständnisse holen
            foreach (var id in Core.DsgvoInValidAgreements)
            {
               // Deletion stops at the first failed id, and a message is shown. Agreements removed
               // before it stay removed, and the label keeps its old count.
               if (!Core.DeleteDsgvoAgreement(id, false))
               {
                  XMessageBox.Show(
                     "Problem beim Löschen einer DSGVO Einverständniserklärung" + Environment.NewLine + Environment.NewLine +
                     "Bitte prüfen Sie die Diagnosedaten", "Problem beim Löschen");
                  return;
               }
            }

            // Aktualisierung der UI
            _lblCountDsgvoEinverstaendniserklaerungenUngueltig.Enabled = false;
            // After every deletion succeeds, the label is set to "0" and disabled locally instead
            // of running a full refresh. Only the control's Enabled changes here, not Links[0].
            _lblCountDsgvoEinverstaendniserklaerungenUngueltig.Text = "0";
         }
      }

      /// <summary>
      /// Funktion löscht alle temporären Schlagworte, Kategorieknoten, Datumsknoten und verwaiste Personen: 
      /// das passiert normalerweise am Ende einer LR-Sitzung. Nur wenn es eine Datenbankhavarie gab kann es ggf. dazu kommen, 
      /// dass auch andere User noch online sind und gerade an diesen Items arbeiten. Dasd muss also überprüft werden.
      /// </summary>
      /// <param name="sender">The sender.</param>
      /// <param name="e">The <see cref="LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
      private void LlTempItemsLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         using (var trace = LogManager.GetTracer(Logger))
         {
            // es darf keiner angemeldet sein außer mir selbst
            if (User.IsSuperuser)
            {
               // A superuser with more than one Classic user online only sees the counts. For
               // example, 3 online blocks the cleanup, while 1 online moves on to the
               // confirmation.
               if (DlgUserOnline.Instanz.CountClassicUsersOnline > 1)
               {
                  // Anzahl temporärer Items anzeigen
                  XMessageBox.Show("Temporäre Begriffe" + Environment.NewLine + Environment.NewLine + string.Format("Derzeit gibt es {0} temporäre Begriffe: {1} Schlagworte, {2} Kategorien, {3} Orte, {4} Personen", Core.CountTemporaryImageItems, Core.CountTemporaryImageKeywords, Core.CountTemporaryImageCategories, Core.CountTemporaryImageLocations, Core.CountTemporaryImagePersons) + Environment.NewLine + Environment.NewLine + "Um diese zu bereinigen, müssen zunächst alle anderen User abgemeldet werden", "Temporäre Begriffe vorhanden");
                  return;
               }

               // Möchten Sie jetzt bereinigen
               if (XMessageBox.Show("Möchten Sie die temporären Begriffe bereinigen?" + Environment.NewLine + string.Format("Es gibt aktuell {0} temporäre Begriffe: {1} Schlagworte, {2} Kategorien, {3} Orte, {4} Personen", Core.CountTemporaryImageItems, Core.CountTemporaryImageKeywords, Core.CountTemporaryImageCategories, Core.CountTemporaryImageLocations, Core.CountTemporaryImagePersons) + Environment.NewLine + Environment.NewLine + "Wählen Sie <Ja> um diese Begriffe zu bereinigen.", "temporäre Begriffe bereinigen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
               {
                  // Answering No leaves the temporary items and the display unchanged.
                  return;
               }

               // alle Tabellen bereinigen
               if (Core.ClearTempItems())
               {
                  // After a successful cleanup the count is re-read from Core rather than assumed
                  // to be zero. If ClearTempItems returns false, the label and the link stay as
                  // they were.
                  UpdateLabel(_lblCountTempItems, Core.CountTemporaryImageItems.ToString());
                  EnableLinkLabelThreadSafe(_llTempItems, Core.CountTemporaryImageItems > 0);
               }
            }
            else
            {
               // Non-superusers get the same breakdown of counts, without any way to clean up.
               XMessageBox.Show("Temporäre Begriffe" + Environment.NewLine + Environment.NewLine + string.Format("Derzeit gibt es {0} temporäre Begriffe: {1} Schlagworte, {2} Kategorien, {3} Orte, {4} Personen", Core.CountTemporaryImageItems, Core.CountTemporaryImageKeywords, Core.CountTemporaryImageCategories, Core.CountTemporaryImageLocations, Core.CountTemporaryImagePersons), "Temporäre Begriffe vorhanden");
            }
         }
      }

      /// <summary>
      /// Handles the LinkClicked event of the _lblCountAuditWebsurrogateMissing control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
      private void LblCountAuditWebsurrogateMissingLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         // Only superusers get the explanation; for others the click shows nothing. The link is
         // enabled only when videos are waiting for conversion.
         if (User.IsSuperuser)
         {
            XMessageBox.Show("Derzeit gibt es fehlende Websurrogate zu Videos, benötigt werden, um Videos im " + Environment.NewLine + "Webbrowser und in der App anzeigen zu können." + Environment.NewLine + Environment.NewLine + "Sie können diese Websurrogate erzeugen, in dem Sie die Frage zur Erstellung beim Start von " + Environment.NewLine + "mivenia Classic mit JA beantworten. Bitte beachten Sie, dass diese Meldung ggf. ausgeblendet wurde und prüfen " + Environment.NewLine + "Sie in dem Fall die ausgeblendeten Meldungen.", "Fehlende Websurrogate erzeugen");
         }
      }

      /// <summary>
      /// Bereinigt alle verwendeten Ressourcen.
      /// </summary>
      /// <param name="disposing">true, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls false.</param>
      protected override void Dispose(bool disposing)
      {
         // The container is disposed only on explicit disposal, not from finalization.
         // base.Dispose then disposes the panel's child controls.
         if (disposing && this._components != null)
         {
            this._components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region ur.Designer generated code


      /// <summary>
      ///    Required method for Designer support - do not modify
      ///    the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
         this._btnKonfiguration = new com.mivenia.framework.common.ui.XPictureBox();
         this._btnAdministration = new com.mivenia.framework.common.ui.XPictureBox();
         this._btnWerkzeuge = new com.mivenia.framework.common.ui.XPictureBox();
         this._btnExtras = new com.mivenia.framework.common.ui.XPictureBox();
         this._btnLookup = new com.mivenia.framework.common.ui.XPictureBox();
         this._btnTipps = new com.mivenia.framework.common.ui.XPictureBox();
         this.splitContainer1 = new System.Windows.Forms.SplitContainer();
         this._btnRefresh = new com.mivenia.framework.common.ui.FramelessImageButton();
         this._panelData = new System.Windows.Forms.TableLayoutPanel();
         this._lblCountDigitalbilder = new System.Windows.Forms.Label();
         this.label21 = new System.Windows.Forms.Label();
         this._lblHeaderObjekte = new System.Windows.Forms.Label();
         this._llUser = new System.Windows.Forms.LinkLabel();
         this.label18 = new System.Windows.Forms.Label();
         this._lblCountClassicUser = new System.Windows.Forms.Label();
         this._llAudit = new System.Windows.Forms.LinkLabel();
         this._lblCountBilderGesamt = new System.Windows.Forms.Label();
         this._llTempItems = new System.Windows.Forms.LinkLabel();
         this._lblCountTempItems = new System.Windows.Forms.Label();
         this.label72 = new System.Windows.Forms.Label();
         this._lblCountAuditTempKeywords = new System.Windows.Forms.Label();
         this.label71 = new System.Windows.Forms.Label();
         this._lblCountAuditTempLocations = new System.Windows.Forms.Label();
         this.label70 = new System.Windows.Forms.Label();
         this._lblCountAuditTempCategories = new System.Windows.Forms.Label();
         this.label69 = new System.Windows.Forms.Label();
         this.label67 = new System.Windows.Forms.Label();
         this._lblCountAuditNotReferencedKeywords = new System.Windows.Forms.Label();
         this.label66 = new System.Windows.Forms.Label();
         this._lblCountAuditNotReferencedLocations = new System.Windows.Forms.Label();
         this.label64 = new System.Windows.Forms.Label();
         this._lblCountAuditNotReferencedCategories = new System.Windows.Forms.Label();
         this.label65 = new System.Windows.Forms.Label();
         this._lblCountAuditNotReferencedPersons = new System.Windows.Forms.Label();
         this.label63 = new System.Windows.Forms.Label();
         this.label16 = new System.Windows.Forms.Label();
         this._lblCountSchlagworte = new System.Windows.Forms.Label();
         this.label15 = new System.Windows.Forms.Label();
         this._lblCountOrte = new System.Windows.Forms.Label();
         this._lblCountPersons = new System.Windows.Forms.Label();
         this.label68 = new System.Windows.Forms.Label();
         this.label233 = new System.Windows.Forms.Label();
         this._lblCountKategorien = new System.Windows.Forms.Label();
         this.label77 = new System.Windows.Forms.Label();
         this._lblCountAuditNoAuthor = new System.Windows.Forms.Label();
         this.label76 = new System.Windows.Forms.Label();
         this._lblCountAuditNoLocation = new System.Windows.Forms.Label();
         this.label32 = new System.Windows.Forms.Label();
         this._lblCountAuditNoCategory = new System.Windows.Forms.Label();
         this.label74 = new System.Windows.Forms.Label();
         this._lblCountAuditNotTagged = new System.Windows.Forms.Label();
         this.label48 = new System.Windows.Forms.Label();
         this._lblCountDsgvoEinverstaendniserklaerungenUngueltig = new System.Windows.Forms.LinkLabel();
         this.label62 = new System.Windows.Forms.Label();
         this._lblCountAuditDuplicates = new System.Windows.Forms.Label();
         this.label80 = new System.Windows.Forms.Label();
         this._lblTrendAllgemein = new System.Windows.Forms.Label();
         this._llRedundantData = new System.Windows.Forms.LinkLabel();
         this._lblCountAuditDuplicatesData = new System.Windows.Forms.Label();
         this._llCache = new System.Windows.Forms.LinkLabel();
         this._lblCountCacheVolume = new System.Windows.Forms.Label();
         this._llTrash = new System.Windows.Forms.LinkLabel();
         this._lblCountTrashVolume = new System.Windows.Forms.Label();
         this.label14 = new System.Windows.Forms.Label();
         this._lblCountWebsurrogateVolume = new System.Windows.Forms.Label();
         this.label58 = new System.Windows.Forms.Label();
         this._lblCountDsgvoVolume = new System.Windows.Forms.Label();
         this.label44 = new System.Windows.Forms.Label();
         this._lblCountMbGesamt = new System.Windows.Forms.Label();
         this.label43 = new System.Windows.Forms.Label();
         this._lblCountMbThumbs = new System.Windows.Forms.Label();
         this.label42 = new System.Windows.Forms.Label();
         this._lblCountMbBilder = new System.Windows.Forms.Label();
         this._llAblageverwaltung = new System.Windows.Forms.LinkLabel();
         this.label79 = new System.Windows.Forms.Label();
         this._lblLastAuditUser = new System.Windows.Forms.Label();
         this.label78 = new System.Windows.Forms.Label();
         this._lblLastAuditDate = new System.Windows.Forms.Label();
         this.label73 = new System.Windows.Forms.Label();
         this._lblCountAuditWebsurrogateMissing = new System.Windows.Forms.LinkLabel();
         this.label81 = new System.Windows.Forms.Label();
         this.label82 = new System.Windows.Forms.Label();
         this._lblTrendHeute = new System.Windows.Forms.Label();
         this._lblTrendWoche = new System.Windows.Forms.Label();
         this.label19 = new System.Windows.Forms.Label();
         this._lblCountWebUser = new System.Windows.Forms.Label();
         this.label37 = new System.Windows.Forms.Label();
         this._lblCountClassicUserOnline = new System.Windows.Forms.Label();
         this.label38 = new System.Windows.Forms.Label();
         this._lblCountWebUserOnline = new System.Windows.Forms.Label();
         this.label23 = new System.Windows.Forms.Label();
         this._lblCountAppUserOnline = new System.Windows.Forms.Label();
         this.label7 = new System.Windows.Forms.Label();
         this._lblCountRaw = new System.Windows.Forms.Label();
         this._lblLinkGeodata = new System.Windows.Forms.LinkLabel();
         this._lblCountGeoData = new System.Windows.Forms.Label();
         this.label25 = new System.Windows.Forms.Label();
         this._lblCountAnalogeBilder = new System.Windows.Forms.Label();
         this.label6 = new System.Windows.Forms.Label();
         this._lblCountKunstwerke = new System.Windows.Forms.Label();
         this.label4 = new System.Windows.Forms.Label();
         this._lblCountFotos = new System.Windows.Forms.Label();
         this.label5 = new System.Windows.Forms.Label();
         this._lblCountDias = new System.Windows.Forms.Label();
         this.label20 = new System.Windows.Forms.Label();
         this._lblCountSonderformate = new System.Windows.Forms.Label();
         this.label8 = new System.Windows.Forms.Label();
         this._lblCountAudios = new System.Windows.Forms.Label();
         this.label2 = new System.Windows.Forms.Label();
         this._lblCountVideos = new System.Windows.Forms.Label();
         this.label40 = new System.Windows.Forms.Label();
         this._lblCountWebsurrogate = new System.Windows.Forms.Label();
         this.label46 = new System.Windows.Forms.Label();
         this._lblCountGrafiken = new System.Windows.Forms.Label();
         this.label9 = new System.Windows.Forms.Label();
         this._lblCountDokumente = new System.Windows.Forms.Label();
         this.label10 = new System.Windows.Forms.Label();
         this._lblCountSonstigeSonderformate = new System.Windows.Forms.Label();
         this.label59 = new System.Windows.Forms.Label();
         this._llSonderformatdefinitionen = new System.Windows.Forms.LinkLabel();
         this._lblCountSonderformatDefinitionen = new System.Windows.Forms.Label();
         this._llKameramarken = new System.Windows.Forms.LinkLabel();
         this._lblCountKameramarken = new System.Windows.Forms.Label();
         this.label30 = new System.Windows.Forms.Label();
         this._lblCountKameramodelle = new System.Windows.Forms.Label();
         this._llDatanbankSchema = new System.Windows.Forms.LinkLabel();
         this._lblDBSchema = new System.Windows.Forms.Label();
         this.label1 = new System.Windows.Forms.Label();
         this._lblSystemSetup = new System.Windows.Forms.Label();
         this._llLastChange = new System.Windows.Forms.LinkLabel();
         this._lblLastChangeDate = new System.Windows.Forms.Label();
         this.label52 = new System.Windows.Forms.Label();
         this._lblTimeLastChange = new System.Windows.Forms.Label();
         this.label51 = new System.Windows.Forms.Label();
         this._lblLastChangingUser = new System.Windows.Forms.Label();
         this.label39 = new System.Windows.Forms.Label();
         this._lblCountBackupMedien = new System.Windows.Forms.Label();
         this._llLizenzen = new System.Windows.Forms.LinkLabel();
         this.label60 = new System.Windows.Forms.Label();
         this._lblLicenseClassic = new System.Windows.Forms.Label();
         this.label54 = new System.Windows.Forms.Label();
         this._lblLicenseDsgvo = new System.Windows.Forms.Label();
         this._lblLicenseADSManager = new System.Windows.Forms.Label();
         this.label56 = new System.Windows.Forms.Label();
         this.label55 = new System.Windows.Forms.Label();
         this._lblLicenseCockpit = new System.Windows.Forms.Label();
         this.label57 = new System.Windows.Forms.Label();
         this._lblLicenseApp = new System.Windows.Forms.Label();
         this.label75 = new System.Windows.Forms.Label();
         this._lblLicenseAudit = new System.Windows.Forms.Label();
         this.label53 = new System.Windows.Forms.Label();
         this._lblLicenseTaggingEngine = new System.Windows.Forms.Label();
         this._llSichtbarkeitsgruppen = new System.Windows.Forms.LinkLabel();
         this._lblCountSichtbarkeitsgruppen = new System.Windows.Forms.Label();
         this._llDsgvo = new System.Windows.Forms.LinkLabel();
         this.label34 = new System.Windows.Forms.Label();
         this.label35 = new System.Windows.Forms.Label();
         this.label49 = new System.Windows.Forms.Label();
         this.label36 = new System.Windows.Forms.Label();
         this._lblCountDsgvoEinverstaendniserklaerungen = new System.Windows.Forms.Label();
         this._lblCountDsgvoEinverstaendniserklaerungenAbgelaufen = new System.Windows.Forms.Label();
         this._lblCountDsgvoNextAlbaufDatum = new System.Windows.Forms.Label();
         this._lblCountUrheber = new System.Windows.Forms.Label();
         this.label11 = new System.Windows.Forms.Label();
         this.label17 = new System.Windows.Forms.Label();
         this._lblCountPersonen = new System.Windows.Forms.Label();
         this.label45 = new System.Windows.Forms.Label();
         this._lblCountBetroffenePersonen = new System.Windows.Forms.Label();
         this.label3 = new System.Windows.Forms.Label();
         this._lblCountAutoren = new System.Windows.Forms.Label();
         this._lblHeaderMarkierungen = new System.Windows.Forms.Label();
         this._lblCountMarkedAll = new System.Windows.Forms.Label();
         this.label47 = new System.Windows.Forms.Label();
         this._lblCountCurrentUser = new System.Windows.Forms.Label();
         this.label13 = new System.Windows.Forms.Label();
         this._lblCountMarkedImages = new System.Windows.Forms.Label();
         this.label22 = new System.Windows.Forms.Label();
         this._lblCountMarkedRawImages = new System.Windows.Forms.Label();
         this.label33 = new System.Windows.Forms.Label();
         this._lblCountMarkedDsgvoImages = new System.Windows.Forms.Label();
         this.label31 = new System.Windows.Forms.Label();
         this._lblCountMarkedDocuments = new System.Windows.Forms.Label();
         this.label41 = new System.Windows.Forms.Label();
         this._lblCountMarkedAudios = new System.Windows.Forms.Label();
         this.label29 = new System.Windows.Forms.Label();
         this._lblCountMarkedVideos = new System.Windows.Forms.Label();
         this.label50 = new System.Windows.Forms.Label();
         this._lblCountMarkedGraphic = new System.Windows.Forms.Label();
         this.label61 = new System.Windows.Forms.Label();
         this._lblCountMarkedOther = new System.Windows.Forms.Label();
         this._llVerknuepfungen = new System.Windows.Forms.LinkLabel();
         this.label24 = new System.Windows.Forms.Label();
         this.label26 = new System.Windows.Forms.Label();
         this.label27 = new System.Windows.Forms.Label();
         this.label28 = new System.Windows.Forms.Label();
         this._lblCountLinkedWords = new System.Windows.Forms.Label();
         this._lblCountLinkedCategories = new System.Windows.Forms.Label();
         this._lblCountLinkedLocations = new System.Windows.Forms.Label();
         this._lblCountLinkedPersons = new System.Windows.Forms.Label();
         this._llHardware = new System.Windows.Forms.LinkLabel();
         this.label83 = new System.Windows.Forms.Label();
         this._lblVersionDB2 = new System.Windows.Forms.Label();
         this._lblHeader = new System.Windows.Forms.Label();
         this.label12 = new System.Windows.Forms.Label();
         this.label84 = new System.Windows.Forms.Label();
         this._lblLicenseWeb = new System.Windows.Forms.Label();
         this.flowLayoutPanel1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this._btnKonfiguration)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._btnAdministration)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._btnWerkzeuge)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._btnExtras)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._btnLookup)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._btnTipps)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
         this.splitContainer1.Panel1.SuspendLayout();
         this.splitContainer1.Panel2.SuspendLayout();
         this.splitContainer1.SuspendLayout();
         this._panelData.SuspendLayout();
         this.SuspendLayout();
         // 
         // flowLayoutPanel1
         // 
         this.flowLayoutPanel1.Controls.Add(this._btnKonfiguration);
         this.flowLayoutPanel1.Controls.Add(this._btnAdministration);
         this.flowLayoutPanel1.Controls.Add(this._btnWerkzeuge);
         this.flowLayoutPanel1.Controls.Add(this._btnExtras);
         this.flowLayoutPanel1.Controls.Add(this._btnLookup);
         this.flowLayoutPanel1.Controls.Add(this._btnTipps);
         this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.flowLayoutPanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
         this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(5);
         this.flowLayoutPanel1.Name = "flowLayoutPanel1";
         this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(10);
         this.flowLayoutPanel1.Size = new System.Drawing.Size(956, 115);
         this.flowLayoutPanel1.TabIndex = 1;
         // 
         // _btnKonfiguration
         // 
         this._btnKonfiguration.Cursor = System.Windows.Forms.Cursors.Hand;
         this._btnKonfiguration.Image = global::com.mivenia.telvoBex.Properties.Resources.Configure_48;
         this._btnKonfiguration.Label = "Konfiguration";
         this._btnKonfiguration.Location = new System.Drawing.Point(13, 13);
         this._btnKonfiguration.Name = "_btnKonfiguration";
         this._btnKonfiguration.Size = new System.Drawing.Size(100, 100);
         this._btnKonfiguration.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
         this._btnKonfiguration.TabIndex = 3;
         this._btnKonfiguration.TabStop = false;
         this._btnKonfiguration.Click += new System.EventHandler(this.BtnKonfigurationClick);
         // 
         // _btnAdministration
         // 
         this._btnAdministration.Cursor = System.Windows.Forms.Cursors.Hand;
         this._btnAdministration.Image = global::com.mivenia.telvoBex.Properties.Resources.security_24;
         this._btnAdministration.Label = "Administration";
         this._btnAdministration.Location = new System.Drawing.Point(119, 13);
         this._btnAdministration.Name = "_btnAdministration";
         this._btnAdministration.Size = new System.Drawing.Size(100, 100);
         this._btnAdministration.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
         this._btnAdministration.TabIndex = 19;
         this._btnAdministration.TabStop = false;
         this._btnAdministration.Click += new System.EventHandler(this.BtnAdministrationClick);
         // 
         // _btnWerkzeuge
         // 
         this._btnWerkzeuge.Cursor = System.Windows.Forms.Cursors.Hand;
         this._btnWerkzeuge.Image = global::com.mivenia.telvoBex.Properties.Resources.Tools_48;
         this._btnWerkzeuge.Label = "Werkzeuge";
         this._btnWerkzeuge.Location = new System.Drawing.Point(225, 13);
         this._btnWerkzeuge.Name = "_btnWerkzeuge";
         this._btnWerkzeuge.Size = new System.Drawing.Size(100, 100);
         this._btnWerkzeuge.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
         this._btnWerkzeuge.TabIndex = 20;
         this._btnWerkzeuge.TabStop = false;
         this._btnWerkzeuge.Click += new System.EventHandler(this.BtnWerkzeugeClick);
         // 
         // _btnExtras
         // 
         this._btnExtras.Cursor = System.Windows.Forms.Cursors.Hand;
         this._btnExtras.Image = global::com.mivenia.telvoBex.Properties.Resources.extras_48dp;
         this._btnExtras.Label = "Extras";
         this._btnExtras.Location = new System.Drawing.Point(331, 13);
         this._btnExtras.Name = "_btnExtras";
         this._btnExtras.Size = new System.Drawing.Size(100, 100);
         this._btnExtras.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
         this._btnExtras.TabIndex = 21;
         this._btnExtras.TabStop = false;
         this._btnExtras.Click += new System.EventHandler(this.LlExtrasOverviewLinkClick);
         // 
         // _btnLookup
         // 
         this._btnLookup.Cursor = System.Windows.Forms.Cursors.Hand;
         this._btnLookup.Image = global::com.mivenia.telvoBex.Properties.Resources.lexikon_48;
         this._btnLookup.Label = "Nachschlagen";
         this._btnLookup.Location = new System.Drawing.Point(437, 13);
         this._btnLookup.Name = "_btnLookup";
         this._btnLookup.Size = new System.Drawing.Size(100, 100);
         this._btnLookup.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
         this._btnLookup.TabIndex = 23;
         this._btnLookup.TabStop = false;
         this._btnLookup.Click += new System.EventHandler(this.BtnLookupClick);
         // 
         // _btnTipps
         // 
         this._btnTipps.Cursor = System.Windows.Forms.Cursors.Hand;
         this._btnTipps.Image = global::com.mivenia.telvoBex.Properties.Resources.Tipps_32;
         this._btnTipps.Label = "Tipps";
         this._btnTipps.Location = new System.Drawing.Point(543, 13);
         this._btnTipps.Name = "_btnTipps";
         this._btnTipps.Size = new System.Drawing.Size(100, 100);
         this._btnTipps.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
         this._btnTipps.TabIndex = 22;
         this._btnTipps.TabStop = false;
         this._btnTipps.Click += new System.EventHandler(this.BtnTippsClick);
         // 
         // splitContainer1
         // 
         this.splitContainer1.BackColor = System.Drawing.SystemColors.Control;
         this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
         this.splitContainer1.IsSplitterFixed = true;
         this.splitContainer1.Location = new System.Drawing.Point(0, 0);
         this.splitContainer1.Name = "splitContainer1";
         this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
         // 
         // splitContainer1.Panel1
         // 
         this.splitContainer1.Panel1.Controls.Add(this._btnRefresh);
         this.splitContainer1.Panel1.Controls.Add(this._panelData);
         this.splitContainer1.Panel1.Controls.Add(this._lblHeader);
         // 
         // splitContainer1.Panel2
         // 
         this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.ControlLight;
         this.splitContainer1.Panel2.Controls.Add(this.label12);
         this.splitContainer1.Panel2.Controls.Add(this.flowLayoutPanel1);
         this.splitContainer1.Size = new System.Drawing.Size(956, 831);
         this.splitContainer1.SplitterDistance = 712;
         this.splitContainer1.TabIndex = 2;
         // 
         // _btnRefresh
         // 
         this._btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this._btnRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
         this._btnRefresh.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
         this._btnRefresh.FlatAppearance.BorderSize = 0;
         this._btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this._btnRefresh.Image = global::com.mivenia.telvoBex.Properties.Resources.Refresh;
         this._btnRefresh.Location = new System.Drawing.Point(912, 8);
         this._btnRefresh.Name = "_btnRefresh";
         this._btnRefresh.Size = new System.Drawing.Size(20, 20);
         this._btnRefresh.TabIndex = 29;
         this._btnRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
         this._btnRefresh.UseVisualStyleBackColor = true;
         this._btnRefresh.Click += new System.EventHandler(this.BtnRefreshClick);
         // 
         // _panelData
         // 
         this._panelData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                     | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this._panelData.AutoScroll = true;
         this._panelData.ColumnCount = 8;
         this._panelData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 144F));
         this._panelData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 139F));
         this._panelData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
         this._panelData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 156F));
         this._panelData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 173F));
         this._panelData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 9F));
         this._panelData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 158F));
         this._panelData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 174F));
         this._panelData.Controls.Add(this._lblCountDigitalbilder, 1, 1);
         this._panelData.Controls.Add(this.label21, 0, 1);
         this._panelData.Controls.Add(this._lblHeaderObjekte, 0, 0);
         this._panelData.Controls.Add(this._llUser, 6, 0);
         this._panelData.Controls.Add(this.label18, 6, 1);
         this._panelData.Controls.Add(this._lblCountClassicUser, 7, 1);
         this._panelData.Controls.Add(this._llAudit, 3, 0);
         this._panelData.Controls.Add(this._lblCountBilderGesamt, 1, 0);
         this._panelData.Controls.Add(this._llTempItems, 3, 23);
         this._panelData.Controls.Add(this._lblCountTempItems, 4, 23);
         this._panelData.Controls.Add(this.label72, 3, 22);
         this._panelData.Controls.Add(this._lblCountAuditTempKeywords, 4, 22);
         this._panelData.Controls.Add(this.label71, 3, 21);
         this._panelData.Controls.Add(this._lblCountAuditTempLocations, 4, 21);
         this._panelData.Controls.Add(this.label70, 3, 20);
         this._panelData.Controls.Add(this._lblCountAuditTempCategories, 4, 20);
         this._panelData.Controls.Add(this.label69, 3, 19);
         this._panelData.Controls.Add(this.label67, 3, 18);
         this._panelData.Controls.Add(this._lblCountAuditNotReferencedKeywords, 4, 18);
         this._panelData.Controls.Add(this.label66, 3, 17);
         this._panelData.Controls.Add(this._lblCountAuditNotReferencedLocations, 4, 17);
         this._panelData.Controls.Add(this.label64, 3, 16);
         this._panelData.Controls.Add(this._lblCountAuditNotReferencedCategories, 4, 16);
         this._panelData.Controls.Add(this.label65, 3, 15);
         this._panelData.Controls.Add(this._lblCountAuditNotReferencedPersons, 4, 15);
         this._panelData.Controls.Add(this.label63, 3, 14);
         this._panelData.Controls.Add(this.label16, 3, 13);
         this._panelData.Controls.Add(this._lblCountSchlagworte, 4, 13);
         this._panelData.Controls.Add(this.label15, 3, 12);
         this._panelData.Controls.Add(this._lblCountOrte, 4, 12);
         this._panelData.Controls.Add(this._lblCountPersons, 4, 11);
         this._panelData.Controls.Add(this.label68, 3, 11);
         this._panelData.Controls.Add(this.label233, 3, 10);
         this._panelData.Controls.Add(this._lblCountKategorien, 4, 10);
         this._panelData.Controls.Add(this.label77, 3, 9);
         this._panelData.Controls.Add(this._lblCountAuditNoAuthor, 4, 9);
         this._panelData.Controls.Add(this.label76, 3, 8);
         this._panelData.Controls.Add(this._lblCountAuditNoLocation, 4, 8);
         this._panelData.Controls.Add(this.label32, 3, 7);
         this._panelData.Controls.Add(this._lblCountAuditNoCategory, 4, 7);
         this._panelData.Controls.Add(this.label74, 3, 6);
         this._panelData.Controls.Add(this._lblCountAuditNotTagged, 4, 6);
         this._panelData.Controls.Add(this.label48, 3, 5);
         this._panelData.Controls.Add(this._lblCountDsgvoEinverstaendniserklaerungenUngueltig, 4, 5);
         this._panelData.Controls.Add(this.label62, 3, 4);
         this._panelData.Controls.Add(this._lblCountAuditDuplicates, 4, 4);
         this._panelData.Controls.Add(this.label80, 3, 1);
         this._panelData.Controls.Add(this._lblTrendAllgemein, 4, 1);
         this._panelData.Controls.Add(this._llRedundantData, 3, 36);
         this._panelData.Controls.Add(this._lblCountAuditDuplicatesData, 4, 36);
         this._panelData.Controls.Add(this._llCache, 3, 35);
         this._panelData.Controls.Add(this._lblCountCacheVolume, 4, 35);
         this._panelData.Controls.Add(this._llTrash, 3, 34);
         this._panelData.Controls.Add(this._lblCountTrashVolume, 4, 34);
         this._panelData.Controls.Add(this.label14, 3, 33);
         this._panelData.Controls.Add(this._lblCountWebsurrogateVolume, 4, 33);
         this._panelData.Controls.Add(this.label58, 3, 32);
         this._panelData.Controls.Add(this._lblCountDsgvoVolume, 4, 32);
         this._panelData.Controls.Add(this.label44, 3, 31);
         this._panelData.Controls.Add(this._lblCountMbGesamt, 4, 31);
         this._panelData.Controls.Add(this.label43, 3, 30);
         this._panelData.Controls.Add(this._lblCountMbThumbs, 4, 30);
         this._panelData.Controls.Add(this.label42, 3, 29);
         this._panelData.Controls.Add(this._lblCountMbBilder, 4, 29);
         this._panelData.Controls.Add(this._llAblageverwaltung, 3, 28);
         this._panelData.Controls.Add(this.label79, 3, 26);
         this._panelData.Controls.Add(this._lblLastAuditUser, 4, 26);
         this._panelData.Controls.Add(this.label78, 3, 25);
         this._panelData.Controls.Add(this._lblLastAuditDate, 4, 25);
         this._panelData.Controls.Add(this.label73, 3, 24);
         this._panelData.Controls.Add(this._lblCountAuditWebsurrogateMissing, 4, 24);
         this._panelData.Controls.Add(this.label81, 3, 2);
         this._panelData.Controls.Add(this.label82, 3, 3);
         this._panelData.Controls.Add(this._lblTrendHeute, 4, 2);
         this._panelData.Controls.Add(this._lblTrendWoche, 4, 3);
         this._panelData.Controls.Add(this.label19, 6, 2);
         this._panelData.Controls.Add(this._lblCountWebUser, 7, 2);
         this._panelData.Controls.Add(this.label37, 6, 3);
         this._panelData.Controls.Add(this._lblCountClassicUserOnline, 7, 3);
         this._panelData.Controls.Add(this.label38, 6, 4);
         this._panelData.Controls.Add(this._lblCountWebUserOnline, 7, 4);
         this._panelData.Controls.Add(this.label23, 6, 5);
         this._panelData.Controls.Add(this._lblCountAppUserOnline, 7, 5);
         this._panelData.Controls.Add(this.label7, 0, 2);
         this._panelData.Controls.Add(this._lblCountRaw, 1, 2);
         this._panelData.Controls.Add(this._lblLinkGeodata, 0, 3);
         this._panelData.Controls.Add(this._lblCountGeoData, 1, 3);
         this._panelData.Controls.Add(this.label25, 0, 4);
         this._panelData.Controls.Add(this._lblCountAnalogeBilder, 1, 4);
         this._panelData.Controls.Add(this.label6, 0, 5);
         this._panelData.Controls.Add(this._lblCountKunstwerke, 1, 5);
         this._panelData.Controls.Add(this.label4, 0, 6);
         this._panelData.Controls.Add(this._lblCountFotos, 1, 6);
         this._panelData.Controls.Add(this.label5, 0, 7);
         this._panelData.Controls.Add(this._lblCountDias, 1, 7);
         this._panelData.Controls.Add(this.label20, 0, 8);
         this._panelData.Controls.Add(this._lblCountSonderformate, 1, 8);
         this._panelData.Controls.Add(this.label8, 0, 9);
         this._panelData.Controls.Add(this._lblCountAudios, 1, 9);
         this._panelData.Controls.Add(this.label2, 0, 10);
         this._panelData.Controls.Add(this._lblCountVideos, 1, 10);
         this._panelData.Controls.Add(this.label40, 0, 11);
         this._panelData.Controls.Add(this._lblCountWebsurrogate, 1, 11);
         this._panelData.Controls.Add(this.label46, 0, 12);
         this._panelData.Controls.Add(this._lblCountGrafiken, 1, 12);
         this._panelData.Controls.Add(this.label9, 0, 13);
         this._panelData.Controls.Add(this._lblCountDokumente, 1, 13);
         this._panelData.Controls.Add(this.label10, 0, 14);
         this._panelData.Controls.Add(this._lblCountSonstigeSonderformate, 1, 14);
         this._panelData.Controls.Add(this.label59, 0, 16);
         this._panelData.Controls.Add(this._llSonderformatdefinitionen, 0, 17);
         this._panelData.Controls.Add(this._lblCountSonderformatDefinitionen, 1, 17);
         this._panelData.Controls.Add(this._llKameramarken, 0, 18);
         this._panelData.Controls.Add(this._lblCountKameramarken, 1, 18);
         this._panelData.Controls.Add(this.label30, 0, 19);
         this._panelData.Controls.Add(this._lblCountKameramodelle, 1, 19);
         this._panelData.Controls.Add(this._llDatanbankSchema, 0, 20);
         this._panelData.Controls.Add(this._lblDBSchema, 1, 20);
         this._panelData.Controls.Add(this.label1, 0, 21);
         this._panelData.Controls.Add(this._lblSystemSetup, 1, 21);
         this._panelData.Controls.Add(this._llLastChange, 0, 22);
         this._panelData.Controls.Add(this._lblLastChangeDate, 1, 22);
         this._panelData.Controls.Add(this.label52, 0, 23);
         this._panelData.Controls.Add(this._lblTimeLastChange, 1, 23);
         this._panelData.Controls.Add(this.label51, 0, 24);
         this._panelData.Controls.Add(this._lblLastChangingUser, 1, 24);
         this._panelData.Controls.Add(this.label39, 0, 25);
         this._panelData.Controls.Add(this._lblCountBackupMedien, 1, 25);
         this._panelData.Controls.Add(this._llLizenzen, 0, 27);
         this._panelData.Controls.Add(this.label60, 0, 28);
         this._panelData.Controls.Add(this._lblLicenseClassic, 1, 28);
         this._panelData.Controls.Add(this.label54, 0, 29);
         this._panelData.Controls.Add(this._lblLicenseDsgvo, 1, 29);
         this._panelData.Controls.Add(this._lblLicenseADSManager, 1, 30);
         this._panelData.Controls.Add(this.label56, 0, 31);
         this._panelData.Controls.Add(this.label55, 0, 30);
         this._panelData.Controls.Add(this._lblLicenseCockpit, 1, 31);
         this._panelData.Controls.Add(this.label57, 0, 32);
         this._panelData.Controls.Add(this._lblLicenseApp, 1, 32);
         this._panelData.Controls.Add(this.label75, 0, 33);
         this._panelData.Controls.Add(this._lblLicenseAudit, 1, 33);
         this._panelData.Controls.Add(this.label53, 0, 34);
         this._panelData.Controls.Add(this._lblLicenseTaggingEngine, 1, 34);
         this._panelData.Controls.Add(this._llSichtbarkeitsgruppen, 6, 6);
         this._panelData.Controls.Add(this._lblCountSichtbarkeitsgruppen, 7, 6);
         this._panelData.Controls.Add(this._llDsgvo, 6, 8);
         this._panelData.Controls.Add(this.label34, 6, 9);
         this._panelData.Controls.Add(this.label35, 6, 10);
         this._panelData.Controls.Add(this.label49, 6, 11);
         this._panelData.Controls.Add(this.label36, 6, 12);
         this._panelData.Controls.Add(this._lblCountDsgvoEinverstaendniserklaerungen, 7, 9);
         this._panelData.Controls.Add(this._lblCountDsgvoEinverstaendniserklaerungenAbgelaufen, 7, 10);
         this._panelData.Controls.Add(this._lblCountDsgvoNextAlbaufDatum, 7, 11);
         this._panelData.Controls.Add(this._lblCountUrheber, 7, 12);
         this._panelData.Controls.Add(this.label11, 6, 14);
         this._panelData.Controls.Add(this.label17, 6, 15);
         this._panelData.Controls.Add(this._lblCountPersonen, 7, 15);
         this._panelData.Controls.Add(this.label45, 6, 16);
         this._panelData.Controls.Add(this._lblCountBetroffenePersonen, 7, 16);
         this._panelData.Controls.Add(this.label3, 6, 17);
         this._panelData.Controls.Add(this._lblCountAutoren, 7, 17);
         this._panelData.Controls.Add(this._lblHeaderMarkierungen, 6, 19);
         this._panelData.Controls.Add(this._lblCountMarkedAll, 7, 19);
         this._panelData.Controls.Add(this.label47, 6, 20);
         this._panelData.Controls.Add(this._lblCountCurrentUser, 7, 20);
         this._panelData.Controls.Add(this.label13, 6, 21);
         this._panelData.Controls.Add(this._lblCountMarkedImages, 7, 21);
         this._panelData.Controls.Add(this.label22, 6, 22);
         this._panelData.Controls.Add(this._lblCountMarkedRawImages, 7, 22);
         this._panelData.Controls.Add(this.label33, 6, 23);
         this._panelData.Controls.Add(this._lblCountMarkedDsgvoImages, 7, 23);
         this._panelData.Controls.Add(this.label31, 6, 24);
         this._panelData.Controls.Add(this._lblCountMarkedDocuments, 7, 24);
         this._panelData.Controls.Add(this.label41, 6, 25);
         this._panelData.Controls.Add(this._lblCountMarkedAudios, 7, 25);
         this._panelData.Controls.Add(this.label29, 6, 26);
         this._panelData.Controls.Add(this._lblCountMarkedVideos, 7, 26);
         this._panelData.Controls.Add(this.label50, 6, 27);
         this._panelData.Controls.Add(this._lblCountMarkedGraphic, 7, 27);
         this._panelData.Controls.Add(this.label61, 6, 28);
         this._panelData.Controls.Add(this._lblCountMarkedOther, 7, 28);
         this._panelData.Controls.Add(this._llVerknuepfungen, 6, 30);
         this._panelData.Controls.Add(this.label24, 6, 31);
         this._panelData.Controls.Add(this.label26, 6, 32);
         this._panelData.Controls.Add(this.label27, 6, 33);
         this._panelData.Controls.Add(this.label28, 6, 34);
         this._panelData.Controls.Add(this._lblCountLinkedWords, 7, 31);
         this._panelData.Controls.Add(this._lblCountLinkedCategories, 7, 32);
         this._panelData.Controls.Add(this._lblCountLinkedLocations, 7, 33);
         this._panelData.Controls.Add(this._lblCountLinkedPersons, 7, 34);
         this._panelData.Controls.Add(this._llHardware, 0, 39);
         this._panelData.Controls.Add(this.label83, 0, 37);
         this._panelData.Controls.Add(this._lblVersionDB2, 1, 37);
         this._panelData.Controls.Add(this.label84, 0, 35);
         this._panelData.Controls.Add(this._lblLicenseWeb, 1, 35);
         this._panelData.Location = new System.Drawing.Point(16, 38);
         this._panelData.Name = "_panelData";
         this._panelData.RowCount = 45;
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this._panelData.Size = new System.Drawing.Size(928, 662);
         this._panelData.TabIndex = 1;
         // 
         // _lblCountDigitalbilder
         // 
         this._lblCountDigitalbilder.AutoSize = true;
         this._lblCountDigitalbilder.Location = new System.Drawing.Point(147, 20);
         this._lblCountDigitalbilder.Name = "_lblCountDigitalbilder";
         this._lblCountDigitalbilder.Size = new System.Drawing.Size(16, 13);
         this._lblCountDigitalbilder.TabIndex = 2;
         this._lblCountDigitalbilder.Text = "...";
         // 
         // label21
         // 
         this.label21.AutoSize = true;
         this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label21.Location = new System.Drawing.Point(3, 20);
         this.label21.Name = "label21";
         this.label21.Size = new System.Drawing.Size(64, 13);
         this.label21.TabIndex = 23;
         this.label21.Text = "Digitalbilder ";
         // 
         // _lblHeaderObjekte
         // 
         this._lblHeaderObjekte.AutoSize = true;
         this._lblHeaderObjekte.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._lblHeaderObjekte.Location = new System.Drawing.Point(3, 0);
         this._lblHeaderObjekte.Name = "_lblHeaderObjekte";
         this._lblHeaderObjekte.Size = new System.Drawing.Size(44, 13);
         this._lblHeaderObjekte.TabIndex = 0;
         this._lblHeaderObjekte.Text = "Assets";
         // 
         // _llUser
         // 
         this._llUser.AutoSize = true;
         this._llUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._llUser.Location = new System.Drawing.Point(632, 0);
         this._llUser.Name = "_llUser";
         this._llUser.Size = new System.Drawing.Size(33, 13);
         this._llUser.TabIndex = 97;
         this._llUser.TabStop = true;
         this._llUser.Text = "User";
         this._llUser.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlUserLinkClicked);
         // 
         // label18
         // 
         this.label18.AutoSize = true;
         this.label18.Location = new System.Drawing.Point(632, 20);
         this.label18.Name = "label18";
         this.label18.Size = new System.Drawing.Size(65, 13);
         this.label18.TabIndex = 17;
         this.label18.Text = "Classic User";
         // 
         // _lblCountClassicUser
         // 
         this._lblCountClassicUser.AutoSize = true;
         this._lblCountClassicUser.Location = new System.Drawing.Point(790, 20);
         this._lblCountClassicUser.Name = "_lblCountClassicUser";
         this._lblCountClassicUser.Size = new System.Drawing.Size(16, 13);
         this._lblCountClassicUser.TabIndex = 38;
         this._lblCountClassicUser.Text = "...";
         // 
         // _llAudit
         // 
         this._llAudit.AutoSize = true;
         this._llAudit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._llAudit.Location = new System.Drawing.Point(294, 0);
         this._llAudit.Name = "_llAudit";
         this._llAudit.Size = new System.Drawing.Size(83, 13);
         this._llAudit.TabIndex = 173;
         this._llAudit.TabStop = true;
         this._llAudit.Text = "Datenqualität";
         this._llAudit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlAuditLinkClicked);
         // 
         // _lblCountBilderGesamt
         // 
         this._lblCountBilderGesamt.AutoSize = true;
         this._lblCountBilderGesamt.Location = new System.Drawing.Point(147, 0);
         this._lblCountBilderGesamt.Name = "_lblCountBilderGesamt";
         this._lblCountBilderGesamt.Size = new System.Drawing.Size(16, 13);
         this._lblCountBilderGesamt.TabIndex = 68;
         this._lblCountBilderGesamt.Text = "...";
         // 
         // _llTempItems
         // 
         this._llTempItems.AutoSize = true;
         this._llTempItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._llTempItems.Location = new System.Drawing.Point(294, 460);
         this._llTempItems.Name = "_llTempItems";
         this._llTempItems.Size = new System.Drawing.Size(93, 13);
         this._llTempItems.TabIndex = 172;
         this._llTempItems.TabStop = true;
         this._llTempItems.Text = "temporäre Begriffe";
         this._llTempItems.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlTempItemsLinkClicked);
         // 
         // _lblCountTempItems
         // 
         this._lblCountTempItems.AutoSize = true;
         this._lblCountTempItems.Location = new System.Drawing.Point(450, 460);
         this._lblCountTempItems.Name = "_lblCountTempItems";
         this._lblCountTempItems.Size = new System.Drawing.Size(16, 13);
         this._lblCountTempItems.TabIndex = 171;
         this._lblCountTempItems.Text = "...";
         // 
         // label72
         // 
         this.label72.AutoSize = true;
         this.label72.Location = new System.Drawing.Point(294, 440);
         this.label72.Name = "label72";
         this.label72.Size = new System.Drawing.Size(72, 13);
         this.label72.TabIndex = 190;
         this.label72.Text = "- Schlagworte";
         // 
         // _lblCountAuditTempKeywords
         // 
         this._lblCountAuditTempKeywords.AutoSize = true;
         this._lblCountAuditTempKeywords.Location = new System.Drawing.Point(450, 440);
         this._lblCountAuditTempKeywords.Name = "_lblCountAuditTempKeywords";
         this._lblCountAuditTempKeywords.Size = new System.Drawing.Size(16, 13);
         this._lblCountAuditTempKeywords.TabIndex = 193;
         this._lblCountAuditTempKeywords.Text = "...";
         // 
         // label71
         // 
         this.label71.AutoSize = true;
         this.label71.Location = new System.Drawing.Point(294, 420);
         this.label71.Name = "label71";
         this.label71.Size = new System.Drawing.Size(33, 13);
         this.label71.TabIndex = 189;
         this.label71.Text = "- Orte";
         // 
         // _lblCountAuditTempLocations
         // 
         this._lblCountAuditTempLocations.AutoSize = true;
         this._lblCountAuditTempLocations.Location = new System.Drawing.Point(450, 420);
         this._lblCountAuditTempLocations.Name = "_lblCountAuditTempLocations";
         this._lblCountAuditTempLocations.Size = new System.Drawing.Size(16, 13);
         this._lblCountAuditTempLocations.TabIndex = 192;
         this._lblCountAuditTempLocations.Text = "...";
         // 
         // label70
         // 
         this.label70.AutoSize = true;
         this.label70.Location = new System.Drawing.Point(294, 400);
         this.label70.Name = "label70";
         this.label70.Size = new System.Drawing.Size(64, 13);
         this.label70.TabIndex = 188;
         this.label70.Text = "- Kategorien";
         // 
         // _lblCountAuditTempCategories
         // 
         this._lblCountAuditTempCategories.AutoSize = true;
         this._lblCountAuditTempCategories.Location = new System.Drawing.Point(450, 400);
         this._lblCountAuditTempCategories.Name = "_lblCountAuditTempCategories";
         this._lblCountAuditTempCategories.Size = new System.Drawing.Size(16, 13);
         this._lblCountAuditTempCategories.TabIndex = 191;
         this._lblCountAuditTempCategories.Text = "...";
         // 
         // label69
         // 
         this.label69.AutoSize = true;
         this.label69.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label69.Location = new System.Drawing.Point(294, 380);
         this.label69.Name = "label69";
         this.label69.Size = new System.Drawing.Size(130, 13);
         this.label69.TabIndex = 187;
         this.label69.Text = "temporäre Datums-Knoten";
         // 
         // label67
         // 
         this.label67.AutoSize = true;
         this.label67.Location = new System.Drawing.Point(294, 360);
         this.label67.Name = "label67";
         this.label67.Size = new System.Drawing.Size(72, 13);
         this.label67.TabIndex = 183;
         this.label67.Text = "- Schlagworte";
         // 
         // _lblCountAuditNotReferencedKeywords
         // 
         this._lblCountAuditNotReferencedKeywords.AutoSize = true;
         this._lblCountAuditNotReferencedKeywords.Location = new System.Drawing.Point(450, 360);
         this._lblCountAuditNotReferencedKeywords.Name = "_lblCountAuditNotReferencedKeywords";
         this._lblCountAuditNotReferencedKeywords.Size = new System.Drawing.Size(16, 13);
         this._lblCountAuditNotReferencedKeywords.TabIndex = 184;
         this._lblCountAuditNotReferencedKeywords.Text = "...";
         // 
         // label66
         // 
         this.label66.AutoSize = true;
         this.label66.Location = new System.Drawing.Point(294, 340);
         this.label66.Name = "label66";
         this.label66.Size = new System.Drawing.Size(33, 13);
         this.label66.TabIndex = 181;
         this.label66.Text = "- Orte";
         // 
         // _lblCountAuditNotReferencedLocations
         // 
         this._lblCountAuditNotReferencedLocations.AutoSize = true;
         this._lblCountAuditNotReferencedLocations.Location = new System.Drawing.Point(450, 340);
         this._lblCountAuditNotReferencedLocations.Name = "_lblCountAuditNotReferencedLocations";
         this._lblCountAuditNotReferencedLocations.Size = new System.Drawing.Size(16, 13);
         this._lblCountAuditNotReferencedLocations.TabIndex = 182;
         this._lblCountAuditNotReferencedLocations.Text = "...";
         // 
         // label64
         // 
         this.label64.AutoSize = true;
         this.label64.Location = new System.Drawing.Point(294, 320);
         this.label64.Name = "label64";
         this.label64.Size = new System.Drawing.Size(64, 13);
         this.label64.TabIndex = 178;
         this.label64.Text = "- Kategorien";
         // 
         // _lblCountAuditNotReferencedCategories
         // 
         this._lblCountAuditNotReferencedCategories.AutoSize = true;
         this._lblCountAuditNotReferencedCategories.Location = new System.Drawing.Point(450, 320);
         this._lblCountAuditNotReferencedCategories.Name = "_lblCountAuditNotReferencedCategories";
         this._lblCountAuditNotReferencedCategories.Size = new System.Drawing.Size(16, 13);
         this._lblCountAuditNotReferencedCategories.TabIndex = 179;
         this._lblCountAuditNotReferencedCategories.Text = "...";
         // 
         // label65
         // 
         this.label65.AutoSize = true;
         this.label65.Location = new System.Drawing.Point(294, 300);
         this.label65.Name = "label65";
         this.label65.Size = new System.Drawing.Size(58, 13);
         this.label65.TabIndex = 180;
         this.label65.Text = "- Personen";
         // 
         // _lblCountAuditNotReferencedPersons
         // 
         this._lblCountAuditNotReferencedPersons.AutoSize = true;
         this._lblCountAuditNotReferencedPersons.Location = new System.Drawing.Point(450, 300);
         this._lblCountAuditNotReferencedPersons.Name = "_lblCountAuditNotReferencedPersons";
         this._lblCountAuditNotReferencedPersons.Size = new System.Drawing.Size(16, 13);
         this._lblCountAuditNotReferencedPersons.TabIndex = 177;
         this._lblCountAuditNotReferencedPersons.Text = "...";
         // 
         // label63
         // 
         this.label63.AutoSize = true;
         this.label63.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label63.Location = new System.Drawing.Point(294, 280);
         this.label63.Name = "label63";
         this.label63.Size = new System.Drawing.Size(130, 13);
         this.label63.TabIndex = 176;
         this.label63.Text = "nicht referenzierte Begriffe";
         // 
         // label16
         // 
         this.label16.AutoSize = true;
         this.label16.Location = new System.Drawing.Point(294, 260);
         this.label16.Name = "label16";
         this.label16.Size = new System.Drawing.Size(103, 13);
         this.label16.TabIndex = 15;
         this.label16.Text = "Schlagworte gesamt";
         // 
         // _lblCountSchlagworte
         // 
         this._lblCountSchlagworte.AutoSize = true;
         this._lblCountSchlagworte.Location = new System.Drawing.Point(450, 260);
         this._lblCountSchlagworte.Name = "_lblCountSchlagworte";
         this._lblCountSchlagworte.Size = new System.Drawing.Size(16, 13);
         this._lblCountSchlagworte.TabIndex = 34;
         this._lblCountSchlagworte.Text = "...";
         // 
         // label15
         // 
         this.label15.AutoSize = true;
         this.label15.Location = new System.Drawing.Point(294, 240);
         this.label15.Name = "label15";
         this.label15.Size = new System.Drawing.Size(64, 13);
         this.label15.TabIndex = 14;
         this.label15.Text = "Orte gesamt";
         // 
         // _lblCountOrte
         // 
         this._lblCountOrte.AutoSize = true;
         this._lblCountOrte.Location = new System.Drawing.Point(450, 240);
         this._lblCountOrte.Name = "_lblCountOrte";
         this._lblCountOrte.Size = new System.Drawing.Size(16, 13);
         this._lblCountOrte.TabIndex = 33;
         this._lblCountOrte.Text = "...";
         // 
         // _lblCountPersons
         // 
         this._lblCountPersons.AutoSize = true;
         this._lblCountPersons.Location = new System.Drawing.Point(450, 220);
         this._lblCountPersons.Name = "_lblCountPersons";
         this._lblCountPersons.Size = new System.Drawing.Size(16, 13);
         this._lblCountPersons.TabIndex = 202;
         this._lblCountPersons.Text = "...";
         // 
         // label68
         // 
         this.label68.AutoSize = true;
         this.label68.Location = new System.Drawing.Point(294, 220);
         this.label68.Name = "label68";
         this.label68.Size = new System.Drawing.Size(89, 13);
         this.label68.TabIndex = 201;
         this.label68.Text = "Personen gesamt";
         // 
         // label233
         // 
         this.label233.AutoSize = true;
         this.label233.Location = new System.Drawing.Point(294, 200);
         this.label233.Name = "label233";
         this.label233.Size = new System.Drawing.Size(95, 13);
         this.label233.TabIndex = 13;
         this.label233.Text = "Kategorien gesamt";
         // 
         // _lblCountKategorien
         // 
         this._lblCountKategorien.AutoSize = true;
         this._lblCountKategorien.Location = new System.Drawing.Point(450, 200);
         this._lblCountKategorien.Name = "_lblCountKategorien";
         this._lblCountKategorien.Size = new System.Drawing.Size(16, 13);
         this._lblCountKategorien.TabIndex = 32;
         this._lblCountKategorien.Text = "...";
         // 
         // label77
         // 
         this.label77.AutoSize = true;
         this.label77.Location = new System.Drawing.Point(294, 180);
         this.label77.Name = "label77";
         this.label77.Size = new System.Drawing.Size(59, 13);
         this.label77.TabIndex = 207;
         this.label77.Text = "ohne Autor";
         // 
         // _lblCountAuditNoAuthor
         // 
         this._lblCountAuditNoAuthor.AutoSize = true;
         this._lblCountAuditNoAuthor.Location = new System.Drawing.Point(450, 180);
         this._lblCountAuditNoAuthor.Name = "_lblCountAuditNoAuthor";
         this._lblCountAuditNoAuthor.Size = new System.Drawing.Size(16, 13);
         this._lblCountAuditNoAuthor.TabIndex = 208;
         this._lblCountAuditNoAuthor.Text = "...";
         // 
         // label76
         // 
         this.label76.AutoSize = true;
         this.label76.Location = new System.Drawing.Point(294, 160);
         this.label76.Name = "label76";
         this.label76.Size = new System.Drawing.Size(89, 13);
         this.label76.TabIndex = 205;
         this.label76.Text = "ohne Ortsangabe";
         // 
         // _lblCountAuditNoLocation
         // 
         this._lblCountAuditNoLocation.AutoSize = true;
         this._lblCountAuditNoLocation.Location = new System.Drawing.Point(450, 160);
         this._lblCountAuditNoLocation.Name = "_lblCountAuditNoLocation";
         this._lblCountAuditNoLocation.Size = new System.Drawing.Size(16, 13);
         this._lblCountAuditNoLocation.TabIndex = 206;
         this._lblCountAuditNoLocation.Text = "...";
         // 
         // label32
         // 
         this.label32.AutoSize = true;
         this.label32.Location = new System.Drawing.Point(294, 140);
         this.label32.Name = "label32";
         this.label32.Size = new System.Drawing.Size(79, 13);
         this.label32.TabIndex = 203;
         this.label32.Text = "ohne Kategorie";
         // 
         // _lblCountAuditNoCategory
         // 
         this._lblCountAuditNoCategory.AutoSize = true;
         this._lblCountAuditNoCategory.Location = new System.Drawing.Point(450, 140);
         this._lblCountAuditNoCategory.Name = "_lblCountAuditNoCategory";
         this._lblCountAuditNoCategory.Size = new System.Drawing.Size(16, 13);
         this._lblCountAuditNoCategory.TabIndex = 204;
         this._lblCountAuditNoCategory.Text = "...";
         // 
         // label74
         // 
         this.label74.AutoSize = true;
         this.label74.Location = new System.Drawing.Point(294, 120);
         this.label74.Name = "label74";
         this.label74.Size = new System.Drawing.Size(108, 13);
         this.label74.TabIndex = 196;
         this.label74.Text = "unbeschriftete Assets";
         // 
         // _lblCountAuditNotTagged
         // 
         this._lblCountAuditNotTagged.AutoSize = true;
         this._lblCountAuditNotTagged.Location = new System.Drawing.Point(450, 120);
         this._lblCountAuditNotTagged.Name = "_lblCountAuditNotTagged";
         this._lblCountAuditNotTagged.Size = new System.Drawing.Size(16, 13);
         this._lblCountAuditNotTagged.TabIndex = 197;
         this._lblCountAuditNotTagged.Text = "...";
         // 
         // label48
         // 
         this.label48.AutoSize = true;
         this.label48.Location = new System.Drawing.Point(294, 100);
         this.label48.Name = "label48";
         this.label48.Size = new System.Drawing.Size(91, 13);
         this.label48.TabIndex = 119;
         this.label48.Text = "ungültige DSGVO";
         // 
         // _lblCountDsgvoEinverstaendniserklaerungenUngueltig
         // 
         this._lblCountDsgvoEinverstaendniserklaerungenUngueltig.AutoSize = true;
         this._lblCountDsgvoEinverstaendniserklaerungenUngueltig.Location = new System.Drawing.Point(450, 100);
         this._lblCountDsgvoEinverstaendniserklaerungenUngueltig.Name = "_lblCountDsgvoEinverstaendniserklaerungenUngueltig";
         this._lblCountDsgvoEinverstaendniserklaerungenUngueltig.Size = new System.Drawing.Size(16, 13);
         this._lblCountDsgvoEinverstaendniserklaerungenUngueltig.TabIndex = 169;
         this._lblCountDsgvoEinverstaendniserklaerungenUngueltig.TabStop = true;
         this._lblCountDsgvoEinverstaendniserklaerungenUngueltig.Text = "...";
         this._lblCountDsgvoEinverstaendniserklaerungenUngueltig.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.DeleteInvalidAgreements);
         // 
         // label62
         // 
         this.label62.AutoSize = true;
         this.label62.Location = new System.Drawing.Point(294, 80);
         this.label62.Name = "label62";
         this.label62.Size = new System.Drawing.Size(52, 13);
         this.label62.TabIndex = 174;
         this.label62.Text = "Duplikate";
         // 
         // _lblCountAuditDuplicates
         // 
         this._lblCountAuditDuplicates.AutoSize = true;
         this._lblCountAuditDuplicates.Location = new System.Drawing.Point(450, 80);
         this._lblCountAuditDuplicates.Name = "_lblCountAuditDuplicates";
         this._lblCountAuditDuplicates.Size = new System.Drawing.Size(16, 13);
         this._lblCountAuditDuplicates.TabIndex = 175;
         this._lblCountAuditDuplicates.Text = "...";
         // 
         // label80
         // 
         this.label80.AutoSize = true;
         this.label80.Location = new System.Drawing.Point(294, 20);
         this.label80.Name = "label80";
         this.label80.Size = new System.Drawing.Size(72, 13);
         this.label80.TabIndex = 213;
         this.label80.Text = "Trend gesamt";
         // 
         // _lblTrendAllgemein
         // 
         this._lblTrendAllgemein.AutoSize = true;
         this._lblTrendAllgemein.Location = new System.Drawing.Point(450, 20);
         this._lblTrendAllgemein.Name = "_lblTrendAllgemein";
         this._lblTrendAllgemein.Size = new System.Drawing.Size(16, 13);
         this._lblTrendAllgemein.TabIndex = 214;
         this._lblTrendAllgemein.Text = "...";
         // 
         // _llRedundantData
         // 
         this._llRedundantData.AutoSize = true;
         this._llRedundantData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._llRedundantData.Location = new System.Drawing.Point(294, 720);
         this._llRedundantData.Name = "_llRedundantData";
         this._llRedundantData.Size = new System.Drawing.Size(93, 13);
         this._llRedundantData.TabIndex = 200;
         this._llRedundantData.TabStop = true;
         this._llRedundantData.Text = "redundante Daten";
         this._llRedundantData.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlAuditLinkClicked);
         // 
         // _lblCountAuditDuplicatesData
         // 
         this._lblCountAuditDuplicatesData.AutoSize = true;
         this._lblCountAuditDuplicatesData.Location = new System.Drawing.Point(450, 720);
         this._lblCountAuditDuplicatesData.Name = "_lblCountAuditDuplicatesData";
         this._lblCountAuditDuplicatesData.Size = new System.Drawing.Size(16, 13);
         this._lblCountAuditDuplicatesData.TabIndex = 186;
         this._lblCountAuditDuplicatesData.Text = "...";
         // 
         // _llCache
         // 
         this._llCache.AutoSize = true;
         this._llCache.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._llCache.Location = new System.Drawing.Point(294, 700);
         this._llCache.Name = "_llCache";
         this._llCache.Size = new System.Drawing.Size(92, 13);
         this._llCache.TabIndex = 161;
         this._llCache.TabStop = true;
         this._llCache.Text = "Arbeitsverzeichnis";
         this._llCache.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlCacheLinkClicked);
         // 
         // _lblCountCacheVolume
         // 
         this._lblCountCacheVolume.AutoSize = true;
         this._lblCountCacheVolume.Location = new System.Drawing.Point(450, 700);
         this._lblCountCacheVolume.Name = "_lblCountCacheVolume";
         this._lblCountCacheVolume.Size = new System.Drawing.Size(16, 13);
         this._lblCountCacheVolume.TabIndex = 157;
         this._lblCountCacheVolume.Text = "...";
         // 
         // _llTrash
         // 
         this._llTrash.AutoSize = true;
         this._llTrash.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._llTrash.Location = new System.Drawing.Point(294, 680);
         this._llTrash.Name = "_llTrash";
         this._llTrash.Size = new System.Drawing.Size(58, 13);
         this._llTrash.TabIndex = 160;
         this._llTrash.TabStop = true;
         this._llTrash.Text = "Papierkorb";
         this._llTrash.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlTrashLinkClicked);
         // 
         // _lblCountTrashVolume
         // 
         this._lblCountTrashVolume.AutoSize = true;
         this._lblCountTrashVolume.Location = new System.Drawing.Point(450, 680);
         this._lblCountTrashVolume.Name = "_lblCountTrashVolume";
         this._lblCountTrashVolume.Size = new System.Drawing.Size(16, 13);
         this._lblCountTrashVolume.TabIndex = 155;
         this._lblCountTrashVolume.Text = "...";
         // 
         // label14
         // 
         this.label14.AutoSize = true;
         this.label14.Location = new System.Drawing.Point(294, 660);
         this.label14.Name = "label14";
         this.label14.Size = new System.Drawing.Size(77, 13);
         this.label14.TabIndex = 152;
         this.label14.Text = "Websurrogate ";
         // 
         // _lblCountWebsurrogateVolume
         // 
         this._lblCountWebsurrogateVolume.AutoSize = true;
         this._lblCountWebsurrogateVolume.Location = new System.Drawing.Point(450, 660);
         this._lblCountWebsurrogateVolume.Name = "_lblCountWebsurrogateVolume";
         this._lblCountWebsurrogateVolume.Size = new System.Drawing.Size(16, 13);
         this._lblCountWebsurrogateVolume.TabIndex = 153;
         this._lblCountWebsurrogateVolume.Text = "...";
         // 
         // label58
         // 
         this.label58.AutoSize = true;
         this.label58.Location = new System.Drawing.Point(294, 640);
         this.label58.Name = "label58";
         this.label58.Size = new System.Drawing.Size(105, 13);
         this.label58.TabIndex = 158;
         this.label58.Text = "DSGVO Erklärungen";
         // 
         // _lblCountDsgvoVolume
         // 
         this._lblCountDsgvoVolume.AutoSize = true;
         this._lblCountDsgvoVolume.Location = new System.Drawing.Point(450, 640);
         this._lblCountDsgvoVolume.Name = "_lblCountDsgvoVolume";
         this._lblCountDsgvoVolume.Size = new System.Drawing.Size(16, 13);
         this._lblCountDsgvoVolume.TabIndex = 159;
         this._lblCountDsgvoVolume.Text = "...";
         // 
         // label44
         // 
         this.label44.AutoSize = true;
         this.label44.Location = new System.Drawing.Point(294, 620);
         this.label44.Name = "label44";
         this.label44.Size = new System.Drawing.Size(83, 13);
         this.label44.TabIndex = 85;
         this.label44.Text = "Gesamtvolumen";
         // 
         // _lblCountMbGesamt
         // 
         this._lblCountMbGesamt.AutoSize = true;
         this._lblCountMbGesamt.Location = new System.Drawing.Point(450, 620);
         this._lblCountMbGesamt.Name = "_lblCountMbGesamt";
         this._lblCountMbGesamt.Size = new System.Drawing.Size(16, 13);
         this._lblCountMbGesamt.TabIndex = 86;
         this._lblCountMbGesamt.Text = "...";
         // 
         // label43
         // 
         this.label43.AutoSize = true;
         this.label43.Location = new System.Drawing.Point(294, 600);
         this.label43.Name = "label43";
         this.label43.Size = new System.Drawing.Size(61, 13);
         this.label43.TabIndex = 83;
         this.label43.Text = "Thumbnails";
         // 
         // _lblCountMbThumbs
         // 
         this._lblCountMbThumbs.AutoSize = true;
         this._lblCountMbThumbs.Location = new System.Drawing.Point(450, 600);
         this._lblCountMbThumbs.Name = "_lblCountMbThumbs";
         this._lblCountMbThumbs.Size = new System.Drawing.Size(16, 13);
         this._lblCountMbThumbs.TabIndex = 84;
         this._lblCountMbThumbs.Text = "...";
         // 
         // label42
         // 
         this.label42.AutoSize = true;
         this.label42.Location = new System.Drawing.Point(294, 580);
         this.label42.Name = "label42";
         this.label42.Size = new System.Drawing.Size(38, 13);
         this.label42.TabIndex = 81;
         this.label42.Text = "Assets";
         // 
         // _lblCountMbBilder
         // 
         this._lblCountMbBilder.AutoSize = true;
         this._lblCountMbBilder.Location = new System.Drawing.Point(450, 580);
         this._lblCountMbBilder.Name = "_lblCountMbBilder";
         this._lblCountMbBilder.Size = new System.Drawing.Size(16, 13);
         this._lblCountMbBilder.TabIndex = 82;
         this._lblCountMbBilder.Text = "...";
         // 
         // _llAblageverwaltung
         // 
         this._llAblageverwaltung.AutoSize = true;
         this._llAblageverwaltung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._llAblageverwaltung.Location = new System.Drawing.Point(294, 560);
         this._llAblageverwaltung.Name = "_llAblageverwaltung";
         this._llAblageverwaltung.Size = new System.Drawing.Size(88, 13);
         this._llAblageverwaltung.TabIndex = 103;
         this._llAblageverwaltung.TabStop = true;
         this._llAblageverwaltung.Text = "Datenvolumen";
         this._llAblageverwaltung.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlAblageverwaltungLinkClicked);
         // 
         // label79
         // 
         this.label79.AutoSize = true;
         this.label79.Location = new System.Drawing.Point(294, 520);
         this.label79.Name = "label79";
         this.label79.Size = new System.Drawing.Size(81, 13);
         this.label79.TabIndex = 211;
         this.label79.Text = "ausgeführt von ";
         // 
         // _lblLastAuditUser
         // 
         this._lblLastAuditUser.AutoSize = true;
         this._lblLastAuditUser.Location = new System.Drawing.Point(450, 520);
         this._lblLastAuditUser.Name = "_lblLastAuditUser";
         this._lblLastAuditUser.Size = new System.Drawing.Size(16, 13);
         this._lblLastAuditUser.TabIndex = 212;
         this._lblLastAuditUser.Text = "...";
         // 
         // label78
         // 
         this.label78.AutoSize = true;
         this.label78.Location = new System.Drawing.Point(294, 500);
         this.label78.Name = "label78";
         this.label78.Size = new System.Drawing.Size(64, 13);
         this.label78.TabIndex = 209;
         this.label78.Text = "letztes Audit";
         // 
         // _lblLastAuditDate
         // 
         this._lblLastAuditDate.AutoSize = true;
         this._lblLastAuditDate.Location = new System.Drawing.Point(450, 500);
         this._lblLastAuditDate.Name = "_lblLastAuditDate";
         this._lblLastAuditDate.Size = new System.Drawing.Size(16, 13);
         this._lblLastAuditDate.TabIndex = 210;
         this._lblLastAuditDate.Text = "...";
         // 
         // label73
         // 
         this.label73.AutoSize = true;
         this.label73.Location = new System.Drawing.Point(294, 480);
         this.label73.Name = "label73";
         this.label73.Size = new System.Drawing.Size(118, 13);
         this.label73.TabIndex = 194;
         this.label73.Text = "fehlende Websurrogate";
         // 
         // _lblCountAuditWebsurrogateMissing
         // 
         this._lblCountAuditWebsurrogateMissing.AutoSize = true;
         this._lblCountAuditWebsurrogateMissing.Location = new System.Drawing.Point(450, 480);
         this._lblCountAuditWebsurrogateMissing.Name = "_lblCountAuditWebsurrogateMissing";
         this._lblCountAuditWebsurrogateMissing.Size = new System.Drawing.Size(16, 13);
         this._lblCountAuditWebsurrogateMissing.TabIndex = 215;
         this._lblCountAuditWebsurrogateMissing.TabStop = true;
         this._lblCountAuditWebsurrogateMissing.Text = "...";
         this._lblCountAuditWebsurrogateMissing.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblCountAuditWebsurrogateMissingLinkClicked);
         // 
         // label81
         // 
         this.label81.AutoSize = true;
         this.label81.Location = new System.Drawing.Point(294, 40);
         this.label81.Name = "label81";
         this.label81.Size = new System.Drawing.Size(121, 13);
         this.label81.TabIndex = 216;
         this.label81.Text = "Trend letzte 24 Stunden";
         // 
         // label82
         // 
         this.label82.AutoSize = true;
         this.label82.Location = new System.Drawing.Point(294, 60);
         this.label82.Name = "label82";
         this.label82.Size = new System.Drawing.Size(100, 13);
         this.label82.TabIndex = 217;
         this.label82.Text = "Trend letzte 7 Tage";
         // 
         // _lblTrendHeute
         // 
         this._lblTrendHeute.AutoSize = true;
         this._lblTrendHeute.Location = new System.Drawing.Point(450, 40);
         this._lblTrendHeute.Name = "_lblTrendHeute";
         this._lblTrendHeute.Size = new System.Drawing.Size(16, 13);
         this._lblTrendHeute.TabIndex = 218;
         this._lblTrendHeute.Text = "...";
         // 
         // _lblTrendWoche
         // 
         this._lblTrendWoche.AutoSize = true;
         this._lblTrendWoche.Location = new System.Drawing.Point(450, 60);
         this._lblTrendWoche.Name = "_lblTrendWoche";
         this._lblTrendWoche.Size = new System.Drawing.Size(16, 13);
         this._lblTrendWoche.TabIndex = 219;
         this._lblTrendWoche.Text = "...";
         // 
         // label19
         // 
         this.label19.AutoSize = true;
         this.label19.Location = new System.Drawing.Point(632, 40);
         this.label19.Name = "label19";
         this.label19.Size = new System.Drawing.Size(85, 13);
         this.label19.TabIndex = 18;
         this.label19.Text = "Web / App User";
         // 
         // _lblCountWebUser
         // 
         this._lblCountWebUser.AutoSize = true;
         this._lblCountWebUser.Location = new System.Drawing.Point(790, 40);
         this._lblCountWebUser.Name = "_lblCountWebUser";
         this._lblCountWebUser.Size = new System.Drawing.Size(16, 13);
         this._lblCountWebUser.TabIndex = 37;
         this._lblCountWebUser.Text = "...";
         // 
         // label37
         // 
         this.label37.AutoSize = true;
         this.label37.Location = new System.Drawing.Point(632, 60);
         this.label37.Name = "label37";
         this.label37.Size = new System.Drawing.Size(96, 13);
         this.label37.TabIndex = 74;
         this.label37.Text = "Classic User online";
         // 
         // _lblCountClassicUserOnline
         // 
         this._lblCountClassicUserOnline.AutoSize = true;
         this._lblCountClassicUserOnline.Location = new System.Drawing.Point(790, 60);
         this._lblCountClassicUserOnline.Name = "_lblCountClassicUserOnline";
         this._lblCountClassicUserOnline.Size = new System.Drawing.Size(16, 13);
         this._lblCountClassicUserOnline.TabIndex = 75;
         this._lblCountClassicUserOnline.Text = "...";
         // 
         // label38
         // 
         this.label38.AutoSize = true;
         this.label38.Location = new System.Drawing.Point(632, 80);
         this.label38.Name = "label38";
         this.label38.Size = new System.Drawing.Size(86, 13);
         this.label38.TabIndex = 76;
         this.label38.Text = "Web User online";
         // 
         // _lblCountWebUserOnline
         // 
         this._lblCountWebUserOnline.AutoSize = true;
         this._lblCountWebUserOnline.Location = new System.Drawing.Point(790, 80);
         this._lblCountWebUserOnline.Name = "_lblCountWebUserOnline";
         this._lblCountWebUserOnline.Size = new System.Drawing.Size(16, 13);
         this._lblCountWebUserOnline.TabIndex = 77;
         this._lblCountWebUserOnline.Text = "...";
         // 
         // label23
         // 
         this.label23.AutoSize = true;
         this.label23.Location = new System.Drawing.Point(632, 100);
         this.label23.Name = "label23";
         this.label23.Size = new System.Drawing.Size(82, 13);
         this.label23.TabIndex = 98;
         this.label23.Text = "App User online";
         // 
         // _lblCountAppUserOnline
         // 
         this._lblCountAppUserOnline.AutoSize = true;
         this._lblCountAppUserOnline.Location = new System.Drawing.Point(790, 100);
         this._lblCountAppUserOnline.Name = "_lblCountAppUserOnline";
         this._lblCountAppUserOnline.Size = new System.Drawing.Size(16, 13);
         this._lblCountAppUserOnline.TabIndex = 99;
         this._lblCountAppUserOnline.Text = "...";
         // 
         // label7
         // 
         this.label7.AutoSize = true;
         this.label7.Location = new System.Drawing.Point(3, 40);
         this.label7.Name = "label7";
         this.label7.Size = new System.Drawing.Size(90, 13);
         this.label7.TabIndex = 6;
         this.label7.Text = " - im RAW Format";
         // 
         // _lblCountRaw
         // 
         this._lblCountRaw.AutoSize = true;
         this._lblCountRaw.Location = new System.Drawing.Point(147, 40);
         this._lblCountRaw.Name = "_lblCountRaw";
         this._lblCountRaw.Size = new System.Drawing.Size(16, 13);
         this._lblCountRaw.TabIndex = 24;
         this._lblCountRaw.Text = "...";
         // 
         // _lblLinkGeodata
         // 
         this._lblLinkGeodata.AutoSize = true;
         this._lblLinkGeodata.Location = new System.Drawing.Point(3, 60);
         this._lblLinkGeodata.Name = "_lblLinkGeodata";
         this._lblLinkGeodata.Size = new System.Drawing.Size(79, 13);
         this._lblLinkGeodata.TabIndex = 100;
         this._lblLinkGeodata.TabStop = true;
         this._lblLinkGeodata.Text = " - mit Geodaten";
         this._lblLinkGeodata.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblLinkGeodataLinkClicked);
         // 
         // _lblCountGeoData
         // 
         this._lblCountGeoData.AutoSize = true;
         this._lblCountGeoData.Location = new System.Drawing.Point(147, 60);
         this._lblCountGeoData.Name = "_lblCountGeoData";
         this._lblCountGeoData.Size = new System.Drawing.Size(16, 13);
         this._lblCountGeoData.TabIndex = 101;
         this._lblCountGeoData.Text = "...";
         // 
         // label25
         // 
         this.label25.AutoSize = true;
         this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label25.Location = new System.Drawing.Point(3, 80);
         this.label25.Name = "label25";
         this.label25.Size = new System.Drawing.Size(77, 13);
         this.label25.TabIndex = 95;
         this.label25.Text = "analoge Bilder ";
         // 
         // _lblCountAnalogeBilder
         // 
         this._lblCountAnalogeBilder.AutoSize = true;
         this._lblCountAnalogeBilder.Location = new System.Drawing.Point(147, 80);
         this._lblCountAnalogeBilder.Name = "_lblCountAnalogeBilder";
         this._lblCountAnalogeBilder.Size = new System.Drawing.Size(16, 13);
         this._lblCountAnalogeBilder.TabIndex = 96;
         this._lblCountAnalogeBilder.Text = "...";
         // 
         // label6
         // 
         this.label6.AutoSize = true;
         this.label6.Location = new System.Drawing.Point(3, 100);
         this.label6.Name = "label6";
         this.label6.Size = new System.Drawing.Size(72, 13);
         this.label6.TabIndex = 5;
         this.label6.Text = " - Kunstwerke";
         // 
         // _lblCountKunstwerke
         // 
         this._lblCountKunstwerke.AutoSize = true;
         this._lblCountKunstwerke.Location = new System.Drawing.Point(147, 100);
         this._lblCountKunstwerke.Name = "_lblCountKunstwerke";
         this._lblCountKunstwerke.Size = new System.Drawing.Size(16, 13);
         this._lblCountKunstwerke.TabIndex = 39;
         this._lblCountKunstwerke.Text = "...";
         // 
         // label4
         // 
         this.label4.AutoSize = true;
         this.label4.Location = new System.Drawing.Point(3, 120);
         this.label4.Name = "label4";
         this.label4.Size = new System.Drawing.Size(75, 13);
         this.label4.TabIndex = 3;
         this.label4.Text = " - Papier-Fotos";
         // 
         // _lblCountFotos
         // 
         this._lblCountFotos.AutoSize = true;
         this._lblCountFotos.Location = new System.Drawing.Point(147, 120);
         this._lblCountFotos.Name = "_lblCountFotos";
         this._lblCountFotos.Size = new System.Drawing.Size(16, 13);
         this._lblCountFotos.TabIndex = 25;
         this._lblCountFotos.Text = "...";
         // 
         // label5
         // 
         this.label5.AutoSize = true;
         this.label5.Location = new System.Drawing.Point(3, 140);
         this.label5.Name = "label5";
         this.label5.Size = new System.Drawing.Size(37, 13);
         this.label5.TabIndex = 4;
         this.label5.Text = " - Dias";
         // 
         // _lblCountDias
         // 
         this._lblCountDias.AutoSize = true;
         this._lblCountDias.Location = new System.Drawing.Point(147, 140);
         this._lblCountDias.Name = "_lblCountDias";
         this._lblCountDias.Size = new System.Drawing.Size(16, 13);
         this._lblCountDias.TabIndex = 26;
         this._lblCountDias.Text = "...";
         // 
         // label20
         // 
         this.label20.AutoSize = true;
         this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label20.Location = new System.Drawing.Point(3, 160);
         this.label20.Name = "label20";
         this.label20.Size = new System.Drawing.Size(76, 13);
         this.label20.TabIndex = 19;
         this.label20.Text = "Sonderformate";
         // 
         // _lblCountSonderformate
         // 
         this._lblCountSonderformate.AutoSize = true;
         this._lblCountSonderformate.Location = new System.Drawing.Point(147, 160);
         this._lblCountSonderformate.Name = "_lblCountSonderformate";
         this._lblCountSonderformate.Size = new System.Drawing.Size(16, 13);
         this._lblCountSonderformate.TabIndex = 94;
         this._lblCountSonderformate.Text = "...";
         // 
         // label8
         // 
         this.label8.AutoSize = true;
         this.label8.Location = new System.Drawing.Point(3, 180);
         this.label8.Name = "label8";
         this.label8.Size = new System.Drawing.Size(48, 13);
         this.label8.TabIndex = 7;
         this.label8.Text = " - Audios";
         // 
         // _lblCountAudios
         // 
         this._lblCountAudios.AutoSize = true;
         this._lblCountAudios.Location = new System.Drawing.Point(147, 180);
         this._lblCountAudios.Name = "_lblCountAudios";
         this._lblCountAudios.Size = new System.Drawing.Size(16, 13);
         this._lblCountAudios.TabIndex = 29;
         this._lblCountAudios.Text = "...";
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Location = new System.Drawing.Point(3, 200);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(48, 13);
         this.label2.TabIndex = 1;
         this.label2.Text = " - Videos";
         // 
         // _lblCountVideos
         // 
         this._lblCountVideos.AutoSize = true;
         this._lblCountVideos.Location = new System.Drawing.Point(147, 200);
         this._lblCountVideos.Name = "_lblCountVideos";
         this._lblCountVideos.Size = new System.Drawing.Size(16, 13);
         this._lblCountVideos.TabIndex = 27;
         this._lblCountVideos.Text = "...";
         // 
         // label40
         // 
         this.label40.AutoSize = true;
         this.label40.Location = new System.Drawing.Point(3, 220);
         this.label40.Name = "label40";
         this.label40.Size = new System.Drawing.Size(83, 13);
         this.label40.TabIndex = 40;
         this.label40.Text = " - Websurrogate";
         // 
         // _lblCountWebsurrogate
         // 
         this._lblCountWebsurrogate.AutoSize = true;
         this._lblCountWebsurrogate.Location = new System.Drawing.Point(147, 220);
         this._lblCountWebsurrogate.Name = "_lblCountWebsurrogate";
         this._lblCountWebsurrogate.Size = new System.Drawing.Size(16, 13);
         this._lblCountWebsurrogate.TabIndex = 28;
         this._lblCountWebsurrogate.Text = "...";
         // 
         // label46
         // 
         this.label46.AutoSize = true;
         this.label46.Location = new System.Drawing.Point(3, 240);
         this.label46.Name = "label46";
         this.label46.Size = new System.Drawing.Size(56, 13);
         this.label46.TabIndex = 89;
         this.label46.Text = " - Grafiken";
         // 
         // _lblCountGrafiken
         // 
         this._lblCountGrafiken.AutoSize = true;
         this._lblCountGrafiken.Location = new System.Drawing.Point(147, 240);
         this._lblCountGrafiken.Name = "_lblCountGrafiken";
         this._lblCountGrafiken.Size = new System.Drawing.Size(16, 13);
         this._lblCountGrafiken.TabIndex = 90;
         this._lblCountGrafiken.Text = "...";
         // 
         // label9
         // 
         this.label9.AutoSize = true;
         this.label9.Location = new System.Drawing.Point(3, 260);
         this.label9.Name = "label9";
         this.label9.Size = new System.Drawing.Size(71, 13);
         this.label9.TabIndex = 8;
         this.label9.Text = " - Dokumente";
         // 
         // _lblCountDokumente
         // 
         this._lblCountDokumente.AutoSize = true;
         this._lblCountDokumente.Location = new System.Drawing.Point(147, 260);
         this._lblCountDokumente.Name = "_lblCountDokumente";
         this._lblCountDokumente.Size = new System.Drawing.Size(16, 13);
         this._lblCountDokumente.TabIndex = 30;
         this._lblCountDokumente.Text = "...";
         // 
         // label10
         // 
         this.label10.AutoSize = true;
         this.label10.Location = new System.Drawing.Point(3, 280);
         this.label10.Name = "label10";
         this.label10.Size = new System.Drawing.Size(49, 13);
         this.label10.TabIndex = 9;
         this.label10.Text = " - andere";
         // 
         // _lblCountSonstigeSonderformate
         // 
         this._lblCountSonstigeSonderformate.AutoSize = true;
         this._lblCountSonstigeSonderformate.Location = new System.Drawing.Point(147, 280);
         this._lblCountSonstigeSonderformate.Name = "_lblCountSonstigeSonderformate";
         this._lblCountSonstigeSonderformate.Size = new System.Drawing.Size(16, 13);
         this._lblCountSonstigeSonderformate.TabIndex = 31;
         this._lblCountSonstigeSonderformate.Text = "...";
         // 
         // label59
         // 
         this.label59.AutoSize = true;
         this.label59.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label59.Location = new System.Drawing.Point(3, 320);
         this.label59.Name = "label59";
         this.label59.Size = new System.Drawing.Size(69, 13);
         this.label59.TabIndex = 141;
         this.label59.Text = "Datenbank";
         // 
         // _llSonderformatdefinitionen
         // 
         this._llSonderformatdefinitionen.AutoSize = true;
         this._llSonderformatdefinitionen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._llSonderformatdefinitionen.Location = new System.Drawing.Point(3, 340);
         this._llSonderformatdefinitionen.Name = "_llSonderformatdefinitionen";
         this._llSonderformatdefinitionen.Size = new System.Drawing.Size(129, 13);
         this._llSonderformatdefinitionen.TabIndex = 92;
         this._llSonderformatdefinitionen.TabStop = true;
         this._llSonderformatdefinitionen.Text = "Sonderformat-Definitionen";
         this._llSonderformatdefinitionen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlSonderformatdefinitionenLinkClicked);
         // 
         // _lblCountSonderformatDefinitionen
         // 
         this._lblCountSonderformatDefinitionen.AutoSize = true;
         this._lblCountSonderformatDefinitionen.Location = new System.Drawing.Point(147, 340);
         this._lblCountSonderformatDefinitionen.Name = "_lblCountSonderformatDefinitionen";
         this._lblCountSonderformatDefinitionen.Size = new System.Drawing.Size(16, 13);
         this._lblCountSonderformatDefinitionen.TabIndex = 65;
         this._lblCountSonderformatDefinitionen.Text = "...";
         // 
         // _llKameramarken
         // 
         this._llKameramarken.AutoSize = true;
         this._llKameramarken.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._llKameramarken.Location = new System.Drawing.Point(3, 360);
         this._llKameramarken.Name = "_llKameramarken";
         this._llKameramarken.Size = new System.Drawing.Size(78, 13);
         this._llKameramarken.TabIndex = 104;
         this._llKameramarken.TabStop = true;
         this._llKameramarken.Text = "Kameramarken";
         this._llKameramarken.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlKameramarkenLinkClicked);
         // 
         // _lblCountKameramarken
         // 
         this._lblCountKameramarken.AutoSize = true;
         this._lblCountKameramarken.Location = new System.Drawing.Point(147, 360);
         this._lblCountKameramarken.Name = "_lblCountKameramarken";
         this._lblCountKameramarken.Size = new System.Drawing.Size(16, 13);
         this._lblCountKameramarken.TabIndex = 36;
         this._lblCountKameramarken.Text = "...";
         // 
         // label30
         // 
         this.label30.AutoSize = true;
         this.label30.Location = new System.Drawing.Point(3, 380);
         this.label30.Name = "label30";
         this.label30.Size = new System.Drawing.Size(79, 13);
         this.label30.TabIndex = 63;
         this.label30.Text = "Kameramodelle";
         // 
         // _lblCountKameramodelle
         // 
         this._lblCountKameramodelle.AutoSize = true;
         this._lblCountKameramodelle.Location = new System.Drawing.Point(147, 380);
         this._lblCountKameramodelle.Name = "_lblCountKameramodelle";
         this._lblCountKameramodelle.Size = new System.Drawing.Size(16, 13);
         this._lblCountKameramodelle.TabIndex = 64;
         this._lblCountKameramodelle.Text = "...";
         // 
         // _llDatanbankSchema
         // 
         this._llDatanbankSchema.AutoSize = true;
         this._llDatanbankSchema.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._llDatanbankSchema.Location = new System.Drawing.Point(3, 400);
         this._llDatanbankSchema.Name = "_llDatanbankSchema";
         this._llDatanbankSchema.Size = new System.Drawing.Size(97, 13);
         this._llDatanbankSchema.TabIndex = 148;
         this._llDatanbankSchema.TabStop = true;
         this._llDatanbankSchema.Text = "Datenbankschema";
         this._llDatanbankSchema.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlDatanbankSchemaLinkClicked);
         // 
         // _lblDBSchema
         // 
         this._lblDBSchema.AutoSize = true;
         this._lblDBSchema.Location = new System.Drawing.Point(147, 400);
         this._lblDBSchema.Name = "_lblDBSchema";
         this._lblDBSchema.Size = new System.Drawing.Size(16, 13);
         this._lblDBSchema.TabIndex = 49;
         this._lblDBSchema.Text = "...";
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(3, 420);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(72, 13);
         this.label1.TabIndex = 146;
         this.label1.Text = "System Setup";
         // 
         // _lblSystemSetup
         // 
         this._lblSystemSetup.AutoSize = true;
         this._lblSystemSetup.Location = new System.Drawing.Point(147, 420);
         this._lblSystemSetup.Name = "_lblSystemSetup";
         this._lblSystemSetup.Size = new System.Drawing.Size(16, 13);
         this._lblSystemSetup.TabIndex = 147;
         this._lblSystemSetup.Text = "...";
         // 
         // _llLastChange
         // 
         this._llLastChange.AutoSize = true;
         this._llLastChange.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._llLastChange.Location = new System.Drawing.Point(3, 440);
         this._llLastChange.Name = "_llLastChange";
         this._llLastChange.Size = new System.Drawing.Size(81, 13);
         this._llLastChange.TabIndex = 145;
         this._llLastChange.TabStop = true;
         this._llLastChange.Text = "letzte Änderung";
         this._llLastChange.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblLastChangeLinkClicked);
         // 
         // _lblLastChangeDate
         // 
         this._lblLastChangeDate.AutoSize = true;
         this._lblLastChangeDate.Location = new System.Drawing.Point(147, 440);
         this._lblLastChangeDate.Name = "_lblLastChangeDate";
         this._lblLastChangeDate.Size = new System.Drawing.Size(16, 13);
         this._lblLastChangeDate.TabIndex = 125;
         this._lblLastChangeDate.Text = "...";
         // 
         // label52
         // 
         this.label52.AutoSize = true;
         this.label52.Location = new System.Drawing.Point(3, 460);
         this.label52.Name = "label52";
         this.label52.Size = new System.Drawing.Size(52, 13);
         this.label52.TabIndex = 128;
         this.label52.Text = "Zeitpunkt";
         // 
         // _lblTimeLastChange
         // 
         this._lblTimeLastChange.AutoSize = true;
         this._lblTimeLastChange.Location = new System.Drawing.Point(147, 460);
         this._lblTimeLastChange.Name = "_lblTimeLastChange";
         this._lblTimeLastChange.Size = new System.Drawing.Size(16, 13);
         this._lblTimeLastChange.TabIndex = 129;
         this._lblTimeLastChange.Text = "...";
         // 
         // label51
         // 
         this.label51.AutoSize = true;
         this.label51.Location = new System.Drawing.Point(3, 480);
         this.label51.Name = "label51";
         this.label51.Size = new System.Drawing.Size(50, 13);
         this.label51.TabIndex = 126;
         this.label51.Text = "von User";
         // 
         // _lblLastChangingUser
         // 
         this._lblLastChangingUser.AutoSize = true;
         this._lblLastChangingUser.Location = new System.Drawing.Point(147, 480);
         this._lblLastChangingUser.Name = "_lblLastChangingUser";
         this._lblLastChangingUser.Size = new System.Drawing.Size(16, 13);
         this._lblLastChangingUser.TabIndex = 127;
         this._lblLastChangingUser.Text = "...";
         // 
         // label39
         // 
         this.label39.AutoSize = true;
         this.label39.Location = new System.Drawing.Point(3, 500);
         this.label39.Name = "label39";
         this.label39.Size = new System.Drawing.Size(82, 13);
         this.label39.TabIndex = 78;
         this.label39.Text = "Backup Medien";
         // 
         // _lblCountBackupMedien
         // 
         this._lblCountBackupMedien.AutoSize = true;
         this._lblCountBackupMedien.Location = new System.Drawing.Point(147, 500);
         this._lblCountBackupMedien.Name = "_lblCountBackupMedien";
         this._lblCountBackupMedien.Size = new System.Drawing.Size(16, 13);
         this._lblCountBackupMedien.TabIndex = 79;
         this._lblCountBackupMedien.Text = "...";
         // 
         // _llLizenzen
         // 
         this._llLizenzen.AutoSize = true;
         this._llLizenzen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._llLizenzen.Location = new System.Drawing.Point(3, 540);
         this._llLizenzen.Name = "_llLizenzen";
         this._llLizenzen.Size = new System.Drawing.Size(57, 13);
         this._llLizenzen.TabIndex = 144;
         this._llLizenzen.TabStop = true;
         this._llLizenzen.Text = "Lizenzen";
         this._llLizenzen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlLizenzenLinkClicked);
         // 
         // label60
         // 
         this.label60.AutoSize = true;
         this.label60.Location = new System.Drawing.Point(3, 560);
         this.label60.Name = "label60";
         this.label60.Size = new System.Drawing.Size(71, 13);
         this.label60.TabIndex = 142;
         this.label60.Text = "mivenia Classic";
         // 
         // _lblLicenseClassic
         // 
         this._lblLicenseClassic.AutoSize = true;
         this._lblLicenseClassic.Location = new System.Drawing.Point(147, 560);
         this._lblLicenseClassic.Name = "_lblLicenseClassic";
         this._lblLicenseClassic.Size = new System.Drawing.Size(16, 13);
         this._lblLicenseClassic.TabIndex = 143;
         this._lblLicenseClassic.Text = "...";
         // 
         // label54
         // 
         this.label54.AutoSize = true;
         this.label54.Location = new System.Drawing.Point(3, 580);
         this.label54.Name = "label54";
         this.label54.Size = new System.Drawing.Size(95, 13);
         this.label54.TabIndex = 131;
         this.label54.Text = "Datenschutzdialog";
         // 
         // _lblLicenseDsgvo
         // 
         this._lblLicenseDsgvo.AutoSize = true;
         this._lblLicenseDsgvo.Location = new System.Drawing.Point(147, 580);
         this._lblLicenseDsgvo.Name = "_lblLicenseDsgvo";
         this._lblLicenseDsgvo.Size = new System.Drawing.Size(16, 13);
         this._lblLicenseDsgvo.TabIndex = 136;
         this._lblLicenseDsgvo.Text = "...";
         // 
         // _lblLicenseADSManager
         // 
         this._lblLicenseADSManager.AutoSize = true;
         this._lblLicenseADSManager.Location = new System.Drawing.Point(147, 600);
         this._lblLicenseADSManager.Name = "_lblLicenseADSManager";
         this._lblLicenseADSManager.Size = new System.Drawing.Size(16, 13);
         this._lblLicenseADSManager.TabIndex = 137;
         this._lblLicenseADSManager.Text = "...";
         // 
         // label56
         // 
         this.label56.AutoSize = true;
         this.label56.Location = new System.Drawing.Point(3, 620);
         this.label56.Name = "label56";
         this.label56.Size = new System.Drawing.Size(43, 13);
         this.label56.TabIndex = 133;
         this.label56.Text = "Cockpit";
         // 
         // label55
         // 
         this.label55.AutoSize = true;
         this.label55.Location = new System.Drawing.Point(3, 600);
         this.label55.Name = "label55";
         this.label55.Size = new System.Drawing.Size(74, 13);
         this.label55.TabIndex = 132;
         this.label55.Text = "ADS Manager";
         // 
         // _lblLicenseCockpit
         // 
         this._lblLicenseCockpit.AutoSize = true;
         this._lblLicenseCockpit.Location = new System.Drawing.Point(147, 620);
         this._lblLicenseCockpit.Name = "_lblLicenseCockpit";
         this._lblLicenseCockpit.Size = new System.Drawing.Size(16, 13);
         this._lblLicenseCockpit.TabIndex = 138;
         this._lblLicenseCockpit.Text = "...";
         // 
         // label57
         // 
         this.label57.AutoSize = true;
         this.label57.Location = new System.Drawing.Point(3, 640);
         this.label57.Name = "label57";
         this.label57.Size = new System.Drawing.Size(26, 13);
         this.label57.TabIndex = 134;
         this.label57.Text = "App";
         // 
         // _lblLicenseApp
         // 
         this._lblLicenseApp.AutoSize = true;
         this._lblLicenseApp.Location = new System.Drawing.Point(147, 640);
         this._lblLicenseApp.Name = "_lblLicenseApp";
         this._lblLicenseApp.Size = new System.Drawing.Size(16, 13);
         this._lblLicenseApp.TabIndex = 139;
         this._lblLicenseApp.Text = "...";
         // 
         // label75
         // 
         this.label75.AutoSize = true;
         this.label75.Location = new System.Drawing.Point(3, 660);
         this.label75.Name = "label75";
         this.label75.Size = new System.Drawing.Size(31, 13);
         this.label75.TabIndex = 198;
         this.label75.Text = "Audit";
         // 
         // _lblLicenseAudit
         // 
         this._lblLicenseAudit.AutoSize = true;
         this._lblLicenseAudit.Location = new System.Drawing.Point(147, 660);
         this._lblLicenseAudit.Name = "_lblLicenseAudit";
         this._lblLicenseAudit.Size = new System.Drawing.Size(16, 13);
         this._lblLicenseAudit.TabIndex = 199;
         this._lblLicenseAudit.Text = "...";
         // 
         // label53
         // 
         this.label53.AutoSize = true;
         this.label53.Location = new System.Drawing.Point(3, 680);
         this.label53.Name = "label53";
         this.label53.Size = new System.Drawing.Size(64, 13);
         this.label53.TabIndex = 130;
         this.label53.Text = "Autotagging";
         // 
         // _lblLicenseTaggingEngine
         // 
         this._lblLicenseTaggingEngine.AutoSize = true;
         this._lblLicenseTaggingEngine.Location = new System.Drawing.Point(147, 680);
         this._lblLicenseTaggingEngine.Name = "_lblLicenseTaggingEngine";
         this._lblLicenseTaggingEngine.Size = new System.Drawing.Size(16, 13);
         this._lblLicenseTaggingEngine.TabIndex = 135;
         this._lblLicenseTaggingEngine.Text = "...";
         // 
         // _llSichtbarkeitsgruppen
         // 
         this._llSichtbarkeitsgruppen.AutoSize = true;
         this._llSichtbarkeitsgruppen.Location = new System.Drawing.Point(632, 120);
         this._llSichtbarkeitsgruppen.Name = "_llSichtbarkeitsgruppen";
         this._llSichtbarkeitsgruppen.Size = new System.Drawing.Size(107, 13);
         this._llSichtbarkeitsgruppen.TabIndex = 91;
         this._llSichtbarkeitsgruppen.TabStop = true;
         this._llSichtbarkeitsgruppen.Text = "Sichtbarkeitsgruppen";
         this._llSichtbarkeitsgruppen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlSichtbarkeitsgruppenLinkClicked);
         // 
         // _lblCountSichtbarkeitsgruppen
         // 
         this._lblCountSichtbarkeitsgruppen.AutoSize = true;
         this._lblCountSichtbarkeitsgruppen.Location = new System.Drawing.Point(790, 120);
         this._lblCountSichtbarkeitsgruppen.Name = "_lblCountSichtbarkeitsgruppen";
         this._lblCountSichtbarkeitsgruppen.Size = new System.Drawing.Size(16, 13);
         this._lblCountSichtbarkeitsgruppen.TabIndex = 61;
         this._lblCountSichtbarkeitsgruppen.Text = "...";
         // 
         // _llDsgvo
         // 
         this._llDsgvo.AutoSize = true;
         this._llDsgvo.Enabled = false;
         this._llDsgvo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._llDsgvo.Location = new System.Drawing.Point(632, 160);
         this._llDsgvo.Name = "_llDsgvo";
         this._llDsgvo.Size = new System.Drawing.Size(50, 13);
         this._llDsgvo.TabIndex = 102;
         this._llDsgvo.TabStop = true;
         this._llDsgvo.Text = "DSGVO";
         this._llDsgvo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlDsgvoLinkClicked);
         // 
         // label34
         // 
         this.label34.AutoSize = true;
         this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label34.Location = new System.Drawing.Point(632, 180);
         this.label34.Name = "label34";
         this.label34.Size = new System.Drawing.Size(132, 13);
         this.label34.TabIndex = 121;
         this.label34.Text = "Einverständniserklärungen";
         // 
         // label35
         // 
         this.label35.AutoSize = true;
         this.label35.Location = new System.Drawing.Point(632, 200);
         this.label35.Name = "label35";
         this.label35.Size = new System.Drawing.Size(103, 13);
         this.label35.TabIndex = 70;
         this.label35.Text = " - bereits abgelaufen";
         // 
         // label49
         // 
         this.label49.AutoSize = true;
         this.label49.Location = new System.Drawing.Point(632, 220);
         this.label49.Name = "label49";
         this.label49.Size = new System.Drawing.Size(121, 13);
         this.label49.TabIndex = 122;
         this.label49.Text = " - nächstes Ablaufdatum";
         // 
         // label36
         // 
         this.label36.AutoSize = true;
         this.label36.Location = new System.Drawing.Point(632, 240);
         this.label36.Name = "label36";
         this.label36.Size = new System.Drawing.Size(45, 13);
         this.label36.TabIndex = 72;
         this.label36.Text = "Urheber";
         // 
         // _lblCountDsgvoEinverstaendniserklaerungen
         // 
         this._lblCountDsgvoEinverstaendniserklaerungen.AutoSize = true;
         this._lblCountDsgvoEinverstaendniserklaerungen.Location = new System.Drawing.Point(790, 180);
         this._lblCountDsgvoEinverstaendniserklaerungen.Name = "_lblCountDsgvoEinverstaendniserklaerungen";
         this._lblCountDsgvoEinverstaendniserklaerungen.Size = new System.Drawing.Size(16, 13);
         this._lblCountDsgvoEinverstaendniserklaerungen.TabIndex = 47;
         this._lblCountDsgvoEinverstaendniserklaerungen.Text = "...";
         // 
         // _lblCountDsgvoEinverstaendniserklaerungenAbgelaufen
         // 
         this._lblCountDsgvoEinverstaendniserklaerungenAbgelaufen.AutoSize = true;
         this._lblCountDsgvoEinverstaendniserklaerungenAbgelaufen.Location = new System.Drawing.Point(790, 200);
         this._lblCountDsgvoEinverstaendniserklaerungenAbgelaufen.Name = "_lblCountDsgvoEinverstaendniserklaerungenAbgelaufen";
         this._lblCountDsgvoEinverstaendniserklaerungenAbgelaufen.Size = new System.Drawing.Size(16, 13);
         this._lblCountDsgvoEinverstaendniserklaerungenAbgelaufen.TabIndex = 71;
         this._lblCountDsgvoEinverstaendniserklaerungenAbgelaufen.Text = "...";
         // 
         // _lblCountDsgvoNextAlbaufDatum
         // 
         this._lblCountDsgvoNextAlbaufDatum.AutoSize = true;
         this._lblCountDsgvoNextAlbaufDatum.Location = new System.Drawing.Point(790, 220);
         this._lblCountDsgvoNextAlbaufDatum.Name = "_lblCountDsgvoNextAlbaufDatum";
         this._lblCountDsgvoNextAlbaufDatum.Size = new System.Drawing.Size(16, 13);
         this._lblCountDsgvoNextAlbaufDatum.TabIndex = 123;
         this._lblCountDsgvoNextAlbaufDatum.Text = "...";
         // 
         // _lblCountUrheber
         // 
         this._lblCountUrheber.AutoSize = true;
         this._lblCountUrheber.Location = new System.Drawing.Point(790, 240);
         this._lblCountUrheber.Name = "_lblCountUrheber";
         this._lblCountUrheber.Size = new System.Drawing.Size(16, 13);
         this._lblCountUrheber.TabIndex = 73;
         this._lblCountUrheber.Text = "...";
         // 
         // label11
         // 
         this.label11.AutoSize = true;
         this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label11.Location = new System.Drawing.Point(632, 280);
         this.label11.Name = "label11";
         this.label11.Size = new System.Drawing.Size(60, 13);
         this.label11.TabIndex = 151;
         this.label11.Text = "Personen";
         // 
         // label17
         // 
         this.label17.AutoSize = true;
         this.label17.Location = new System.Drawing.Point(632, 300);
         this.label17.Name = "label17";
         this.label17.Size = new System.Drawing.Size(110, 13);
         this.label17.TabIndex = 16;
         this.label17.Text = "abgebildete Personen";
         // 
         // _lblCountPersonen
         // 
         this._lblCountPersonen.AutoSize = true;
         this._lblCountPersonen.Location = new System.Drawing.Point(790, 300);
         this._lblCountPersonen.Name = "_lblCountPersonen";
         this._lblCountPersonen.Size = new System.Drawing.Size(16, 13);
         this._lblCountPersonen.TabIndex = 35;
         this._lblCountPersonen.Text = "...";
         // 
         // label45
         // 
         this.label45.AutoSize = true;
         this.label45.Location = new System.Drawing.Point(632, 320);
         this.label45.Name = "label45";
         this.label45.Size = new System.Drawing.Size(116, 13);
         this.label45.TabIndex = 87;
         this.label45.Text = "Person mit Erklärungen";
         // 
         // _lblCountBetroffenePersonen
         // 
         this._lblCountBetroffenePersonen.AutoSize = true;
         this._lblCountBetroffenePersonen.Location = new System.Drawing.Point(790, 320);
         this._lblCountBetroffenePersonen.Name = "_lblCountBetroffenePersonen";
         this._lblCountBetroffenePersonen.Size = new System.Drawing.Size(16, 13);
         this._lblCountBetroffenePersonen.TabIndex = 88;
         this._lblCountBetroffenePersonen.Text = "...";
         // 
         // label3
         // 
         this.label3.AutoSize = true;
         this.label3.Location = new System.Drawing.Point(632, 340);
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size(44, 13);
         this.label3.TabIndex = 149;
         this.label3.Text = "Autoren";
         // 
         // _lblCountAutoren
         // 
         this._lblCountAutoren.AutoSize = true;
         this._lblCountAutoren.Location = new System.Drawing.Point(790, 340);
         this._lblCountAutoren.Name = "_lblCountAutoren";
         this._lblCountAutoren.Size = new System.Drawing.Size(16, 13);
         this._lblCountAutoren.TabIndex = 150;
         this._lblCountAutoren.Text = "...";
         // 
         // _lblHeaderMarkierungen
         // 
         this._lblHeaderMarkierungen.AutoSize = true;
         this._lblHeaderMarkierungen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._lblHeaderMarkierungen.Location = new System.Drawing.Point(632, 380);
         this._lblHeaderMarkierungen.Name = "_lblHeaderMarkierungen";
         this._lblHeaderMarkierungen.Size = new System.Drawing.Size(84, 13);
         this._lblHeaderMarkierungen.TabIndex = 105;
         this._lblHeaderMarkierungen.Text = "Markierungen";
         // 
         // _lblCountMarkedAll
         // 
         this._lblCountMarkedAll.AutoSize = true;
         this._lblCountMarkedAll.Location = new System.Drawing.Point(790, 380);
         this._lblCountMarkedAll.Name = "_lblCountMarkedAll";
         this._lblCountMarkedAll.Size = new System.Drawing.Size(16, 13);
         this._lblCountMarkedAll.TabIndex = 114;
         this._lblCountMarkedAll.Text = "...";
         // 
         // label47
         // 
         this.label47.AutoSize = true;
         this.label47.Location = new System.Drawing.Point(632, 400);
         this.label47.Name = "label47";
         this.label47.Size = new System.Drawing.Size(50, 13);
         this.label47.TabIndex = 117;
         this.label47.Text = "von User";
         // 
         // _lblCountCurrentUser
         // 
         this._lblCountCurrentUser.AutoSize = true;
         this._lblCountCurrentUser.Location = new System.Drawing.Point(790, 400);
         this._lblCountCurrentUser.Name = "_lblCountCurrentUser";
         this._lblCountCurrentUser.Size = new System.Drawing.Size(16, 13);
         this._lblCountCurrentUser.TabIndex = 118;
         this._lblCountCurrentUser.Text = "...";
         // 
         // label13
         // 
         this.label13.AutoSize = true;
         this.label13.Location = new System.Drawing.Point(632, 420);
         this.label13.Name = "label13";
         this.label13.Size = new System.Drawing.Size(33, 13);
         this.label13.TabIndex = 106;
         this.label13.Text = "Bilder";
         // 
         // _lblCountMarkedImages
         // 
         this._lblCountMarkedImages.AutoSize = true;
         this._lblCountMarkedImages.Location = new System.Drawing.Point(790, 420);
         this._lblCountMarkedImages.Name = "_lblCountMarkedImages";
         this._lblCountMarkedImages.Size = new System.Drawing.Size(16, 13);
         this._lblCountMarkedImages.TabIndex = 110;
         this._lblCountMarkedImages.Text = "...";
         // 
         // label22
         // 
         this.label22.AutoSize = true;
         this.label22.Location = new System.Drawing.Point(632, 440);
         this.label22.Name = "label22";
         this.label22.Size = new System.Drawing.Size(68, 13);
         this.label22.TabIndex = 163;
         this.label22.Text = "RAW Format";
         // 
         // _lblCountMarkedRawImages
         // 
         this._lblCountMarkedRawImages.AutoSize = true;
         this._lblCountMarkedRawImages.Location = new System.Drawing.Point(790, 440);
         this._lblCountMarkedRawImages.Name = "_lblCountMarkedRawImages";
         this._lblCountMarkedRawImages.Size = new System.Drawing.Size(16, 13);
         this._lblCountMarkedRawImages.TabIndex = 164;
         this._lblCountMarkedRawImages.Text = "...";
         // 
         // label33
         // 
         this.label33.AutoSize = true;
         this.label33.Location = new System.Drawing.Point(632, 460);
         this.label33.Name = "label33";
         this.label33.Size = new System.Drawing.Size(90, 13);
         this.label33.TabIndex = 109;
         this.label33.Text = "Bilder mit DSGVO";
         // 
         // _lblCountMarkedDsgvoImages
         // 
         this._lblCountMarkedDsgvoImages.AutoSize = true;
         this._lblCountMarkedDsgvoImages.Location = new System.Drawing.Point(790, 460);
         this._lblCountMarkedDsgvoImages.Name = "_lblCountMarkedDsgvoImages";
         this._lblCountMarkedDsgvoImages.Size = new System.Drawing.Size(16, 13);
         this._lblCountMarkedDsgvoImages.TabIndex = 113;
         this._lblCountMarkedDsgvoImages.Text = "...";
         // 
         // label31
         // 
         this.label31.AutoSize = true;
         this.label31.Location = new System.Drawing.Point(632, 480);
         this.label31.Name = "label31";
         this.label31.Size = new System.Drawing.Size(62, 13);
         this.label31.TabIndex = 108;
         this.label31.Text = "Dokumente";
         // 
         // _lblCountMarkedDocuments
         // 
         this._lblCountMarkedDocuments.AutoSize = true;
         this._lblCountMarkedDocuments.Location = new System.Drawing.Point(790, 480);
         this._lblCountMarkedDocuments.Name = "_lblCountMarkedDocuments";
         this._lblCountMarkedDocuments.Size = new System.Drawing.Size(16, 13);
         this._lblCountMarkedDocuments.TabIndex = 112;
         this._lblCountMarkedDocuments.Text = "...";
         // 
         // label41
         // 
         this.label41.AutoSize = true;
         this.label41.Location = new System.Drawing.Point(632, 500);
         this.label41.Name = "label41";
         this.label41.Size = new System.Drawing.Size(39, 13);
         this.label41.TabIndex = 115;
         this.label41.Text = "Audios";
         // 
         // _lblCountMarkedAudios
         // 
         this._lblCountMarkedAudios.AutoSize = true;
         this._lblCountMarkedAudios.Location = new System.Drawing.Point(790, 500);
         this._lblCountMarkedAudios.Name = "_lblCountMarkedAudios";
         this._lblCountMarkedAudios.Size = new System.Drawing.Size(16, 13);
         this._lblCountMarkedAudios.TabIndex = 116;
         this._lblCountMarkedAudios.Text = "...";
         // 
         // label29
         // 
         this.label29.AutoSize = true;
         this.label29.Location = new System.Drawing.Point(632, 520);
         this.label29.Name = "label29";
         this.label29.Size = new System.Drawing.Size(39, 13);
         this.label29.TabIndex = 107;
         this.label29.Text = "Videos";
         // 
         // _lblCountMarkedVideos
         // 
         this._lblCountMarkedVideos.AutoSize = true;
         this._lblCountMarkedVideos.Location = new System.Drawing.Point(790, 520);
         this._lblCountMarkedVideos.Name = "_lblCountMarkedVideos";
         this._lblCountMarkedVideos.Size = new System.Drawing.Size(16, 13);
         this._lblCountMarkedVideos.TabIndex = 111;
         this._lblCountMarkedVideos.Text = "...";
         // 
         // label50
         // 
         this.label50.AutoSize = true;
         this.label50.Location = new System.Drawing.Point(632, 540);
         this.label50.Name = "label50";
         this.label50.Size = new System.Drawing.Size(47, 13);
         this.label50.TabIndex = 165;
         this.label50.Text = "Grafiken";
         // 
         // _lblCountMarkedGraphic
         // 
         this._lblCountMarkedGraphic.AutoSize = true;
         this._lblCountMarkedGraphic.Location = new System.Drawing.Point(790, 540);
         this._lblCountMarkedGraphic.Name = "_lblCountMarkedGraphic";
         this._lblCountMarkedGraphic.Size = new System.Drawing.Size(16, 13);
         this._lblCountMarkedGraphic.TabIndex = 166;
         this._lblCountMarkedGraphic.Text = "...";
         // 
         // label61
         // 
         this.label61.AutoSize = true;
         this.label61.Location = new System.Drawing.Point(632, 560);
         this.label61.Name = "label61";
         this.label61.Size = new System.Drawing.Size(40, 13);
         this.label61.TabIndex = 167;
         this.label61.Text = "andere";
         // 
         // _lblCountMarkedOther
         // 
         this._lblCountMarkedOther.AutoSize = true;
         this._lblCountMarkedOther.Location = new System.Drawing.Point(790, 560);
         this._lblCountMarkedOther.Name = "_lblCountMarkedOther";
         this._lblCountMarkedOther.Size = new System.Drawing.Size(16, 13);
         this._lblCountMarkedOther.TabIndex = 168;
         this._lblCountMarkedOther.Text = "...";
         // 
         // _llVerknuepfungen
         // 
         this._llVerknuepfungen.AutoSize = true;
         this._llVerknuepfungen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._llVerknuepfungen.Location = new System.Drawing.Point(632, 600);
         this._llVerknuepfungen.Name = "_llVerknuepfungen";
         this._llVerknuepfungen.Size = new System.Drawing.Size(93, 13);
         this._llVerknuepfungen.TabIndex = 93;
         this._llVerknuepfungen.TabStop = true;
         this._llVerknuepfungen.Text = "Verknüpfungen";
         this._llVerknuepfungen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlVerknuepfungenLinkClicked);
         // 
         // label24
         // 
         this.label24.AutoSize = true;
         this.label24.Location = new System.Drawing.Point(632, 620);
         this.label24.Name = "label24";
         this.label24.Size = new System.Drawing.Size(120, 13);
         this.label24.TabIndex = 52;
         this.label24.Text = "verknüpfte Schlagworte";
         // 
         // label26
         // 
         this.label26.AutoSize = true;
         this.label26.Location = new System.Drawing.Point(632, 640);
         this.label26.Name = "label26";
         this.label26.Size = new System.Drawing.Size(112, 13);
         this.label26.TabIndex = 54;
         this.label26.Text = "verknüpfte Kategorien";
         // 
         // label27
         // 
         this.label27.AutoSize = true;
         this.label27.Location = new System.Drawing.Point(632, 660);
         this.label27.Name = "label27";
         this.label27.Size = new System.Drawing.Size(81, 13);
         this.label27.TabIndex = 55;
         this.label27.Text = "verknüpfte Orte";
         // 
         // label28
         // 
         this.label28.AutoSize = true;
         this.label28.Location = new System.Drawing.Point(632, 680);
         this.label28.Name = "label28";
         this.label28.Size = new System.Drawing.Size(106, 13);
         this.label28.TabIndex = 56;
         this.label28.Text = "verknüpfte Personen";
         // 
         // _lblCountLinkedWords
         // 
         this._lblCountLinkedWords.AutoSize = true;
         this._lblCountLinkedWords.Location = new System.Drawing.Point(790, 620);
         this._lblCountLinkedWords.Name = "_lblCountLinkedWords";
         this._lblCountLinkedWords.Size = new System.Drawing.Size(16, 13);
         this._lblCountLinkedWords.TabIndex = 41;
         this._lblCountLinkedWords.Text = "...";
         // 
         // _lblCountLinkedCategories
         // 
         this._lblCountLinkedCategories.AutoSize = true;
         this._lblCountLinkedCategories.Location = new System.Drawing.Point(790, 640);
         this._lblCountLinkedCategories.Name = "_lblCountLinkedCategories";
         this._lblCountLinkedCategories.Size = new System.Drawing.Size(16, 13);
         this._lblCountLinkedCategories.TabIndex = 57;
         this._lblCountLinkedCategories.Text = "...";
         // 
         // _lblCountLinkedLocations
         // 
         this._lblCountLinkedLocations.AutoSize = true;
         this._lblCountLinkedLocations.Location = new System.Drawing.Point(790, 660);
         this._lblCountLinkedLocations.Name = "_lblCountLinkedLocations";
         this._lblCountLinkedLocations.Size = new System.Drawing.Size(16, 13);
         this._lblCountLinkedLocations.TabIndex = 58;
         this._lblCountLinkedLocations.Text = "...";
         // 
         // _lblCountLinkedPersons
         // 
         this._lblCountLinkedPersons.AutoSize = true;
         this._lblCountLinkedPersons.Location = new System.Drawing.Point(790, 680);
         this._lblCountLinkedPersons.Name = "_lblCountLinkedPersons";
         this._lblCountLinkedPersons.Size = new System.Drawing.Size(16, 13);
         this._lblCountLinkedPersons.TabIndex = 59;
         this._lblCountLinkedPersons.Text = "...";
         // 
         // _llHardware
         // 
         this._llHardware.AutoSize = true;
         this._llHardware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._llHardware.Location = new System.Drawing.Point(3, 780);
         this._llHardware.Name = "_llHardware";
         this._llHardware.Size = new System.Drawing.Size(93, 13);
         this._llHardware.TabIndex = 162;
         this._llHardware.TabStop = true;
         this._llHardware.Text = "HW Auslastung ...";
         this._llHardware.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnHardwareReadLinkClicked);
         // 
         // label83
         // 
         this.label83.AutoSize = true;
         this.label83.Location = new System.Drawing.Point(3, 740);
         this.label83.Name = "label83";
         this.label83.Size = new System.Drawing.Size(66, 13);
         this.label83.TabIndex = 220;
         this.label83.Text = "DB2 Version";
         // 
         // _lblVersionDB2
         // 
         this._lblVersionDB2.AutoSize = true;
         this._lblVersionDB2.Location = new System.Drawing.Point(147, 740);
         this._lblVersionDB2.Name = "_lblVersionDB2";
         this._lblVersionDB2.Size = new System.Drawing.Size(16, 13);
         this._lblVersionDB2.TabIndex = 221;
         this._lblVersionDB2.Text = "...";
         // 
         // _lblHeader
         // 
         this._lblHeader.AutoSize = true;
         this._lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._lblHeader.Location = new System.Drawing.Point(12, 8);
         this._lblHeader.Name = "_lblHeader";
         this._lblHeader.Size = new System.Drawing.Size(334, 20);
         this._lblHeader.TabIndex = 0;
         this._lblHeader.Text = "Datenbankstatus - bitte aktualisieren...";
         // 
         // label12
         // 
         this.label12.AutoSize = true;
         this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label12.Location = new System.Drawing.Point(12, 5);
         this.label12.Name = "label12";
         this.label12.Size = new System.Drawing.Size(169, 20);
         this.label12.TabIndex = 2;
         this.label12.Text = "Cockpit Funktionen";
         // 
         // label84
         // 
         this.label84.AutoSize = true;
         this.label84.Location = new System.Drawing.Point(3, 700);
         this.label84.Name = "label84";
         this.label84.Size = new System.Drawing.Size(30, 13);
         this.label84.TabIndex = 222;
         this.label84.Text = "Web";
         // 
         // _lblLicenseWeb
         // 
         this._lblLicenseWeb.AutoSize = true;
         this._lblLicenseWeb.Location = new System.Drawing.Point(147, 700);
         this._lblLicenseWeb.Name = "_lblLicenseWeb";
         this._lblLicenseWeb.Size = new System.Drawing.Size(16, 13);
         this._lblLicenseWeb.TabIndex = 223;
         this._lblLicenseWeb.Text = "...";
         // 
         // DlgOverview
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.BackColor = System.Drawing.SystemColors.ControlLight;
         this.ClientSize = new System.Drawing.Size(956, 831);
         this.Controls.Add(this.splitContainer1);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "DlgOverview";
         this.Text = "dlgOption1";
         this.flowLayoutPanel1.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this._btnKonfiguration)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._btnAdministration)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._btnWerkzeuge)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._btnExtras)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._btnLookup)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._btnTipps)).EndInit();
         this.splitContainer1.Panel1.ResumeLayout(false);
         this.splitContainer1.Panel1.PerformLayout();
         this.splitContainer1.Panel2.ResumeLayout(false);
         this.splitContainer1.Panel2.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
         this.splitContainer1.ResumeLayout(false);
         this._panelData.ResumeLayout(false);
         this._panelData.PerformLayout();
         this.ResumeLayout(false);

      }

      #endregion

      #region members

      private FlowLayoutPanel flowLayoutPanel1;

      private XPictureBox _btnKonfiguration;

      private XPictureBox _btnAdministration;

      private XPictureBox _btnWerkzeuge;

      private SplitContainer splitContainer1;
      /// <summary>
      /// Its designer text asks for a refresh; UpdateDbStatus replaces it with the plain heading on
      /// the first refresh.
      /// </summary>
      private Label _lblHeader;
      private Label label12;
      /// <summary>
      /// Disabled for the duration of a refresh and re-enabled by the completion handler.
      /// </summary>
      private FramelessImageButton _btnRefresh;
      private XPictureBox _btnExtras;
      /// <summary>
      /// Its Enabled state is what TippsAvailable reports, toggled by OnAppTippShown.
      /// </summary>
      private XPictureBox _btnTipps;
      private XPictureBox _btnLookup;
      /// <summary>
      /// The eight-column table of captions and values. CollectLabels reaches its labels through
      /// splitContainer1 and Panel1.
      /// </summary>
      private TableLayoutPanel _panelData;
      private Label label7;
      private Label label233;
      private Label label15;
      private Label label16;
      private Label _lblCountRaw;
		private Label _lblCountDigitalbilder;
      private Label label21;
      private Label _lblHeaderObjekte;
      private Label _lblCountKategorien;
      private Label _lblCountOrte;
      private Label _lblCountSchlagworte;
      private Label label10;
      private Label _lblCountBilderGesamt;
      private Label _lblCountSonstigeSonderformate;
      private Label label9;
      private Label label46;
      private Label label2;
      private Label _lblCountVideos;
      private Label label8;
      private Label _lblCountAudios;
      private Label label20;
      private Label _lblCountSonderformate;
      private Label label5;
      private Label _lblCountDias;
      private Label label4;
      private Label _lblCountFotos;
      private Label label6;
      private Label _lblCountKunstwerke;
      private Label label25;
      private Label _lblCountAnalogeBilder;
      /// <summary>
      /// A LinkLabel without the _lblCount prefix, so ClearOverview disables it but leaves its
      /// caption text alone.
      /// </summary>
      private LinkLabel _lblLinkGeodata;
      private Label _lblCountGeoData;
      private LinkLabel _llUser;
      private Label label18;
      private Label _lblCountClassicUser;
      private Label _lblCountWebUserOnline;
      private Label label23;
      private Label _lblCountAppUserOnline;
      private LinkLabel _llSichtbarkeitsgruppen;
      private Label _lblCountSichtbarkeitsgruppen;
	   private LinkLabel _llSonderformatdefinitionen;
	   private Label _lblCountSonderformatDefinitionen;
      private Label label35;
      private Label label34;
      private LinkLabel _llDsgvo;
      private Label _lblCountDsgvoEinverstaendniserklaerungenAbgelaufen;
      private Label _lblCountDsgvoEinverstaendniserklaerungen;
      private Label _lblCountGrafiken;
      private Label _lblCountDokumente;
      private Label label36;
	   private Label _lblCountUrheber;
	   private Label label48;
      private Label label49;
      private Label _lblCountDsgvoNextAlbaufDatum;
      private Label label19;
      private Label _lblCountWebUser;
      private Label label38;
      private Label label37;
      private Label _lblCountClassicUserOnline;
      private Label label59;
      private Label _lblDBSchema;
      private Label label51;
      private Label _lblLastChangingUser;
      private Label label52;
      private Label _lblTimeLastChange;
      private LinkLabel _llLastChange;
      private Label _lblLastChangeDate;
      private Label label1;
      private Label _lblSystemSetup;
      private LinkLabel _llDatanbankSchema;
      private Label label33;
      private Label _lblCountMarkedDsgvoImages;
      private Label label41;
      private Label label31;
      private Label label29;
      private Label label13;
      private Label label47;
      private Label _lblHeaderMarkierungen;
      private Label _lblCountMarkedAudios;
      private Label _lblCountMarkedDocuments;
      private Label _lblCountMarkedVideos;
      private Label _lblCountMarkedImages;
      private Label _lblCountCurrentUser;
      private Label _lblCountMarkedAll;
      private Label label3;
      private Label _lblCountAutoren;
      private LinkLabel _llKameramarken;
      private Label _lblCountKameramarken;
      private Label label30;
      private Label _lblCountKameramodelle;
      private Label label11;
      private Label label17;
      private Label _lblCountPersonen;
      private Label label45;
      private Label _lblCountBetroffenePersonen;
      private LinkLabel _llVerknuepfungen;
      private Label label24;
      private Label label26;
      private Label label27;
      private Label label28;
      private Label _lblCountLinkedWords;
      private Label _lblCountLinkedCategories;
      private Label _lblCountLinkedLocations;
      private Label _lblCountLinkedPersons;
      private LinkLabel _llAblageverwaltung;
      private Label label42;
      private Label label43;
      private Label label44;
      private Label _lblCountMbBilder;
      private Label _lblCountMbThumbs;
      private Label _lblCountMbGesamt;
      private Label label53;
      private Label label57;
      private Label label56;
      private Label label55;
      private Label label54;
      private Label label60;
      private LinkLabel _llLizenzen;
      private Label _lblLicenseTaggingEngine;
      private Label _lblLicenseApp;
      private Label _lblLicenseCockpit;
      private Label _lblLicenseADSManager;
      private Label _lblLicenseDsgvo;
      private Label _lblLicenseClassic;
      private Label label39;
      private Label _lblCountBackupMedien;
      private Label _lblCountCacheVolume;
      private Label _lblCountTrashVolume;
      private Label label14;
      private Label _lblCountWebsurrogateVolume;
      private Label label40;
      private Label _lblCountWebsurrogate;
      private Label label58;
      private Label _lblCountDsgvoVolume;
      private LinkLabel _llTrash;
      private LinkLabel _llCache;
      private LinkLabel _llHardware;
      private Label label22;
      private Label _lblCountMarkedRawImages;
      private Label label50;
      private Label _lblCountMarkedGraphic;
      private Label label61;
      private Label _lblCountMarkedOther;
      /// <summary>
      /// A LinkLabel despite the _lblCount prefix. ClearOverview blanks its text,
      /// EnableLinkLabelThreadSafe toggles it, and its click deletes invalid agreements.
      /// </summary>
      private LinkLabel _lblCountDsgvoEinverstaendniserklaerungenUngueltig;
      private Label _lblCountTempItems;
      /// <summary>
      /// Enabled only while the refresh or a cleanup counted at least one temporary item.
      /// </summary>
      private LinkLabel _llTempItems;
      private LinkLabel _llAudit;
      private Label label62;
      private Label _lblCountAuditDuplicates;
      private Label label67;
      private Label _lblCountAuditNotReferencedKeywords;
      private Label label66;
      private Label _lblCountAuditNotReferencedLocations;
      private Label label64;
      private Label _lblCountAuditNotReferencedCategories;
      private Label label65;
      private Label _lblCountAuditNotReferencedPersons;
      private Label label63;
      private Label _lblCountAuditDuplicatesData;
      private Label label69;
      private Label label70;
      private Label label71;
      private Label label72;
      private Label _lblCountAuditTempCategories;
      private Label _lblCountAuditTempLocations;
      private Label _lblCountAuditTempKeywords;
      private Label label73;
      private Label label74;
      private Label _lblCountAuditNotTagged;
      private Label label75;
      private Label _lblLicenseAudit;
      private LinkLabel _llRedundantData;
      private Label label68;
      private Label _lblCountPersons;
      private Label label32;
      private Label _lblCountAuditNoCategory;
      private Label label76;
      private Label _lblCountAuditNoLocation;
      private Label label77;
      private Label _lblCountAuditNoAuthor;
      private Label label78;
      private Label _lblLastAuditDate;
      private Label label79;
      private Label _lblLastAuditUser;
      private Label label80;
      private Label _lblTrendAllgemein;
      /// <summary>
      /// Also a LinkLabel with the _lblCount prefix, so it is blanked on clear and enabled only
      /// when videos await conversion.
      /// </summary>
      private LinkLabel _lblCountAuditWebsurrogateMissing;
      private Label label81;
      private Label label82;
      private Label _lblTrendHeute;
      private Label _lblTrendWoche;
	  private Label label83;
	  /// <summary>
	  /// Filled from the version string during a refresh. It lacks the _lblCount prefix, so
	  /// ClearOverview does not blank it.
	  /// </summary>
	  private Label _lblVersionDB2;
	  private Label label84;
	  /// <summary>
	  /// Filled from the web licence edition during a refresh. Like the other licence labels,
	  /// ClearOverview leaves it alone because of its name.
	  /// </summary>
	  private Label _lblLicenseWeb;
		#endregion
	}
}
