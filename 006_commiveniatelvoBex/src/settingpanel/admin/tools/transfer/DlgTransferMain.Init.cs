/*
 * Sets up the transfer panel's runtime wiring and controls what happens when the panel is
 * activated or deactivated. Init creates four background workers that all report progress through
 * one shared handler. It also fills the FTP fields from the transfer settings singleton, registers
 * image decoders and the form's event handlers, and leaves the tab control disabled until
 * connectivity is known. ActivatePanel runs a chain of checks that stops at the first failure, so
 * the later steps only run for a consistent, non-empty image list. PassivatePanel undoes the
 * message-box link subscription that ActivatePanel makes.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Atalasoft.Imaging.Codec;
using com.mivenia.core;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.settingpanel.admin.tools.transfer.@interface;
using com.mivenia.telvoBex.settingpanel.admin.tools.transfer.tools;
using static com.mivenia.telvoBex.settingpanel.admin.tools.transfer.tools.MiveniaTransferSettings;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.transfer
{
    public partial class DlgTransferMain
    {
        private void Init()
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeDataForUser();

                // Hintergrundprozesse mailSend
                _mailSendMultipleObjectsService = new BackgroundWorker();
                // Each worker has cancellation and progress reporting enabled, because
                // ReportProgress throws InvalidOperationException when WorkerReportsProgress is
                // false. All four route progress to GeneralProgressChanged, so a single status
                // display serves every background job.
                _mailSendMultipleObjectsService.RunWorkerCompleted += MailSendMultipleObjectsServiceRunWorkerCompleted;
                _mailSendMultipleObjectsService.DoWork += MailSendMultipleObjectsServiceDoWork;
                _mailSendMultipleObjectsService.WorkerSupportsCancellation = true;
                _mailSendMultipleObjectsService.WorkerReportsProgress = true;
                _mailSendMultipleObjectsService.ProgressChanged += GeneralProgressChanged;

                _mailSplitObjectsService = new BackgroundWorker();
                _mailSplitObjectsService.RunWorkerCompleted += MailSplitObjectsServiceRunWorkerCompleted;
                _mailSplitObjectsService.DoWork += MailSplitObjectsServiceDoWork;
                _mailSplitObjectsService.WorkerSupportsCancellation = true;
                _mailSplitObjectsService.WorkerReportsProgress = true;
                _mailSplitObjectsService.ProgressChanged += GeneralProgressChanged;

                _transmissionService = new BackgroundWorker();
                _transmissionService.RunWorkerCompleted += TransmissionServiceRunWorkerCompleted;
                _transmissionService.DoWork += TransmissionServiceDoWork;
                _transmissionService.WorkerSupportsCancellation = true;
                _transmissionService.WorkerReportsProgress = true;
                _transmissionService.ProgressChanged += GeneralProgressChanged;

                _preProcessor = new BackgroundWorker();
                _preProcessor.RunWorkerCompleted += PreProcessorRunWorkerCompleted;
                _preProcessor.DoWork += PreProcessorDoWork;
                _preProcessor.WorkerSupportsCancellation = true;
                _preProcessor.WorkerReportsProgress = true;
                _preProcessor.ProgressChanged += GeneralProgressChanged;

                ((Control)_tsCancelThread).Visible = false;

                // The three FTP text boxes start with whatever the settings singleton holds when
                // the panel is built.
                _txtFtpServer.Text = MiveniaTransferSettings.Instance.FtpServer;
                _txtFtpUserKennung.Text = MiveniaTransferSettings.Instance.FtpBenutzername;
                _txtFtpUserPasswort.Text = MiveniaTransferSettings.Instance.FtpPassword;

                chkDetails.CheckedChanged += ChkDetailsCheckedChanged;

                // Inserting at index 0 puts each decoder ahead of those already registered.
                // Because the JPEG decoder is inserted second, the final order starts with it,
                // followed by the raw decoder and then the earlier entries.
                RegisteredDecoders.Decoders.Insert(0, new RawDecoder());
                RegisteredDecoders.Decoders.Insert(0, new JpegDecoder());

                _cloudClient.UseMock = true;

                // RegisterEventHandler subscribes DlgTransferMainShown before the next line adds
                // OnShown, so on Shown the file-name warning runs before the online state is
                // applied.
                RegisterEventHandler();

                // Einmalig, wenn das Fenster geöffnet wird
                Shown += OnShown;

                // Bis die Verbundenheit geprüft ist, keine Netz-Tabs anzeigen
                tabModes.Enabled = false;
            }
        }

        public override void ActivatePanel()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Until OnLoad sets _loaded, activation is ignored entirely, including the base
                // call.
                if (!_loaded) return;
                base.ActivatePanel();

                // Removing the handler before adding it keeps exactly one subscription when the
                // panel is activated repeatedly.
                XMessageBox.LinkClicked -= OnMessageBoxLinkClicked;
                XMessageBox.LinkClicked += OnMessageBoxLinkClicked;

                if (!CheckConsistent()) return;

                if (!CheckDiskSpace()) return;

                // An empty image list triggers a refresh and returns, which skips the user data
                // and signing setup below.
                if (!CheckEmptyImageList())
                {
                    RefreshImages();
                    return;
                }

                InitializeDataForUser();

                // Re-syncs the image list's signing flag from the checkbox on every successful
                // activation.
                _imageList.Signieren = chkSignImages.Checked;
            }
        }

        public override void PassivatePanel()
        {
            using (LogManager.GetTracer(Logger))
            {
                base.PassivatePanel();
                // Unsubscribing here means the static message-box link event only reaches a panel
                // while it is active.
                XMessageBox.LinkClicked -= OnMessageBoxLinkClicked;
            }
        }
    }
}
