/*
 * Checks at start-up whether the .NET Framework 4.7 or newer and the C++ 2017 runtime are present,
 * and reports the result as a process exit code. Main reads two per-user flags under the program's
 * HKCU settings key and runs a check only when a flag is missing or "nein". Each TryInstall method
 * then consults the machine registry, asks the user, launches a bundled installer from the
 * executable's own directory, waits for it and checks again. A flag is set to "ja" only after the
 * machine check passes, so later runs skip that check.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using Microsoft.Win32;

namespace checkNet
{
  static class Program
  {
    /// <summary>
    /// HKCU subkey holding the per-user flags, stored as the strings "ja" or "nein".
    /// </summary>
    const string MiveniaRegistryKey = @"Software\VB and VBA Program Settings\PictureDB\picdb";
    const string Net45InstalledKey = @"Net45Installed";
    /// <summary>
    /// Value name used for the C++ runtime flag; it is read and written exactly as it stands.
    /// </summary>
    const string Cpp2017InstalledKey = @"Cpp2015Installed";

    static readonly ILog Logger = LogManager.GetLogger(typeof(Program));

    static void ShowHelp()
    {
      ShowHelp(string.Empty);
    }

    static void ShowHelp(string message)
    {
      Console.WriteLine("checkNet (C) mivenia GbR - 32Bit" );
      Console.WriteLine("  usage: checkNet.exe" );

      if (!string.IsNullOrEmpty(message))
      {
        Console.WriteLine(message);
      }
    }

    [STAThread]
    static void Main(string[] args)
    {
      System.Windows.Forms.Application.EnableVisualStyles();
      System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

      // Any argument at all prints the usage text instead of checking, and the process then ends
      // with exit code 0 because Main returns normally.
      if (args.Length == 0)
      {
        try
        {
          // The "nein" default makes a missing value count the same as an explicit "nein". Any
          // other stored text, such as "ja", counts as installed and skips the check without
          // looking at the machine.
          var netFrameworkInstalled = RegistryAccessor.HKCUReadString(MiveniaRegistryKey, Net45InstalledKey, "nein");
          var cppRedistributableInstalled = RegistryAccessor.HKCUReadString(MiveniaRegistryKey, Cpp2017InstalledKey, "nein");
          if (netFrameworkInstalled == "nein" || string.IsNullOrEmpty(netFrameworkInstalled))
          {// try installing it
            if (!TryInstallNetFramework())
            {
              Environment.Exit(1);
            }
          }
          // The C++ check runs only after the .NET step has passed, because a failed .NET step
          // exits first. Exit codes: 0 when both are present, 1 when the .NET step fails or an
          // exception occurs, 2 when the C++ step fails.
          if (cppRedistributableInstalled == "nein" || string.IsNullOrEmpty(cppRedistributableInstalled))
          {// try installing it
            if (!TryInstallCppRedistributable())
            {
              Environment.Exit(2);
            }
          }
          Environment.Exit(0);
        }
        catch (Exception exception)
        {
          MessageBox.Show("Fehler: " + exception.Message);
          Environment.Exit(1);
        }
      }
      else
      {
        ShowHelp();
      }
    }

    /// <summary>
    /// Checks, whether .NET Framework 4.7 or newer is installed
    /// </summary>
    static bool IsNet47OrNewer()
    {
      using (var tracer = LogManager.GetTracer(Logger))
      {
        bool net47OrNewerInstalled = false;
        // This placeholder fails long.TryParse, so any registry failure falls through to the
        // default branch and the method returns false.
        string releaseKey = "xxx";
        try
        {
          using (RegistryKey ndpKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full", false))
          {
            if (ndpKey != null)
            {
              // If the subkey exists but has no Release value, GetValue returns null and ToString
              // throws. The catch logs this and releaseKey keeps the placeholder.
              releaseKey = ndpKey.GetValue("Release").ToString();
            }
          }
        }
        catch (Exception ex)
        {
          Logger.Error("Failed to read registry:" + ex.Message);
        }
        // Only the two explicit 4.7 cases and any numeric value above 460798 give true; the other
        // listed values only log their version.
        switch (releaseKey)
        {
          case "378389":
            Logger.Info(".NET 4.5 is installed.");
            break;
          case "378675":
            Logger.Info(".NET Framework 4.5.1 installed with Windows 8.1 or Windows Server 2012 R2");
            break;
          case "378758":
            Logger.Info(".NET Framework 4.5.1 installed on Windows 8, Windows 7 SP1, or Windows Vista SP2");
            break;
          case "379893":
            Logger.Info(".NET Framework 4.5.2");
            break;
          case "393295":
            Logger.Info(".NET Framework 4.6 on Windows 10");
            break;
          case "393297":
            Logger.Info(".NET Framework 4.6 on all other OS versions than Windows 10");
            break;
          case "394254":
            Logger.Info(".NET Framework 4.6.1 on Windows 10 November Update systems");
            break;
          case "394271":
            Logger.Info(".NET Framework 4.6.1 on all other OS versions than Windows 10 November Update systems");
            break;
          case "460798":
            Logger.Info(".NET Framework 4.7 on all other OS versions than Windows 10 November Update systems");
            net47OrNewerInstalled = true;
            break;
          case "461308":
            Logger.Info(".NET Framework 4.7.1 on all other OS versions than Windows 10 November Update systems");
            net47OrNewerInstalled = true;
            break;
          default:
            long relKey;
            // Unlisted values are compared as integers. "461808" parses and exceeds 460798, so it
            // counts as 4.7 or newer. "394802" does not exceed it and is logged as not installed.
            if (long.TryParse(releaseKey, out relKey) && (relKey > 460798))
            {
              Logger.Info(".NET Framework > 4.7");
              net47OrNewerInstalled = true;
            }
            if (!net47OrNewerInstalled)
            {
              Logger.Info(".NET 4.5, 4.5.1, 4.5.2, 4.6 or 4.6.1 or neweer Version is NOT installed: " + releaseKey);
            }
            break;
        }

        return net47OrNewerInstalled;
      }
    }

    static bool IsCpp2017Installed()
    {
      using (var tracer = LogManager.GetTracer(Logger))
      {
        try
        {
          // Detection rests only on whether this dependency subkey exists under HKCR; its values
          // are not read. Any exception while opening it is logged and treated as not installed.
          using (RegistryKey cppKey = Registry.ClassesRoot.OpenSubKey("Installer\\Dependencies\\,,x86,14.0,bundle\\Dependents\\{404c9c27-8377-4fd1-b607-7ca635db4e49}", false))
          {
            if (cppKey != null)
            {
              return true;
            }
          }
        }
        catch (Exception ex)
        {
          Logger.Error("Failed to read registry:" + ex.Message);
        }
      }

      return false;
    }

    /// <summary>
    /// Directory of the running executable, where the bundled installers are expected; every read
    /// logs it.
    /// </summary>
    static string CheckNetPath
    {
        get
        {
          using (var tracer = LogManager.GetTracer(Logger))
          {
            string location = Assembly.GetExecutingAssembly().Location;
            string directory = Path.GetDirectoryName(location);

            Logger.Info("checkNet runs in " + directory);

            return directory;
          }
      }
    }

    /// <summary>
    /// Tries to install the .NET Framework
    /// </summary>
    /// <returns>True, when install suceeded</returns>
    static bool TryInstallNetFramework()
    {
      using (var tracer = LogManager.GetTracer(Logger))
      {
        // When the framework is already present, the else branch writes the flag straight away so
        // Main skips this check next time.
        if (!IsNet47OrNewer())
        {
          DialogResult result = XMessageBox.Show("Zur Nutzung dieser Funktion ist das .NET Framework mindestens in Version 4.7 erforderlich." + Environment.NewLine + "Möchten Sie dieses Framework jetzt installieren?", ".NET 4.7 Erforderlich",
            MessageBoxButtons.YesNo, MessageBoxIcon.Question);
          if (result == DialogResult.Yes)
          {
            // The installer file depends on the current thread's culture: exactly "de-DE" gets the
            // German package, and every other culture gets the English one.
            string dotNetPath = Path.Combine(CheckNetPath, Thread.CurrentThread.CurrentCulture.Name == "de-DE" ? "dotNetFx45de.exe" : "dotNetFx45en.exe");

            Process dotNetProcess = Process.Start(dotNetPath);
            if (dotNetProcess != null)
            {
              // The installer's exit code is ignored; success is judged only by reading the
              // release value again after it ends. Declining the prompt, a null process or a
              // failed second check all return false without writing the flag.
              dotNetProcess.WaitForExit();
              if (IsNet47OrNewer())
              {              // now write the registry key
                // Returns whatever HKCUWrite reports, so a failed write also counts as a failed
                // install.
                return RegistryAccessor.HKCUWrite(MiveniaRegistryKey, Net45InstalledKey, "ja");
              }
            }
          }
          return false;
        }
        else
        {
          return RegistryAccessor.HKCUWrite(MiveniaRegistryKey, Net45InstalledKey, "ja");
        }
      }
    }

    /// <summary>
    /// Tries to install the Cpp redistributable
    /// </summary>
    /// <returns>True, when install suceeded</returns>
    static bool TryInstallCppRedistributable()
    {
      using (var tracer = LogManager.GetTracer(Logger))
      {
        if (!IsCpp2017Installed())
        {
          DialogResult result = XMessageBox.Show("Zur Nutzung dieser Funktion ist die C++ Runtime in der Version 2017 erforderlich." + Environment.NewLine + "Möchten Sie diese Runtime jetzt installieren?", "Microsoft C++ Runtime 2017 erforderlich",
            MessageBoxButtons.YesNo, MessageBoxIcon.Question);
          if (result == DialogResult.Yes)
          {
            // The same package is used for every culture.
            string cppPath = Path.Combine(CheckNetPath, "vc-de.exe");

            // Runs the installer with progress shown but no user input and with reboot suppressed,
            // then waits and checks the registry key again, as in the .NET step.
            Process cppProcess = Process.Start(cppPath, "/install /passive /norestart");
            if (cppProcess != null)
            {
              cppProcess.WaitForExit();
              if (IsCpp2017Installed())
              {
                return RegistryAccessor.HKCUWrite(MiveniaRegistryKey, Cpp2017InstalledKey, "ja");
              }
            }
          }
          return false;
        }
        else
        {
          // Already installed: records the flag so later runs skip the check.
          return RegistryAccessor.HKCUWrite(MiveniaRegistryKey, Cpp2017InstalledKey, "ja");
        }
      }
    }

  }
}
