/*
 * Shows a video frame by frame in a settings panel and runs editing jobs on it: split, trim,
 * rotate, scene images and thumbnail capture. Two VideoConverter instances share the work.
 * _videoConverter decodes preview frames on the UI thread (the first frame comes from a
 * BackgroundWorker). _videoConverterOperations runs the long jobs and reports back through events
 * that each handler marshals onto the UI thread. The ApplicationMode value (Standard, Grep, Edit)
 * decides which buttons are enabled and whether results go to the export folder or into the
 * database through Core.Core. Startup parameters from DlgCfgManager pass through FileGiven and
 * Options before DoAutoProcessing opens the file and starts any requested job.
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
using com.mivenia.telvoBex.settingpanel.admin.tools.video.dialogs;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.settinginterface;
using com.mivenia.video;
using Core = com.mivenia.core;
using Label=System.Windows.Forms.Label;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.video
{
	// ReSharper disable RedundantDefaultMemberInitializer
	public class DlgVideoconverterMain : SettingPanelBase
	{
		/// <summary>
		/// Declared with new, so it hides the inherited logger; every tracer and log call in this
		/// class goes to this class-specific logger.
		/// </summary>
		private static readonly new ILog Logger = LogManager.GetLogger(typeof(DlgVideoconverterMain));

		#region member
		/// <summary>
		/// Assigned only by the constructor. Instanz asks DlgCfgManager to preload the panel while
		/// this is still null, then returns whatever the field holds at that point.
		/// </summary>
		private static DlgVideoconverterMain _instance = null;
		/// <summary>
		/// Link text for switching to Standard mode. It is offered through XMessageBox.UserLink in
		/// the mode dialogs, and OnMessageBoxLinkClicked compares the clicked address against it,
		/// so both uses must keep the same string.
		/// </summary>
		private readonly string _standardModus = "Standard-Modus";
		private readonly string _standardModeText = "Externe Videos (Standard)";
		private readonly string _grepModeText = "Selektion von Vorschaubildern von Videos in der Datenbank (Grep)";
		private readonly string _editModeText = "Bearbeitung von Videos in der Datenbank (Edit)";

		/// <summary>
		/// These description texts also act as state markers. OnAutoTextUpdater compares the
		/// current Description with several of them, by equality or by prefix, to decide whether to
		/// restore the mode text, so editing a text changes that behaviour.
		/// </summary>
		private readonly string _thumbSavedDescription = "Vorschaubild wurde gespeichert unter" + Environment.NewLine;
		private readonly string _standardDescription = "Beschneiden, teilen, trimmen oder drehen Sie Videos und erstellen Sie Vorschaubilder" + Environment.NewLine + "Sie können auch ein Video mittels Drag and Drop zur Bearbeitung öffnen.";
		private readonly string _grepDescription = "Wählen Sie das gewünschte Vorschaubild durch Verschieben der Position und übernehmen Sie es anschließend" + Environment.NewLine + "durch Klick auf die Schaltfläche 'Aktuell angezeigtes Bild speichern (CTRL-S)'";
		private readonly string _thumbsFinishedDescription = "Das Vorschaubild wurde entnommen und gespeichert. ";
		private readonly string _editOperationFinishedDescription = "Das Video wurde erfolgreich bearbeitet und gespeichert. Sie können es nun weiter bearbeiten, oder" + Environment.NewLine + "den Moodus verlassen, um ein anderes Video mittels Drag and Drop zur Bearbeitung zu öffnen";
		private readonly string _explodeOperationFinishedDescription = "Zum Video wurden erfolgreich Szenenbilder erstellt." + Environment.NewLine;
		private readonly string _splitOperationFinishedDescription = "Das Video wurde erfolgreich in zwei Teile zerlegt - diese wurden markiert und in die Datenbank importiert." + Environment.NewLine + "Sie können das Original nun weiter bearbeiten, oder den Moodus verlassen, um ein anderes Video zu öffnen";
		private readonly string _editDescription = "Beschneiden, teilen, trimmen oder drehen Sie das Video. Wenn Sie das Vorschaubild ändern möchten, " + Environment.NewLine + "Wechseln Sie bitte in den Grep-Modus.";

		private readonly string _operationCancelledDescription = "Bearbeitungsmodus wurde verlassen.";

		/// <summary>
		/// Signature used by SetDescription to re-invoke itself on the label's UI thread.
		/// </summary>
		private delegate void UpdateUiDelegateString(string s);
		/// <summary>
		/// Created in InternalInit with a 6000 delay and the description label. The Description
		/// setter activates it for any text other than the standard one, and its
		/// DelayedUpdateTimeOver event runs OnAutoTextUpdater.
		/// </summary>
		private TextboxDelayedUpdateIndicator _autoTextUpdater;

		/// <summary>
		/// Selects how ShowProgramMessage logs and labels a message.
		/// </summary>
		private enum InfoEntry
		{
			Info,
			Error,
		};

		/// <summary>
		/// Standard works on external files and writes results to the export folder. Grep only
		/// allows saving the current frame as the thumbnail of a database video. Edit allows the
		/// editing jobs on a database video and stores the results in the database.
		/// </summary>
		private enum ApplicationMode
		{
			Standard,
			Grep,
			Edit,
		};

		/// <summary>
		/// Mirrors the last operationsAllowed argument of EnableButtonsForOperations; ActivatePanel
		/// and the drag-and-drop handlers read it to tell whether a job is running.
		/// </summary>
		private bool _operationsAllowed = false;
		/// <summary>
		/// Decodes the first frame of a newly opened file off the UI thread; neither cancellation
		/// nor progress is wired up.
		/// </summary>
		private readonly BackgroundWorker _workerThreadGetVideo = new BackgroundWorker();
		/// <summary>
		/// Runs split, trim, rotate, explode, scene detection and web conversion, raising the
		/// events subscribed in OnLoad. It is kept apart from _videoConverter so that preview
		/// decoding state and job state live in separate objects.
		/// </summary>
		private readonly VideoConverter _videoConverterOperations = new VideoConverter();
		private readonly VideoConverter _videoConverter = new VideoConverter();
		/// <summary>
		/// Stays null until the user confirms the first still-image export outside Grep mode; after
		/// that SaveCurrentImage reuses it without asking again.
		/// </summary>
		private string _currentSaveAsDirectory = null;
		/// <summary>
		/// Re-entrancy guard: DrawCurrentFrame sets it while it moves the trackbar, and
		/// TrackBarScrolled sets it while it decodes.
		/// </summary>
		private bool _changingCurrentPosition = false;
		/// <summary>
		/// Trackbar value after the last drawn frame. TrackBarScrolled compares the new value
		/// against it to choose between stepping one frame and seeking.
		/// </summary>
		private int _lastTrackbarPosition = 0;
		/// <summary>
		/// Position of the frame currently drawn, copied from _videoConverter in DrawCurrentFrame;
		/// split, trim and the First/Previous enabling all read it.
		/// </summary>
		private long _currentPositionInMicroseconds = 0;
		/// <summary>
		/// Start and end of a two-sided trim; 0 means that side has not been chosen yet, and
		/// ResetCutOperations sets both back to 0.
		/// </summary>
		private long _startTrimPositionInMicroseconds = 0;
		private long _endTrimPositionInMicroseconds = 0;
		/// <summary>
		/// Path of the open video; an empty string means none is open, and CloseVideo returns at
		/// once in that case.
		/// </summary>
		private string _currentVideoFileName = String.Empty;
		/// <summary>
		/// Set through the FileGiven setter, which also resets _idAsset; _idAsset stays 0 in
		/// Standard mode and otherwise holds the database ID resolved from the file name.
		/// </summary>
		private string _fileGiven = null;
		private uint _idAsset = 0;
		private ApplicationMode _applicationMode = ApplicationMode.Standard;
		/// <summary>
		/// Automatic-processing options filled in by SetOptionsForGrepMode: _rotate is -90 or 90,
		/// while _threshold and _numParts only take effect when greater than 0.
		/// </summary>
		private int _rotate = 0;
		private int _threshold = 0;
		private bool _convert4Web = false;
		private int _numParts = 0;
		private string _options = null;
		/// <summary>
		/// Records whether the last frame save produced a file; it is written by SaveCurrentImage,
		/// the auto-processing paths and the converted-file handler.
		/// </summary>
		private bool _imageSaved = false;
		private bool _isAllowed = false;
		/// <summary>
		/// Preset passed to Convert2Mp4ForWeb when the options name none of the presets listed
		/// below.
		/// </summary>
		private string _convert4WebOption = "medium";
		/// <summary>
		/// Searched in this order with Contains, and the first match wins; for example options
		/// containing "faster" pick "faster" because it precedes "fast" in the list.
		/// </summary>
		private readonly string[] _convert4WebOptions = new string[] { "ultrafast", "superfast", "veryfast", "faster", "fast", "slow", "slower", "veryslow" };
		/// <summary>
		/// App and Component form part of every Core.Core.CfgGet key read by this panel, together
		/// with User.
		/// </summary>
		private const string App = "mivenia-Classic";
		private const string Component = "Video";
		#endregion member

		#region singleton code

		/// <summary>
		/// Lazy accessor: if no instance exists yet, it triggers a preload of this panel through
		/// DlgCfgManager, using the constant for the class name, and then returns the static field.
		/// </summary>
		public static DlgVideoconverterMain Instanz
		{
			get
			{
				if (_instance == null)
				{
					DlgCfgManager.Instanz.PreloadPanel(ConstantForClass(typeof(DlgVideoconverterMain).Name));
				}
				return _instance;
			}
		}

		#endregion singleton code

		#region Properties
		public string Header
		{
			get { return _lblHeader.Text; }
			set { _lblHeader.Text = value; }
		}

		/// <summary>
		/// The getter reads the label directly, so callers must be on the UI thread. The setter
		/// writes the text on any thread and arms the auto-reset timer for every text except the
		/// standard description.
		/// </summary>
		public string Description
		{
			get { return _lblDescription.Text; }
			set
			{
				SetDescription(value);
				if(value != _standardDescription)
					_autoTextUpdater.Active = true;
			}
		}

		/// <summary>
		/// Off the UI thread, BeginInvoke queues this same method on the label's thread and
		/// EndInvoke blocks until it has run, so the update finishes before the caller continues.
		/// </summary>
		private void SetDescription(string s)
		{
			if (_lblDescription.InvokeRequired)
			{
				var c = _lblDescription.BeginInvoke((UpdateUiDelegateString)SetDescription, s);
				_lblDescription.EndInvoke(c);
			}
			else
			{
				_lblDescription.Text = s;
			}
		}
		/// <summary>
		/// Static and filled from DlgCfgManager in the constructor; it is the user part of every
		/// configuration lookup.
		/// </summary>
		private static string User { get; set; }
		#endregion Properties
		#region public implementation

		#region overrides

		/// <summary>
		/// Re-subscribing with -= then += keeps a single LinkClicked handler however often the
		/// panel is activated. Without the video right, all operations are disabled and a hint is
		/// shown. Otherwise the stored button state is restored, and reassigning AppMode reruns its
		/// setter. In Grep and Edit that re-enables operations and resets the description; in
		/// Standard it clears the video-part list.
		/// </summary>
		public override void ActivatePanel()
		{
			using (LogManager.GetTracer(Logger))
			{
				base.ActivatePanel();

				XMessageBox.LinkClicked -= OnMessageBoxLinkClicked;
				XMessageBox.LinkClicked += OnMessageBoxLinkClicked;

				// Recht für telvoBex nicht vorhanden und kann / darf nicht abgefragt werden
				if (!Core.Core.CurrentUserMayUseVideo)
				{
					_isAllowed = false;
					EnableButtonsForOperations(false, false);
					Description = "Es fehlt ein Recht zur Nutzung von mivenia Video. " + Environment.NewLine + "Klicken Sie auf Tipps für weitere Details.";
					return;
				}
				_isAllowed = true;
				EnableButtonsForOperations(_operationsAllowed, _tsCancelThread.Visible);
				AppMode = AppMode; // trigger computation of message line
			}
		}
		/// <summary>
		/// Unsubscribes from the static XMessageBox.LinkClicked event, so link clicks in message
		/// boxes shown while this panel is passive do not reach OnMessageBoxLinkClicked.
		/// </summary>
		public override void PassivatePanel()
		{
			using (LogManager.GetTracer(Logger))
			{
				base.PassivatePanel();
				XMessageBox.LinkClicked -= OnMessageBoxLinkClicked;
			}
		}

		#endregion overrides

		/// <summary>
		/// User must be set before Init and InternalInit, because InternalInit reads configuration
		/// with it. _instance is assigned last, so Instanz only sees a fully initialised panel.
		/// </summary>
		public DlgVideoconverterMain()
		{
			using (LogManager.GetTracer(Logger))
			{
				Logger.Info("Start ohne Argumente");

				User = DlgCfgManager.Instanz.CurrentUser;
				Init("mivenia_video", "mivenia", Component, User);

				InternalInit();
				HelpTopic = "pixafevideo.htm";

				_instance = this;
			}
		}

		#endregion public implementation

		#region internal implementation
		/// <summary>
		/// The -= before each += makes a repeated call leave exactly one handler per event.
		/// </summary>
		private void InternalInit()
		{
			using (LogManager.GetTracer(Logger))
			{
				InitializeComponent();
				// initialize background workers
				Load += OnLoad;
				_workerThreadGetVideo.WorkerSupportsCancellation = false;
				_workerThreadGetVideo.WorkerReportsProgress = false;
				_workerThreadGetVideo.RunWorkerCompleted -= WorkerThreadCompleted;
				_workerThreadGetVideo.RunWorkerCompleted += WorkerThreadCompleted;
				_workerThreadGetVideo.DoWork -= WorkerThreadOpenVideo;
				_workerThreadGetVideo.DoWork += WorkerThreadOpenVideo;

				_trackBar.MouseUp += TrackBarMouseUp;
				_trackBar.ValueChanged += TrackBarValueChanged;
				_trackBar.SelectionChanged += TrackBarSelectionChanged;

				// 6000 is the delay handed to the updater before it raises DelayedUpdateTimeOver.
				_autoTextUpdater = new TextboxDelayedUpdateIndicator(_lblDescription, 6000);
				_autoTextUpdater.DelayedUpdateTimeOver += OnAutoTextUpdater;

				// Needs the controls created by InitializeComponent, because the setter updates
				// the mode label and the video-part combo box.
				AppMode = ApplicationMode.Standard;

				// IgnoreAutorotate is a static member, so this setting applies to every
				// VideoConverter instance, including the job converter.
				VideoConverter.IgnoreAutorotate = Core.Core.CfgGetBool(User, App, Component, "_chkVorschaubilderohneautorotate");
			}
		}

		/// <summary>
		/// Runs when the delay has expired. Only completion, cancel and thumbnail-saved texts are
		/// replaced, by reassigning AppMode. The updater is switched off after that reassignment,
		/// because in Grep and Edit the setter assigns a new description that would arm it again.
		/// Any other text, such as an error, is left in place and the updater stays active.
		/// </summary>
		private void OnAutoTextUpdater(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (Description == _operationCancelledDescription || 
						Description == _thumbsFinishedDescription || 
						Description == _splitOperationFinishedDescription || 
						Description.StartsWith(_thumbSavedDescription) || 
						Description.StartsWith(_explodeOperationFinishedDescription) ||
						Description == _editOperationFinishedDescription)														 
				{
					AppMode = AppMode; 
					_autoTextUpdater.Active = false;
				}
			}
		}



		#endregion internal implementation

		#region mivenia video rest

		/// <summary>
		/// Handlers for drag-and-drop, keys, combo boxes and job events are attached here rather
		/// than in the constructor. One extra parameter is taken as the file; more parameters add
		/// an options string. FileGiven is set before Options, so its ID lookup still runs in
		/// Standard mode. WorkerThreadCompleted later assigns FileGiven again, in whatever mode
		/// Options chose, and that second assignment resolves the database ID.
		/// </summary>
		private void OnLoad(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				Header = "Bearbeitung von Videos";
				Description = _standardDescription;
				int i = DlgCfgManager.Instanz.CountAdditionalParameters(SettingPanel.mivenia_video);
				AllowDrop = true;
				DragEnter += FormMainDragEnter;
				DragDrop += FormMainDragDrop;
				KeyPreview = true;
				KeyDown += FormMainKeyDown;
				_txtEnterVideoId.KeyDown += OnTakeVideoId;
				_txtEnterVideoId.KeyPress += OnAllowNumbersOnly;
				_comboVideoIds.SelectedIndexChanged += OnComboVideoIdsSelectedIndexChanged;
				_comboVideoIdsMarked.SelectedIndexChanged += OnComboVideoIdsSelectedIndexChanged;

				_videoConverterOperations.FilmSplittedEvent += VideoConverterOperationsVideoSplittedEvent;
				_videoConverterOperations.ConversionStepEvent += VideoConverterOperationsConversionStepEvent;
				_videoConverterOperations.FilmConvertedEvent += VideoConverterOperationsVideoConvertedEvent;
				_videoConverterOperations.FilmExplodedEvent += VideoConverterOperationsVideoExplodedEvent;
				_videoConverterOperations.AbortedEvent += VideoConverterOperationsAbortedEvent;
				_videoConverterOperations.FilmSceneChangeDetectedEvent += VideoConverterOperationsVideoSceneChangeDetectedEvent;

				_trackBar.Enabled = false;
				EnableButtonsForOperations(false, false);
				UpdateTooltips();
				
				ShowAppMode();
				if (i > 0)
				{
					if (i == 1)
					{
						FileGiven = DlgCfgManager.Instanz.GetAdditionalParameter(0);
					}
					else
					{
						FileGiven = DlgCfgManager.Instanz.GetAdditionalParameter(0);
						Options = DlgCfgManager.Instanz.GetAdditionalParametersFromPosition(1);
					}
					DoAutoProcessing();
				}
			}
		}

		/// <summary>
		/// The tips button is shown only in Grep and Edit. An enum value outside the three defined
		/// modes throws.
		/// </summary>
		private void ShowAppMode()
		{
			using (LogManager.GetTracer(Logger))
			{
				_tsTipp.Visible = false;
				_sbMode.Visible = true;
				switch (AppMode)
				{
					case ApplicationMode.Standard:
						_sbMode.Text = _standardModeText;
						break;
					case ApplicationMode.Grep:
						_tsTipp.Visible = true;
						_sbMode.Text = _grepModeText;
						break;
					case ApplicationMode.Edit:
						_tsTipp.Visible = true;
						_sbMode.Text = _editModeText;
						break;
					default:
						throw new ArgumentOutOfRangeException();
				}
			}
		}

		/// <summary>
		/// Standard and Edit simply open the given file. Grep opens it and, only if OpenVideo
		/// reports that decoding has started, runs the job requested in the options. A true result
		/// means the worker has started, not that the first frame has already been decoded.
		/// </summary>
		private void DoAutoProcessing()
		{
			using (LogManager.GetTracer(Logger))
			{
				// Voraussetzung: für das Login des aktuellen Dialoges wurde vom admin das Recht zu Mivenia-Video hinzugefügt.
				if (!Core.Core.CurrentUserMayUseVideo)
				{
					return;
				}

				if (AppMode == ApplicationMode.Standard || AppMode == ApplicationMode.Edit)
				{
					OpenVideo(FileGiven);
				}
				else if (AppMode == ApplicationMode.Grep)
				{
					if (!String.IsNullOrEmpty(FileGiven))
					{
						if (OpenVideo(FileGiven))
						{
							DoAutoProcessingGrepMode();
						}
					}
				}
			}
		}

		/// <summary>
		/// Web conversion runs first when requested. After it, at most one further job runs, with
		/// priority rotate, then explode, then scene detection. Explode and scene detection require
		/// a count or threshold above 0; an unparsable value leaves 0, so nothing runs.
		/// </summary>
		private void DoAutoProcessingGrepMode()
		{
			using (LogManager.GetTracer(Logger))
			{

				if (_convert4Web)
				{
					DoAutoProcessingGrepModeConvert4Web();
				}

				if (_rotate != 0)
				{
					DoAutoProcessingGrepModeRotate();
				}
				else if (_numParts > 0)
				{
					_imageSaved = true;
					DoAutoProcessingGrepModeExplode();
				}
				else if (_threshold > 0)
				{
					_imageSaved = true;
					DoAutoProcessingGrepModeScenChangeDetection();
				}
			}
		}

		/// <summary>
		/// Results arrive later through FilmExplodedEvent. Operations are disabled and the progress
		/// bar shown until that event or AbortedEvent arrives.
		/// </summary>
		private void DoAutoProcessingGrepModeExplode()
		{
			using (LogManager.GetTracer(Logger))
			{
				ShowProgramMessage(String.Empty, InfoEntry.Info);
				EnableButtonsForOperations(false, true);
				_videoConverterOperations.VideoFile = _currentVideoFileName;
				_videoConverterOperations.Explode(_numParts);
			}
		}


        /// <summary>
        /// The compatibility flag is read from configuration for each call, and the source path is
        /// FileGiven rather than the name of the opened file.
        /// </summary>
        private void DoAutoProcessingGrepModeConvert4Web()
        {
            using (LogManager.GetTracer(Logger))
            {
                var chk = Core.Core.CfgGetBool(User, App, Component, "_chkVideosMitAppleKompatibilitaetErzeugen");
                _videoConverterOperations.Convert2Mp4ForWeb(FileGiven, _convert4WebOption, chk);

                // close the Form after operation here because of complete background thread processing
                Close();
            }
        }

		/// <summary>
		/// The file is opened again only when the open worker is idle. The preview decoder is then
		/// closed before the rotation starts; the converted-file handler later deletes and replaces
		/// the input file and opens the result again.
		/// </summary>
		private void DoAutoProcessingGrepModeRotate()
		{
			using (LogManager.GetTracer(Logger))
			{
				if (!_workerThreadGetVideo.IsBusy)
					OpenVideo(FileGiven); // Video muss bzgl. Rotate neu dekodiert werden...
				ShowProgramMessage(String.Empty, InfoEntry.Info);
				EnableButtonsForOperations(false, true);
				_videoConverter.Close();
				_videoConverterOperations.InputFile = _currentVideoFileName;
				_videoConverterOperations.Rotate(_rotate);
			}
		}

		/// <summary>
		/// Returns an empty string when the setting is missing or names no existing directory;
		/// environment variables such as %TEMP% are expanded first. An empty result disables the
		/// split button and changes the tips text in Edit mode.
		/// </summary>
		private string ExportFolder
		{

			get
			{
				var s = Core.Core.CfgGetString(User, App, Component, "_txtExportverzeichnis");
				if (String.IsNullOrEmpty(s))
					return String.Empty;
				s = Environment.ExpandEnvironmentVariables(s);
				if (!System.IO.Directory.Exists(s))
					return String.Empty;

				return s;
			}
		}

		/// <summary>
		/// Results arrive later through FilmSceneChangeDetectedEvent and are handled like exploded
		/// images.
		/// </summary>
		private void DoAutoProcessingGrepModeScenChangeDetection()
		{
			using (LogManager.GetTracer(Logger))
			{
				_videoConverterOperations.VideoFile = _currentVideoFileName;
				ShowProgramMessage(String.Empty, InfoEntry.Info);
				EnableButtonsForOperations(false, true);
				_videoConverterOperations.SceneChangeDetection(_threshold);
			}
		}

		/// <summary>
		/// The setter has side effects. It refreshes the mode label; Standard clears the split-part
		/// list; Grep and Edit enable operations and reset the description (Edit uses the standard
		/// text, and _editDescription is only set after a file opens).
		/// </summary>
		private ApplicationMode AppMode
		{
			get
			{
				return _applicationMode;
			}
			set
			{
				_applicationMode = value;
				ShowAppMode();
				switch (_applicationMode)
				{
					case ApplicationMode.Standard:
						ClearVideoParts();
						break;
					case ApplicationMode.Grep:
						EnableButtonsForOperations(true, false);
						Description = _grepDescription;
						break;
					case ApplicationMode.Edit:
						EnableButtonsForOperations(true, false);
						Description = _standardDescription;
						break;
				}
			}
		}

		/// <summary>
		/// Uses substring checks in a fixed order, so a later match overrides an earlier mode. For
		/// example "editmode standard" ends in Standard. Grep options such as rotate or explode are
		/// read only when "grepmode" is present.
		/// </summary>
		public string Options
		{
			get { return _options; }
			set
			{
				using (LogManager.GetTracer(Logger))
				{
					_options = value;
					if (String.IsNullOrEmpty(_options))
						return;
					if (_options.Contains("grepmode"))
					{
						SetOptionsForGrepMode();
					}
					if (_options.Contains("editmode"))
					{
						AppMode = ApplicationMode.Edit;
					}
					if (_options.Contains("standard"))
					{
						AppMode = ApplicationMode.Standard;
					}
				}
			}
		}

		/// <summary>
		/// Resets the ID first. Outside Standard mode it asks ImageStore to map the file name to a
		/// database ID, which is shown in the status link. Refresh repaints the link at once, even
		/// when the setter runs inside a longer UI-thread call.
		/// </summary>
		public string FileGiven
		{
			get { return _fileGiven; }
			set
			{
				_fileGiven = value;
                _idAsset = 0;
                if (AppMode == ApplicationMode.Standard)
                {
                    _tsVideoID.Text = "Video-ID: (extern) ";
                }
                else
                {
                    Core.Core.ImageStore.ConvertFileNameToId(_fileGiven, out _idAsset);
                    _tsVideoID.Text = "Video-ID: " + _idAsset;
                }
				_tsVideoID.Refresh();
			}
		}

		/// <summary>
		/// Hides the combo box and label until AddVideoPart adds an entry again.
		/// </summary>
		private void ClearVideoParts()
		{
			using (LogManager.GetTracer(Logger))
			{
				_comboVideoIds.Items.Clear();
				_comboVideoIds.Visible = false;
				_lblVideoteile.Visible = false;
			}
		}

		/// <summary>
		/// Entries take the form "id: description". A duplicate text is skipped, and
		/// OnComboVideoIdsSelectedIndexChanged later parses the part before the colon.
		/// </summary>
		private void AddVideoPart(uint id, string description)
		{
			using (LogManager.GetTracer(Logger))
			{
				var item = id + ": " + description;
				if (!_comboVideoIds.Items.Contains(item))
				{
					_comboVideoIds.Items.Add(item);
					_comboVideoIds.Visible = true;
					_lblVideoteile.Visible = true;
				}
			}
		}

		/// <summary>
		/// Entering the ID that is already loaded just hides the entry box. For another ID,
		/// Core.Core.ExistVideo supplies the stored file path. The mode is switched to Edit before
		/// FileGiven is assigned, so the setter resolves the ID through the database rather than
		/// marking the file as external.
		/// </summary>
		private void LoadVideo(uint enteredImageId)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (_idAsset == enteredImageId)
				{
					_txtEnterVideoId.Text = "";
					_txtEnterVideoId.Visible = false;
					return;
				}

				string pvdname;
				if (!Core.Core.ExistVideo(enteredImageId, out pvdname))
				{
					XMessageBox.Show(
						"Zur eingegebenen Video-ID wurde kein Video gefunden." +
						Environment.NewLine + Environment.NewLine + "Bitte geben Sie eine andere ID ein und versuchen es erneut.",
						"ID nicht vorhanden");
					return;
				}
				_txtEnterVideoId.Text = "";
				_txtEnterVideoId.Visible = false;
				AppMode = ApplicationMode.Edit;
				FileGiven = pvdname;
				OpenVideo(FileGiven);
			}
		}

		/// <summary>
		/// Text that does not parse as an unsigned integer is ignored.
		/// </summary>
		private void SwitchToVideo(string enteredId)
		{
			using (LogManager.GetTracer(Logger))
			{
				uint enteredImageId;
				if (!uint.TryParse(enteredId, out enteredImageId))
					return;
				LoadVideo(enteredImageId);
			}
		}

        /// <summary>
        /// Public entry point that loads a database video by ID, with the same checks as typing the
        /// ID into the panel.
        /// </summary>
        public void SetVideo(uint enteredVideoId)
        {
            using (LogManager.GetTracer(Logger))
            {
                LoadVideo(enteredVideoId);
            }
        }

		/// <summary>
		/// The login is uppercased and its single quotes doubled before it is formatted into the
		/// query text. The result must hold exactly one entry; its values that parse as unsigned
		/// integers are listed as strings in the marked-video combo box. An empty list brings up an
		/// information box instead of showing the combo box.
		/// </summary>
		private void GetMarkedVideoIds()
		{
			using (LogManager.GetTracer(Logger))
			{
				var user = DlgCfgManager.UserLogin;
				if (String.IsNullOrEmpty(user))
					return;

				user = user.ToUpper().Replace("'", "''");
				var res = Core.Core.ExecuteQueryReport(0, 1, String.Format("select b.id from bild b, sonderformat s where b.isspecial = s.id and s.type=3 and b.id in (select idbild from markierung m, user u where m.iduser= u.id and u.login='{0}')", user));
				if (res == null || res.Count != 1)
				{
					Logger.ErrorFormat("unerwartetes Query-Ergebnis");
					return;
				}

				_comboVideoIdsMarked.Items.Clear();
				foreach (var col in res[0])
				{
					uint id;
					if (uint.TryParse(col, out id))
						_comboVideoIdsMarked.Items.Add(col);
				}
				if (_comboVideoIdsMarked.Items.Count > 0)
				{
					_lblMarkedVideos.Visible = true;
					_comboVideoIdsMarked.Visible = true;
				}
				else
				{
					XMessageBox.Show("Es sind keine Videos markiert. ", "Markierte Videos", MessageBoxButtons.OK, MessageBoxIcon.Information, false);
				}
			}
		}

		/// <summary>
		/// Switches to Grep mode before parsing, so the mode label and buttons are already updated.
		/// The else-if chain keeps only one of rotate-left (-90), rotate-right (90), explode or
		/// scene detection; for example "rotateright explode 5" sets only the rotation.
		/// </summary>
		private void SetOptionsForGrepMode()
		{
			using (LogManager.GetTracer(Logger))
			{
				AppMode = ApplicationMode.Grep;
				GrepModeConvert4Web();
				if (_options.Contains("rotateleft"))
					_rotate = -90;
				else if (_options.Contains("rotateright"))
					_rotate = 90;
				else if (_options.Contains("explode"))
				{
					_numParts = FindIntValueForParam("explode");
				}
				else if (_options.Contains("scenechangedetection"))
				{
					_threshold = FindIntValueForParam("scenechangedetection");
				}
			}
		}

		/// <summary>
		/// Parses the integer that follows the first occurrence of the parameter name. For
		/// "grepmode explode 12 convert4web" the rest after "explode" trims to "12 convert4web",
		/// cut at its first space to "12", giving 12. A missing or non-numeric value yields 0.
		/// </summary>
		private int FindIntValueForParam(string paramName)
		{
			using (LogManager.GetTracer(Logger))
			{
				var s = _options.Substring(_options.IndexOf(paramName, StringComparison.Ordinal) + paramName.Length).Trim();
				int x;
				int.TryParse(s.IndexOf(" ", StringComparison.Ordinal) > 0 ? s.Substring(0, s.IndexOf(" ", StringComparison.Ordinal)) : s, out x);
				return x;
			}
		}
		/// <summary>
		/// A convert4web request without a known preset keeps the default stored in
		/// _convert4WebOption.
		/// </summary>
		private void GrepModeConvert4Web()
		{
			using (LogManager.GetTracer(Logger))
			{
				_convert4Web = _options.Contains("convert4web");
				if (_options.Contains("convert4web"))
				{
					foreach (var convert4WebOptionAct in _convert4WebOptions)
					{
						if (_options.Contains(convert4WebOptionAct))
						{
							_convert4WebOption = convert4WebOptionAct;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// With an empty Info message nothing is logged and the description is left alone; only the
		/// mode label is refreshed. Many actions call it that way to reset the status before they
		/// start.
		/// </summary>
		private void ShowProgramMessage(string msg, InfoEntry entry)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (entry == InfoEntry.Error)
				{
					Logger.Error(msg);
					Description = "Fehler: " + msg;
				}
				if (!String.IsNullOrEmpty(msg))
				{
					Logger.Info(msg);
					Description = msg;
				}
				ShowAppMode();
			}
		}

		/// <summary>
		/// Clearing first keeps repeated calls from stacking duplicate tooltips.
		/// </summary>
		private void UpdateTooltips()
		{
			using (LogManager.GetTracer(Logger))
			{
				ClearToolTips();
				AdditionalToolTip(buttonFirstFrame, "An den Anfang des Filmes (Home)");
				AdditionalToolTip(buttonPreviousFrame, "Eine Position zurück (PgUp)");
				AdditionalToolTip(_buttonNextFrame, "Eine Position weiter (PgDown)");
				AdditionalToolTip(_buttonRun, "Film abspielen");
				AdditionalToolTip(buttonPause, "Stoppen");
				AdditionalToolTip(_buttonLastFrame, "An das Ende des Filmes (End)");
				AdditionalToolTip(_btnSaveImage, "Aktuell angezeigtes Bild speichern (CTRL-S)");
				AdditionalToolTip(_btnTrimLeft, "Film trimmen (Anfang und/oder Ende abschneiden)");
				AdditionalToolTip(_btnExplode, "Szenenbilder erstellen");
				AdditionalToolTip(_btnSplit, "Film in 2 Teile aufteilen");
				AdditionalToolTip(_btnRotateLeft, "Film um 90 Grad gegen den Uhrzeigersinn drehen");
				AdditionalToolTip(_btnRotateRight, "Film um 90 Grad im Uhrzeigersinn drehen");
				AdditionalToolTip(_btnInfo, "Metadaten zum Film");
				AdditionalToolTip(btnProperties, "Voreinstellungen einstellen");
				AdditionalToolTip(_tsTipp, "Hinweise zum aktuellen Modus, warum stehen bestimmte Operationen nicht zur Verfügung - Hier klicken!");
				AdditionalToolTip(_tsVideoID, "Eingabe der ID eines Videos, um dieses zur Bearbeitung aus der Datenbank zu laden");
				AdditionalToolTip(_btnRefreshMarkedVideos,"IDs der markierten Videos erneut ermitteln");
				AdditionalToolTip(_btnDeleteVideo,"Aktuell angezeigtes Video aus der Datenbank löschen");
			}
		}

		/// <summary>
		/// Releases the designer container, which owns the timer and both context menus.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Receives keys even when a child control has focus, because OnLoad sets KeyPreview.
		/// </summary>
		private void FormMainKeyDown(object sender, KeyEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				switch (e.KeyCode)
				{
					case Keys.PageUp:
						GotoPreviousFrame();
						break;
					case Keys.PageDown:
						GotoNextFrame();
						break;
					case Keys.End:
						GotoLastFrame();
						break;
					case Keys.Home:
						GotoFirstFrame();
						break;
					case Keys.S:
						if (e.Control)
							SaveCurrentImage();
						break;
				}
			}
		}


		/// <summary>
		/// Trackbar-Rangeinit anhand maxframes
		/// </summary>
		/// <param name="reset"></param>
		private void SetupTrackBar(bool reset = false)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Keeps the slider at the same relative position when Maximum changes. For
				// example, Value 50 of Maximum 100 gives 0.5; with 250 frames the new Value
				// becomes 125. On reset, ValueChanged is detached so setting 0 does not recompute
				// the time label.
				var percentPos = 0.0;
				var oldEnabled = _trackBar.Enabled;
				_trackBar.Enabled = false; // disable value change

				if (_trackBar.Maximum > 0)
					percentPos = (double) _trackBar.Value / _trackBar.Maximum;

				if (_videoConverter.CountFrames > 0)
					_trackBar.Maximum = _videoConverter.CountFrames;

				if (reset)
				{
					_trackBar.ValueChanged -= TrackBarValueChanged;
					_trackBar.Value = 0;
					_trackBar.ValueChanged += TrackBarValueChanged;
				}
				else
				{
					_trackBar.Value = (int) (Math.Round(_trackBar.Maximum*percentPos));
				}
				_trackBar.Enabled = oldEnabled;
			}
		}

		/// <summary>
		/// Returns true once the background open has started. An invalid file or any exception from
		/// GetVideo is reported, after which the converter's errors are reset and any open video is
		/// closed, returning false.
		/// </summary>
		private bool OpenVideo(string fileName)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (VideoConverter.IsValidVideoFile(fileName))
				{
					try
					{
						GetVideo(fileName);
						return true;
					}
					catch (ArgumentException argEx)
					{
						var s = String.Format("Konnte Datei '{0}' nicht lesen weil: {1}", fileName, argEx.Message);
						Logger.Error(s);
						XMessageBox.Show(this, s, "Fehler beim Öffnen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					catch (System.IO.FileNotFoundException fnfEx)
					{
						var s = String.Format("Konnte Datei '{0}' nicht lesen weil: {1}", fileName, fnfEx.Message);
						Logger.Error(s);
						XMessageBox.Show(this, s, "Fehler beim Öffnen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					catch (Exception ex)
					{
						var s = String.Format("Konnte Datei '{0}' nicht lesen weil: {1}", fileName, ex.Message);
						Logger.Error(s);
						XMessageBox.Show(this, s, "Fehler beim Öffnen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
				_videoConverter.ResetErrors();
				CloseVideo();

				return false;
			}
		}

		/// <summary>
		/// Covers only the five navigation buttons; Pause is handled by the play and pause
		/// handlers.
		/// </summary>
		private void EnableButtonsForNavigation(bool b)
		{
			using (LogManager.GetTracer(Logger))
			{
				buttonFirstFrame.Enabled = b;
				_buttonLastFrame.Enabled = b;
				_buttonNextFrame.Enabled = b;
				_buttonRun.Enabled = b;
				buttonPreviousFrame.Enabled = b;
			}
		}

		/// <summary>
		/// The showProgress flag swaps the film and mode labels for the progress bar and cancel
		/// button. Grep mode allows only saving the image; split also needs an export folder. First
		/// and Previous depend on the position through EnablePreviousFirstAndTrim, while Last,
		/// Next, Run and the trackbar follow operationsAllowed directly.
		/// </summary>
		private void EnableButtonsForOperations(bool operationsAllowed, bool showProgress)
		{
			using (LogManager.GetTracer(Logger))
			{
				_operationsAllowed = operationsAllowed;
				_sbMode.Enabled = operationsAllowed;
				_tsVideoID.Enabled = operationsAllowed;
				_sbFilm.Visible = !showProgress;
				_sbMode.Visible = !showProgress;
				_tsCancelThread.Visible = _sbProgress.Visible = showProgress;
				if (!showProgress)
				{
					ShowAppMode();
				}
				_btnSaveImage.Enabled = operationsAllowed && AppMode == ApplicationMode.Grep;
				_btnSplit.Enabled = operationsAllowed && AppMode != ApplicationMode.Grep && !String.IsNullOrEmpty(ExportFolder);
				_btnTrimLeft.Enabled = _btnExplode.Enabled = AppMode != ApplicationMode.Grep && operationsAllowed;
				EnablePreviousFirstAndTrim(operationsAllowed);
				_btnRotateRight.Enabled = AppMode != ApplicationMode.Grep && operationsAllowed;
				_btnRotateLeft.Enabled = AppMode != ApplicationMode.Grep && operationsAllowed;
				_btnInfo.Enabled = operationsAllowed;
                _btnDeleteVideo.Enabled = operationsAllowed;

				_buttonLastFrame.Enabled = operationsAllowed;
				_buttonNextFrame.Enabled = operationsAllowed;
				_buttonRun.Enabled = operationsAllowed;
				_trackBar.Enabled = operationsAllowed;
			}
		}

		/// <summary>
		/// First and Previous are enabled only outside Grep mode, with a file set and the current
		/// position strictly between the first frame and the duration; at the first frame itself
		/// both stay disabled.
		/// </summary>
		private void EnablePreviousFirstAndTrim(bool b)
		{
			using (LogManager.GetTracer(Logger))
			{
				var blnLastFrameFlag = false;

				if (b == true && _videoConverter.VideoFile.Length > 0)
				{
					blnLastFrameFlag = AppMode != ApplicationMode.Grep && _currentPositionInMicroseconds > _videoConverter.FirstFrame && _currentPositionInMicroseconds < _videoConverter.DurationInMicroSeconds;
				}
				buttonPreviousFrame.Enabled = buttonFirstFrame.Enabled = blnLastFrameFlag;
			}
		}

		/// <summary>
		/// Does nothing when no file is open. Otherwise it clears the name, disables controls,
		/// blanks the preview and status, and resets the trackbar to 0 without decoding.
		/// </summary>
		private void CloseVideo()
		{
			using (LogManager.GetTracer(Logger))
			{
				if (String.IsNullOrEmpty(_currentVideoFileName))
					return;
				_tsVideoID.Text = "Video-ID: ";
				_currentVideoFileName = string.Empty;
				EnableButtonsForNavigation(false);
				EnableButtonsForOperations(false, false);
				_trackBar.Enabled = false;
				ShowProgramMessage("", InfoEntry.Info);
				pictureBoxPreview.Image = null; // alles zurücksetzen und für neuen Film bereit machen
				_sbFilm.Text = "";
				SetupTrackBar(true);
			}
		}

		/// <summary>
		/// Written on the worker thread and read in WorkerThreadCompleted on the UI thread once the
		/// worker has finished.
		/// </summary>
		private bool _firstDecodedState = false;
		/// <summary>
		/// Runs on the worker thread and touches only the converter, not any control.
		/// </summary>
		private void WorkerThreadOpenVideo(object sender, DoWorkEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				_videoConverter.VideoFile = _currentVideoFileName;
				_firstDecodedState = _videoConverter.DecodeFirst();
			}
		}

		/// <summary>
		/// Runs on the UI thread after the first decode. It ends the suspension, and on success it
		/// enables controls, draws the frame and sizes the trackbar. Reassigning FileGiven resolves
		/// the database ID for the current mode. On failure the video is closed and a warning is
		/// shown. In both cases the description is set for the mode.
		/// </summary>
		private void WorkerThreadCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				Suspender.EndSuspension();
				if (_firstDecodedState)
				{
					_videoConverter.SetStartFrame();
					EnableButtonsForNavigation(true);
					EnableButtonsForOperations(true, false);
					DrawCurrentFrame();
					SetupTrackBar(false);
					FileGiven = _currentVideoFileName;
					// Whole seconds are the duration divided by the time base. For example,
					// 5,000,000 over 1,000,000 gives "5 Sek". When the division gives 0, the raw
					// microsecond count is shown instead.
					var inSec = (int) (_videoConverter.DurationInMicroSeconds/_videoConverter.VideoTimeBase);
					string inT;
					if (inSec == 0)
					{
						inT = _videoConverter.DurationInMicroSeconds + " Microsek";
					}
					else
					{
						inT = inSec + " Sek";
					}
					_sbFilm.Text = System.IO.Path.GetFileName(_currentVideoFileName) + " - " + inT;
					// Overrides the value EnableButtonsForOperations just set, so the trackbar
					// stays locked when the converter reports that tracking is not possible.
					_trackBar.Enabled = _videoConverter.TrackingEnabled;
				}
				else
				{
					var s1 = string.Format("Die Videodatei '{0}' konnte nicht geöffnet werden, vermutlich ist sie beschädigt.", _currentVideoFileName);
					Logger.Error(s1);

					CloseVideo();
					pictureBoxPreview.Image = null; // alle Previewbilder löschen...
					XMessageBox.Show(this, s1, "Fehler beim Öffnen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				switch (AppMode)
				{
					case ApplicationMode.Standard:
						Description = _standardDescription;
						break;
					case ApplicationMode.Grep:
						Description = _grepDescription;
						break;
					case ApplicationMode.Edit:
						Description = _editDescription;
						break;
				}
			}
		}

		/// <summary>
		/// CloseVideo must run before the name is stored, because it clears _currentVideoFileName.
		/// The worker then reads the new name.
		/// </summary>
		private void GetVideo(string fileName)
		{
			using (LogManager.GetTracer(Logger))
			{
				using (Suspender.ShowSandTimerAndSuspend(this))
				{
					CloseVideo();
					_currentVideoFileName = fileName;
					_workerThreadGetVideo.RunWorkerAsync();
				}
			}
		}

		/// <summary>
		/// Maps the frame position onto the slider. For example, Maximum 1000 at 2,500,000 of
		/// 10,000,000 microseconds gives 250 (integer division), capped at Maximum. The finally
		/// block stores the value used for step detection even after an error. Setting Value also
		/// fires ValueChanged, which only updates the time label.
		/// </summary>
		private void DrawCurrentFrame()
		{
			using (LogManager.GetTracer(Logger))
			{
				_currentPositionInMicroseconds = _videoConverter.CurrentPositionInMicroSeconds;
				labelCurrentTime.Text = _videoConverter.CurrentPosition;

				if (false == _changingCurrentPosition && _videoConverter.DurationInMicroSeconds > 0)
				{
					_changingCurrentPosition = true;
					try
					{
						var x = (int) (Math.Round(_trackBar.Maximum*_currentPositionInMicroseconds/_videoConverter.DurationInMicroSeconds));
						if (x > _trackBar.Maximum)
							x = _trackBar.Maximum;
						_trackBar.Value = x;
					}
					catch (Exception ex)
					{
						var s = "Problem bei DrawCurrentFrame: " + ex.Message;
						Logger.Error(s);
						ShowProgramMessage(s, InfoEntry.Error);
					}
					finally
					{
						_lastTrackbarPosition = _trackBar.Value;
						_changingCurrentPosition = false;
					}
				}
				pictureBoxPreview.Image = _videoConverter.CurrentVideoScreenshot;
				Refresh();
			}
		}

		/// <summary>
		/// Decoding happens only on mouse-up; while dragging, ValueChanged just updates the time
		/// label.
		/// </summary>
		private void TrackBarMouseUp(object sender, MouseEventArgs e)
		{
			TrackBarScrolled();
		}

		/// <summary>
		/// Shows the time for the slider value without decoding a frame.
		/// </summary>
		private void TrackBarValueChanged(object sender, EventArgs e)
		{
			labelCurrentTime.Text = _videoConverter.GetVideoPositionForTrackbarValue(_trackBar.Value, _trackBar.Maximum);
		}

		/// <summary>
		/// Chooses how to decode from the slider change. A step of +1 or -1 decodes the next or
		/// previous frame; value 0 decodes the first frame and Maximum-1 the last; any other value
		/// seeks to value/Maximum of the duration. For example, 300 of 1000 on 20,000,000 seeks to
		/// 6,000,000. A failed decode returns without redrawing. Without a video stream, only the
		/// position and the label are recomputed.
		/// </summary>
		private void TrackBarScrolled()
		{
			using (LogManager.GetTracer(Logger))
			{
				// diese methode ist nur für nicht-bewegende Trackbar manipulation gedacht die man macht in dem man die Einzelbilder per Schaltfläche manipuliert
				// das verhindert dass mans per Mauscursor nachvollziehen muss, um nen bestimmten konkreten Wert zu treffen -
				if (!_trackBar.Enabled || _lastTrackbarPosition == _trackBar.Value)
					return;

				using (Suspender.ShowSandTimerAndSuspend(this))
				{
					ShowProgramMessage(String.Empty, InfoEntry.Info);
					_changingCurrentPosition = true;

					try
					{
						if (_videoConverter.VideoStreamCount > 0)
						{
						if (_trackBar.Value == _lastTrackbarPosition+1)
						{
							if (!_videoConverter.DecodeNext())
								return;
						}
						else if (_trackBar.Value == (_lastTrackbarPosition-1))
						{
							if (!_videoConverter.DecodePrevious())
								return;
						}
						else if (_trackBar.Value == 0)
						{
							if (!_videoConverter.DecodeFirst())
								return;
						}
						else if (_trackBar.Value == (_trackBar.Maximum - 1))
						{
							if (!_videoConverter.DecodeLast())
								return;
						}
						else // Bewegen am Schieber
						{
							long pos = 0;
							if (_trackBar.Maximum > 0 && _videoConverter.DurationInMicroSeconds > 0)
							{
								pos = (long)(Math.Round((double)_trackBar.Value / _trackBar.Maximum * _videoConverter.DurationInMicroSeconds));
							}
							if (!_videoConverter.DecodeFrame(pos))
							{
								return;
							}
						}
						DrawCurrentFrame();
					  EnablePreviousFirstAndTrim(true);
					}
						else
						{
							if (_trackBar.Maximum > 0 && _videoConverter.DurationInMicroSeconds > 0)
							{
								_currentPositionInMicroseconds = (long)(Math.Round((double)_trackBar.Value / _trackBar.Maximum * _videoConverter.DurationInMicroSeconds));
							}
							else
							{
								_currentPositionInMicroseconds = 0;
							}
							labelCurrentTime.Text = _videoConverter.CurrentPosition;
						}
					}
					catch (Exception ex)
					{
						var s = "Problem bei TrackBarScrolled: " + ex.Message;
						Logger.Error(s);
						ShowProgramMessage(s, InfoEntry.Error);
					}
					finally
					{
						_changingCurrentPosition = false;
					}
				}
			}
		}

		/// <summary>
		/// Draws and updates button states only when the decoder reports success; exceptions go to
		/// the log and the description.
		/// </summary>
		private void GotoFirstFrame()
		{
			using (LogManager.GetTracer(Logger))
			{
				try
				{
					if (_videoConverter.DecodeFirst())
					{
						DrawCurrentFrame();
					  EnablePreviousFirstAndTrim(true);
					}
				}
				catch (Exception ex)
				{
					var s = "Problem bei GotoFirstFrame: " + ex.Message;
					Logger.Error(s);
					ShowProgramMessage(s, InfoEntry.Error);
				}
			}
		}

		private void GotoNextFrame()
		{
			using (LogManager.GetTracer(Logger))
			{
				try
				{
					if (_videoConverter.DecodeNext())
					{
						DrawCurrentFrame();
					  EnablePreviousFirstAndTrim(true);
					}
				}
				catch (Exception ex)
				{
					var s = "Problem bei GotoNextFrame: " + ex.Message;
					Logger.Error(s);
					ShowProgramMessage(s, InfoEntry.Error);
				}
			}
		}

		/// <summary>
		/// After stepping back, a following frame must exist, so Next is re-enabled outside Grep
		/// mode.
		/// </summary>
		private void GotoPreviousFrame()
		{
			using (LogManager.GetTracer(Logger))
			{
				try
				{
					if (_videoConverter.DecodePrevious())
					{
						DrawCurrentFrame();
						_buttonNextFrame.Enabled = AppMode != ApplicationMode.Grep && _videoConverter.VideoFile.Length > 0;
						EnablePreviousFirstAndTrim(true);
					}
				}
				catch (Exception ex)
				{
					var s = "Problem bei GotoPreviousFrame: " + ex.Message;
					Logger.Error(s);
					ShowProgramMessage(s, InfoEntry.Error);
				}
			}
		}

		/// <summary>
		/// Places the slider at Maximum-1 and lets TrackBarScrolled decode. Its earlier branches
		/// take precedence, so when the last position was Maximum-2 the step is decoded as a single
		/// DecodeNext. Next is then disabled, and First and Previous are enabled outside Grep mode.
		/// </summary>
		private void GotoLastFrame()
		{
			using (LogManager.GetTracer(Logger))
			{
				try
				{
					_trackBar.Value = (_trackBar.Maximum - 1);
					TrackBarScrolled();
					DrawCurrentFrame();
					_buttonNextFrame.Enabled = false;
					buttonPreviousFrame.Enabled = buttonFirstFrame.Enabled = AppMode != ApplicationMode.Grep && _videoConverter.VideoFile.Length > 0;
				}
				catch (Exception ex)
				{
					var s = "Problem bei GotoLastFrame: " + ex.Message;
					Logger.Error(s);
					ShowProgramMessage(s, InfoEntry.Error);
				}
			}
		}

		#region drag and drop
		/// <summary>
		/// Copy is offered for a valid video while operations are allowed, or for any drag when no
		/// video is open.
		/// </summary>
		private void FormMainDragEnter(object sender, DragEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				if ((DragDropFileCheck(e) && _operationsAllowed) || String.IsNullOrEmpty(_currentVideoFileName))
				{
					e.Effect = DragDropEffects.Copy;
				}
			}
		}

		/// <summary>
		/// Reads the "FileName" format and checks only its first entry.
		/// </summary>
		private static bool DragDropFileCheck(DragEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				if ((e.AllowedEffect & DragDropEffects.Copy) != DragDropEffects.Copy)
					return false;

				Array files = e.Data.GetData("FileName") as Array;
				if (files == null || !(files.GetValue(0) is string))
					return false;

				return VideoConverter.IsValidVideoFile(((String[]) (files))[0]);
			}
		}

		/// <summary>
		/// Collects every path from the FileDrop format and returns true if there was at least one.
		/// </summary>
		private static bool DragDropGetFiles(out List<string> lstFiles, DragEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				var ret = false;
				lstFiles = new List<string>();
				if ((e.AllowedEffect & DragDropEffects.Copy) != DragDropEffects.Copy)
					return false;
				var dataObject = e.Data;

				if (dataObject == null)
					return false;

				var droppedFiles = dataObject.GetData(DataFormats.FileDrop) as string[];
				if (droppedFiles == null)
					return false;

				// Alle Files verarbeiten
				foreach (var file in droppedFiles)
				{
					lstFiles.Add(file);
					ret = true;
				}

				return ret;
			}
		}

		/// <summary>
		/// Only the first dropped file is opened, and the drop always switches to Standard mode.
		/// While a video is open and operations are disabled, for example during a running job, the
		/// drop is ignored.
		/// </summary>
		private void FormMainDragDrop(object sender, DragEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				List<string> files;
				if (!DragDropGetFiles(out files, e))
					return;

				if (!_operationsAllowed && !string.IsNullOrEmpty(_currentVideoFileName))
					return;

				AppMode = ApplicationMode.Standard;
				OpenVideo(files[0]);
			}
		}
		#endregion drag and drop
		#region menu

		private void ButtonLastFrameClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				ShowProgramMessage(string.Empty, InfoEntry.Info);
				GotoLastFrame();
			}
		}
		private void ButtonFirstFrameClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				ShowProgramMessage(string.Empty, InfoEntry.Info);
				GotoFirstFrame();
			}
		}



		private void ButtonPreviousFrameClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				GotoPreviousFrame();
			}
		}

		/// <summary>
		/// Fires every 5 ms while playing. The timer is stopped while the next frame decodes, so
		/// ticks do not pile up. Once the slider reaches Maximum-1 or the timer is off, playback
		/// rewinds to the first frame and the Run button and trackbar come back.
		/// </summary>
		private void AutoClickTimerTick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (_trackBar.Value < (_trackBar.Maximum - 1) && _autoClickTimer.Enabled)
				{
					_autoClickTimer.Enabled = false;
					GotoNextFrame();
					_autoClickTimer.Enabled = true;
				}
				else
				{
					_autoClickTimer.Enabled = false;
					GotoFirstFrame();
					_buttonRun.Visible = true;
					_trackBar.Enabled = true;
				}
			}
		}

		private void ButtonNextFrameClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				ShowProgramMessage(string.Empty, InfoEntry.Info);
				GotoNextFrame();
			}
		}

		/// <summary>
		/// Stops the stepping timer and swaps the Pause button for Run.
		/// </summary>
		private void ButtonPauseClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				_autoClickTimer.Enabled = false;
				_buttonRun.Visible = true;
				buttonPause.Visible = false;
				_trackBar.Enabled = true;
			}
		}

		/// <summary>
		/// zeigt Metadaten an
		/// </summary>
		private void BtnInfoClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Opens a modal dialog with the metadata of the previewed file.
				new com.mivenia.video.dialogs.DlgMetaData(_videoConverter.GetMetaDataInfo()).ShowDialog();
			}
		}

		/// <summary>
		/// startet Mechanismus, um aktuelles Bild auszuschneiden 
		/// </summary>
		private void BtnSaveClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				SaveCurrentImage();
			}
		}

		/// <summary>
		/// startet Mechanismus, um aktuelles Bild auszuschneiden 
		/// </summary>
		private void SaveCurrentImage()
		{
			// In Grep mode the frame is written beside the video, swapped in as the database
			// thumbnail and then deleted. Elsewhere the first save asks for confirmation and
			// remembers ExportFolder. If that folder is empty, nothing is saved and the question
			// comes again next time. A failed save leaves only the prefix in the description.
			using (LogManager.GetTracer(Logger))
			{
				ShowProgramMessage(String.Empty, InfoEntry.Info);
				if (AppMode == ApplicationMode.Grep)
				{
					_sbProgress.Value = 0;
					var path = System.IO.Path.GetDirectoryName(_currentVideoFileName);
					var thumbFile = _videoConverter.SaveCurrentImageToFile(path);

					// thumbfile = null signals errors, else valid filename with fullpath
					_imageSaved = (thumbFile != null);
					if (!_imageSaved)
					{
						XMessageBox.Show("Fehler beim Erstellen des Thumbnails: " + _videoConverter.ErrorMessage, "mivenia Video",
										 MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					else
					{
						if (!Core.Core.ExchangeThumbnail(_currentVideoFileName, thumbFile))
						{
							XMessageBox.Show("Fehler beim Tausch des Thumbnails: bitte prüfen Sie die Diagnosedatei.", "mivenia Video",
										 MessageBoxButtons.OK, MessageBoxIcon.Information);
							return;
						}
						else
						{
							// now clean up garbage
							Io.SafeDeleteFile(thumbFile);
						}

						Description = _thumbsFinishedDescription;
					}
				}
				else
				{ // wenn kein verzeichnis angegeben wieder neu abfragen!! auch im standardmodus, und nicht alle standbildoperationen verbieten
					if (String.IsNullOrEmpty(_currentSaveAsDirectory))
					{
						if (XMessageBox.Show(
							 "Das aktuelle Szenenbild wird jetzt als Foto gespeichert." + Environment.NewLine + Environment.NewLine +
							 "Das Bild wird im Ordner: " + Environment.NewLine +
							 XMessageBox.FileLink(ExportFolder) + " abgespeichert." + Environment.NewLine + Environment.NewLine +
							 "Der Ablageordner kann über die " + XMessageBox.UserLink("Einstellungen") + " geändert werden." + Environment.NewLine + Environment.NewLine +
							 "Möchten Sie das Bild jetzt speichern?",
							 "Vorschaubild im Dateisystem speichern", MessageBoxButtons.YesNo,
							 MessageBoxIcon.Question, true) != DialogResult.Yes)
						{
							return;
						}

						_currentSaveAsDirectory = ExportFolder;
					}
					if (!String.IsNullOrEmpty(_currentSaveAsDirectory))
					{
						var thumbFile = _videoConverter.SaveCurrentImageToFile(_currentSaveAsDirectory);
						// thumbfile = null signals errors, else valid filename with fullpath
						_imageSaved = (thumbFile != null);
						Description = _thumbSavedDescription + thumbFile;
					}
				}
			}
		}

		/// <summary>
		/// Each recognised address sets the box result to No and acts. The Standard-mode link
		/// closes the video and switches mode, and the other two open the diagnostics or settings
		/// panel.
		/// </summary>
		private void OnMessageBoxLinkClicked(string address, XMessageBox.MessageBoxLinkClickedEventArgs eventArgs)
		{
			if (address == _standardModus)
			{
				eventArgs.Result = DialogResult.No;
				CloseVideo();
				AppMode = ApplicationMode.Standard;
			}
			if (address == "Diagnose und Protokollierung")
			{
				eventArgs.Result = DialogResult.No;
				DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Settings_mivenia_CFG_Manager), -1);
			}
			if (address == "Einstellungen")
			{
				eventArgs.Result = DialogResult.No;
				DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Settings_miveniaClassic_Video), -1);
			}
		}

		/// <summary>
		/// The cut point must lie strictly between the first frame and the end. In Standard mode
		/// the dialog repeats while it returns Abort, rebuilding the text so the folder shown is
		/// re-read each time. The parts arrive later through FilmSplittedEvent.
		/// </summary>
		private void ButtonSplitClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (_currentPositionInMicroseconds <= _videoConverter.FirstFrame || _currentPositionInMicroseconds >= _videoConverter.DurationInMicroSeconds)
				{
					XMessageBox.Show(this, "Die aktuelle Position im Film ist entweder ganz am Anfang oder am Ende." + Environment.NewLine + "Zum Zerteilen muss für die aktuelle Position der Schnittpunkt gewählt werden." + Environment.NewLine + Environment.NewLine + "Bitte wählen Sie mit dem Schieberegler unterhalb der Anzeige des Filmes die Position" + Environment.NewLine + "an der der Film zerteilt werden soll, und versuchen es erneut.", "mivenia Video", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					DialogResult result;
					if (AppMode == ApplicationMode.Standard)
					{
						do
						{
							result = XMessageBox.Show("Der Videofilm wird nun an der aktuellen Position in 2 Teile zerlegt." + Environment.NewLine + Environment.NewLine + "Die beiden neuen Teile werden in Kopie im Ordner: " + Environment.NewLine + XMessageBox.FileLink(ExportFolder) + " abgespeichert." + Environment.NewLine + Environment.NewLine + "Der Ablageordner kann über die " + XMessageBox.UserLink("Einstellungen") + " geändert werden." + Environment.NewLine + Environment.NewLine + "Möchten Sie mit dem Zerteilen fortfahren?",
													"Videofilm in zwei Teile zerlegen", MessageBoxButtons.YesNo,
													MessageBoxIcon.Question, true);

					} while (result == DialogResult.Abort);
					}
					else
					{
						result = XMessageBox.Show(this, "Der Videofilm wird nun an der aktuellen Position in 2 Teile zerlegt." + Environment.NewLine + Environment.NewLine + "Die beiden entstehenden Video-Teile werden mit gleicher Beschriftung wie das Original in " + Environment.NewLine + "der Datenbank abgelegt. Sie können durch Auswahl in der Combobox weiterverarbeitet werden." + Environment.NewLine + Environment.NewLine + "Möchten Sie mit dem Zerteilen fortfahren?",
										"Videofilm in zwei Teile zerlegen", MessageBoxButtons.YesNo,
										MessageBoxIcon.Question, true);
					}
					if (result != DialogResult.Yes)
						return;
					EnableButtonsForOperations(false, true);

					_videoConverterOperations.VideoFile = _currentVideoFileName;
					_videoConverterOperations.Split(_currentPositionInMicroseconds);
				}
			}
		}

		/// <summary>
		/// Confirms, then closes the preview decoder and rotates by 90. The result comes back
		/// through the converted-file handler, which replaces the file in place.
		/// </summary>
		private void BtnRotateRightClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (XMessageBox.Show(this, "Der Videofilm wird nun um 90 Grad (im Uhrzeigersinn) gedreht." + Environment.NewLine + Environment.NewLine + "Der gedrehte Film ersetzt den aktuellen und wird im " + Environment.NewLine + "Ordner " + XMessageBox.FileLink(System.IO.Path.GetDirectoryName(_currentVideoFileName)) + " abgelegt." + Environment.NewLine + Environment.NewLine + "Möchten Sie mit dem Rotieren fortfahren?",
									"Videofilm rotieren", MessageBoxButtons.YesNo,
									MessageBoxIcon.Question, true) != DialogResult.Yes)
				{
					return;
				}
				EnableButtonsForOperations(false, true);
				_videoConverter.Close();
				_videoConverterOperations.InputFile = _currentVideoFileName;
				_videoConverterOperations.Rotate(90);
			}
		}

		/// <summary>
		/// Same flow as rotating right, with -90.
		/// </summary>
		private void BtnRotateLeftClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (XMessageBox.Show(this, "Der Videofilm wird nun um -90 Grad (gegen den Uhrzeigersinn) gedreht." + Environment.NewLine + Environment.NewLine + "Der gedrehte Film ersetzt den aktuellen und wird im Ordner " + Environment.NewLine + XMessageBox.FileLink(System.IO.Path.GetDirectoryName(_currentVideoFileName)) + " abgelegt." + Environment.NewLine + Environment.NewLine + "Möchten Sie mit dem Rotieren fortfahren?",
									"Videofilm rotieren", MessageBoxButtons.YesNo,
									MessageBoxIcon.Question, true) != DialogResult.Yes)
				{
					return;
				}
				EnableButtonsForOperations(false, true);
				_videoConverter.Close();
				_videoConverterOperations.InputFile = _currentVideoFileName;
				_videoConverterOperations.Rotate(-90);
			}
		}

		/// <summary>
		/// The loop re-reads folder, count, threshold and choice on each pass, so the dialog
		/// reflects settings changed through its link. The radio setting picks a fixed number of
		/// images (Explode) or scene-change detection with a percentage threshold.
		/// </summary>
		private void BtnExplodeClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				DialogResult result;
				int numParts, threshold;
				bool optNumPics;
				string info;
				string exportPath;
				do
				{
					{
						exportPath = ExportFolder;
						numParts = Core.Core.CfgGetInt(User, App, Component, "_txtAnzahlSzenenbilder");
						threshold = Core.Core.CfgGetInt(User, App, Component, "_txtSchwellwertSzenenwechsel");
						optNumPics = Core.Core.CfgGetBool(User, App, Component, "_rdOptionAnzahlSzenenbilder");
						info = "Zum gewählten Video werden nun Szenenbilder erstellt." + Environment.NewLine + Environment.NewLine;
						if (AppMode == ApplicationMode.Standard)
						{
							info += "Diese Bilder werden im Ordner " + XMessageBox.FileLink(exportPath) + " abgelegt." + Environment.NewLine;
						}
						else
						{
							info += "Diese Bilder werden mit dem Video gruppiert in der Datenbank abgelegt." + Environment.NewLine;
						}
						if (optNumPics)
							info += "Es werden insgesamt " + numParts + " Bilder erstellt." + Environment.NewLine + Environment.NewLine;
						else
							info += "Es werden Szenenwechselbilder mit " + threshold + "% Schwellwert erstellt." + Environment.NewLine + Environment.NewLine;
						if (AppMode == ApplicationMode.Standard)
						{
							info += "Der Ablageordner und die Anzahl Szenenbilder kann über die " + XMessageBox.UserLink("Einstellungen") + " geändert werden." +
								Environment.NewLine + Environment.NewLine + "Möchten Sie mit der Erstellung der Szenenbilder fortfahren?";
						}
						else
						{
							info += "Die Anzahl Szenenbilder kann über die " + XMessageBox.UserLink("Einstellungen") + " geändert werden." + Environment.NewLine + Environment.NewLine + "Möchten Sie mit der Erstellung der Szenenbilder fortfahren?";
						}
						result = XMessageBox.Show(this, info,
									"Szenenbilder erstellen", MessageBoxButtons.YesNo,
									MessageBoxIcon.Question, true);
					}
				} while (result == DialogResult.Abort);
				if (result != DialogResult.Yes)
					return;
				EnableButtonsForOperations(false, true);
				_videoConverterOperations.VideoFile = _currentVideoFileName;
				_videoConverterOperations.ExplodeDesPath = exportPath;
				if (optNumPics)
					_videoConverterOperations.Explode(numParts);
				else
					_videoConverterOperations.SceneChangeDetection(threshold);
			}
		}

		/// <summary>
		/// Handlers raised from the job thread re-post themselves with BeginInvoke and return; the
		/// second call runs on the UI thread and does the work.
		/// </summary>
		private void VideoConverterOperationsConversionStepEvent(int total, int current)
		{
			if (_trackBar.InvokeRequired)
			{
				_trackBar.BeginInvoke(new VcConversionStepDelegate(VideoConverterOperationsConversionStepEvent), total, current);
				return;
			}
			using (LogManager.GetTracer(Logger))
			{
				_sbProgress.Maximum = total;
				_sbProgress.Value = current;
			}
		}

		/// <summary>
		/// On success the parts are moved to the export folder. Outside Standard mode both are
		/// copied into the database from _idAsset, listed in the parts combo box, given the
		/// all-assets visibility group, and flagged as having an out-of-date web surrogate. If
		/// either database copy fails, the method returns before the preview is reopened.
		/// </summary>
		private void VideoConverterOperationsVideoSplittedEvent(string filenamePart1, string filenamePart2)
		{
			if (_trackBar.InvokeRequired)
			{
				_trackBar.BeginInvoke(new VcFilmSplittedDelegate(VideoConverterOperationsVideoSplittedEvent), filenamePart1, filenamePart2);
				return;
			}
			using (LogManager.GetTracer(Logger))
			{
				_sbProgress.Value = 0;
				EnableButtonsForOperations(true, false);
				if (_videoConverterOperations.ErrorOccured)
				{
					ShowProgramMessage(_videoConverterOperations.ErrorMessage, InfoEntry.Error);
				}
				else
				{
					var video_path = ExportFolder; 
					if (String.IsNullOrEmpty(video_path))    // never happens because button was disabled!!!
					{
						XMessageBox.Show("Es wurde kein gültiger Ablageordner angegeben, " + Environment.NewLine +
										 "die Videoteile können darum nicht weiter verarbeitet werden." + Environment.NewLine + Environment.NewLine +
										 "Bitte korrigieren Sie die " + XMessageBox.UserLink("Einstellungen") + " für den Ablageordner " + Environment.NewLine + Environment.NewLine +
										 "und versuchen es erneut.", "mivenia Video", MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}
					// hier wäre der Ablageort entsprechend der Einstellung
					filenamePart1 = Io.SafeMoveFile(filenamePart1, video_path, true);
					filenamePart2 = Io.SafeMoveFile(filenamePart2, video_path, true);
					if (AppMode != ApplicationMode.Standard)
					{
					uint part1Id, part2Id;
					if (!Core.Core.DuplicateVideo(_idAsset, out part1Id, filenamePart1) ||
						!Core.Core.DuplicateVideo(_idAsset, out part2Id, filenamePart2))
					{
						XMessageBox.Show(
								"Die Teilvideos konnten nicht in die Datenbank eingefügt werden. " +
								Environment.NewLine + Environment.NewLine + "bitte prüfen Sie mit " + XMessageBox.UserLink("Diagnose und Protokollierung") + " die aufgetretenen Probleme " +
								Environment.NewLine + "und versuchen es erneut.",
								"mivenia Video", MessageBoxButtons.OK,
								MessageBoxIcon.Information);
						return;
					}
					AddVideoPart(_idAsset, "ungeteilt");
					AddVideoPart(part1Id, "Anfang von " + _idAsset);
					AddVideoPart(part2Id, "Ende von " + _idAsset);
					Core.Core.AssignVisibilityGroupAllAssets(part1Id);
					Core.Core.AssignVisibilityGroupAllAssets(part2Id);
					Core.Core.MarkVideoWebsurrogatUptodate(part1Id, false);
					Core.Core.MarkVideoWebsurrogatUptodate(part2Id, false);
					}
				}
				if (!_videoConverterOperations.ErrorOccured)
					Description = _splitOperationFinishedDescription;
				_videoConverter.ReOpen();
                _tsVideoID.Text = "Video-ID: " + _idAsset;
			}
		}

		/// <summary>
		/// Database storage relies on markings. Existing marks are cleared and the original is
		/// marked. Each image is copied in from _idAsset, its temp file deleted, its extension
		/// updated, a numbered comment added ("Szenenbild Nr. 1", 2, ...) and the copy marked. The
		/// marked set is then grouped and the marks cleared. In Standard mode the images stay where
		/// the job wrote them.
		/// </summary>
		private void VideoConverterOperationsVideoSceneChangeDetectedEvent(string filename, List<string> lstExploded)
		{
			if (_trackBar.InvokeRequired)
			{
				_trackBar.BeginInvoke(new VcFilmSceneChangeDetectedDelegate(VideoConverterOperationsVideoSceneChangeDetectedEvent), filename, lstExploded);
				return;
			}

			using (LogManager.GetTracer(Logger))
			{
				_sbProgress.Value = 0;
				EnableButtonsForOperations(true, false);
				if (_videoConverterOperations.ErrorOccured)
				{
					ShowProgramMessage(_videoConverterOperations.ErrorMessage, InfoEntry.Error);
				}
				else if (AppMode != ApplicationMode.Standard)
				{
					Core.Core.MarkierungenEntfernen();
					Core.Core.MarkAsset(_idAsset, true);
					uint thumbId = 0;
					int count = 1;
					foreach (var fileName in lstExploded)
					{
						Core.Core.DuplicateImage(_idAsset, out thumbId, fileName);
						Io.SafeDeleteFile(fileName);
						Core.Core.UpdateImageExtension(thumbId, fileName);
						Core.Core.AddCommentImage(thumbId, "Szenenbild Nr. " +count);
						count++;
						Core.Core.MarkAsset(thumbId, true);
					}
					Core.Core.MarkierungenGruppieren();
					Core.Core.MarkierungenEntfernen();
					Description = _explodeOperationFinishedDescription + "Es wurden " + lstExploded.Count + " Bilder mit dem Video gruppiert in der Datenbank abgelegt.";
				}
			}
		}

		/// <summary>
		/// Same storage sequence as scene detection, for images produced by Explode.
		/// </summary>
		private void VideoConverterOperationsVideoExplodedEvent(string filename, List<string> lstExploded)
		{
			if (_trackBar.InvokeRequired)
			{
				_trackBar.BeginInvoke(new VcFilmExplodedDelegate(VideoConverterOperationsVideoExplodedEvent), filename, lstExploded);
				return;
			}

			using (LogManager.GetTracer(Logger))
			{
				_sbProgress.Value = 0;
				EnableButtonsForOperations(true, false);
				if (_videoConverterOperations.ErrorOccured)
				{
					ShowProgramMessage(_videoConverterOperations.ErrorMessage, InfoEntry.Error);
				}
				else if (AppMode != ApplicationMode.Standard)
				{
					Core.Core.MarkierungenEntfernen();
					Core.Core.MarkAsset(_idAsset, true);
					uint thumbId = 0;
					int count = 1;
					foreach (var fileName in lstExploded)
					{
						Core.Core.DuplicateImage(_idAsset, out thumbId, fileName);
						Io.SafeDeleteFile(fileName);
						Core.Core.UpdateImageExtension(thumbId, fileName);
						Core.Core.AddCommentImage(thumbId, "Szenenbild Nr. " + count);
						count++;
						Core.Core.MarkAsset(thumbId, true);
					}
					Core.Core.MarkierungenGruppieren();
					Core.Core.MarkierungenEntfernen();
					Description = _explodeOperationFinishedDescription + "Es wurden " + lstExploded.Count + " Bilder mit dem Video gruppiert in der Datenbank abgelegt.";
				}
			}
		}

		/// <summary>
		/// Replaces the original in place. The input is made writable, deleted, and the converted
		/// file moved to its name, which is set read-only again and reopened. Grep mode also saves
		/// a thumbnail, and database modes update the stored size. A failed size update returns
		/// before the progress bar reset and the finished text.
		/// </summary>
		private void VideoConverterOperationsVideoConvertedEvent(string filmConverted)
		{
			if (_trackBar.InvokeRequired)
			{
				_trackBar.BeginInvoke(new VcFilmConvertedDelegate(VideoConverterOperationsVideoConvertedEvent), filmConverted);
				return;
			}

			using (LogManager.GetTracer(Logger))
			{
				EnableButtonsForOperations(true, false);
				if (_videoConverterOperations.WasCancelled)
				{
					ShowProgramMessage("Abbruch ohne Operation.", InfoEntry.Info);
				}
				else if (_videoConverterOperations.ErrorOccured)
				{
					ShowProgramMessage(_videoConverterOperations.ErrorMessage, InfoEntry.Error);
				}
				else
				{
					Logger.InfoFormat("Film wurde konvertiert in Datei {0}", System.IO.Path.GetFileName(filmConverted));
					var inputFile = _videoConverterOperations.InputFile; 
					System.IO.File.SetAttributes(inputFile, System.IO.FileAttributes.Normal); // Lese und Schreibrecht darüber setzen
					System.IO.File.Delete(inputFile);
					System.IO.File.Move(filmConverted, inputFile); 
					filmConverted = inputFile;

					System.IO.File.SetAttributes(inputFile, System.IO.FileAttributes.ReadOnly); // wieder auf Nur Lesen setzen... (verwaltet von dlgCfgManager)

					OpenVideo(filmConverted); // erneutes öffnen, damit kann auf korrekte neue Dateigröße abgefragt werden
					if (AppMode == ApplicationMode.Grep)
					{
						_imageSaved = (_videoConverter.SaveCurrentImageToFile() != null);
					}
					if (AppMode != ApplicationMode.Standard)
					{
						// aktuelles Video in db updaten
						if (!Core.Core.UpdateVideoSize(_idAsset, filmConverted))
						{
							XMessageBox.Show("Fehler bei der Aktualisierung der Videodetaildaten: bitte prüfen Sie die Diagnosedatei.", "mivenia Video",
											 MessageBoxButtons.OK, MessageBoxIcon.Information);
							return;
						}
					}
				}
				_sbProgress.Value = 0;
				if (!_videoConverterOperations.WasCancelled && !_videoConverterOperations.ErrorOccured)
					Description = _editOperationFinishedDescription; 
			}
		}

		/// <summary>
		/// Reaktion nach Abbruch des Hintergrundthreads
		/// </summary>
		/// <param name="errorMessage"></param>
		private void VideoConverterOperationsAbortedEvent(string errorMessage)
		{
			if (_trackBar.InvokeRequired)
			{
				_trackBar.BeginInvoke(new VcFilmAbortedDelegate(VideoConverterOperationsAbortedEvent), errorMessage);
				return;
			}

			using (LogManager.GetTracer(Logger))
			{
				_sbProgress.Value = 0;
				EnableButtonsForOperations(true, false);
				if (_videoConverterOperations.WasCancelled)
				{
					ShowProgramMessage("Abbruch ohne Operation.", InfoEntry.Info);
				}
				else
				{
					ShowProgramMessage(_videoConverterOperations.ErrorMessage, InfoEntry.Error);
				}
				_videoConverter.ReOpen();
				_tsVideoID.Text = "Video-ID: " + _idAsset;
			}
		}

		/// <summary>
		/// Opens the play menu below the button, or above it when it would cross the bottom of the
		/// primary screen's working area.
		/// </summary>
		private void ButtonRunClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				Point point = _buttonRun.PointToScreen(new Point(_buttonRun.Left, _buttonRun.Bottom));
				contextMenuStrip1.Show(_buttonRun, (point.Y + contextMenuStrip1.Size.Height > Screen.PrimaryScreen.WorkingArea.Height) 
																	? new Point(0, -contextMenuStrip1.Size.Height)
																	: new Point(0, _buttonRun.Height));
			}
		}

		/// <summary>
		/// Playback is timer-driven frame stepping; the trackbar stays disabled until Pause or the
		/// end of the video restores it.
		/// </summary>
		private void RunVideo()
		{
			using (LogManager.GetTracer(Logger))
			{
				_autoClickTimer.Enabled = true;
				_buttonRun.Visible = false;
				buttonPause.Visible = true;
				buttonPause.Enabled = true;
				_trackBar.Enabled = false;
			}
		}

		/// <summary>
		/// Hands the file to the external player; a false return is reported as a missing player
		/// setting.
		/// </summary>
		private void AbspielenToolStripMenuItemClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (!Core.Core.StartProcessPlayer(_currentVideoFileName))
				{
					XMessageBox.Show(this, "Fehler beim Abspielen des Videos: " + Environment.NewLine + "Für das aktuelle Video wurde noch kein Sonderformat-Player definiert." + Environment.NewLine + Environment.NewLine + "Bitte korrigieren Sie die " + XMessageBox.UserLink("Einstellungen") + " und versuchen es erneut.", "mivenia Video",
										 MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}

		/// <summary>
		/// The factor is re-read on each loop pass so settings changed through the link apply; 0 is
		/// replaced by 1 before it is passed to the converter.
		/// </summary>
		private void FastPlayToolStripMenuItemClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				int playSpeed;
				DialogResult result;
				do
				{
					playSpeed = Core.Core.CfgGetInt(User, App, Component, "_cbSpeedFactor");

					result = XMessageBox.Show(this, "Der Videofilm wird jetzt schnell abgespielt." + Environment.NewLine + Environment.NewLine + "Zum Abspielen wird der Faktor " + playSpeed + " verwendet." + Environment.NewLine + Environment.NewLine + "Sie können den Faktot über die " + XMessageBox.UserLink("Einstellungen") + " ändern." + Environment.NewLine + Environment.NewLine + "Möchten Sie mit der Einstellung fortfahren?",
												"Schneller Vorlauf", MessageBoxButtons.YesNo,
												MessageBoxIcon.Question, true);
				} while (result == DialogResult.Abort);
				if (result != DialogResult.Yes)
					return;
				if (playSpeed == 0)
					playSpeed = 1;
				_videoConverter.FastPlayFactor = playSpeed;
				RunVideo();
			}
		}

		/// <summary>
		/// Places the slider at the chosen percentage and converts it to a presentation time:
		/// value/Maximum × duration / time base. For example, 500 of 1000 on 20,000,000 with a base
		/// of 1,000,000 gives 10. GotoPreviousFrame then decodes and draws from there.
		/// </summary>
		private void GoToSceneToolStripMenuItemClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				var x = new DlgSelectScene();
				if (x.ShowDialog() != DialogResult.OK)
					return;

				_trackBar.Value = (int)( (x.Percent / 100) * _trackBar.Maximum);
				_videoConverter.CurrentPts = (float) ((double) _trackBar.Value / (double) _trackBar.Maximum * _videoConverter.DurationInMicroSeconds / _videoConverter.VideoTimeBase);
				GotoPreviousFrame();
			}
		}

		/// <summary>
		/// Shows the trim menu below the button; its items set the slider's selection mode.
		/// </summary>
		private void BtnTrimClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				contextMenuStrip2.Show(_btnTrimLeft, new Point(0, _btnTrimLeft.Height));
			}
		}

		private enum TrimOperation { CutStart, CutEnd, CutStartAndEnd };

		/// <summary>
		/// schneidet das Video je nach Operation vorne, hinten oder an beiden Enden
		/// </summary>
		/// <param name="operation"></param>
		private void Trim(TrimOperation operation)
		{
			// Trims from the current frame position, keeping the later part for CutStart and the
			// earlier part for CutEnd. CutStartAndEnd passes the stored start and end, then zeroes
			// them so a later two-sided trim starts fresh.
			using (LogManager.GetTracer(Logger))
			{
				using (LogManager.GetTracer(Logger))
				{
					ShowProgramMessage(String.Empty, InfoEntry.Info);
					EnableButtonsForOperations(false, true);
					_videoConverterOperations.VideoFile = _currentVideoFileName;
					if (operation == TrimOperation.CutStart)
					{
						_videoConverterOperations.Trim(_currentPositionInMicroseconds, true, 0);
					}
					if (operation == TrimOperation.CutEnd)
					{
						_videoConverterOperations.Trim(_currentPositionInMicroseconds, false, 0);
					}
					if (operation == TrimOperation.CutStartAndEnd)
					{
						_videoConverterOperations.Trim(_startTrimPositionInMicroseconds, false, _endTrimPositionInMicroseconds);
						_endTrimPositionInMicroseconds = _startTrimPositionInMicroseconds = 0;
					}
				}
			}
		}

		#region selection handling since trim feature differs from examining features

		/// <summary>
		/// In single-corner modes the slider value follows the dragged corner and Schneiden is
		/// enabled. In BothCorners the moved corner copies _currentPositionInMicroseconds as its
		/// trim point. Schneiden is enabled only when both points are non-zero, and a hint asks for
		/// whichever side is still missing.
		/// </summary>
		private void TrackBarSelectionChanged(bool minimumWasChanged)
		{
			switch (_trackBar.MoveMode)
			{
				case (int)SelectionRangeSlider.MoveEnum.CornerMinimum:
					_trackBar.Value = _trackBar.SelectedMinimum;
					schneidenToolStripMenuItem.Enabled = true;
					ShowProgramMessage("Bitte auf Schneiden klicken", InfoEntry.Info);
					break;
				case (int)SelectionRangeSlider.MoveEnum.CornerMaximum:
					_trackBar.Value = _trackBar.SelectedMaximum;
					schneidenToolStripMenuItem.Enabled = true;
					ShowProgramMessage("Bitte auf Schneiden klicken", InfoEntry.Info);
					break;
				case (int)SelectionRangeSlider.MoveEnum.BothCorners:
					if (minimumWasChanged)
					{
						_trackBar.Value = _trackBar.SelectedMinimum;
						_startTrimPositionInMicroseconds = _currentPositionInMicroseconds;
						if (_endTrimPositionInMicroseconds==0)
						{
							ShowProgramMessage("Bitte noch hinten kürzen", InfoEntry.Info);
						}
					}
					else
					{
						_trackBar.Value = _trackBar.SelectedMaximum;
						_endTrimPositionInMicroseconds = _currentPositionInMicroseconds;
						if (_startTrimPositionInMicroseconds == 0)
						{
							ShowProgramMessage("Bitte noch vorne kürzen", InfoEntry.Info);
						}
					}
					if (_startTrimPositionInMicroseconds != 0 && _endTrimPositionInMicroseconds != 0)
					{
						schneidenToolStripMenuItem.Enabled = true;
						ShowProgramMessage("Bitte auf Schneiden klicken", InfoEntry.Info);
					}
					break;

			}
		}

		#endregion selection handling

		/// <summary>
		/// Each trim menu item first resets any previous selection, then puts the slider into a
		/// selection mode; Schneiden stays disabled until a corner is moved.
		/// </summary>
		private void AnfangAbschneidenToolStripMenuItemClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				ResetCutOperations();
				_trackBar.MoveMode = (int)SelectionRangeSlider.MoveEnum.CornerMinimum;
				abbrechenToolStripMenuItem.Enabled = true;
				schneidenToolStripMenuItem.Enabled = false;
			}
		}

		private void EndeAbschneidenToolStripMenuItemClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				ResetCutOperations();
				_trackBar.MoveMode = (int)SelectionRangeSlider.MoveEnum.CornerMaximum;
				abbrechenToolStripMenuItem.Enabled = true;
				schneidenToolStripMenuItem.Enabled = false;
			}
		}

		private void AnfangUndEndeAbschneidenToolStripMenuItemClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				ResetCutOperations();
				_trackBar.MoveMode = (int)SelectionRangeSlider.MoveEnum.BothCorners;
				abbrechenToolStripMenuItem.Enabled = true;
				schneidenToolStripMenuItem.Enabled = false;
			}
		}

		/// <summary>
		/// Checks that the chosen positions lie inside the video before asking for confirmation. If
		/// the user declines, the method returns before ResetCutOperations, so the selection mode
		/// stays active. After an error or a started trim, the selection is reset.
		/// </summary>
		private void SchneidenToolStripMenuItemClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				switch (_trackBar.MoveMode)
				{
					case (int)SelectionRangeSlider.MoveEnum.Nothing:
						Logger.Error("Falscher Zustand Trackbar beim Schneiden");
						break;
					case (int)SelectionRangeSlider.MoveEnum.CornerMinimum:
						if (_currentPositionInMicroseconds <= _videoConverter.FirstFrame)
						{
							Logger.Error("Position zum Schneiden ist zu klein");
						}
						else
						{
							if (
								XMessageBox.Show(this,
												 "Der Videofilm wird nun an der aktuellen Position vorne abgeschnitten." + Environment.NewLine +
												 "Der hintere Teil wird behalten, der vordere rot markierte Teil verworfen." + Environment.NewLine +
												 Environment.NewLine + "Möchten Sie mit dem Beschneiden fortfahren?", "Videofilm beschneiden",
												 MessageBoxButtons.YesNo,
												 MessageBoxIcon.Question, true) != DialogResult.Yes)
								return;
							Trim(TrimOperation.CutStart);
						}
						break;
					case (int)SelectionRangeSlider.MoveEnum.CornerMaximum:
						if (_currentPositionInMicroseconds >= _videoConverter.DurationInMicroSeconds)
						{
							Logger.Error("Position zum Schneiden ist zu groß");
						}
						else
						{
							if (
								XMessageBox.Show(this,
												 "Der Videofilm wird nun an der aktuellen Position hinten abgeschnitten." + Environment.NewLine +
												 "Der vordere Teil wird behalten, der hintere rot markierte Teil verworfen." + Environment.NewLine +
												 Environment.NewLine + "Möchten Sie mit dem Beschneiden fortfahren?", "Videofilm beschneiden",
												 MessageBoxButtons.YesNo,
												 MessageBoxIcon.Question, true) != DialogResult.Yes)
								return;
							Trim(TrimOperation.CutEnd);
						}
						break;
					case (int)SelectionRangeSlider.MoveEnum.BothCorners:
						if (_endTrimPositionInMicroseconds >= _videoConverter.DurationInMicroSeconds || _startTrimPositionInMicroseconds <= _videoConverter.FirstFrame)
						{
							Logger.Error("Position zum Schneiden ist zu groß oder zu kleín");
						}
						else
						{
							if (
								XMessageBox.Show(this,
												 "Der Videofilm wird nun an den beiden aktuellen Positionen abgeschnitten." + Environment.NewLine +
												 "Der mittlere Teil wird behalten, der vordere und hintere rot markierte Teil verworfen." +
												 Environment.NewLine + Environment.NewLine + "Möchten Sie mit dem Beschneiden fortfahren?",
												 "Videofilm beschneiden",
												 MessageBoxButtons.YesNo,
												 MessageBoxIcon.Question, true) != DialogResult.Yes)
								return;
							Trim(TrimOperation.CutStartAndEnd);
						}
						break;
				}
				ResetCutOperations();
			}
		}

		private void AbbrechenToolStripMenuItemClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				ResetCutOperations();
			}
		}

		/// <summary>
		/// Returns the slider to plain navigation, clears the selection and both stored trim
		/// points, and disables the two menu items.
		/// </summary>
		private void ResetCutOperations()
		{
			using (LogManager.GetTracer(Logger))
			{
				_trackBar.MoveMode = (int)SelectionRangeSlider.MoveEnum.Nothing;
				_trackBar.ResetSelection();
				abbrechenToolStripMenuItem.Enabled = false;
				schneidenToolStripMenuItem.Enabled = false;
				_endTrimPositionInMicroseconds = _startTrimPositionInMicroseconds = 0;
			}
		}

		/// <summary>
		/// Asks for confirmation, then requests cancellation of the running job; the outcome
		/// arrives through the job's events.
		/// </summary>
		private void OnTsCancelThreadClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (XMessageBox.Show(this, "Hiermit können Sie die laufende Verarbeitung abbrechen." + Environment.NewLine + Environment.NewLine + "Bisher erstellte Ergebnisse werden damit verworfen." + Environment.NewLine + "Möchten Sie die aktuelle Verabeitung abbrechen?", "Verarbeitung abbrechen",
									MessageBoxButtons.YesNo,
									MessageBoxIcon.Question, true) == DialogResult.Yes)
				{
					_videoConverterOperations.CancelRunningThread();
				}
			}
		}

		private void BtnSettingsClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Settings_miveniaClassic_Video), -1);
			}
		}

		/// <summary>
		/// Explains the missing right first. Otherwise it builds a mode-specific hint; in Edit mode
		/// it adds the export-folder requirement only when ExportFolder is empty.
		/// </summary>
		private void TsTippClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (!_isAllowed)
				{
					XMessageBox.Show(this,
									 "Sie verfügen derzeit nicht über das für mivenia Video erforderliche Recht," +
									 Environment.NewLine + "um mivenia Video zur Bearbeitung von Videos zu verwenden." +
									 Environment.NewLine + Environment.NewLine + "Es fehlt: das Recht: CLASSIC-USR-VideoSzenen" +
									 Environment.NewLine + Environment.NewLine +
									 "Bitte wenden Sie sich an den Administrator, und versuchen es erneut.",
										 "Fehlende Berechtigung", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				string info = string.Empty;
				switch (AppMode)
				{
					case ApplicationMode.Standard:
						info = "alle Operationen stehten für nicht in der Datenbank abgelegte Videos zur Verfügung";
						break;
					case ApplicationMode.Grep:
						info = "mivenia Video wurde im Grep-Modus aufgerufen, um ein Vorschaubild zum angezeigten Video abzugreifen." + Environment.NewLine + "In diesem Modus steht als Operation nur 'Vorschaubild Speichern' zur Verfügung.";
						break;
					case ApplicationMode.Edit:
						if (String.IsNullOrEmpty(ExportFolder))
							info = "Zum Teilen von Videos der Datenbank (Edit-Modus) muss ein gültiges Export-Verzeichnis angegeben werden." + Environment.NewLine;
						info += "Im Edit Modus steht die Operation 'Vorschaubild Speichern' nicht zur Verfügung.";
						break;
					default:
						throw new ArgumentOutOfRangeException();
				}
				XMessageBox.Show(info, "Hinweise", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Clicking the video-ID link shows the entry box; OnTakeVideoId handles what is typed.
		/// </summary>
		private void OnTsVideoIdLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				_txtEnterVideoId.Visible = true;
				_txtEnterVideoId.Focus();
			}
		}

		/// <summary>
		/// Control characters such as Backspace stay allowed, so editing still works; all other
		/// non-digits are swallowed.
		/// </summary>
		private static void OnAllowNumbersOnly(object sender, KeyPressEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				// the only allowed Int
				if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
				{
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Enter is suppressed and then loads the typed ID; Escape clears and hides the box without
		/// loading.
		/// </summary>
		private void OnTakeVideoId(object sender, KeyEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (e.KeyCode == Keys.Return)
				{
					e.SuppressKeyPress = true; // - unterdrückt Windows "Touch"
				}
				if (e.KeyCode == Keys.Escape)
				{
					_txtEnterVideoId.Text = "";
					_txtEnterVideoId.Visible = false;
					return;
				}

				if (e.KeyCode == Keys.Return && !String.IsNullOrEmpty(_txtEnterVideoId.Text))
				{
					uint imgId;
					if (!uint.TryParse(_txtEnterVideoId.Text, out imgId))
						return;
					LoadVideo(imgId);
				}
			}
		}

		/// <summary>
		/// Parts entries like "123: ungeteilt" yield "123", and marked entries hold only the ID. A
		/// description containing another colon gives more than two pieces, so the whole text is
		/// tried, fails to parse, and nothing loads.
		/// </summary>
		private void OnComboVideoIdsSelectedIndexChanged(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				var cb = sender as ComboBox;
				if (cb == null)
					return;
				if (String.IsNullOrEmpty(cb.Text))
					return;

				var s = cb.Text.Split(new[] { ':' });

				SwitchToVideo(s.Length == 2 ? s[0] : cb.Text);
			}
		}

		/// <summary>
		/// In Standard mode this only explains the mode. From Grep it offers a switch to Edit, and
		/// from Edit a switch to Grep, each applied only on Yes.
		/// </summary>
		private void OnSbModeLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				switch (AppMode)
				{
					case ApplicationMode.Standard:
						XMessageBox.Show("Im Standard-Modus stehen alle Operationan auf externen Videos zur Auswahl." + Environment.NewLine + Environment.NewLine + "Erzeugte Ergebnisse (Teilvideos oder Standbilder) werden im Ablageordner: " + Environment.NewLine + XMessageBox.FileLink(ExportFolder) + " abgelegt." + Environment.NewLine + "Der Ablageordner kann über die " + XMessageBox.UserLink("Einstellungen") + " von mivenia Video umgestellt werden." + Environment.NewLine + Environment.NewLine + "Der Wechsel in den Edit- oder Grep- Modus erfolgt beim Laden eines" + Environment.NewLine + "Videos aus der Datenbank automatisch.", "Moduswechsel", MessageBoxButtons.OK, MessageBoxIcon.Information);
						break;
					case ApplicationMode.Grep:
						var result = XMessageBox.Show(
							"Im Grep-Modus können Sie das Vorschaubild des angezeigten Datenbankvideos ändern." + Environment.NewLine +
							Environment.NewLine +
							"Für die Operationen Teilen, Trimmen, Drehen und Szenenbilder-erstellen können" +
							Environment.NewLine + "Sie jetzt in den Edit-Modus wechseln." + Environment.NewLine + Environment.NewLine +
							"Der Wechsel in den Standard-Modus erfolgt automatisch bei Auswahl eines externen Videos" + Environment.NewLine +
							"das sich nicht in der Datenbank befindet oder durch Klick auf " + XMessageBox.UserLink(_standardModus) +
							Environment.NewLine + Environment.NewLine + "Möchten Sie jetzt in den Edit-Modus wechseln?",
							"Wechsel in den Edit-Modus", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
						if (result == DialogResult.Yes)
						{
							AppMode = ApplicationMode.Edit;
						}
						break;
					case ApplicationMode.Edit:
						result = XMessageBox.Show(
							"Im Edit-Modus können Sie das angezeigte Datenbankvideo bearbeiten und Szenenbilder erstellen." +
							Environment.NewLine + Environment.NewLine +
							"Zum Ändern des Vorschaubildes des Videos, können Sie jetzt in den Grep-Modus wechseln." +
							Environment.NewLine + Environment.NewLine +
							"Der Wechsel in den Standard-Modus erfolgt automatisch bei Auswahl eines externen Videos" +
							Environment.NewLine +
							"das sich nicht in der Datenbank befindet oder durch Klick auf " + XMessageBox.UserLink(_standardModus) +
							Environment.NewLine + Environment.NewLine + "Möchten Sie jetzt in den Grep-Modus wechseln?",
							"Wechsel in den Grep-Modus", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
						if (result == DialogResult.Yes)
						{
							AppMode = ApplicationMode.Grep;
						}
						break;
				}
			}
		}

		private void BtnReloadMarkedVideos(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				GetMarkedVideoIds();
			}
		}

		/// <summary>
		/// CloseVideo and the mode switch leave _idAsset unchanged, so the delete still targets the
		/// video that was loaded. The marked list is reloaded only when it is on screen.
		/// </summary>
		private void BtnDeleteVideoClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (XMessageBox.Show("Möchten Sie das Video unwiderruflich aus der Datenbank löschen?", "Video löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question, true) != DialogResult.Yes)
					return;
				CloseVideo();
				AppMode = ApplicationMode.Standard;
				if (!Core.Core.DeleteAsset(_idAsset))
				{
					Logger.ErrorFormat("Fehler");
					return;
				}
				if (_comboVideoIdsMarked.Visible)
					GetMarkedVideoIds();
			}
		}

		#endregion menu

		#region delegates
		/// <summary>
		/// Used with BeginInvoke to re-post the job events onto the UI thread; each signature must
		/// match its handler.
		/// </summary>
		public delegate void VcConversionStepDelegate(int total, int current);
		public delegate void VcFilmSplittedDelegate(string filenamePart1, string filenamePart2);
        public delegate void VcFilmExplodedDelegate(string filename, List<string> explodedParts);
		public delegate void VcFilmSceneChangeDetectedDelegate(string filename, List<string> explodedParts);
		public delegate void VcFilmConvertedDelegate(string filename);
		public delegate void VcFilmAbortedDelegate(string errorMessage);
		#endregion delegates

		public override string ToString()
		{
			return "mivenia Video";
		}

		/// <summary>
		/// Yields an empty sequence; this panel exposes no settings of its own.
		/// </summary>
		public override IEnumerable<ISetting> Settings
		{
			get { yield break; }
		}

		#endregion Methods

		#region designer

		/// <summary>
		/// Designer container; Dispose releases it along with the timer and context menus it owns.
		/// </summary>
		private IContainer components = null;
		private FramelessImageButton _buttonNextFrame;
		private PictureBox pictureBoxPreview;
		private FramelessImageButton _btnSaveImage;
		private Label labelCurrentTime;
		private SelectionRangeSlider _trackBar;
		private FramelessImageButton buttonPreviousFrame;
		private FramelessImageButton buttonFirstFrame;
		private FramelessImageButton _buttonLastFrame;
		private FramelessImageButton _btnSplit;
		private FramelessImageButton _btnTrimLeft;
		private FramelessImageButton _btnRotateLeft;
		private FramelessImageButton _btnRotateRight;
		private FramelessImageButton _btnInfo;
		private System.Windows.Forms.Timer _autoClickTimer;
		private FramelessImageButton _buttonRun;
		private FramelessImageButton buttonPause;
		private FramelessImageButton _btnExplode;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem abspielenToolStripMenuItem;
		private ToolStripMenuItem schnelldurchlaufToolStripMenuItem;
		private ToolStripMenuItem geheZuSceneToolStripMenuItem;
		private ContextMenuStrip contextMenuStrip2;
		private ToolStripMenuItem anfangAbschneidenToolStripMenuItem;
		private ToolStripMenuItem endeAbschneidenToolStripMenuItem;
		private ToolStripMenuItem anfangUndEndeAbschneidenToolStripMenuItem;
		private ToolStripMenuItem schneidenToolStripMenuItem;
		private ToolStripMenuItem abbrechenToolStripMenuItem;
		private FramelessImageButton btnProperties;
		private ProgressBar _sbProgress;
		private FramelessImageButton _tsCancelThread;
		private Label _sbFilm;
		private Panel panel1;
		private FramelessImageButton _btnSettings;
		private Label _lblDescription;
		private Label _lblHeader;
		private FramelessImageButton _tsTipp;
		private TextBox _txtEnterVideoId;
		private LinkLabel _tsVideoID;
		private ComboBox _comboVideoIds;
		private Label _lblVideoteile;
		private LinkLabel _sbMode;
		private FramelessImageButton _btnRefreshMarkedVideos;
		private Label _lblMarkedVideos;
		private ComboBox _comboVideoIdsMarked;
		private FramelessImageButton _btnDeleteVideo;

		/// <summary>
		/// Designer-generated layout. It sets the 5 ms playback timer interval, starts the
		/// navigation buttons disabled, and keeps the parts and marked-video combo boxes hidden
		/// until code shows them.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			var resources = new ComponentResourceManager(typeof(DlgVideoconverterMain));
			labelCurrentTime = new Label();
			_autoClickTimer = new System.Windows.Forms.Timer(components);
			contextMenuStrip1 = new ContextMenuStrip(components);
			abspielenToolStripMenuItem = new ToolStripMenuItem();
			schnelldurchlaufToolStripMenuItem = new ToolStripMenuItem();
			geheZuSceneToolStripMenuItem = new ToolStripMenuItem();
			contextMenuStrip2 = new ContextMenuStrip(components);
			anfangAbschneidenToolStripMenuItem = new ToolStripMenuItem();
			endeAbschneidenToolStripMenuItem = new ToolStripMenuItem();
			anfangUndEndeAbschneidenToolStripMenuItem = new ToolStripMenuItem();
			schneidenToolStripMenuItem = new ToolStripMenuItem();
			abbrechenToolStripMenuItem = new ToolStripMenuItem();
			_trackBar = new SelectionRangeSlider();
			btnProperties = new FramelessImageButton();
			_btnExplode = new FramelessImageButton();
			_buttonRun = new FramelessImageButton();
			_btnInfo = new FramelessImageButton();
			_btnRotateRight = new FramelessImageButton();
			_btnRotateLeft = new FramelessImageButton();
			_btnTrimLeft = new FramelessImageButton();
			_btnSplit = new FramelessImageButton();
			_buttonLastFrame = new FramelessImageButton();
			buttonFirstFrame = new FramelessImageButton();
			buttonPreviousFrame = new FramelessImageButton();
			_btnSaveImage = new FramelessImageButton();
			_buttonNextFrame = new FramelessImageButton();
			pictureBoxPreview = new PictureBox();
			buttonPause = new FramelessImageButton();
			_sbProgress = new ProgressBar();
			_tsCancelThread = new FramelessImageButton();
			_sbFilm = new Label();
			panel1 = new Panel();
			_btnDeleteVideo = new FramelessImageButton();
			_btnRefreshMarkedVideos = new FramelessImageButton();
			_sbMode = new LinkLabel();
			_txtEnterVideoId = new TextBox();
			_tsVideoID = new LinkLabel();
			_tsTipp = new FramelessImageButton();
			_btnSettings = new FramelessImageButton();
			_lblDescription = new Label();
			_lblHeader = new Label();
			_comboVideoIds = new ComboBox();
			_lblVideoteile = new Label();
			_lblMarkedVideos = new Label();
			_comboVideoIdsMarked = new ComboBox();
			contextMenuStrip1.SuspendLayout();
			contextMenuStrip2.SuspendLayout();
			((ISupportInitialize)pictureBoxPreview).BeginInit();
			panel1.SuspendLayout();
			SuspendLayout();
			// 
			// labelCurrentTime
			// 
			labelCurrentTime.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			labelCurrentTime.AutoSize = true;
			labelCurrentTime.Location = new Point(3, 517);
			labelCurrentTime.Name = "labelCurrentTime";
			labelCurrentTime.Size = new Size(70, 13);
			labelCurrentTime.TabIndex = 12;
			labelCurrentTime.Text = "00:00:00:000";
			// 
			// _autoClickTimer
			// 
			_autoClickTimer.Interval = 5;
			_autoClickTimer.Tick += AutoClickTimerTick;
			// 
			// contextMenuStrip1
			// 
			contextMenuStrip1.Items.AddRange(new ToolStripItem[] { abspielenToolStripMenuItem, schnelldurchlaufToolStripMenuItem, geheZuSceneToolStripMenuItem });
			contextMenuStrip1.Name = "contextMenuStrip1";
			contextMenuStrip1.Size = new Size(173, 70);
			// 
			// abspielenToolStripMenuItem
			// 
			abspielenToolStripMenuItem.Image = Properties.Resources.Start;
			abspielenToolStripMenuItem.Name = "abspielenToolStripMenuItem";
			abspielenToolStripMenuItem.Size = new Size(172, 22);
			abspielenToolStripMenuItem.Text = "Abspielen";
			abspielenToolStripMenuItem.Click += AbspielenToolStripMenuItemClick;
			// 
			// schnelldurchlaufToolStripMenuItem
			// 
			schnelldurchlaufToolStripMenuItem.Image = Properties.Resources.RunFast;
			schnelldurchlaufToolStripMenuItem.Name = "schnelldurchlaufToolStripMenuItem";
			schnelldurchlaufToolStripMenuItem.Size = new Size(172, 22);
			schnelldurchlaufToolStripMenuItem.Text = "Schnelldurchlauf...";
			schnelldurchlaufToolStripMenuItem.Click += FastPlayToolStripMenuItemClick;
			// 
			// geheZuSceneToolStripMenuItem
			// 
			geheZuSceneToolStripMenuItem.Image = Properties.Resources.GotoScene;
			geheZuSceneToolStripMenuItem.Name = "geheZuSceneToolStripMenuItem";
			geheZuSceneToolStripMenuItem.Size = new Size(172, 22);
			geheZuSceneToolStripMenuItem.Text = "Gehe zu Scene...";
			geheZuSceneToolStripMenuItem.Click += GoToSceneToolStripMenuItemClick;
			// 
			// contextMenuStrip2
			// 
			contextMenuStrip2.Items.AddRange(new ToolStripItem[] { anfangAbschneidenToolStripMenuItem, endeAbschneidenToolStripMenuItem, anfangUndEndeAbschneidenToolStripMenuItem, schneidenToolStripMenuItem, abbrechenToolStripMenuItem });
			contextMenuStrip2.Name = "contextMenuStrip2";
			contextMenuStrip2.Size = new Size(218, 114);
			// 
			// anfangAbschneidenToolStripMenuItem
			// 
			anfangAbschneidenToolStripMenuItem.Image = Properties.Resources.CutFront;
			anfangAbschneidenToolStripMenuItem.Name = "anfangAbschneidenToolStripMenuItem";
			anfangAbschneidenToolStripMenuItem.Size = new Size(217, 22);
			anfangAbschneidenToolStripMenuItem.Text = "Anfang festlegen";
			anfangAbschneidenToolStripMenuItem.Click += AnfangAbschneidenToolStripMenuItemClick;
			// 
			// endeAbschneidenToolStripMenuItem
			// 
			endeAbschneidenToolStripMenuItem.Image = Properties.Resources.CutBack;
			endeAbschneidenToolStripMenuItem.Name = "endeAbschneidenToolStripMenuItem";
			endeAbschneidenToolStripMenuItem.Size = new Size(217, 22);
			endeAbschneidenToolStripMenuItem.Text = "Ende festlegen";
			endeAbschneidenToolStripMenuItem.Click += EndeAbschneidenToolStripMenuItemClick;
			// 
			// anfangUndEndeAbschneidenToolStripMenuItem
			// 
			anfangUndEndeAbschneidenToolStripMenuItem.Image = Properties.Resources.CutFrontBack;
			anfangUndEndeAbschneidenToolStripMenuItem.Name = "anfangUndEndeAbschneidenToolStripMenuItem";
			anfangUndEndeAbschneidenToolStripMenuItem.Size = new Size(217, 22);
			anfangUndEndeAbschneidenToolStripMenuItem.Text = "Anfang und Ende festlegen";
			anfangUndEndeAbschneidenToolStripMenuItem.Click += AnfangUndEndeAbschneidenToolStripMenuItemClick;
			// 
			// schneidenToolStripMenuItem
			// 
			schneidenToolStripMenuItem.Enabled = false;
			schneidenToolStripMenuItem.Image = Properties.Resources.cut;
			schneidenToolStripMenuItem.Name = "schneidenToolStripMenuItem";
			schneidenToolStripMenuItem.Size = new Size(217, 22);
			schneidenToolStripMenuItem.Text = "Schneiden";
			schneidenToolStripMenuItem.Click += SchneidenToolStripMenuItemClick;
			// 
			// abbrechenToolStripMenuItem
			// 
			abbrechenToolStripMenuItem.Enabled = false;
			abbrechenToolStripMenuItem.Image = Properties.Resources.cancel;
			abbrechenToolStripMenuItem.Name = "abbrechenToolStripMenuItem";
			abbrechenToolStripMenuItem.Size = new Size(217, 22);
			abbrechenToolStripMenuItem.Text = "Abbrechen";
			abbrechenToolStripMenuItem.Click += AbbrechenToolStripMenuItemClick;
			// 
			// _trackBar
			// 
			_trackBar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_trackBar.Location = new Point(88, 514);
			_trackBar.Maximum = 100;
			_trackBar.Minimum = 0;
			_trackBar.MoveMode = (int)SelectionRangeSlider.MoveEnum.Nothing;
			_trackBar.Name = "_trackBar";
			_trackBar.SelectedMaximum = 100;
			_trackBar.SelectedMinimum = 0;
			_trackBar.Size = new Size(542, 18);
			_trackBar.TabIndex = 11;
			_trackBar.Value = 0;
			// 
			// btnProperties
			// 
			btnProperties.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
			btnProperties.FlatAppearance.BorderSize = 0;
			btnProperties.FlatStyle = FlatStyle.Flat;
			btnProperties.Location = new Point(0, 0);
			btnProperties.Name = "btnProperties";
			btnProperties.Size = new Size(75, 23);
			btnProperties.TabIndex = 74;
			// 
			// _btnExplode
			// 
			_btnExplode.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			_btnExplode.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
			_btnExplode.FlatAppearance.BorderSize = 0;
			_btnExplode.FlatStyle = FlatStyle.Flat;
			_btnExplode.Image = Properties.Resources.Explde;
			_btnExplode.Location = new Point(667, 5);
			_btnExplode.Name = "_btnExplode";
			_btnExplode.Size = new Size(22, 22);
			_btnExplode.TabIndex = 50;
			_btnExplode.TabStop = false;
			_btnExplode.UseVisualStyleBackColor = true;
			_btnExplode.Click += BtnExplodeClick;
			// 
			// _buttonRun
			// 
			_buttonRun.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			_buttonRun.Enabled = false;
			_buttonRun.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
			_buttonRun.FlatAppearance.BorderSize = 0;
			_buttonRun.FlatStyle = FlatStyle.Flat;
			_buttonRun.Image = Properties.Resources.Start;
			_buttonRun.Location = new Point(682, 512);
			_buttonRun.Name = "_buttonRun";
			_buttonRun.Size = new Size(22, 22);
			_buttonRun.TabIndex = 47;
			_buttonRun.TabStop = false;
			_buttonRun.UseVisualStyleBackColor = true;
			_buttonRun.Click += ButtonRunClick;
			// 
			// _btnInfo
			// 
			_btnInfo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			_btnInfo.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
			_btnInfo.FlatAppearance.BorderSize = 0;
			_btnInfo.FlatStyle = FlatStyle.Flat;
			_btnInfo.Image = Properties.Resources.Info;
			_btnInfo.Location = new Point(693, 5);
			_btnInfo.Name = "_btnInfo";
			_btnInfo.Size = new Size(22, 22);
			_btnInfo.TabIndex = 44;
			_btnInfo.TabStop = false;
			_btnInfo.UseVisualStyleBackColor = true;
			_btnInfo.Click += BtnInfoClick;
			// 
			// _btnRotateRight
			// 
			_btnRotateRight.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			_btnRotateRight.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
			_btnRotateRight.FlatAppearance.BorderSize = 0;
			_btnRotateRight.FlatStyle = FlatStyle.Flat;
			_btnRotateRight.Image = (Image)resources.GetObject("_btnRotateRight.Image");
			_btnRotateRight.Location = new Point(641, 5);
			_btnRotateRight.Name = "_btnRotateRight";
			_btnRotateRight.Size = new Size(22, 22);
			_btnRotateRight.TabIndex = 39;
			_btnRotateRight.TabStop = false;
			_btnRotateRight.UseVisualStyleBackColor = true;
			_btnRotateRight.Click += BtnRotateRightClick;
			// 
			// _btnRotateLeft
			// 
			_btnRotateLeft.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			_btnRotateLeft.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
			_btnRotateLeft.FlatAppearance.BorderSize = 0;
			_btnRotateLeft.FlatStyle = FlatStyle.Flat;
			_btnRotateLeft.Image = (Image)resources.GetObject("_btnRotateLeft.Image");
			_btnRotateLeft.Location = new Point(615, 5);
			_btnRotateLeft.Name = "_btnRotateLeft";
			_btnRotateLeft.Size = new Size(22, 22);
			_btnRotateLeft.TabIndex = 38;
			_btnRotateLeft.TabStop = false;
			_btnRotateLeft.UseVisualStyleBackColor = true;
			_btnRotateLeft.Click += BtnRotateLeftClick;
			// 
			// _btnTrimLeft
			// 
			_btnTrimLeft.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			_btnTrimLeft.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
			_btnTrimLeft.FlatAppearance.BorderSize = 0;
			_btnTrimLeft.FlatStyle = FlatStyle.Flat;
			_btnTrimLeft.Image = Properties.Resources.cut;
			_btnTrimLeft.Location = new Point(563, 5);
			_btnTrimLeft.Name = "_btnTrimLeft";
			_btnTrimLeft.Size = new Size(22, 22);
			_btnTrimLeft.TabIndex = 37;
			_btnTrimLeft.TabStop = false;
			_btnTrimLeft.UseVisualStyleBackColor = true;
			_btnTrimLeft.Click += BtnTrimClick;
			// 
			// _btnSplit
			// 
			_btnSplit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			_btnSplit.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
			_btnSplit.FlatAppearance.BorderSize = 0;
			_btnSplit.FlatStyle = FlatStyle.Flat;
			_btnSplit.Image = Properties.Resources.Split;
			_btnSplit.Location = new Point(589, 5);
			_btnSplit.Name = "_btnSplit";
			_btnSplit.Size = new Size(22, 22);
			_btnSplit.TabIndex = 36;
			_btnSplit.TabStop = false;
			_btnSplit.UseVisualStyleBackColor = true;
			_btnSplit.Click += ButtonSplitClick;
			// 
			// _buttonLastFrame
			// 
			_buttonLastFrame.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			_buttonLastFrame.Enabled = false;
			_buttonLastFrame.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
			_buttonLastFrame.FlatAppearance.BorderSize = 0;
			_buttonLastFrame.FlatStyle = FlatStyle.Flat;
			_buttonLastFrame.Image = Properties.Resources.last;
			_buttonLastFrame.Location = new Point(728, 512);
			_buttonLastFrame.Name = "_buttonLastFrame";
			_buttonLastFrame.Size = new Size(22, 22);
			_buttonLastFrame.TabIndex = 17;
			_buttonLastFrame.TabStop = false;
			_buttonLastFrame.UseVisualStyleBackColor = true;
			_buttonLastFrame.Click += ButtonLastFrameClick;
			// 
			// buttonFirstFrame
			// 
			buttonFirstFrame.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonFirstFrame.BackgroundImageLayout = ImageLayout.None;
			buttonFirstFrame.Enabled = false;
			buttonFirstFrame.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
			buttonFirstFrame.FlatAppearance.BorderSize = 0;
			buttonFirstFrame.FlatStyle = FlatStyle.Flat;
			buttonFirstFrame.Image = Properties.Resources.first;
			buttonFirstFrame.Location = new Point(636, 512);
			buttonFirstFrame.Name = "buttonFirstFrame";
			buttonFirstFrame.Size = new Size(22, 22);
			buttonFirstFrame.TabIndex = 16;
			buttonFirstFrame.TabStop = false;
			buttonFirstFrame.UseVisualStyleBackColor = true;
			buttonFirstFrame.Click += ButtonFirstFrameClick;
			// 
			// buttonPreviousFrame
			// 
			buttonPreviousFrame.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonPreviousFrame.Enabled = false;
			buttonPreviousFrame.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
			buttonPreviousFrame.FlatAppearance.BorderSize = 0;
			buttonPreviousFrame.FlatStyle = FlatStyle.Flat;
			buttonPreviousFrame.Image = Properties.Resources.prev;
			buttonPreviousFrame.Location = new Point(659, 512);
			buttonPreviousFrame.Name = "buttonPreviousFrame";
			buttonPreviousFrame.Size = new Size(22, 22);
			buttonPreviousFrame.TabIndex = 15;
			buttonPreviousFrame.TabStop = false;
			buttonPreviousFrame.UseVisualStyleBackColor = true;
			buttonPreviousFrame.Click += ButtonPreviousFrameClick;
			// 
			// _btnSaveImage
			// 
			_btnSaveImage.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			_btnSaveImage.Enabled = false;
			_btnSaveImage.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
			_btnSaveImage.FlatAppearance.BorderSize = 0;
			_btnSaveImage.FlatStyle = FlatStyle.Flat;
			_btnSaveImage.Image = Properties.Resources.Thumbnail;
			_btnSaveImage.Location = new Point(537, 5);
			_btnSaveImage.Name = "_btnSaveImage";
			_btnSaveImage.Size = new Size(22, 22);
			_btnSaveImage.TabIndex = 11;
			_btnSaveImage.UseVisualStyleBackColor = true;
			_btnSaveImage.Click += BtnSaveClick;
			// 
			// _buttonNextFrame
			// 
			_buttonNextFrame.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			_buttonNextFrame.Enabled = false;
			_buttonNextFrame.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
			_buttonNextFrame.FlatAppearance.BorderSize = 0;
			_buttonNextFrame.FlatStyle = FlatStyle.Flat;
			_buttonNextFrame.Image = Properties.Resources.next;
			_buttonNextFrame.Location = new Point(705, 512);
			_buttonNextFrame.Name = "_buttonNextFrame";
			_buttonNextFrame.Size = new Size(22, 22);
			_buttonNextFrame.TabIndex = 6;
			_buttonNextFrame.TabStop = false;
			_buttonNextFrame.UseVisualStyleBackColor = true;
			_buttonNextFrame.Click += ButtonNextFrameClick;
			// 
			// pictureBoxPreview
			// 
			pictureBoxPreview.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			pictureBoxPreview.BackColor = SystemColors.Control;
			pictureBoxPreview.Location = new Point(3, 131);
			pictureBoxPreview.Name = "pictureBoxPreview";
			pictureBoxPreview.Size = new Size(748, 361);
			pictureBoxPreview.SizeMode = PictureBoxSizeMode.Zoom;
			pictureBoxPreview.TabIndex = 0;
			pictureBoxPreview.TabStop = false;
			// 
			// buttonPause
			// 
			buttonPause.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonPause.Enabled = false;
			buttonPause.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
			buttonPause.FlatAppearance.BorderSize = 0;
			buttonPause.FlatStyle = FlatStyle.Flat;
			buttonPause.Image = Properties.Resources.Pause;
			buttonPause.Location = new Point(680, 512);
			buttonPause.Name = "buttonPause";
			buttonPause.Size = new Size(22, 22);
			buttonPause.TabIndex = 48;
			buttonPause.TabStop = false;
			buttonPause.UseVisualStyleBackColor = true;
			buttonPause.Visible = false;
			buttonPause.Click += ButtonPauseClick;
			// 
			// _sbProgress
			// 
			_sbProgress.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_sbProgress.Location = new Point(42, 77);
			_sbProgress.Name = "_sbProgress";
			_sbProgress.Size = new Size(673, 6);
			_sbProgress.TabIndex = 52;
			// 
			// _tsCancelThread
			// 
			_tsCancelThread.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			_tsCancelThread.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
			_tsCancelThread.FlatAppearance.BorderSize = 0;
			_tsCancelThread.FlatStyle = FlatStyle.Flat;
			_tsCancelThread.Image = Properties.Resources.cancel;
			_tsCancelThread.Location = new Point(721, 68);
			_tsCancelThread.Name = "_tsCancelThread";
			_tsCancelThread.Size = new Size(18, 18);
			_tsCancelThread.TabIndex = 53;
			_tsCancelThread.TabStop = false;
			_tsCancelThread.UseVisualStyleBackColor = true;
			_tsCancelThread.Click += OnTsCancelThreadClick;
			// 
			// _sbFilm
			// 
			_sbFilm.AutoSize = true;
			_sbFilm.Location = new Point(39, 71);
			_sbFilm.Name = "_sbFilm";
			_sbFilm.Size = new Size(16, 13);
			_sbFilm.TabIndex = 55;
			_sbFilm.Text = "...";
			// 
			// panel1
			// 
			panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			panel1.BackColor = Color.White;
			panel1.Controls.Add(_btnDeleteVideo);
			panel1.Controls.Add(_tsCancelThread);
			panel1.Controls.Add(_sbProgress);
			panel1.Controls.Add(_btnRefreshMarkedVideos);
			panel1.Controls.Add(_sbMode);
			panel1.Controls.Add(_txtEnterVideoId);
			panel1.Controls.Add(_tsVideoID);
			panel1.Controls.Add(_tsTipp);
			panel1.Controls.Add(_sbFilm);
			panel1.Controls.Add(_btnSettings);
			panel1.Controls.Add(_lblDescription);
			panel1.Controls.Add(_lblHeader);
			panel1.Controls.Add(_btnInfo);
			panel1.Controls.Add(_btnExplode);
			panel1.Controls.Add(_btnRotateRight);
			panel1.Controls.Add(_btnRotateLeft);
			panel1.Controls.Add(_btnSplit);
			panel1.Controls.Add(_btnTrimLeft);
			panel1.Controls.Add(_btnSaveImage);
			panel1.Location = new Point(3, 4);
			panel1.Name = "panel1";
			panel1.Size = new Size(748, 93);
			panel1.TabIndex = 73;
			// 
			// _btnDeleteVideo
			// 
			_btnDeleteVideo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			_btnDeleteVideo.Cursor = Cursors.Hand;
			_btnDeleteVideo.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
			_btnDeleteVideo.FlatAppearance.BorderSize = 0;
			_btnDeleteVideo.FlatStyle = FlatStyle.Flat;
			_btnDeleteVideo.Image = Properties.Resources.Delete;
			_btnDeleteVideo.Location = new Point(721, 37);
			_btnDeleteVideo.Name = "_btnDeleteVideo";
			_btnDeleteVideo.Size = new Size(18, 18);
			_btnDeleteVideo.TabIndex = 79;
			_btnDeleteVideo.TextImageRelation = TextImageRelation.ImageAboveText;
			_btnDeleteVideo.UseVisualStyleBackColor = true;
			_btnDeleteVideo.Click += BtnDeleteVideoClick;
			// 
			// _btnRefreshMarkedVideos
			// 
			_btnRefreshMarkedVideos.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			_btnRefreshMarkedVideos.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
			_btnRefreshMarkedVideos.FlatAppearance.BorderSize = 0;
			_btnRefreshMarkedVideos.FlatStyle = FlatStyle.Flat;
			_btnRefreshMarkedVideos.Image = Properties.Resources.Refresh;
			_btnRefreshMarkedVideos.Location = new Point(511, 5);
			_btnRefreshMarkedVideos.Name = "_btnRefreshMarkedVideos";
			_btnRefreshMarkedVideos.Size = new Size(22, 22);
			_btnRefreshMarkedVideos.TabIndex = 78;
			_btnRefreshMarkedVideos.TabStop = false;
			_btnRefreshMarkedVideos.UseVisualStyleBackColor = true;
			_btnRefreshMarkedVideos.Click += BtnReloadMarkedVideos;
			// 
			// _sbMode
			// 
			_sbMode.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			_sbMode.Location = new Point(372, 71);
			_sbMode.Name = "_sbMode";
			_sbMode.Size = new Size(367, 13);
			_sbMode.TabIndex = 77;
			_sbMode.TabStop = true;
			_sbMode.Text = "Standard";
			_sbMode.TextAlign = ContentAlignment.TopRight;
			_sbMode.LinkClicked += OnSbModeLinkClicked;
			// 
			// _txtEnterVideoId
			// 
			_txtEnterVideoId.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			_txtEnterVideoId.BorderStyle = BorderStyle.FixedSingle;
			_txtEnterVideoId.Location = new Point(444, 8);
			_txtEnterVideoId.Name = "_txtEnterVideoId";
			_txtEnterVideoId.Size = new Size(58, 20);
			_txtEnterVideoId.TabIndex = 76;
			_txtEnterVideoId.Visible = false;
			// 
			// _tsVideoID
			// 
			_tsVideoID.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			_tsVideoID.AutoSize = true;
			_tsVideoID.Location = new Point(353, 10);
			_tsVideoID.Name = "_tsVideoID";
			_tsVideoID.Size = new Size(51, 13);
			_tsVideoID.TabIndex = 75;
			_tsVideoID.TabStop = true;
			_tsVideoID.Text = "Video ID:";
			_tsVideoID.LinkClicked += OnTsVideoIdLinkClicked;
			// 
			// _tsTipp
			// 
			_tsTipp.Cursor = Cursors.Hand;
			_tsTipp.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
			_tsTipp.FlatAppearance.BorderSize = 0;
			_tsTipp.FlatStyle = FlatStyle.Flat;
			_tsTipp.Image = Properties.Resources.Tips;
			_tsTipp.Location = new Point(9, 67);
			_tsTipp.Name = "_tsTipp";
			_tsTipp.Size = new Size(20, 20);
			_tsTipp.TabIndex = 75;
			_tsTipp.TextImageRelation = TextImageRelation.ImageBeforeText;
			_tsTipp.UseVisualStyleBackColor = true;
			_tsTipp.Visible = false;
			_tsTipp.Click += TsTippClick;
			// 
			// _btnSettings
			// 
			_btnSettings.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			_btnSettings.Cursor = Cursors.Hand;
			_btnSettings.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
			_btnSettings.FlatAppearance.BorderSize = 0;
			_btnSettings.FlatStyle = FlatStyle.Flat;
			_btnSettings.Image = Properties.Resources.Tools;
			_btnSettings.Location = new Point(721, 7);
			_btnSettings.Name = "_btnSettings";
			_btnSettings.Size = new Size(18, 18);
			_btnSettings.TabIndex = 44;
			_btnSettings.TextImageRelation = TextImageRelation.ImageAboveText;
			_btnSettings.UseVisualStyleBackColor = true;
			_btnSettings.Click += BtnSettingsClick;
			// 
			// _lblDescription
			// 
			_lblDescription.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_lblDescription.BackColor = Color.White;
			_lblDescription.Location = new Point(39, 40);
			_lblDescription.Name = "_lblDescription";
			_lblDescription.Size = new Size(686, 40);
			_lblDescription.TabIndex = 52;
			_lblDescription.Text = "label5";
			// 
			// _lblHeader
			// 
			_lblHeader.AutoSize = true;
			_lblHeader.BackColor = Color.White;
			_lblHeader.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			_lblHeader.Location = new Point(12, 11);
			_lblHeader.Name = "_lblHeader";
			_lblHeader.Size = new Size(263, 25);
			_lblHeader.TabIndex = 51;
			_lblHeader.Text = "Bearbeitung von Videos";
			// 
			// _comboVideoIds
			// 
			_comboVideoIds.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			_comboVideoIds.DropDownStyle = ComboBoxStyle.DropDownList;
			_comboVideoIds.FlatStyle = FlatStyle.Flat;
			_comboVideoIds.FormattingEnabled = true;
			_comboVideoIds.Location = new Point(570, 104);
			_comboVideoIds.Name = "_comboVideoIds";
			_comboVideoIds.Size = new Size(181, 21);
			_comboVideoIds.TabIndex = 77;
			_comboVideoIds.Visible = false;
			// 
			// _lblVideoteile
			// 
			_lblVideoteile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			_lblVideoteile.AutoSize = true;
			_lblVideoteile.Location = new Point(511, 108);
			_lblVideoteile.Name = "_lblVideoteile";
			_lblVideoteile.Size = new Size(53, 13);
			_lblVideoteile.TabIndex = 78;
			_lblVideoteile.Text = "Videoteile";
			_lblVideoteile.Visible = false;
			// 
			// _lblMarkedVideos
			// 
			_lblMarkedVideos.AutoSize = true;
			_lblMarkedVideos.Location = new Point(3, 108);
			_lblMarkedVideos.Name = "_lblMarkedVideos";
			_lblMarkedVideos.Size = new Size(86, 13);
			_lblMarkedVideos.TabIndex = 79;
			_lblMarkedVideos.Text = "Markierte Videos";
			_lblMarkedVideos.Visible = false;
			// 
			// _comboVideoIdsMarked
			// 
			_comboVideoIdsMarked.DropDownStyle = ComboBoxStyle.DropDownList;
			_comboVideoIdsMarked.FlatStyle = FlatStyle.Flat;
			_comboVideoIdsMarked.FormattingEnabled = true;
			_comboVideoIdsMarked.Location = new Point(98, 104);
			_comboVideoIdsMarked.Name = "_comboVideoIdsMarked";
			_comboVideoIdsMarked.Size = new Size(88, 21);
			_comboVideoIdsMarked.TabIndex = 80;
			_comboVideoIdsMarked.Visible = false;
			// 
			// DlgVideoconverterMain
			// 
			AllowDrop = true;
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(759, 541);
			Controls.Add(_comboVideoIdsMarked);
			Controls.Add(_lblMarkedVideos);
			Controls.Add(_lblVideoteile);
			Controls.Add(_comboVideoIds);
			Controls.Add(panel1);
			Controls.Add(btnProperties);
			Controls.Add(_buttonLastFrame);
			Controls.Add(buttonFirstFrame);
			Controls.Add(buttonPreviousFrame);
			Controls.Add(_buttonNextFrame);
			Controls.Add(labelCurrentTime);
			Controls.Add(pictureBoxPreview);
			Controls.Add(_trackBar);
			Controls.Add(_buttonRun);
			Controls.Add(buttonPause);
			FormBorderStyle = FormBorderStyle.None;
			Icon = (Icon)resources.GetObject("$this.Icon");
			MaximizeBox = false;
			MinimizeBox = false;
			MinimumSize = new Size(390, 238);
			Name = "DlgVideoconverterMain";
			Text = "miveniaVideo";
			contextMenuStrip1.ResumeLayout(false);
			contextMenuStrip2.ResumeLayout(false);
			((ISupportInitialize)pictureBoxPreview).EndInit();
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion designer
	}
}
