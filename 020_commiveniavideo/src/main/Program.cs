namespace com.mivenia.video.main
{
    using System;
    using System.Threading;
    using System.Windows.Forms;
    using com.mivenia.framework.common.logging;
    using com.mivenia.framework.common.ui.XMessageBox;
    using com.mivenia.video.dialogs;
    using System.IO;

    /// <summary>
    /// Einstiegspunkt des Videokonverters.
    /// </summary>
    public static class Program
    {
        /// <summary>Log Handle für alle Klasse</summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Program));

        private static DlgVideoconverterMain _currentRunningVideoconverterMainApplication;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        /// <param name="args">The args.</param>
        [STAThread]
        private static void Main(string[] args)
        {
            // Init logging
            using (LogManager.GetTracer(Logger))
            {
                // handled alle Ausnahmen, die im UI Thread auftauchen zentral in ApplicationThreadException
                Application.ThreadException +=
                    new ThreadExceptionEventHandler(ApplicationThreadException);

                // handled alle Ausnahmen, die im Hintergrund die Anwendung beenden zentral in CurrentDomain_UnhandledException
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomainUnhandledException);

                // Both calls must run before any form is created, otherwise
                // SetCompatibleTextRenderingDefault throws.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // logging settings
                LogManager.ReadLogSettings();

                // Stays null until a main dialog has been constructed; the error handler relies on
                // this.
                _currentRunningVideoconverterMainApplication = null;
                if (args.Length >= 1)
                {
                    // With several arguments they are used as given. A single argument is split on
                    // spaces, so ["a.mp4 silent"] becomes ["a.mp4", "silent"]. A single argument
                    // that is an existing file is used whole, even if its path contains spaces.
                    string[] parameters = args.Length > 1 || File.Exists(args[0]) ? args : args[0].Split(' ');
                    String firstParameter = parameters[0];

                    // Erstes Argument muss eine Datei sein
                    if (File.Exists(firstParameter) && VideoConverter.IsValidVideoFile(firstParameter))
                    {
                        // Alle weiteren Argumente sind Stichworte
                        if (parameters.Length > 1)
                        {
                            // Options are joined with a leading space, e.g. ["a.mp4", "silent",
                            // "explode"] gives " silent explode".
                            String rest = "";
                            bool firstloop = true;
                            foreach (String param in parameters)
                            {
                                // Das erste Argument ist der Dateiname
                                if (!firstloop)
                                {
                                    rest += " " + param;
                                }
                                firstloop = false;
                            }

                            _currentRunningVideoconverterMainApplication = new DlgVideoconverterMain(firstParameter, rest);
                        }
                        else
                        {
                            Logger.WarnFormat("Nicht unterstützes Video Format {0}", firstParameter);
                            Logger.InfoFormat("Unterstützt werden Video-Extensions: {0}", "*.avi;*.mov;*.rm10;*.m1v;*.mp2;*.svcd;*.flv;*.mp4;*.rm20;*.m2v;*.m4v;*.mp3;*.dvd;*.ipod;*.ogg;*.swf;*.aac;*.wav;*.3gp;*.mkv;*.psp;*.wmv;*.ac3;*.wma;*.mpg;*.mts;*.vob");

                            // Reached with a valid file and no options.
                            _currentRunningVideoconverterMainApplication = new DlgVideoconverterMain(firstParameter);
                        }
                    }
                }
                // Covers no arguments, a missing file and an unsupported file. In each case the
                // app starts without a file.
                if (_currentRunningVideoconverterMainApplication == null)
                {
                    _currentRunningVideoconverterMainApplication = new DlgVideoconverterMain();
                }
                Application.Run(_currentRunningVideoconverterMainApplication);
            }
        }

        /// <summary>
        /// Behandelt alle Ausnahmen, die im Hintergrund zum Programm-Abbruch führen können.
        /// </summary>
        private static void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Log Error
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
        /// <param name="ex">The exception.</param>
        private static void EndApplicationWithMessage(Exception ex)
        {
            // Message plus stack trace. It is logged and shown as details only if the user asks.
            string fehlerInEineZeile = "Information zum Fehler: " + ex.Message + Environment.NewLine
                                    + "Stack: " + Environment.NewLine + ex.StackTrace;

            string message = "Es ist ein unerwarteter Anwendungsfehler aufgetreten. "
                            + "Das Programm-Modul muss darum nun beendet werden." + Environment.NewLine + Environment.NewLine
                            + "Bitte helfen Sie dabei, mivenia zu verbessern und senden die Diagnosedaten mit dem folgenden Dialog an den mivenia-Support - vielen Dank!" + Environment.NewLine + Environment.NewLine
                            + "Möchten Sie die Diagnosedaten nun an mivenia übermitteln?";

            Logger.Error(fehlerInEineZeile);

            // Yes only adds the details dialog. Either answer continues to the error file and
            // exit.
            if (MessageBox.Show(message, "Unerwarteter Anwendungsfehler", MessageBoxButtons.YesNo,
                                                      MessageBoxIcon.Error) == DialogResult.Yes)
            {
                XMessageBox.Show(fehlerInEineZeile);
            }

            // The main dialog can still be null if the exception came from its constructor. The
            // resulting exception is caught here and only logged.
            try
            {
                // Legt ein Error-File für den Support ab, kann zur falschen Zeit aufgerufen werden.
                _currentRunningVideoconverterMainApplication.SaveErrorFile(message);
            }
            catch (Exception ex2)
            {
                Logger.Error("Es konnte keine err-Datei geschrieben werden: " + ex2.Message);
            }

            // For exceptions reported through the AppDomain event, the runtime ends the process
            // after this handler anyway.
            Application.Exit();
        }
    }
}
