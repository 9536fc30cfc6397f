using System;
using System.Diagnostics;
using System.Linq;
using System.Security;
using System.Threading;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.Properties;

namespace com.mivenia.telvoBex
{
    /// <summary>
    /// Einstiegspunkt des mivenia Cockpit (telvoBex).
    /// Aufruf: telvoBex.exe [Dialogindex [Parameter ...]]
    /// </summary>
    public static class Program
    {
        /// <summary>Log Handle für alle Klasse</summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Program));

        /// <summary>
        /// Die Startparameter, mit denen ein Neustart (RunElevated) wieder aufgerufen wird.
        /// </summary>
        private static string[] _args = new string[0];

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        /// <param name="args">Dialogindex, danach die dialogspezifischen Parameter.</param>
        [STAThread]
        private static void Main(string[] args)
        {
            using (LogManager.GetTracer(Logger))
            {
                // handled alle Ausnahmen, die im UI Thread auftauchen zentral in ApplicationThreadException
                Application.ThreadException += new ThreadExceptionEventHandler(ApplicationThreadException);

                // handled alle Ausnahmen, die im Hintergrund die Anwendung beenden zentral in CurrentDomainUnhandledException
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomainUnhandledException);

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // logging settings
                LogManager.ReadLogSettings();

                _args = args;
                var dlg = new DlgCfgManager();
                if (args.Length >= 1)
                {
                    // Erstes Argument: Index des Start-Dialogs
                    int tab;
                    if (int.TryParse(args[0], out tab))
                    {
                        dlg.InitialTab(tab);
                    }
                    else
                    {
                        Logger.WarnFormat("Ungültiger Startdialog '{0}' wird ignoriert.", args[0]);
                    }

                    // Alle weiteren Argumente sind Parameter für den Start-Dialog
                    for (int i = 1; i < args.Length; i++)
                    {
                        dlg.AdditionalParameter(i - 1, args[i]);
                    }
                }

                Application.Run(dlg);
            }
        }

        /// <summary>
        /// Startet mivenia Cockpit erneut mit erhöhten Rechten, als aktueller oder als anderer Anwender,
        /// und beendet dann diese Instanz.
        /// </summary>
        /// <returns>false, wenn der Anwender abbricht oder der Start nicht gelingt.</returns>
        public static bool RunElevated()
        {
            using (LogManager.GetTracer(Logger))
            {
                string user, domain, password;
                if (!DlgRestartAsDifferentUser.StartAsUser(out user, out domain, out password))
                {
                    return false;
                }

                var startInfo = new ProcessStartInfo(Application.ExecutablePath, string.Join(" ", _args.Select(a => "\"" + a + "\"")));
                if (string.IsNullOrEmpty(user))
                {
                    // aktueller Anwender: Windows fragt nach der Erhöhung der Rechte
                    startInfo.UseShellExecute = true;
                    startInfo.Verb = "runas";
                }
                else
                {
                    startInfo.UseShellExecute = false;
                    startInfo.UserName = user;
                    startInfo.Domain = domain;
                    startInfo.Password = new SecureString();
                    foreach (char c in password)
                    {
                        startInfo.Password.AppendChar(c);
                    }
                }

                try
                {
                    Process.Start(startInfo);
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("mivenia Cockpit konnte nicht mit erhöhten Rechten gestartet werden: {0}", ex.Message);
                    return false;
                }

                Logger.InfoFormat("mivenia Cockpit wurde mit erhöhten Rechten neu gestartet{0}.", string.IsNullOrEmpty(user) ? string.Empty : " für " + user);
                DlgCfgManager.Instanz.EndApplication();
                return true;
            }
        }

        /// <summary>
        /// Behandelt alle Ausnahmen, die im Hintergrund zum Programm-Abbruch führen können.
        /// </summary>
        private static void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            EndApplicationWithMessage((Exception)e.ExceptionObject);
        }

        /// <summary>
        /// Handled alle Exceptions im UI Thread und lässt das Programm ordnungsgemäß beenden.
        /// </summary>
        private static void ApplicationThreadException(object sender, ThreadExceptionEventArgs e)
        {
            EndApplicationWithMessage(e.Exception);
        }

        /// <summary>
        /// Beendet die Applikation nach dem letzten Fehler.
        /// </summary>
        private static void EndApplicationWithMessage(Exception ex)
        {
            string fehlerInEineZeile = "Information zum Fehler: " + ex.Message + Environment.NewLine
                                    + "Stack: " + Environment.NewLine + ex.StackTrace;

            string message = "Es ist ein unerwarteter Anwendungsfehler aufgetreten. "
                            + "Das Programm-Modul muss darum nun beendet werden." + Environment.NewLine + Environment.NewLine
                            + "Möchten Sie die Informationen zum Fehler sehen?";

            Logger.Error(fehlerInEineZeile);

            if (MessageBox.Show(message, Resources.Program_EndApplicationWithMessage_Unerwarteter_Anwendungsfehler, MessageBoxButtons.YesNo,
                                MessageBoxIcon.Error) == DialogResult.Yes)
            {
                XMessageBox.Show(fehlerInEineZeile);
            }

            Application.Exit();
        }
    }
}
