/*
 * A lookup dialog that shows an image or video asset by numeric ID. A caller uses a static
 * LookUpItem overload to build the dialog and show it modally; the second overload first fills a
 * handover combo through FillHandOver. The constructor wires every event handler, including a
 * background worker that opens video files and a timer, and then loads the ID lists. IDs arrive
 * from the ID text boxes, the handover combo, or a double-click on either detail grid, and end in
 * TakeId. The static message-box link handler is attached in the constructor and detached again
 * when the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Atalasoft.Imaging;
using com.mivenia.core;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.shell;
using com.mivenia.video;

namespace com.mivenia.telvoBex.commondialog
{
    public partial class DlgLookupId : Form
    {
        /// <summary>
        /// The image grid and the video grid both use this handler, so an ID picked in either one
        /// is loaded after switching to the _tabBild tab.
        /// </summary>
        private void OnGridImageDetailsDoubleClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DataGridView view = sender as DataGridView;
                if (view == null) return;

                // get id
                if (view.CurrentCell == null) return;
                // A cell can hold several IDs separated by commas. Any non-string cell value ends
                // the handler without doing anything.
                string v = view.CurrentCell.Value as string;
                if (v == null) return;
                string[] lst = v.Split(',');
                if (lst.Length == 0) return;
                // With "12,34" the user picks one entry through DlgSelectOption; with "12" the
                // single entry is used directly. An empty pick, such as a cancelled selection,
                // ends the handler.
                string selectedEntry = lst.Length > 1 ? DlgSelectOption.SelectSingleOption(lst, "Asset ID", false) : lst[0];
                if (string.IsNullOrEmpty(selectedEntry)) return;

                // resolve id
                uint id;
                // An entry that is not an unsigned integer is ignored silently, and the tab
                // selection is left unchanged.
                if (!uint.TryParse(selectedEntry, out id)) return;
                _tabAssets.SelectedTab = _tabBild;
                TakeId(id);
                ClearCombos();
            }
        }

        #region Variables and constants

        /// <summary>
        /// Static logger shared by all instances; each method opens a trace scope with it through
        /// GetTracer in a using block.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgLookupId));
        private delegate void UpdateUiDelegate();

        /// <summary>
        /// Entity names offered for the ID check; the constructor makes Schlagwort the default text
        /// of _cbCheckEntitaet.
        /// </summary>
        private const string Schlagwort = "Schlagwort";
        private const string Ort = "Ort";
        private const string Kategorie = "Kategorie";
        private const string Person = "Person";
        private const string ClassicUser = "Classic User";
        private const string WebUser = "Web User";
        private const string DsgvoUrheber = "DSGVO Urheber";
        private const string KameraMarke = "Kamera Marke";
        private const string Sichtbarkeitsgruppe = "Sichtbarkeitsgruppe";
        private const string Sonderformat = "Sonderformat";
        private const string DsgvoAgreement = "Einverständniserklärung";

        private readonly List<ImageProperty> _lstImageProperties = new List<ImageProperty>();
        private readonly List<ImageProperty> _lstVideoProperties = new List<ImageProperty>();
        private readonly BackgroundWorker _workerThreadGetVideo = new BackgroundWorker();
        private readonly VideoConverter _videoConverter = new VideoConverter();
        private readonly ToolTip _formToolTip = new ToolTip();

        /// <summary>
        /// Set by FillHandOver. The rest count drops by one for each handed-over ID and never goes
        /// below zero. With countAll 10 and three IDs it ends at 7; with countAll 0 both fields
        /// stay 0.
        /// </summary>
        private uint _allElementsHandouver = 0;
        private uint _restElementsHandouver = 0;

        Core.ImageInformation _info;
        Core.ImageInformation _infoVideo;
        bool _firstDecodedState;

        bool _changingCurrentPosition = false;
        int _lastTrackbarPosition;
        long _currentPositionInMicroseconds;

        /// <summary>
        /// Setting this through CurrentImageId also refreshes the UI, while ResetImage writes the
        /// field directly and skips that refresh.
        /// </summary>
        private uint _currentImageId;
        private uint _currentVideoId;
        private uint _idAsset;
        private string _currentVideoFileName;

        private string _fileGiven;

        #endregion

        #region Constructor

        /// <summary>
        /// The constructor is protected, so new dialogs come from the static LookUpItem methods.
        /// </summary>
        protected DlgLookupId()
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();

                // Removing the handler before adding it keeps it from being attached twice to the
                // static XMessageBox event; OnClosed removes it again.
                XMessageBox.LinkClicked -= OnMessageBoxLinkClicked;
                XMessageBox.LinkClicked += OnMessageBoxLinkClicked;

                GridFormatter.ApplyDefaultGridStyle(_gridImageDetails);
                // With EditProgrammatically, a double-click reaches the ID handler instead of
                // opening a cell editor.
                _gridImageDetails.EditMode = DataGridViewEditMode.EditProgrammatically;
                _gridImageDetails.DoubleClick += OnGridImageDetailsDoubleClick;

                GridFormatter.ApplyDefaultGridStyle(_gridVideoDetails);
                _gridVideoDetails.EditMode = DataGridViewEditMode.EditProgrammatically;
                _gridVideoDetails.DoubleClick += OnGridImageDetailsDoubleClick;

                _chkIsMarked.CheckedChanged -= ChkIsMarkedCheckedChanged;
                _chkIsMarked.CheckedChanged += ChkIsMarkedCheckedChanged;

                _chkIsApproved.CheckedChanged -= ChkIsApprovedCheckedChanged;
                _chkIsApproved.CheckedChanged += ChkIsApprovedCheckedChanged;

                _txtEnterImageId.KeyDown += OnTakeImageId;
                _txtEnterImageId.KeyPress += OnAllowNumbersOnly;
                _txtEnterVideoId.KeyDown += OnTakeVideoId;
                _txtEnterVideoId.KeyPress += OnAllowNumbersOnly;
                _tabAssets.SelectedIndexChanged += OnTabAssetsSelectedIndexChanged;
                _chkRestrictIdsToActionsByMe.CheckedChanged += ChkRestrictIdsToActionsByMeCheckedChanged;

                BindEventHandlersToComboboxes();

                ((Control)_txtCheckId).KeyDown += OnTxtCheckIdKeyDown;
                ((Control)_txtCheckId).KeyPress += OnAllowNumbersOnly;
                // Schlagwort is the entity the check starts with.
                _cbCheckEntitaet.Text = Schlagwort;
                _txtContext.DoubleClick += OnTxtContextDoubleClick;
                Shown += OnShown;
                KeyDown += OnKeyDown;
                Closed += OnClosed;

                _trackBar.MouseUp += TrackBarMouseUp;
                _trackBar.ValueChanged += TrackBarValueChanged;
                _trackBar.SelectionChanged += TrackBarSelectionChanged;

                // The video worker can be neither cancelled nor report progress; DoWork opens the
                // video and RunWorkerCompleted handles the result.
                _workerThreadGetVideo.WorkerSupportsCancellation = false;
                _workerThreadGetVideo.WorkerReportsProgress = false;

                _workerThreadGetVideo.RunWorkerCompleted -= WorkerThreadCompleted;
                _workerThreadGetVideo.RunWorkerCompleted += WorkerThreadCompleted;

                _workerThreadGetVideo.DoWork -= WorkerThreadOpenVideo;
                _workerThreadGetVideo.DoWork += WorkerThreadOpenVideo;

                _autoClickTimer.Interval = 5;
                _autoClickTimer.Tick += AutoClickTimerTick;

                UpdateTooltips();
                // Loads the initial ID lists. The first argument is true unless the user has
                // restricted IDs to actions of their own.
                UpdateIds(!_chkRestrictIdsToActionsByMe.Checked, _rdLastChange.Checked);
            }
        }

        private void OnShown(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The delete controls follow the current user's right to delete assets, checked
                // each time the dialog is shown.
                _btnDeleteImage.Enabled = Core.CurrentUserMayDeleteAssets;
                _lblDeletePerson.Enabled = Core.CurrentUserMayDeleteAssets;
            }
        }

        private static void OnClosed(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                XMessageBox.LinkClicked -= OnMessageBoxLinkClicked;
            }
        }

        private static void OnMessageBoxLinkClicked(string address, XMessageBox.MessageBoxLinkClickedEventArgs eventArgs)
        {
            // Only the "Einstellungen" link is handled. It sets the message box result to No and
            // opens the configuration dialog on the classic video settings panel; any other link
            // leaves the result unchanged.
            if (address == "Einstellungen")
            {
                eventArgs.Result = DialogResult.No;
                DlgCfgManager.GotoDialog(SettingPanelBase.GetPanelName(SettingPanelBase.SettingPanel.Settings_miveniaClassic_Video), -1);
            }
        }


        #endregion Constructor
        #region Properties

        public static void LookUpItem()
        {
            using (LogManager.GetTracer(Logger))
            {
                // ShowDialog blocks until the user closes the dialog.
                DlgLookupId dlg = new DlgLookupId();
                dlg.ShowDialog();
            }
        }

        public static void LookUpItem(string caption, IEnumerable<uint> ids, uint countAll = 0)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgLookupId dlg = new DlgLookupId();
                dlg.FillHandOver(caption, ids, countAll);
                dlg.ShowDialog();
            }
        }

        private void FillHandOver(string caption, IEnumerable<uint> ids, uint countAll = 0)
        {
            using (LogManager.GetTracer(Logger))
            {
                _lblHandover.Text = caption;
                // TakeIdFromCombo is detached while the combo is filled, so adding items cannot
                // trigger a lookup, and it is reattached once filling is done.
                _cbHandOverImages.SelectedIndexChanged -= TakeIdFromCombo;
                _allElementsHandouver = countAll;
                _restElementsHandouver = countAll;
                foreach (var id in ids)
                {
                    _cbHandOverImages.Items.Add(id);
                    if (_restElementsHandouver > 0)
                        _restElementsHandouver--;
                }
                _cbHandOverImages.SelectedIndexChanged += TakeIdFromCombo;
                // With no IDs the combo stays blank, but the handover controls are still made
                // visible.
                if (_cbHandOverImages.Items.Count > 0)
                    _cbHandOverImages.Text = _cbHandOverImages.Items[0].ToString();
                // Showing the handover controls replaces the image-ID hint, which is hidden.
                _lblHandover.Visible = true;
                _cbHandOverImages.Visible = true;
                _llApproveAll.Visible = true;
                _chkIsApproved.Visible = true;
                ((Control)_lblHinweisBildId).Visible = false;
                UpdateTooltips();
            }
        }

        public uint CurrentImageId
        {
            get
            {
                return _currentImageId;
            }
            set
            {
                // Storing the ID before calling UpdateUiCurrentImageId lets the UI refresh read
                // the new value.
                _currentImageId = value;
                UpdateUiCurrentImageId();
            }
        }

        public uint CurrentVideoId
        {
            get
            {
                return _currentVideoId;
            }
            set
            {
                // Unlike CurrentImageId, setting this does not refresh the UI.
                _currentVideoId = value;
            }
        }

        public string FileGiven
        {
            get { return _fileGiven; }
            set
            {
                // The file name is converted to an asset ID, which is shown in the video ID label.
                // Refresh repaints the label at once instead of waiting for the next paint.
                _fileGiven = value;
                _idAsset = 0;
                Core.ImageStore.ConvertFileNameToId(_fileGiven, out _idAsset);
                SetVideoId("Video-ID: " + _idAsset);
                _tsVideoID.Refresh();
            }
        }

        #endregion Properties

        private void SetBildId(string txt)
        {
            using (LogManager.GetTracer(Logger))
            {
                _tsBildID.Text = txt;
                // The ID text box follows the label's width. A label at Left 10 with Width 60 puts
                // the box at Left 90.
                _txtEnterImageId.Left = _tsBildID.Left + _tsBildID.Width + 20;
            }
        }
        private void SetVideoId(string txt)
        {
            using (LogManager.GetTracer(Logger))
            {
                _tsVideoID.Text = txt;
                _txtEnterVideoId.Left = _tsVideoID.Left + _tsVideoID.Width + 20;
            }
        }

        private void ResetImage()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Clears the image state and hides every image action control. It then empties the
                // grid, viewer and combos and reloads the ID lists with the same filter the
                // constructor uses.
                _currentImageId = 0;
                _txtEnterImageId.Text = "";
                SetBildId("Asset-ID");
                _btnDeleteImage.Visible = false;
                _llShowInClassic.Visible = false;
                _btnDuplicateImage.Visible = false;
                _chkIsMarked.Visible = false;
                _chkIsApproved.Visible = false;
                _gridImageDetails.DataSource = null;
                ((Atalasoft.Imaging.WinControls.ImageViewer)_imageViewer).Image = null;
                ClearCombos();
                UpdateIds(!_chkRestrictIdsToActionsByMe.Checked, _rdLastChange.Checked);
            }
        }
    }
}
