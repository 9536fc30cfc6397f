/*
 * Runs a console restore of the mivenia database from a directory of IXF backup files, checking
 * the arguments and setup step by step and ending the process with its own exit code at the first
 * failed check. Main reads user, password, directory and the two j/n options, checks the
 * directory, then calls miveniaCore.Connect, then the right check, then miveniaCore.Restore.
 * Connect has to run before the right check, because that check asks about the user who is
 * currently logged in. Any unhandled exception goes through CurrentDomainUnhandledException and
 * EndApplicationWithMessage and ends with exit code 99.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace qualaLia
{
   /// <summary>
   /// Die Rolle, die benötigt wird zur Datenbankwiederherstellung ist CLASSIC-ADM-BackupEinspielen.
   /// </summary>
   class Program
   {
      static void Main(string[] args)
      {
         // The handler is registered before anything else, so an exception thrown on first use of
         // miveniaCore, such as picdb.dll not being found while its static constructor runs, still
         // prints a message and exits with 99.
         AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomainUnhandledException);
         Console.WriteLine("mivenia Restore (C) mivenia GbR 2000-2023");
         if (args == null || args.Length == 0)
         {
            Console.WriteLine("Verwendung: qualaLia.exe  Benutzerkennung  Passwort  Pfad_zu_IXF_Dateien  [Import Logbook j|n] [Import Tabelle j|n]");
            Console.WriteLine("");
            Environment.Exit(1);
         }

         // With only one or two arguments, the user, the password or the directory is missing, so
         // the process ends with code 2.
         if (args.Length < 3)
         {
            Console.WriteLine("Es muss der Login und das Passwort eines mivenia Administrators und");
            Console.WriteLine("ein Verzeichnis mit den IXF Backup-Dateien angegeben werden, ");
            Console.WriteLine("um den Restore der Datenbank mit den IXF Dateien durchzuführen.");
            Console.WriteLine("");
            Environment.Exit(2);
         }

         string user = args[0];
         string pass = args[1];
         string importDirectory = args[2];
         string optionImportLogbook = "n";
         string optionImportTable = "n";

         // 4. Paramter Import Logbook j oder n. Default = n
         if (args.Length > 3)
         {
            // The value is lowered so "J" and "N" are accepted too; any other value, for example
            // "yes", ends with code 8.
            optionImportLogbook = args[3].ToLower();
            if (optionImportLogbook != "n" && optionImportLogbook != "j")
            {
               Console.WriteLine("Die Option für Import Logbook darf nur n oder j sein, es wurde aber {0} angegeben", optionImportLogbook);
               Console.WriteLine("");
               Environment.Exit(8);
            }
         }

         // 5. Paramter Import Tabelle j oder n. Default = n
         // Wenn 5. Paramter = j , wird der 4. Paramter ignoriert
         if (args.Length > 4)
         {
            // When this is "j", Restore calls the import with mode 3 and never looks at the
            // logbook option.
            optionImportTable = args[4].ToLower();
            if (optionImportTable != "n" && optionImportTable != "j")
            {
               Console.WriteLine("Die Option für Import Tabelle darf nur n oder j sein, es wurde aber {0} angegeben", optionImportTable);
               Console.WriteLine("");
               Environment.Exit(9);
            }
         }

         if (!System.IO.Directory.Exists(importDirectory))
         {
            Console.WriteLine("Das angegebene Backup-Verzeichnis {0} existiert nicht.", importDirectory);
            Console.WriteLine("");
            Environment.Exit(3);
         }
         // The || stops early, so the folder check runs only when optionImportTable is "n".
         // CheckBackupFolder prints any missing files but returns false only when the directory
         // does not exist, so missing files alone do not lead to exit 4.
         bool okay = optionImportTable != "n" || CheckBackupFolder(importDirectory);
         if (!okay)
         {
            // Ausgabe, welche Dateien fehlen, ist in
            // CheckBackupFolder !
            Console.WriteLine("Im Backup-Verzeichnis '{0}' befinden sich nicht alle erforderlichen IXF Dateien.", importDirectory);
            Console.WriteLine("");
            Environment.Exit(4);
         }

         // Connect returns 0 on success; any other value, including 1 when the DLL is not loaded,
         // ends with code 5.
         if (miveniaCore.Connect(user, pass) != 0)
         {
            Console.WriteLine("Mit den Benutzerdaten konnte keine Verbindung zur Datenbank aufgebaut werden.");
            Console.WriteLine("");
            Environment.Exit(5);
         }

         //Wenn nur die Importdaten importiert werden sollen, wird das Recht nicht geprüft ..
         if (optionImportTable != "j" && !miveniaCore.CurrentUserMayRestoreDatabaseBackup)
         {
            Console.WriteLine("Der angegebene Benutzer verfügt nicht über das Recht CLASSIC_ADM_BackupEinspielen.");
            Console.WriteLine("");
            Environment.Exit(6);
         }

         Console.WriteLine("Starte Datenbank-Rücksicherung...");
         Console.WriteLine("Angemeldet als {0}.", user);
         Console.WriteLine("Verwendetes Backup-Verzeichnis: {0}.", importDirectory);
         Console.WriteLine("Option zum Import des Logbook: {0}.", optionImportLogbook);
         Console.WriteLine("Option zum Import einzelner IXF Dateien: {0}.", optionImportTable);

         // Restore puts importDirectory into the registry as the backup directory for the import
         // and afterwards writes the old value back. Mode 3 is used when the table option is "j",
         // otherwise mode 2 when the logbook option is "j", otherwise mode 0.
         if (miveniaCore.Restore(importDirectory, optionImportLogbook, optionImportTable))
         {
            Console.WriteLine("Datenbank erfolgreich wiederhergestellt.");
            Environment.Exit(0);
         }

         // Reached only when Restore returns false, because the success branch has already exited
         // with 0.
         Console.WriteLine("Die Datenbank konnte nicht wiederhergestellt werden, siehe mivenia Classic Log");
         Environment.Exit(7);
      }

      /// <summary>
      /// Prueft, ob die benötigten Import-Dateien im IXF-Backup-Verzeichnis vorhanden sind.
      /// Fehlende Dateien werden gemeldet.
      /// </summary>
      /// <param name="path">Der physische Order mit den IXF-Dateien</param>
      /// <returns>true, wenn das Verzeichnis existiert</returns>
      private static bool CheckBackupFolder(string path)
      {
         // Every name is lower case, because it is compared against the lowered names of the files
         // found in the directory.
         var specials = new string[] {
            "audit_approved.ixf",
            "audit_trend.ixf",
            "aufloesung.ixf",
            "berechtigung.ixf",
            "bild.ixf",
            "bild_geo.ixf",
            "bild_kategorie.ixf",
            "bild_ort.ixf",
            "bild_person.ixf",
            "bild_sichtbarkeit.ixf",
            "bild_wort.ixf",
            "bild_wort_cancelled.ixf",
            "brennweiten.ixf",
            "dia.ixf",
            "dsgvo_agreement.ixf",
            "dsgvo_agreement_history.ixf",
            "dsgvo_bild_agreement.ixf",
            "dsgvo_bild_person_exclude.ixf",
            "dsgvo_urheber.ixf",
            "ereignis.ixf",
            "extension.ixf",
            "foto.ixf",
            "kategorie.ixf",
            "kat_kat.ixf",
            "kunst.ixf",
            "link.ixf",
            "logbook.ixf",
            "marke.ixf",
            "markierung.ixf",
            "modell.ixf",
            "ort.ixf",
            "ort_details.ixf",
            "ort_geo.ixf",
            "ort_ort.ixf",
            "person.ixf",
            "person_details.ixf",
            "person_ereignis.ixf",
            "person_ort.ixf",
            "person_person.ixf",
            "quelle.ixf",
            "recht.ixf",
            "schlagwort.ixf",
            "setting.ixf",
            "sichtbarkeit.ixf",
            "sonderformat.ixf",
            "te_job.ixf",
            "te_job_result.ixf",
            "te_job_tags.ixf",
            "te_version.ixf",
            "user.ixf",
            "user_sichtbarkeit.ixf",
            "video_details.ixf",
            "websetting.ixf",
            "webuser.ixf",
            "wort_wort.ixf",
            "wu_cart.ixf",
            "wu_sichtbarkeit.ixf",
            "zusatzdatei.ixf"};

         if (!System.IO.Directory.Exists(path)) return false;
         var files = new System.Collections.Generic.List<string>();
         // Only files matching *.ixf are listed, and their names are lowered, so "Bild.IXF" on
         // disk matches "bild.ixf".
         foreach (var ixf in System.IO.Directory.GetFiles(path, "*.ixf"))
         {
            var file = System.IO.Path.GetFileName(ixf);
            files.Add(file.ToLower());
         }
         // Each expected name with no matching file gets a warning that its data will be deleted;
         // the warning does not change the result.
         foreach (var special in specials)
         {
            if (!files.Contains(special))
            {
               Console.WriteLine("Datei {0} nicht verfügbar, Daten werden gelöscht", special);
            }
         }
         // Returns true once the directory exists, however many expected files are missing.
         return true;
      }

      private static void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
      {
         var ex = (Exception)e.ExceptionObject;
         EndApplicationWithMessage(ex);
      }

      private static void EndApplicationWithMessage(Exception ex)
      {
         // Puts the exception message and the stack trace together so the console output shows
         // where the failure came from.
         string message = "Information zum Fehler: " + ex.Message + Environment.NewLine + "Stack: " + Environment.NewLine + ex.StackTrace;
         string prompt = "Es ist ein Anwendungsfehler aufgetreten. " + Environment.NewLine;
         Console.WriteLine(prompt);
         Console.WriteLine(message);
         // Code 99 keeps unexpected failures apart from the exit codes 0 to 9 that Main uses for
         // known checks.
         Environment.Exit(99);
      }


   }
}
