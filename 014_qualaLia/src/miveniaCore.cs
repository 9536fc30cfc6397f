using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace qualaLia
{
   /// <summary>
   /// The static constructor runs once, on first use, and finds and loads picdb.dll before any
   /// entry point is called. If no DLL is found it throws, and the class cannot be used for the
   /// rest of the process.
   /// </summary>
   public class miveniaCore
   {
      /// <summary>
      /// Used both as the DllImport target and as the file name searched for. This keeps the file
      /// loaded by full path and the one the entry points bind to the same.
      /// </summary>
      private const string MiveniaDll = "picdb.dll";

      private static readonly bool MiveniaDllLoaded;
      private const string MiveniaRegistryPathSchema = @"SOFTWARE\mivenia";
      private const string MiveniaRegistryPathSchema64 = @"SOFTWARE\Wow6432Node\mivenia";
      private const string RegKeyProgrammverzeichnis = "Programmverzeichnis";

      /// <summary>
      /// Der Schlüssel in der Registry für mivenia Classic 
      /// </summary>
      public const string MiveniaRegistryKey = @"Software\VB and VBA Program Settings\PictureDB\picdb";
      private const string MiveniaRegistryKeyBackupDir = "DBBackupDir";
      private const string AppName = "qualaLia.exe";

      /// <summary>
      /// Der technische Bez der Rolle, die noetig ist, um den Restore durchzufuehren
      /// </summary>
      public const string CLASSIC_ADM_BackupEinspielen = "CLASSIC-ADM-BackupEinspielen";

      #region DLL Import
      /// <summary>
      /// Die Datei picdb.dll soll mit dem Flag LOAD_WITH_ALTERED_SEARCH_PATH geladen werden, damit auch die Dependencies Pfade der DLLs erkannt werden !
      /// Siehe auch https://stackoverflow.com/a/3505042
      /// </summary>
      /// <param name="fileName">Die Datei, die geladen werden soll</param>
      /// <param name="dummy">kann 0 sein</param>
      /// <param name="flags">Siehe Parameter dwFlags auf https://docs.microsoft.com/en-us/windows/win32/api/libloaderapi/nf-libloaderapi-loadlibraryexa, hier 8</param>
      /// <returns>Handle der geladenen DLL</returns>
      [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
      private static extern IntPtr LoadLibraryEx(string fileName, IntPtr dummy, int flags);

      /// <summary>
      /// Verbindet mit der Datenbank
      /// </summary>
      /// <returns>0, wenn alles okay, ansonsten != 0</returns>
      [DllImport(MiveniaDll, EntryPoint = "WebConnectToDB", SetLastError = true)]
      private static extern int _connectToDB(String user, String password);

      /// <summary>
      /// Spielt das Backup ein
      /// </summary>
      /// <param name="showProgress">0 = Standard, 2 = inkl. Logbook, 3 = nur Import einzelner IXF-Dateien</param>
      /// <returns>0, wenn alles okay, ansonsten != 0</returns>
      [DllImport(MiveniaDll, EntryPoint = "import", SetLastError = true)]
      private static extern int _restoreBackup(int showProgress);

      /// <summary>
      /// Prueft ein Recht des angemeldeten Benutzers
      /// </summary>
      /// <returns>0, wenn alles okay, ansonsten != 0</returns>
      [DllImport(MiveniaDll, EntryPoint = "hasCurrentUserRight", SetLastError = true)]
      private static extern int _hasCurrentUserRight(string recht);

      static miveniaCore()
      {
         // Must run before any P/Invoke call. Loading by full path first means the later calls,
         // which name only "picdb.dll", bind to this already loaded module.
         string dllPath = FindMiveniaDllPath();
         //WARNING: wichtig fuers Laden von Dependencies, sonst muss beim Laden der DLL ein Arbeitsverzeichnis gesetzt werden, damit der Loader auch die Dependencies findet
         LoadLibraryEx(dllPath, IntPtr.Zero, 8);
         MiveniaDllLoaded = true;
      }
      #endregion

      /// <summary>
      /// Search order is the exe directory, its parent, the "pixafepath" app setting, then the HKLM
      /// registry. Example: an exe in C:\app\bin tries C:\app\bin\picdb.dll, then C:\app\picdb.dll.
      /// Throws when no candidate exists.
      /// </summary>
      private static string FindMiveniaDllPath()
      {
         string dllPath = "";
         string dllPath2 = "";
         try
         {
            // Versuch 1: Das exe-Verzeichnis durchsuchen
            string locationAssem = Assembly.GetExecutingAssembly().Location;
            string tmpPath = Directory.GetParent(locationAssem)?.ToString();
            // A null parent means a root location. Throwing here skips, via the catch, straight to
            // the registry lookup.
            if (tmpPath == null) throw new InvalidOperationException();

            dllPath2 = Path.Combine(tmpPath, MiveniaDll);
            if (!File.Exists(dllPath2))
            {
               //nein, wahrscheinlich muss aber doch eins rauf
               dllPath2 = Directory.GetParent(locationAssem)?.ToString();
               if (!String.IsNullOrEmpty(dllPath2))
               {
                  dllPath2 = Directory.GetParent(dllPath2)?.ToString();
                  if (!String.IsNullOrEmpty(dllPath2))
                     dllPath2 = Path.Combine(dllPath2, MiveniaDll);
               }
               if (String.IsNullOrEmpty(dllPath2) || !File.Exists(dllPath2))
               {
                  //Versuch 3 - sie liegt evtl, im Debug-Modus irgendwoanders und wir muessen den Pfad aus der Konfigurationsdatei lesen
                  dllPath2 = System.Configuration.ConfigurationSettings.AppSettings["pixafepath"];
                  if (!String.IsNullOrEmpty(dllPath2))
                  {
                     // Normalises the configured path: "D:/tools" becomes "D:\tools\", which gives
                     // "D:\tools\picdb.dll".
                     if (!dllPath2.EndsWith("/") && !dllPath2.EndsWith("\\")) dllPath2 += "/";
                     dllPath2 = dllPath2.Replace("/", "\\");
                     dllPath2 = Path.Combine(dllPath2, MiveniaDll);
                     if (!File.Exists(dllPath2))
                     {
                        if (!String.IsNullOrEmpty(dllPath2))
                        {
                           dllPath2 = Directory.GetParent(dllPath2)?.ToString();
                           if (!String.IsNullOrEmpty(dllPath2))
                              dllPath2 = Path.Combine(dllPath2, MiveniaDll);
                        }
                     }
                  }
               }
            }
         }
         catch (Exception ex)
         {
            // Errors during the search are only logged; the registry lookup still runs.
            Console.WriteLine("Fehler bei der Ermittlung des Pfades zu picdb.dll: " + ex.Message);
         }

         if (File.Exists(dllPath2))
         {
            dllPath = dllPath2;
         }
         else
         {
            //Versuch 4 - ggf. kann der Pfad ueber die Registry ermittelt werden
            RegistryKey regSchluessel = Registry.LocalMachine.OpenSubKey(MiveniaRegistryPathSchema, false)
            //für 64 bit muss wow6432Knoten gelesen werden
                                       ?? Registry.LocalMachine.OpenSubKey(MiveniaRegistryPathSchema64, false);
            // The Wow6432Node key is read only when the plain key is absent.
            if (regSchluessel != null)
            {
               dllPath = regSchluessel.GetValue(RegKeyProgrammverzeichnis) as string;
               if (String.IsNullOrEmpty(dllPath))
               {
                  Console.WriteLine("Fehler bei der Ermittlung des Pfades zu picdb.dll: kein Eintrag in der Registry");
               }
               else
               {
                  dllPath = Path.Combine(dllPath, MiveniaDll);
                  Console.WriteLine("Registry Abfrage lieferte: " + dllPath);
               }
               regSchluessel.Close();
            }
            else
            {
               Console.WriteLine("Fehler bei der Ermittlung des Pfades zu picdb.dll: kein Master Eintrag in der Registry");
            }
         }
         // Also reached with an empty path when the registry yields nothing. File.Exists is false
         // for an empty string, so this throws.
         if (!File.Exists(dllPath))
            throw new Exception("Die erforderliche Programmdatei picdb.dll konnte nicht geladen werden. " + Environment.NewLine + Environment.NewLine +
                                "Diese Datei muss entweder selben Verzeichnis wie qualaLia.exe liegen " + Environment.NewLine +
                                "a) oder es muss den Eintrag 'pixafepath' in der Konfigurationsdatei qualaLia.exe.config geben, der den Pfad der Datei enthält" + Environment.NewLine +
                                "b) oder es muss die Datei ein Verzeichnis höber liegen, " + Environment.NewLine +
                                "c) oder es muss der Eintrag in der Registry HK_LOCAL_MACHINE 'SOFTWARE\\mivenia Programmverzeichnis definiert sein!");
         return dllPath;
      }

      public static bool CurrentUserMayRestoreDatabaseBackup
      {
         get
         {
            // A result of 0 means the right is held. Main reads this only after Connect returned
            // 0.
            return _hasCurrentUserRight(CLASSIC_ADM_BackupEinspielen) == 0;
         }
      }


      /// <summary>
      /// Returns an empty string when the key is missing or access fails. Returns null when the key
      /// exists but the value is absent or not a string.
      /// </summary>
      private static string ReadRegistry(RegistryKey machineOrUser, string section, string key)
      {
         try
         {
            using (RegistryKey rk = machineOrUser.OpenSubKey(section, false))
            {
               if (rk != null)
               {
                  return rk.GetValue(key) as string;
               }
            }
         }
         catch (Exception e)
         {
            Console.WriteLine("ReadRegistry Fehler {0}", e.Message);
         }

         return string.Empty;
      }

      /// <summary>
      /// Opens for writing but never creates the key. Returns false if the key is absent or the
      /// write throws.
      /// </summary>
      private static bool WriteRegistry(RegistryKey machineOrUser, string section, string key, string value)
      {
         try
         {
            using (RegistryKey rk = machineOrUser.OpenSubKey(section, true))
            {
               if (rk != null)
               {
                  rk.SetValue(key, value);
                  return true;
               }
            }
         }
         catch (Exception e)
         {
            Console.WriteLine("WriteRegistry Fehler {0}", e.Message);
         }

         return false;
      }

      /// <summary>
      /// Richtet ein System mit den im Verzeichnis path vorhandenen IXF-Dateien ein.
      /// Vorhandene Daten werden dabei geloescht!
      /// 
      /// Das Backup-Verzeichnis wird aus der Registry gelesen,
      /// von daher muss diese temporär geaendert werden ...
      /// </summary>
      /// <param name="path">Verzeichnis mit den IXF-Dateien</param>
      /// <param name="optionImportLogbook">j / n.Default ist n.</param>
      /// <param name="optionImportOnly">j / n.Default ist n.Wenn j wird optionImportLogbook ignoriert.</param>
      /// <returns>true / false</returns>
      public static bool Restore(string path, string optionImportLogbook = "n", string optionImportOnly = "n")
      {
         // Only checks the flag set by the static constructor.
         if (!MiveniaDllLoaded)
         {
            Console.WriteLine("mivenia DLL ist nicht geladen.");
            return false;
         }

         // The DLL's import reads its source directory from DBBackupDir under HKCU. The value is
         // therefore replaced with path for the import and written back afterwards, and the key
         // must already exist.
         try
         {
            //hole die derzeitige Einstellung rm registry (ggf, leer)
            var oldDir = ReadRegistry(Registry.CurrentUser, MiveniaRegistryKey, MiveniaRegistryKeyBackupDir);

            //schreibe Dir vom Kommandozeilenparameter in Registry
            if (!WriteRegistry(Registry.CurrentUser, MiveniaRegistryKey, MiveniaRegistryKeyBackupDir, path))
            {
               Console.WriteLine("Konnte Backup-Pfad nicht setzen auf " + path);
               return false;
            }

            // Table flag "j" wins (mode 3), then logbook flag "j" (mode 2), otherwise mode 0. Any
            // other flag value also falls through to mode 0.
            bool res =
               optionImportOnly == "j" ? _restoreBackup(3) == 0 :
               optionImportLogbook == "j" ? _restoreBackup(2) == 0 :
               _restoreBackup(0) == 0;

            // setze die Einstellung in der registry zurück
            if (!WriteRegistry(Registry.CurrentUser, MiveniaRegistryKey, MiveniaRegistryKeyBackupDir, oldDir))
            {
               // A failed write-back is only logged; the import result is still returned.
               Console.WriteLine("Konnte Backup-Pfad nicht zurücksetzen auf " + oldDir);
            }

            return res;
         }
         catch (Exception e)
         {
            Console.WriteLine("Datenbank-Restore Fehler {0}", e.Message);
         }

         return false;
      }




      /// <summary>
      /// Returns the DLL's code: 0 means connected, anything else is a failure. Returns 1 when the
      /// DLL is not flagged as loaded.
      /// </summary>
      public static int Connect(String user, String pass)
      {
         if (!MiveniaDllLoaded)
         {
            Console.WriteLine("mivenia DLL ist nicht geladen.");
            return 1;
         }

         return _connectToDB(user, pass);
      }

   }
}
