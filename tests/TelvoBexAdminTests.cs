/*
 * Drives the admin dialogs of the one main window held by TelvoBexHost, which all tests of the
 * telvoBex collection share. Each step runs inside TelvoBexHost.Answering or Get. The tests pass
 * Answering the dialog answers to give, in order, plus a file path, and read its result as the
 * texts of the dialogs that came up. The helpers find controls by name in the visible panel only.
 * Link and Invoke call the protected On... methods by reflection, as a user's click would. Pump
 * runs the message loop until background work reports back. Settings changed along the way, the
 * registry's DBDir and the saved paths, stay shared, so the helpers undo, save or restore them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework.common;
using com.mivenia.framework.common.ui;
using com.mivenia.telvoBex;
using com.mivenia.telvoBex.dialogmanagement;
using com.mivenia.telvoBex.settingpanel.admin;
using com.mivenia.telvoBex.settingpanel.@base;
using Xunit;
using Application = System.Windows.Forms.Application;
using Assert = Xunit.Assert;

namespace Tests
{
  // The admin panels, licences and matrices of telvoBex, run in its main window against the picdb stand-in
  // (an empty database that refuses every licence) and the lorneRa/qualaLia programs beside the tests.
  [Collection("telvoBex")]
  public class TelvoBexAdminTests
  {
    /// <summary>
    /// The HKCU key that holds the engine's folder list in its DBDir value. CheckImageFolders
    /// writes DBDir and puts the old value back afterwards.
    /// </summary>
    const string PicdbKey = @"Software\VB and VBA Program Settings\PictureDB\picdb";

    [Theory]
    [InlineData("Admin_Overview")] [InlineData("Licenses_Overview")] [InlineData("Licenses_miveniaCockpit")]
    [InlineData("Licenses_miveniaDSGVO")] [InlineData("Licenses_miveniaADS")] [InlineData("Licenses_miveniaAPP")]
    [InlineData("Licenses_miveniaAudit")] [InlineData("Licenses_miveniaWeb")] [InlineData("Licenses_miveniaClients")]
    [InlineData("Licenses_miveniaTagging")] [InlineData("mivenia_Sonderformate")] [InlineData("mivenia_Sichtbarkeitsgruppen")]
    [InlineData("mivenia_Cameras")] [InlineData("mivenia_db_check")] [InlineData("mivenia_Links")] [InlineData("mivenia_Logbook")]
    [InlineData("mivenia_Backup")] [InlineData("mivenia_UserManagement")] [InlineData("mivenia_User")]
    [InlineData("mivenia_UserOnline")] [InlineData("mivenia_UserStatistics")]
    public void PanelOpensFromTheTree(string key)
    {
      Assert.NotNull(TelvoBexHost.Main);
      // The errors recorded so far are counted first, so that only errors from this panel make the
      // test fail.
      var errors = TelvoBexHost.Errors.Count;
      string shown = null;
      TelvoBexHost.Answering(() =>
      {
        DlgCfgManager.GotoDialog(key);
        // Both the dialog manager's current key and the visible panel's Constant must equal the
        // tree key. For example, mivenia_Backup must show as "mivenia_Backup mivenia_Backup".
        shown = Dialogmanager.Instanz.Current + " " + Panel().Constant;
      });
      Assert.Equal(key + " " + key, shown);
      Assert.Equal(errors, TelvoBexHost.Errors.Count);
    }

    [Fact]
    public void BackupCreateRunsTheEngineBackup()
    {
      var backup = PrepareBackupFolders();
      // The single Yes confirms the backup. Pump then waits, for at most 30 seconds, until the
      // panel's backup worker is no longer busy.
      var seen = TelvoBexHost.Answering(() => { Link("_llCreateBackup"); Pump(() => !BackupWorker().IsBusy); }, null, DialogResult.Yes);
      Assert.Contains(seen, m => m.StartsWith("Datenbank-Backup erstellt:"));
      Assert.Contains("Datenbank-Backup erstellen...", File.ReadAllText(Path.Combine(backup, "miveniaExport.txt")));
    }

    [Fact]
    public void BackupRestoreRunsQualaLiaThenEndsTheProgram()
    {
      var backup = PrepareBackupFolders();
      File.WriteAllText(Path.Combine(backup, "bild.ixf"), "");
      var closing = false;
      FormClosingEventHandler onClosing = (s, e) => closing = true;
      // the incomplete backup is confirmed; the question whether to end the program is answered No (keeps the window)
      var seen = TelvoBexHost.Answering(() =>
      {
        // The handler is attached only for this run and detached afterwards, so the shared window
        // keeps no handler of this test. Pump waits until FormClosing has fired.
        TelvoBexHost.Main.FormClosing += onClosing;
        Link("_llRestoreBackup");
        Pump(() => closing);
        TelvoBexHost.Main.FormClosing -= onClosing;
      }, null, DialogResult.Yes, DialogResult.Yes, DialogResult.No);
      Assert.Contains(seen, m => m.StartsWith("Datenbank-Backup: Das Datenbank-Backup wurde erfolgreich ausgeführt."));
      Assert.Contains(seen, m => m.Contains("mivenia muss nun beendet werden"));
      Assert.True(closing);
    }

    [Fact]
    public void BackupIsRefusedWhileSettingsAreUnsaved()
    {
      var backup = PrepareBackupFolders();
      var seen = TelvoBexHost.Answering(() =>
      {
        com.mivenia.telvoBex.settingpanel.options.DlgOptionClassicPfade.Instanz.BackupPathAssets = backup;
        Link("_llCreateBackup");
        Link("_llRestoreBackup");
      });
      // Undo all, confirmed with Yes, drops the unsaved path change again, so later tests don't
      // start with unsaved settings.
      TelvoBexHost.Answering(() => TelvoBexHost.Click("_tsGlobalUndo"), null, DialogResult.Yes);
      Assert.NotEmpty(seen);
      Assert.All(seen, m => Assert.StartsWith("Ungespeicherte Einstellungen:", m));
      // Neither link may start a backup while settings are unsaved, so no export log appears.
      Assert.False(File.Exists(Path.Combine(backup, "miveniaExport.txt")));
    }

    [Fact]
    public void ImageFolderCheckListsSurplusAndDuplicateFilesAndDeletes()
    {
      var tmp = TempFolder();
      foreach (var file in new[] { "pix1/x1.jpg", "pix1/sub/x3.jpg", "pix1/web/x2.jpg", "pix2/x1.jpg" })
      {
        Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(tmp, file)));
        File.WriteAllText(Path.Combine(tmp, file), "x");
      }
      // x1.jpg exists in both pix1 and pix2, which makes the pix2 copy the duplicate. The folder
      // list joins both folders with ';', and the first ends in a Windows backslash that the check
      // must still accept.
      var seen = CheckImageFolders(tmp + "/pix1\\;" + tmp + "/pix2", out var surplus, out var duplicates, () =>
      {
        ((TabControl)Ctl("_tabControl")).SelectedIndex = 1;
        ((ListBox)Ctl("_lstDoppelte")).SelectedIndex = 0;
        ((Button)Ctl("_btnDeleteDoppelte")).PerformClick();
      });
      Assert.Contains(seen, m => m.StartsWith("Prüfung abgeschlossen: Die Prüfung der Bildverzeichnisse erfolgte mit Warnungen."));
      // the stand-in knows no object, so every checked file is surplus; web/ is not checked
      Assert.Equal(new[] { "pix1/sub/x3.jpg", "pix1/x1.jpg", "pix2/x1.jpg" }, surplus.Select(f => f.Substring(tmp.Length + 1)).OrderBy(f => f));
      // Only the copy from the later folder is listed as a duplicate. Deleting the first entry
      // removes that copy and keeps the one in pix1.
      Assert.Equal(new[] { tmp + "/pix2/x1.jpg" }, duplicates);
      Assert.False(File.Exists(tmp + "/pix2/x1.jpg"));
      Assert.True(File.Exists(tmp + "/pix1/x1.jpg"));
    }

    [Fact]
    public void ImageFolderCheckWithoutFoldersEndsWithAnError()
    {
      // With an empty folder list, whenDone is null, so nothing is clicked after the check.
      var seen = CheckImageFolders("", out var surplus, out _, null);
      Assert.Contains(seen, m => m.StartsWith("Prüfung abgeschlossen: Die Prüfung der Bildverzeichnisse erfolgte mit Fehlern."));
      Assert.Equal("Es ist kein vorhandenes Bildverzeichnis eingestellt.", TelvoBexHost.Get(() => Ctl("_txtProtokoll").Text));
      Assert.Empty(surplus);
    }

    [Theory]
    [InlineData("Schlagwort;Kategorie\nBaum;Natur\nHaus;\na;b;c\nVogel; Tier \n", "Es wurden 2 Verknüpfungen erzeugt - 2 Zeilen wurde übersprungen.")]
    [InlineData("Schlagwort;Farbe\nBaum;Natur\n", "Es wurden keine Verknüpfungen erzeugt.")]
    public void LinksCsvImportCreatesTheTermsAndLinks(string csv, string result)
    {
      var file = Path.Combine(TempFolder(), "links.csv");
      File.WriteAllText(file, csv);
      var seen = TelvoBexHost.Answering(() => { DlgCfgManager.GotoDialog("mivenia_Links"); Link("_lblImportLinks"); }, file, DialogResult.Yes);
      // Only the last dialog text, the import result, is checked. The text " Ja Ok Nein" that
      // follows the message is cut off before comparing.
      Assert.Equal("Import von Verknüpfungen: " + result, seen.Last().Replace(" Ja Ok Nein", ""));
    }

    [Fact]
    public void LogbookQueriesThroughLorneRaAndKeepsThePurgeForEnterprise()
    {
      var seen = TelvoBexHost.Answering(() => { DlgCfgManager.GotoDialog("mivenia_Logbook"); Link("_LinkQuery"); Link("_llClearLogbook"); });
      // The empty logbook gives no results, and the purge is refused in the Community Edition.
      Assert.StartsWith("Keine Ergebnisse:", seen[0]);
      Assert.StartsWith("Community Edition: Die Logbook-Bereinigung steht ausschließlich", seen[1]);
    }

    [Fact]
    public void UsersOnlineAndStatisticsQueryTheLogbook()
    {
      var texts = TelvoBexHost.Get(() =>
      {
        DlgCfgManager.GotoDialog("mivenia_UserOnline");
        ((Button)Ctl("_btnRefresh")).PerformClick();
        // The count and the enabled state of both all-user buttons are joined into one string.
        // With no user online, both buttons stay disabled.
        var online = Ctl("_lblCountUser").Text + " " + Ctl("_btnLockAllUsers").Enabled + " " + Ctl("_btnPostMessageAllUsers").Enabled;
        DlgCfgManager.GotoDialog("mivenia_UserStatistics");
        ((Button)Ctl("_btnRefresh")).PerformClick();
        // The statistics are gathered in the background, and the refresh button is enabled again
        // when they are done, which is what Pump waits for.
        Pump(() => Ctl("_btnRefresh").Enabled);
        return new[] { online, Ctl("_lblCountUser").Text };
      });
      Assert.Equal("User online: 0 - Classic User: 0 Web User: 0 App User: 0 False False", texts[0]);
      Assert.Equal("Anzahl User: 0 - Classic User: 0 Web User: 0", texts[1]);
    }

    [Fact]
    public void UsersOnlineMenuFitsTheClientAndRefusesLockingYourself()
    {
      var resetEnabled = true;
      var seen = TelvoBexHost.Answering(() =>
      {
        DlgCfgManager.GotoDialog("mivenia_UserOnline");
        // the row the logbook query gives for the logged-on classic user (the stand-in's logbook is empty)
        var grid = (DataGridView)Ctl("_gridUser");
        grid.DataSource = SortableBindingList<TOActiveUser>.GetList(new[] { new TOActiveUser { Login = TelvoBexHost.User, Client = "classic" } });
        // A right mouse-up inside the cell in column 1 of the only row goes through the protected
        // OnMouseUp. The 2-pixel offset keeps the point inside the cell, and that call sets up the
        // context menu read next.
        var cell = grid.GetCellDisplayRectangle(1, 0, false);
        Invoke(grid, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, cell.X + 2, cell.Y + 2, 0));
        // The menu is taken from its private field. For the classic client the password reset is
        // disabled, and locking one's own login is refused with a single message.
        var menu = (ContextMenuStrip)typeof(DlgUserOnline).GetField("_contextMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Panel());
        resetEnabled = menu.Items["_ctxMnuUserPasswortreset"].Enabled;
        menu.Close();
        menu.Items["_ctxMnuUserSperren"].PerformClick();
      });
      Assert.False(resetEnabled);
      Assert.Equal(new[] { "Benutzer sperren: Sie können sich nicht selbst sperren" }, seen.Select(m => m.Replace(" Ja Ok Nein", "")));
    }

    [Fact]
    public void UserManagementOpensTheMatricesAndRetrySwitchesToTheOther()
    {
      var seen = TelvoBexHost.Answering(() =>
      {
        DlgCfgManager.GotoDialog("mivenia_UserManagement");
        Link("_llClassicPermissions");
        Link("_llVisibilityGroupMatrix");
      }, null, DialogResult.Retry, DialogResult.Cancel);
      // Retry on the classic matrix switches to the web user matrix, which Cancel then closes. The
      // visibility group link adds the third entry, and each entry is compared only by the title
      // before its ':'.
      Assert.Equal(new[] { "Rechte Classic User", "Rechte Web User", "Sichtbarkeitsgruppen" }, seen.Select(m => m.Split(':')[0]));
    }

    [Theory]
    [InlineData("Licenses_miveniaClients", "Community Edition")]
    [InlineData("Licenses_miveniaCockpit", "Community Edition")]
    [InlineData("Licenses_miveniaWeb", "keine Lizenz")]
    public void LicenceStaysRefused(string key, string edition)
    {
      var shown = TelvoBexHost.Get(() =>
      {
        DlgCfgManager.GotoDialog(key);
        // Made-up customer data are entered. Every licence is refused, so the edition keeps its
        // refused text and no mivenia.lic is written into the program folder.
        Ctl("_txtVorname").Text = "Eva";
        Ctl("_txtName").Text = "Muster";
        Ctl("_txtKundenummer").Text = "10007";
        Ctl("_txtCode").Text = "AAAA-BBBB-CCCC-DDDD";
        Link("_llCheckLicense");
        var text = Ctl("_txtEdition").Text;
        // The panel's undo drops the entered data, so the shared window keeps no unsaved licence
        // fields.
        TelvoBexHost.Click("_btnPanelUndo");
        return text;
      });
      Assert.Equal(edition, shown);
      Assert.False(File.Exists(Path.Combine(Core.ProgramPath, "mivenia.lic")));
    }

    // Pfade as a user sets it up for a backup (existing folders, saved), after undoing all other unsaved changes;
    // then the backup panel is shown. Returns the backup folder.
    static string PrepareBackupFolders()
    {
      var tmp = TempFolder();
      // Undo all, confirmed with Yes, first removes other unsaved changes, so that the save below
      // stores only these paths.
      TelvoBexHost.Answering(() => TelvoBexHost.Click("_tsGlobalUndo"), null, DialogResult.Yes);
      TelvoBexHost.Answering(() =>
      {
        // the backup panel was shown before: its jobs must run once all the same
        DlgCfgManager.GotoDialog("mivenia_Backup");
        DlgCfgManager.GotoDialog("Settings_miveniaClassic_Pfade");
        Ctl("_txtDatenbankverzeichnis").Text = Directory.CreateDirectory(tmp + "/pix").FullName + "\\";
        foreach (var name in new[] { "_txtPapierkorb", "_txtBackupVerzeichnisAssets", "_txtArbeitsverzeichnis", "_txtEigeneAbfragenVerzeichnis" })
          Ctl(name).Text = tmp;
        Ctl("_txtBackupVerzeichnis").Text = Directory.CreateDirectory(tmp + "/backup").FullName;
        // Saving makes the folders the stored settings. The assertion after the block checks that
        // nothing is left unsaved, since a backup is refused otherwise.
        TelvoBexHost.Main.SaveDataToDatabase(false);
        DlgCfgManager.GotoDialog("mivenia_Backup");
      });
      Assert.False(TelvoBexHost.Get(() => TelvoBexHost.Main.UnsavedChanges));
      return tmp + "/backup";
    }

    // Runs the image-folder check on the folders the engine keeps in the registry (DBDir), then whenDone.
    static List<string> CheckImageFolders(string folders, out string[] surplus, out string[] duplicates, Action whenDone)
    {
      // The old DBDir is read first and written back in finally, so a failing check still leaves
      // the registry as it was.
      var old = RegistryAccessor.HKCUReadString(PicdbKey, "DBDir", "");
      RegistryAccessor.HKCUWrite(PicdbKey, "DBDir", folders);
      try
      {
        string[] found = null, twice = null;
        var seen = TelvoBexHost.Answering(() =>
        {
          DlgCfgManager.GotoDialog("mivenia_db_check");
          ((Button)Ctl("_btnCheck")).PerformClick();
          // Pump waits until the check button is enabled again, the sign that the check has ended.
          Pump(() => Ctl("_btnCheck").Enabled);
          found = ((ListBox)Ctl("_lstUeberfluessige")).Items.Cast<string>().ToArray();
          twice = ((ListBox)Ctl("_lstDoppelte")).Items.Cast<string>().ToArray();
          whenDone?.Invoke();
        }, null, DialogResult.Yes);
        // Out parameters can't be assigned inside a lambda, so the lists pass through the locals
        // found and twice.
        surplus = found;
        duplicates = twice;
        return seen;
      }
      finally
      {
        RegistryAccessor.HKCUWrite(PicdbKey, "DBDir", old);
      }
    }

    /// <summary>
    /// Eight hex characters of a GUID keep the name short. These tests don't delete the folders
    /// made here.
    /// </summary>
    static string TempFolder() => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "tbxadmin" + Guid.NewGuid().ToString("N").Substring(0, 8))).FullName;

    /// <summary>
    /// Reads the backup panel's private worker, so that Pump can wait until IsBusy turns false.
    /// </summary>
    static BackgroundWorker BackupWorker() =>
      (BackgroundWorker)typeof(DlgBackup).GetField("_workerBackup", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Panel());

    // the panel shown in the main window
    static SettingPanelBase Panel() => TelvoBexHost.All(TelvoBexHost.Main).OfType<SettingPanelBase>().First(p => p.Visible);

    /// <summary>
    /// Searches only the visible panel, so the name must belong to the panel shown last. First
    /// throws when no control has that name.
    /// </summary>
    static Control Ctl(string name) => TelvoBexHost.All(Panel()).First(c => c.Name == name);

    static void Link(string name)
    {
      var link = (LinkLabel)Ctl(name);
      // OnLinkClicked is protected, so it is called by reflection with the label's first link. It
      // raises LinkClicked as a user's click would.
      Invoke(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
    }

    /// <summary>
    /// Finds the non-public instance method by name and exact argument type. A name that does not
    /// exist gives null, and calling Invoke on it throws a NullReferenceException.
    /// </summary>
    static void Invoke(Control control, string method, EventArgs e) =>
      control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });

    // lets the message loop run until done (background workers report back through it)
    static void Pump(Func<bool> done)
    {
      // Gives up after 30 seconds without failing, so the caller's assertions report what did not
      // happen. The final DoEvents handles messages posted just as done became true.
      var end = DateTime.Now.AddSeconds(30);
      while (!done() && DateTime.Now < end)
      {
        Application.DoEvents();
        Thread.Sleep(20);
      }
      Application.DoEvents();
    }
  }
}
