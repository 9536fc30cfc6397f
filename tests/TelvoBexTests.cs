/*
 * Drives the shared settings main window through the host class: Get reads a value on the window's
 * thread, and Answering runs an action there and returns the texts of the message windows it
 * raised. Tests pass Answering a file name where a file dialog opens and a DialogResult where a
 * question is asked. The collection attribute puts these tests in one xUnit collection, so they
 * run one after another against one window, one settings registry and one temp folder. Tests that
 * change a setting call UndoAll or restore the old value in finally, so that the next test starts
 * from saved values. Tests that save call MakeValid first, so that no refused default stops the
 * save.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using com.mivenia.settinginterface;
using com.mivenia.telvoBex;
using com.mivenia.telvoBex.dialogmanagement;
using com.mivenia.telvoBex.setting;
using com.mivenia.telvoBex.settingpanel.@base;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
  // telvoBex's start and the jobs of its main window, run on the main window of TelvoBexHost.
  [Collection("telvoBex")]
  public class TelvoBexTests
  {
    /// <summary>
    /// Created once per test run under the system temp path. CreateDirectory returns an existing
    /// folder without failing, so runs reuse it and files from earlier runs can remain there.
    /// </summary>
    static readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "telvoBex-tests")).FullName;

    /// <summary>
    /// The _txtPapierkorb setting of the Pfade panel, looked up again on each access. Its
    /// validation requires an existing folder, which makes it the setting most tests change and
    /// check.
    /// </summary>
    static ISetting Papierkorb => Setting("Pfade", "_txtPapierkorb");

    /// <summary>
    /// Looks a setting up in the registry by component and control name, always under the
    /// "mivenia-Classic" group that all these tests use.
    /// </summary>
    static ISetting Setting(string component, string name)
    {
      _ = TelvoBexHost.Main; // the panels register their settings when the main window starts
      return SettingRegistry.Instanz.GetSetting("mivenia-Classic", component, name);
    }

    /// <summary>
    /// Key of the panel the dialog manager shows now, read on the window's thread.
    /// </summary>
    static string Current => TelvoBexHost.Get(() => Dialogmanager.Instanz.Current);

    static string Text(ISetting setting) => TelvoBexHost.Get(() => setting.DialogControl.Text);

    /// <summary>
    /// Writes through the setting's own control, so the new text counts as a change just as typing
    /// would.
    /// </summary>
    static void Type(ISetting setting, string text) => TelvoBexHost.Answering(() => setting.DialogControl.Text = text);

    /// <summary>
    /// Creates the subfolder of Dir if it is missing and returns its full path, giving folder
    /// settings a value their validation accepts.
    /// </summary>
    static string Folder(string name) => Directory.CreateDirectory(Path.Combine(Dir, name)).FullName;

    // The defaults name Windows folders and fonts that are missing here; each setting its validation refuses gets a
    // folder (or the first entry of its list) that it accepts.
    static void MakeValid()
    {
      File.WriteAllText(Path.Combine(Dir, "arial.ttf"), "");
      TelvoBexHost.Answering(() =>
      {
        // Runs twice because giving one control a value can change what another control's
        // validation says. ToList takes each pass's refused settings before any text changes, so
        // no assignment alters the sequence being enumerated. For example, a refused text box gets
        // Dir followed by a backslash.
        for (int pass = 0; pass < 2; pass++)
          foreach (var s in SettingRegistry.Instanz.GetSettings().Where(s => s.SettingPanel?.ValidateControl(s.SettingPanel, s.DialogControl) == false).ToList())
            s.DialogControl.Text = s.DialogControl is ComboBox list && list.Items.Count > 0 ? (string)list.Items[0]
              : s.Name.Contains("Passwort") ? "geheim" : Dir + "\\";
      });
    }

    /// <summary>
    /// Answers Yes to the undo question, so every setting goes back to its last saved value.
    /// </summary>
    static void UndoAll() => TelvoBexHost.Answering(() => TelvoBexHost.Click("_tsGlobalUndo"), null, DialogResult.Yes);

    [Fact]
    public void StartShowsCockpitWithAllPanelsAfterRegistryMigration()
    {
      // Touching Main starts the shared window if no earlier test did.
      var main = TelvoBexHost.Main;
      Assert.Equal("Cockpit_Overview", TelvoBexHost.Get(() => Dialogmanager.Instanz.Home));
      Assert.Equal("mivenia Cockpit", TelvoBexHost.Get(() => main.Text));
      // The status bar text ends with the dialog count, so adding or removing a panel changes this
      // expectation.
      Assert.EndsWith("- 56 Dialoge", TelvoBexHost.Get(() => TelvoBexHost.Item("_tsAllSettingsCount").Text));
      Assert.Equal("Administrator:ADMIN", TelvoBexHost.Get(() => TelvoBexHost.Item("_tsUserMode").Text));
      // the licence stand-in refuses
      Assert.Equal("Community Edition", TelvoBexHost.Get(() => TelvoBexHost.Item("_tsEdition").Text));
      // Exactly one message is expected while the window starts, and it reports the initialisation
      // from the registry.
      Assert.Contains("Initialisierung aus der Registry", TelvoBexHost.StartMessages.Single());
    }

    [Fact]
    public void CommandLineIndexOpensItsPanelAndNegativeIndexHidesSuperuserPanels()
    {
      // Starts a separate instance with -2 as its command-line index and returns what it recorded.
      // The next-to-last entry is the panel opened, and the last entry is the comma-separated keys
      // of the tree. The minus sign keeps the superuser panels out of that tree.
      var start = TelvoBexHost.StartApart(-2);
      Assert.Equal("Settings_miveniaClassic_Pfade", start[start.Count - 2]);
      var tree = start.Last().Split(',');
      Assert.Contains("Settings_miveniaClassic_Pfade", tree);
      Assert.Contains("mivenia_dsgvo", tree);
      Assert.DoesNotContain("Admin_Overview", tree);
      Assert.DoesNotContain("mivenia_Backup", tree);
      Assert.DoesNotContain("mivenia_audit", tree);
    }

    [Fact]
    public void TrialSessionStartsByValidatingAllSettings()
    {
      // With index 999 the second and third recorded messages are the settings adjustment and the
      // validation errors.
      var start = TelvoBexHost.StartApart(999);
      Assert.StartsWith("Anpassung der Einstellungen:", start[1]);
      // the Windows folders of the defaults are missing here
      Assert.StartsWith("Validierungsfehler:", start[2]);
    }

    [Fact]
    public void LoginWithoutPasswordIsRefused()
    {
      try
      {
        // An empty password gives exactly one message and leaves the user unauthenticated.
        var seen = TelvoBexHost.Answering(() => DlgCfgManager.Authenticate("admin", ""));
        Assert.StartsWith("mivenia Anmeldung: Kennung und Passwort des mivenia Admins benötigt.", seen.Single());
        Assert.False(DlgCfgManager.IsAuthenticated);
      }
      finally
      {
        // Puts the login state back whether or not the asserts pass, because later tests need the
        // shared window to run authenticated.
        DlgCfgManager.UserLogin = TelvoBexHost.User;
        DlgCfgManager.UserPassword = "geheim";
        DlgCfgManager.IsAuthenticated = true;
      }
    }

    [Fact]
    public void SaveAllAcceptsTheChanges()
    {
      // MakeValid runs first, so that no other refused default stops the save.
      MakeValid();
      Type(Papierkorb, Folder("saved"));
      // Yes confirms the save. Afterwards the setting no longer counts as changed and undo is
      // disabled, since nothing unsaved remains.
      var seen = TelvoBexHost.Answering(() => TelvoBexHost.Click("_tsGlobalSave"), null, DialogResult.Yes);
      Assert.StartsWith("Einstellungen speichern:", seen.Single());
      Assert.False(Papierkorb.IsChanged);
      Assert.False(TelvoBexHost.Get(() => TelvoBexHost.Item("_tsGlobalUndo").Enabled));
    }

    [Fact]
    public void SaveAllRefusesAMissingFolder()
    {
      MakeValid();
      // A path under Dir that no test creates.
      Type(Papierkorb, Path.Combine(Dir, "fehlt"));
      var seen = TelvoBexHost.Answering(() => TelvoBexHost.Click("_tsGlobalSave"), null, DialogResult.Yes);
      // The save stops on the refused value. Its message is the last one, the setting stays
      // changed, and the window switches to the Pfade panel that holds it.
      Assert.Contains("muss ein existierendes Verzeichnis enthalten", seen.Last());
      Assert.True(Papierkorb.IsChanged);
      Assert.Equal("Settings_miveniaClassic_Pfade", Current);
      // Takes the refused value back, so later tests don't inherit an unsaved change.
      UndoAll();
    }

    // A spotlight started again before its timer ran out is counted once and lasts as long as the later one.
    [Fact]
    public void SpotlightStartedAgainEndsOnlyWithTheLaterOne()
    {
      var setting = (com.mivenia.telvoBex.setting.Setting)Papierkorb;
      // Waits up to 100 × 100 ms for a spotlight left from an earlier test to end, so the count
      // starts idle.
      for (int i = 0; i < 100 && TelvoBexHost.Get(() => com.mivenia.telvoBex.setting.Setting.IsSpotlightInProgress); i++) System.Threading.Thread.Sleep(100);
      // Both calls run in one job on the window's thread, so the second starts before the first
      // one's 100 ms timer can fire.
      TelvoBexHost.Answering(() => { setting.Spotlight(100); setting.Spotlight(60000); });
      // After a second the first timer's 100 ms are long past. A count of 1 shows that this timer
      // did not end the spotlight.
      System.Threading.Thread.Sleep(1000);
      Assert.Equal(1, TelvoBexHost.Get(() => com.mivenia.telvoBex.setting.Setting.CountSpotlights));
      // A duration of zero ends the running spotlight, bringing the count back to 0.
      TelvoBexHost.Answering(() => setting.SpotlightDuration = 0);
      Assert.Equal(0, TelvoBexHost.Get(() => com.mivenia.telvoBex.setting.Setting.CountSpotlights));
    }

    [Fact]
    public void SaveAsWritesCfgThatLoadReadsBack()
    {
      MakeValid();
      // A fresh file name per run, so nothing from an earlier run is read back.
      string file = Path.Combine(Dir, Guid.NewGuid() + ".cfg"), saved = Folder("saved");
      Type(Papierkorb, saved);
      TelvoBexHost.Answering(() => TelvoBexHost.Click("_tsGlobalSaveAs"), file);
      // Lines hold group;component;control name, then the value and a flag after bars.
      Assert.Contains("mivenia-Classic;Pfade;_txtPapierkorb|" + saved + "|False", File.ReadAllLines(file));

      // Undo restores the saved value, so the load below has a real change to make.
      UndoAll();
      var seen = TelvoBexHost.Answering(() => TelvoBexHost.Click("_tsLoadSettings"), file);
      // The load's summary is the last message shown.
      Assert.StartsWith("Änderungen eingelesen: Es wurden", seen.Last());
      Assert.Equal(saved, Text(Papierkorb));
      UndoAll();
    }

    [Fact]
    public void DroppedCfgIsLoadedAndUndoAllTakesItBack()
    {
      // Starting from saved values makes before the saved text that the final undo must restore.
      UndoAll();
      string file = Path.Combine(Dir, Guid.NewGuid() + ".cfg"), dropped = Folder("dropped"), before = Text(Papierkorb);
      // A comment line, one known setting and one unknown control name. The summary counts one
      // setting read and one change, so the unknown line is neither counted nor stops the load.
      File.WriteAllText(file, "# Papierkorb\nmivenia-Classic;Pfade;_txtPapierkorb|" + dropped + "|False\nmivenia-Classic;Pfade;_txtUnbekannt|x|False\n");
      // One dropped file with Copy as both the allowed and the chosen effect, as a drop from the
      // shell carries it.
      var drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { file }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
      // OnDragDrop is protected on Control, so it is invoked by reflection on the main window.
      // Being virtual, it runs the window's own drop handling as a real drop would.
      var seen = TelvoBexHost.Answering(() => typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(TelvoBexHost.Main, new object[] { drop }));
      Assert.StartsWith("Änderungen eingelesen: Es wurden 1 Einstellungen gelesen und 1 Änderungen durchgeführt.", seen.Single());
      Assert.Equal(dropped, Text(Papierkorb));

      UndoAll();
      Assert.Equal(before, Text(Papierkorb));
    }

    [Fact]
    public void ClipboardCopiesChangesAndPastesThem()
    {
      var width = Setting("Allgemein", "_txtThumbnailBreite");
      UndoAll();
      string before = Text(width);
      // This is then the only setting that differs from its saved value, so copying the changes
      // puts one setting on the clipboard.
      Type(width, "321");
      TelvoBexHost.Answering(() => TelvoBexHost.Click("_tsGlobalCopyChanges"));
      // The clipboard window's text reports how many settings it holds.
      Assert.Contains(" 1 Einstellungen ", TelvoBexHost.Answering(() => TelvoBexHost.Click("_tsGlobalClipboardShow")).Single());

      UndoAll();
      Assert.Equal(before, Text(width));
      // Pasting brings back the value that the undo above removed.
      TelvoBexHost.Answering(() => TelvoBexHost.Click("_tsGlobalPaste"));
      Assert.Equal("321", Text(width));
      UndoAll();
    }

    [Fact]
    public void ClipboardShowsAllCopiedSettingsButTheRecycleBin()
    {
      TelvoBexHost.Answering(() => TelvoBexHost.Click("_tsGlobalCopyAll"));
      // The status bar text starts with the total number of settings.
      string all = TelvoBexHost.Get(() => TelvoBexHost.Item("_tsAllSettingsCount").Text).Split(' ')[0];
      // The shown count is the total minus one, because the recycle-bin setting is left out of the
      // copy.
      Assert.Contains(" " + (int.Parse(all) - 1) + " Einstellungen ", TelvoBexHost.Answering(() => TelvoBexHost.Click("_tsGlobalClipboardShow")).Single());
    }

    [Fact]
    public void PasteToDestinationUserSavesTheClipboardForHim()
    {
      MakeValid();
      // Sets a single destination user. The finally block resets it, so other tests keep working
      // on their own user.
      TelvoBexHost.Answering(() => TelvoBexHost.Main.ResetDestinationUsers(new[] { "MEIER" }));
      try
      {
        TelvoBexHost.Answering(() => TelvoBexHost.Click("_tsGlobalCopyAll"));
        // No answers the question about cleaning up the clipboard's settings. After the paste, the
        // user in scope is the destination user.
        var seen = TelvoBexHost.Answering(() => TelvoBexHost.Click("_tsGlobalPasteAllUsers"), null, DialogResult.No);
        Assert.StartsWith("Einstellungen in der Zwischenablage bereinigen:", seen.Single());
        Assert.Equal("MEIER", TelvoBexHost.Get(() => TelvoBexHost.Main.CurrentUserInScope));
      }
      finally
      {
        TelvoBexHost.Answering(() => TelvoBexHost.Main.ResetDestinationUser());
      }
    }

    [Fact]
    public void DestinationUserIsChosenOnlyWithoutUnsavedChanges()
    {
      UndoAll();
      // Without unsaved changes the button offers a list of users, which is cancelled here.
      Assert.StartsWith("Bitte wählen Sie ein Element:", TelvoBexHost.Answering(() => TelvoBexHost.Click("_tsCurrentUser"), null, DialogResult.Cancel).Single());
      Type(Papierkorb, Folder("changed"));
      // With one unsaved change the button warns instead of offering the list.
      Assert.StartsWith("Ungespeicherte Änderungen:", TelvoBexHost.Answering(() => TelvoBexHost.Click("_tsCurrentUser")).Single());
      UndoAll();
    }

    [Fact]
    public void FindSettingListsEverySettingAndUnusualSettingsNeedFiveUsers()
    {
      Assert.StartsWith("Einstellungen Details (alle Komponenten):", TelvoBexHost.Answering(() => TelvoBexHost.Click("_tsGlobalFindSetting")).Single());
      // This view requires more than four configured users, so here it shows only that notice.
      Assert.Contains("erst möglich, wenn mehr als 4 Anwender konfiguriert wurden", TelvoBexHost.Answering(() => TelvoBexHost.Click("_tsShowUnusualSettings")).Single());
    }

    [Fact]
    public void LookupByIdOpensTheLookup()
    {
      Assert.StartsWith("Recherche zur Identifikation", TelvoBexHost.Answering(() => TelvoBexHost.Click("_tsLookupObjects")).Single());
    }

    [Theory]
    [InlineData("_tsErrorGotoDiagnose", "Settings_mivenia_CFG_Manager")]
    [InlineData("_tsStateOK", "Settings_mivenia_CFG_Manager")]
    [InlineData("_tsSingleUserUpdate", "Settings_mivenia_CFG_Manager")]
    [InlineData("_tsEdition", "Licenses_miveniaCockpit")]
    public void StatusBarLinksOpenTheirPanel(string link, string panel)
    {
      // Each case starts from the cockpit, so Current shows the panel the link opened and not one
      // left by an earlier case.
      TelvoBexHost.Answering(() => DlgCfgManager.GotoDialog("Cockpit_Overview"));
      TelvoBexHost.Answering(() => TelvoBexHost.Click(link));
      Assert.Equal(panel, Current);
    }

    [Fact]
    public void NavigationShowsEachPanelOnceAndBackReturns()
    {
      TelvoBexHost.Answering(() => DlgCfgManager.GotoDialog("Cockpit_Overview"));
      int shown = 0;
      // Counts controls added to the pane that holds the setting panels, so each panel shown adds
      // one.
      ControlEventHandler count = (s, e) => shown++;
      // Several split containers carry this name, so the one whose first pane holds a setting
      // panel is chosen.
      var panels = TelvoBexHost.Get(() => TelvoBexHost.Main.Controls.Find("splitContainer1", true).Cast<SplitContainer>().First(c => c.Panel1.Controls.OfType<SettingPanelBase>().Any()).Panel1);
      // Added here and removed in finally, both on the window's thread, so later navigation no
      // longer touches shown.
      TelvoBexHost.Answering(() => panels.ControlAdded += count);
      try
      {
        TelvoBexHost.Answering(() => DlgCfgManager.GotoDialog("mivenia_Links"));
        Assert.Equal(1, shown);
        // Going back adds the cockpit panel again, which makes two additions in all.
        TelvoBexHost.Answering(() => TelvoBexHost.Click("_tsPrevDialog"));
        Assert.Equal(2, shown);
        Assert.Equal("Cockpit_Overview", Current);
      }
      finally
      {
        TelvoBexHost.Answering(() => panels.ControlAdded -= count);
      }
    }

    [Fact]
    public void RegistryValueIsTakenOverByItsSetting()
    {
      const string key = @"Software\VB and VBA Program Settings\PictureDB\picdb";
      // The old value is kept so finally can put it back, or delete the value if there was none.
      string folder = Folder("registry"), before = (string)Registry.CurrentUser.OpenSubKey(key)?.GetValue("DBBackupDir");
      var backup = Setting("Pfade", "_txtBackupVerzeichnis");
      // CreateSubKey opens the key, creating it if it is missing.
      Registry.CurrentUser.CreateSubKey(key).SetValue("DBBackupDir", folder);
      try
      {
        // The panel that owns the backup folder setting copies the registry value into that
        // setting's control.
        TelvoBexHost.Answering(() => ((SettingPanelBase)backup.SettingPanel).UpdateFromRegistry());
        Assert.Equal(folder, Text(backup));
      }
      finally
      {
        using (var picdb = Registry.CurrentUser.CreateSubKey(key))
          if (before == null) picdb.DeleteValue("DBBackupDir"); else picdb.SetValue("DBBackupDir", before);
      }
    }

    // The old settings keep the export scaling in skal_dpi (DPI mode or not) and skalx (the DPI or the width); the mode
    // never lands in the DPI box.
    [Fact]
    public void ExportScalingIsTakenOverFromTheRegistry()
    {
      const string key = @"Software\VB and VBA Program Settings\PictureDB\picdb";
      var names = new[] { "skal_dpi", "skalx" };
      // One old value per name, null where a value is missing, so finally can restore or delete
      // each one.
      var before = names.Select(n => Registry.CurrentUser.OpenSubKey(key)?.GetValue(n)).ToArray();
      var dpi = Setting("Export", "_txtDpi");
      // skal_dpi says no DPI mode, so skalx holds a width. The DPI box still takes over 800.
      using (var picdb = Registry.CurrentUser.CreateSubKey(key)) { picdb.SetValue("skal_dpi", "nein"); picdb.SetValue("skalx", "800"); }
      try
      {
        TelvoBexHost.Answering(() => ((SettingPanelBase)dpi.SettingPanel).UpdateFromRegistry());
        Assert.Equal("800", Text(dpi));
      }
      finally
      {
        // Reverting the panel keeps the taken-over value from lingering as an unsaved change.
        TelvoBexHost.Answering(() => ((SettingPanelBase)dpi.SettingPanel).UndoChanges());
        using (var picdb = Registry.CurrentUser.CreateSubKey(key))
          for (int i = 0; i < names.Length; i++)
            if (before[i] == null) picdb.DeleteValue(names[i]); else picdb.SetValue(names[i], before[i]);
      }
    }

    // The selector variant reads entry after entry until the selector matches; one that no entry has ends the search
    // after the last entry (here none can be read).
    [Fact]
    public void SelectorThatNoEntryHasEndsTheSearch()
    {
      // Starts the shared window, so the settings machinery is loaded before the helper runs.
      _ = TelvoBexHost.Main;
      // A box registered nowhere, holding "alt" so that any write to it shows.
      var box = new TextBox { Name = "_txtSelektorTest", Text = "alt" };
      // The search runs on a background thread, so one that never ends can't hold up the test run
      // or keep the process alive.
      var search = new Thread(() => SettingHelper.CfgUpdateControl(box, TelvoBexHost.User, "mivenia-Classic", "Pfade", "fehlt", "")) { IsBackground = true };
      search.Start();
      // Waits at most ten seconds. When the search ends without a match, the box is left empty.
      Assert.True(search.Join(10000), "the search does not end");
      Assert.Equal("", box.Text);
    }
  }
}
