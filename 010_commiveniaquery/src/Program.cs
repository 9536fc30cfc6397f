namespace com.mivenia.query
{
    using System;
    using System.Threading;
    using System.Windows.Forms;
    using com.mivenia.cmdline.parser;
    using com.mivenia.core.query;
    using com.mivenia.framework.common.logging;
    using com.mivenia.framework.common.ui.XMessageBox;
    using com.mivenia.query.dialogs;

    /// <summary>
    /// Einstiegspunkt von mivenia Query (lorneRa.exe): mit Argumenten läuft die Abfrage auf der
    /// Kommandozeile (QueryConsole), ohne Argumente öffnet sich das Fenster DlgQuery.
    /// </summary>
    public static class Program
    {
        /// <summary>Log Handle für alle Klasse</summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Program));

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        /// <param name="args">-U User -P Password (-Q PQLFile [-q n] | -S PQL) [-1 … -9] [-r file -o] [-A] [-B] [-X] [-x] [-k] [-a] [-l] [-p]</param>
        /// <returns>1 when the arguments don't parse, else 0</returns>
        [STAThread]
        private static int Main(string[] args)
        {
            // logging settings
            LogManager.ReadLogSettings();

            using (LogManager.GetTracer(Logger))
            {
                if (args.Length > 0)
                {
                    var options = new QueryCmdLineOptions();
                    // An unknown option, a missing value or a missing -U/-P prints the errors and
                    // the usage.
                    ICommandLineParser parser = new CommandLineParser(new CommandLineParserSettings(Console.Error));
                    if (!parser.ParseArguments(args, options))
                    {
                        return 1;
                    }
                    new QueryConsole(options).Run();
                    return 0;
                }

                // handled alle Ausnahmen, die im UI Thread auftauchen zentral in ApplicationThreadException
                Application.ThreadException += ApplicationThreadException;

                // handled alle Ausnahmen, die im Hintergrund die Anwendung beenden zentral in CurrentDomainUnhandledException
                AppDomain.CurrentDomain.UnhandledException += CurrentDomainUnhandledException;

                // Both calls must run before any form is created.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                Application.Run(new DlgQuery());
                return 0;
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
                             + "mivenia Query muss darum nun beendet werden." + Environment.NewLine + Environment.NewLine
                             + "Möchten Sie die Informationen zum Fehler sehen?";

            Logger.Error(fehlerInEineZeile);

            if (MessageBox.Show(message, "Unerwarteter Anwendungsfehler", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Error) == DialogResult.Yes)
            {
                XMessageBox.Show(fehlerInEineZeile);
            }

            Application.Exit();
        }
    }
}
