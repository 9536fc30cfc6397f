/*
 * xUnit tests of the mivenia core wrapper and its command-line parser: database login, typed
 * settings reads and writes, tree edits and their reorganisation flag, backup media, query runs,
 * and a theory that starts qualaLia.exe under mono and checks its exit codes. Core is used through
 * static members, so state such as the database connection and the reorganisation flag can carry
 * over between tests, which is why some tests connect or reorganise first.
 */
using System;
using System.Diagnostics;
using System.IO;
using com.mivenia.cmdline.parser;
using com.mivenia.core;
using com.mivenia.core.query;
using Xunit;

namespace Tests
{
  public class CoreTests
  {
    [Fact]
    public void ConnectToDbRefusesEmptyPasswordAndAcceptsGivenOne()
    {
      // An empty password is refused; after a given one, IsDbConnected reports the connection.
      Assert.False(Core.ConnectToDb("admin", ""));
      Assert.True(Core.ConnectToDb("admin", "geheim"));
      Assert.True(Core.IsDbConnected);
    }

    [Fact]
    public void QueryOptionsAreParsedAndMissingPasswordIsReported()
    {
      var options = new QueryCmdLineOptions();
      // The arguments are passed as an array, so "ge heim" stays one value; "-q 2" is parsed into
      // the int PqlIndex and "-A" alone sets KeepAfter; TextWriter.Null drops any parser output.
      Assert.True(new CommandLineParser(new CommandLineParserSettings(TextWriter.Null))
        .ParseArguments(new[] { "-U", "admin", "-P", "ge heim", "-S", "select BildID from bild", "-1", "7", "-q", "2", "-A" }, options));
      Assert.Equal("ge heim", options.Password);
      Assert.Equal("7", options.Parameter1);
      Assert.Equal(2, options.PqlIndex);
      Assert.True(options.KeepAfter);

      var help = new StringWriter();
      // Without -P parsing fails, and the parser writes both the missing-option message and the
      // usage line to the writer given in its settings.
      Assert.False(new CommandLineParser(new CommandLineParserSettings(help)).ParseArguments(new[] { "-U", "admin" }, new QueryCmdLineOptions()));
      Assert.Contains("Required option -P is missing.", help.ToString());
      Assert.Contains("Usage: lorneRa -U User -P Password -Q PQLFile", help.ToString());
    }

    /// <summary>
    /// In each row {ixf} becomes a temporary folder holding an empty bild.ixf and {missing} a
    /// folder that is never created; the number is the exit code qualaLia must end with.
    /// </summary>
    [Theory]
    [InlineData("", 1)]
    [InlineData("admin", 2)]
    [InlineData("admin geheim {missing}", 3)]
    [InlineData("admin geheim {ixf} x", 8)]
    [InlineData("admin geheim {ixf} n x", 9)]
    [InlineData("admin \"\" {ixf}", 5)]
    [InlineData("admin geheim {ixf} j n", 0)]
    public void QualaLiaExitCodes(string arguments, int exitCode)
    {
      string ixf = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
      Directory.CreateDirectory(ixf);
      File.WriteAllText(Path.Combine(ixf, "bild.ixf"), "");
      // the host program's settings key exists; the restore sets its backup folder there
      string key = Path.Combine(ixf + "_home", ".mono/registry/CurrentUser/software/vb and vba program settings/picturedb/picdb");
      Directory.CreateDirectory(key);
      File.WriteAllText(Path.Combine(key, "values.xml"), "<values></values>");
      try
      {
        var bin = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
        // Example: a base folder X/tests/bin/Debug/net45 gives bin = net45 and four parents up X,
        // so the program is looked for in X/014_qualaLia/bin/Debug/net45.
        string folder = Path.Combine(bin.Parent.Parent.Parent.Parent.FullName, "014_qualaLia", "bin", bin.Parent.Name, bin.Name);
        var start = new ProcessStartInfo("mono", "qualaLia.exe " + arguments.Replace("{ixf}", ixf).Replace("{missing}", ixf + "_fehlt"))
        {
          WorkingDirectory = folder, UseShellExecute = false, RedirectStandardOutput = true
        };
        start.EnvironmentVariables["HOME"] = ixf + "_home";
        using (var process = Process.Start(start))
        {
          // Output is read to the end before waiting, so the child cannot block on a full output
          // pipe.
          process.StandardOutput.ReadToEnd();
          process.WaitForExit();
          Assert.Equal(exitCode, process.ExitCode);
        }
      }
      finally
      {
        // Both folders are removed even when the assertion fails.
        Directory.Delete(ixf, true);
        Directory.Delete(ixf + "_home", true);
      }
    }

    [Fact]
    public void SettingThatCannotBeReadGivesCallersDefault()
    {
      // An unreadable setting yields the caller's default, and the web flag yields false.
      Assert.Equal("vorgabe", Core.CfgGetString("admin", "mivenia-Classic", "Pfade", "_txtArbeitsverzeichnis", "vorgabe"));
      Assert.False(Core.CfgGetWebBool("admin", "APP", "APP", "APP_MayUse"));
    }

    [Fact]
    public void CursorOverFailedReportHasNoRow()
    {
      // The report fails, so ExecuteQuery gives 0 with an empty value, and a fetch afterwards also
      // gives 0.
      Assert.Equal(0u, Core.ExecuteQuery("select m.marke from marke m order by m.marke", out string value));
      Assert.Equal(string.Empty, value);
      Assert.Equal(0u, Core.ExecuteRunFetch(out value));
    }

    [Fact]
    public void QueryParameterWithQuoteStaysOneValue()
    {
      string result = Path.Combine(QueryConsole.QueryDocuments, "queryResult.txt");
      // Deleting first makes sure the text checked below comes from this run.
      File.Delete(result);
      Assert.True(Core.ConnectToDb("admin", "geheim"));
      // The second parameter holds a double quote; the query still has to run and report zero
      // pictures.
      Assert.True(Core.ExecuteQuery(out uint count, "select BildID from BILD b where b.BildID > $1 and b.Titel = '$2'", "5", "12\" Zoll"));
      Assert.Contains("Es wurden 0 Bilder  gefunden.", File.ReadAllText(result));
    }

    [Fact]
    public void AssetsOfGroupOverFailedReportAreEmpty()
    {
      Assert.Empty(Core.GetGroupedAssets(1));
    }

    #region Core-Wrapper: Settings, Bäume, Backup-Medien

    [Fact]
    public void TypedSettingReadsGiveCallersDefaultAndKeepSelector()
    {
      string selector = "alt";
      // Every read returns the caller's default, and the ref selector comes back unchanged as
      // "alt".
      Assert.True(Core.CfgGetBool("admin", "mivenia-Classic", "Transfer", "_chkVariantenGruppieren", true));
      Assert.Equal(150, Core.CfgGetInt("admin", "mivenia-Classic", "Transfer", "_txtDpiGross", 150));
      Assert.Equal("vorgabe", Core.CfgGetStrings("admin", "mivenia-Classic", "Pfade", "_txtPapierkorb", 2, "vorgabe", ref selector));
      Assert.True(Core.CfgGetBools("admin", "mivenia-Classic", "Pfade", "_chkX", 2, true, ref selector));
      Assert.Equal("alt", selector);
    }

    [Fact]
    public void SettingWritesNeedAUser()
    {
      // An empty or null user makes both writes fail.
      Assert.False(Core.CfgWriteSetting("", "mivenia-Classic", "Pfade", "_txtPapierkorb", false, "c:\\papierkorb"));
      Assert.False(Core.CfgUpdateSetting(null, "mivenia-Classic", "Pfade", "_txtPapierkorb", "c:\\papierkorb"));
      Assert.True(Core.CfgWriteSetting("admin", "mivenia-Classic", "Pfade", "_txtPapierkorb", false, "c:\\papierkorb"));
    }

    [Fact]
    public void OnlyAMoveInATreeNeedsReorganisation()
    {
      // Reorganising first clears any flag left by earlier tests; a WortBaum entry and the refused
      // delete and rename leave the flag unset, an OrtBaum entry sets it.
      Core.ReorganisationAlleBaume();
      Assert.True(Core.WortBaum("Rom", "Schlagworte", "Schlagworte"));
      Assert.False(Core.NeedsReorganisation());
      Assert.False(Core.KnotenLoeschen(Core.ItemType.Person, "Anna,Berg"));
      Assert.False(Core.Rename(Core.ItemType.Sonderformat, "pdf", "PDF"));
      Assert.True(Core.OrtBaum("Rom", "Italien", "Orte"));
      Assert.True(Core.NeedsReorganisation());
      Core.ReorganisationAlleBaume();
      Assert.False(Core.NeedsReorganisation());
    }

    [Fact]
    public void BackupMediumPastTheLastIsRefused()
    {
      com.mivenia.user.User.LoggedOnUser = "admin";
      Assert.Equal(0, Core.MaxAnzahlBackupMedien);
      // With zero backup media available, medium 1 is past the last and is refused.
      Assert.False(Core.BackupMedienSchreiben(1, false));
      Assert.Empty(Core.GetLexikonBegriffe());
    }

    #endregion
  }
}
