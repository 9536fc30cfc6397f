using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using com.mivenia.telvoBex;
using com.mivenia.telvoBex.dialogmanagement;
using com.mivenia.telvoBex.setting;
using com.mivenia.telvoBex.settingpanel.@base;
using Xunit;

namespace Tests
{
  // telvoBex's option pages and their two hubs, opened in the main window as its tree opens them.
  [Collection("telvoBex")]
  public class TelvoBexOptionsTests
  {
    [Theory]
    [InlineData("Settings_mivenia_CFG_Manager", 8)]
    [InlineData("Settings_miveniaClassic_Allgemein", 24)]
    [InlineData("Settings_miveniaClassic_Import", 31)]
    [InlineData("Settings_miveniaClassic_Pfade", 54)]
    [InlineData("Settings_miveniaClassic_Dubletten", 6)]
    [InlineData("Settings_miveniaClassic_Datenschutzdialog", 2)]
    [InlineData("Settings_miveniaClassic_Export", 43)]
    [InlineData("Settings_miveniaClassic_Signatur", 29)]
    [InlineData("Settings_miveniaClassic_Sonderformate", 0)] // one box per special format; the stand-in's DB lists none
    [InlineData("Settings_miveniaClassic_GFX", 4)]
    [InlineData("Settings_miveniaClassic_Autotagging", 6)]
    [InlineData("Settings_miveniaClassic_Protokolle", 4)]
    [InlineData("Settings_miveniaClassic_Video", 11)]
    [InlineData("Settings_miveniaClassic_Thesaurus", 2)]
    [InlineData("Settings_miveniaClassic_Transfer", 126)]
    [InlineData("Settings_miveniaClassic_FileManager", 26)]
    [InlineData("Settings_miveniaClassic_Query", 2)]
    [InlineData("Settings_mivenia_ADS_Manager", 5)]
    [InlineData("Settings_mivenia_WEB_Server", 2)]
    [InlineData("Settings_mivenia_APP", 9)]
    [InlineData("Settings_Overview", 0)]
    [InlineData("Settings_miveniaClassic_Overview", 0)]
    public void PageOpensWithItsSettingsLoaded(string key, int settings)
    {
      int errors = TelvoBexHost.Errors.Count;
      Assert.Empty(Open(key));
      Assert.Equal(errors, TelvoBexHost.Errors.Count);
      Assert.Equal(key, Dialogmanager.Instanz.Current);
      Assert.Equal(settings, TelvoBexHost.Get(() => Panel().Settings.Count()));
    }

    // Right after the start (in an application domain of its own, so no other test has changed a value yet) every
    // option page shows the value Core.Cfg* gives: its default, as the DB read can't run here. Settings with a
    // registry key take the registry's value instead (the migration for a user without settings), and so may the
    // other radio buttons of their group.
    [Fact]
    public void FreshStartShowsTheLoadedValues()
    {
      // the domain stays loaded (see TelvoBexHost.StartApart)
      var domain = AppDomain.CreateDomain("telvoBex options", null, AppDomain.CurrentDomain.SetupInformation);
      domain.DoCallBack(CollectValuesDifferingFromDefault);
      Assert.Equal("", (string)domain.GetData("differ"));
    }

    static void CollectValuesDifferingFromDefault()
    {
      DlgCfgManager main;
      try { main = TelvoBexHost.Main; } catch (Exception e) { AppDomain.CurrentDomain.SetData("differ", e.Message + string.Join("\n", TelvoBexHost.Errors)); return; }
      AppDomain.CurrentDomain.SetData("differ", TelvoBexHost.Get(() =>
      {
        var differ = SettingRegistry.Instanz.GetSettings().OfType<Setting>()
          .Where(s => s.DialogKey.StartsWith("Settings_") && string.IsNullOrEmpty(s.RegistryKey) && !(s.DialogControl is RadioButton))
          .Where(s => !string.Equals(s.DefaultValue, s.CurrentValueAsString, StringComparison.OrdinalIgnoreCase));
        var text = string.Join(", ", differ.Select(s => s.Name + "=" + s.CurrentValueAsString));
        main.Dispose();
        Application.ExitThread();
        return text;
      }));
    }

    [Theory]
    [InlineData("Settings_Overview", 9)]
    [InlineData("Settings_miveniaClassic_Overview", 10)]
    public void EveryHubTileOpensItsPage(string hub, int tiles)
    {
      Open(hub);
      var names = TelvoBexHost.Get(() => TelvoBexHost.All(Panel()).Where(c => c.Name.StartsWith("_btn")).Select(c => c.Name).ToList());
      var reached = new HashSet<string>();
      foreach (var name in names)
      {
        Open(hub);
        TelvoBexHost.Answering(() => Click(TelvoBexHost.All(Panel()).Single(c => c.Name == name)));
        reached.Add(Dialogmanager.Instanz.Current);
      }
      Assert.Equal(tiles, reached.Count);
      Assert.DoesNotContain(hub, reached);
      Assert.Subset(new HashSet<string>(SettingPanelBase.SettingPanelNames), reached);
    }

    // A standard page saves its changed settings through Setting → Core.CfgWriteSetting/CfgUpdateSetting into the stand-in;
    // without a user Core writes nothing.
    [Fact]
    public void PageSavesItsChangesForTheUser()
    {
      Open("Settings_miveniaClassic_Dubletten");
      TelvoBexHost.Get(() =>
      {
        var chk = (CheckBox)TelvoBexHost.All(Panel()).Single(c => c.Name == "_chkUhrzeit");
        chk.Checked = !chk.Checked;
        try
        {
          Assert.Contains(Panel().ChangedSettings, s => s.Name == "_chkUhrzeit");
          Assert.True(Panel().SaveDataForUser(DlgCfgManager.Instanz.CurrentUser, true));
          Assert.False(Panel().SaveDataForUser("", true));
        }
        finally { chk.Checked = !chk.Checked; }
        return 0;
      });
    }

    // The settings search lists the APP page's settings (of a class of their own) with the other pages' settings, in the
    // columns of ISetting, and its grid lays out and paints them.
    [Fact]
    public void FindSettingListsTheAppPagesSettingsWithTheOthers()
    {
      Open("Settings_mivenia_APP");
      int errors = TelvoBexHost.Errors.Count;
      var app = TelvoBexHost.Get(() => Panel().Settings.Select(s => s.Dialogname + ": " + s.Caption).ToList());
      var rows = new List<string>();
      TelvoBexHost.Look = form =>
      {
        var grid = TelvoBexHost.All(form).OfType<DataGridView>().Single();
        grid.Refresh();
        rows.AddRange(grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Dialog"].FormattedValue + ": " + r.Cells["Caption"].FormattedValue));
      };
      try { TelvoBexHost.Answering(() => TelvoBexHost.Click("_tsGlobalFindSetting")); }
      finally { TelvoBexHost.Look = null; }
      Assert.Equal(errors, TelvoBexHost.Errors.Count);
      Assert.Subset(new HashSet<string>(rows), new HashSet<string>(app));
      Assert.True(rows.Count > app.Count + 400, rows.Count + " rows");
    }

    // The cockpit page hands its switches on to the main window when it saves.
    [Fact]
    public void CockpitPageSavesAndSetsTheMainWindowsSwitches()
    {
      Open("Settings_mivenia_CFG_Manager");
      bool was = DlgCfgManager.HighlightChanges, saved = false, now = was;
      var seen = TelvoBexHost.Answering(() =>
      {
        var chk = (CheckBox)TelvoBexHost.All(Panel()).Single(c => c.Name == "_chkAenderungenFarblichMarkieren");
        chk.Checked = !was;
        saved = Panel().SaveDataForUser(DlgCfgManager.Instanz.CurrentUser, true);
        now = DlgCfgManager.HighlightChanges;
        chk.Checked = was;
        Panel().SaveDataForUser(DlgCfgManager.Instanz.CurrentUser, true);
      });
      Assert.Empty(seen);
      Assert.True(saved);
      Assert.Equal(!was, now);
    }

    // An invalid entry stops the save with the validation message: a field attribute and a cross-check.
    [Theory]
    [InlineData("Settings_mivenia_CFG_Manager", "_txtEmail", "kein-mail", "gültige E-Mail-Adresse")]
    [InlineData("Settings_miveniaClassic_Allgemein", "_txtProzessWartezeit", "zehn", "Wert von zehn")]
    [InlineData("Settings_miveniaClassic_Protokolle", "_chkDiagnosedateiSchreiben", "True", "muss ein Pfad angegeben werden")]
    public void InvalidEntryStopsTheSave(string key, string name, string value, string message)
    {
      Open(key);
      var control = TelvoBexHost.Get(() => Panel().Settings.Single(s => s.Name == name).DialogControl);
      var before = TelvoBexHost.Get(() => control is CheckBox c ? c.Checked.ToString() : control.Text);
      bool saved = true;
      try
      {
        var seen = TelvoBexHost.Answering(() =>
        {
          Set(control, value);
          saved = Panel().SaveDataForUser(DlgCfgManager.Instanz.CurrentUser, false);
        });
        Assert.False(saved);
        Assert.Contains(seen, m => m.StartsWith("Validierungsfehler") && m.Contains(message));
      }
      finally { TelvoBexHost.Get(() => Set(control, before)); }
    }

    // The field rules of the pages, checked as SettingRegistry.WouldBeValid checks a value for a setting.
    [Theory]
    [InlineData("Settings_miveniaClassic_Pfade", "_txtBackupVerzeichnis", "/gibt/es/nicht", "TEMP")]
    [InlineData("Settings_miveniaClassic_Pfade", "_txtZusatzdatei_SidePfad_1", "/gibt/es/nicht.exe", "FILE")]
    [InlineData("Settings_miveniaClassic_Allgemein", "_txtProzessWartezeit", "61", "60")]
    [InlineData("Settings_mivenia_WEB_Server", "_txtInitialPasswortWebuser", "ab", "Start123")]
    [InlineData("Settings_mivenia_CFG_Manager", "_txtEmail", "kein-mail", "info@example.org")]
    [InlineData("Settings_miveniaClassic_Transfer", "_txtKategorieOriginal", "Haus;Garten", "Haus")]
    public void FieldRulesRejectInvalidValues(string key, string name, string invalid, string valid)
    {
      valid = valid == "TEMP" ? Path.GetTempPath() : valid == "FILE" ? typeof(DlgCfgManager).Assembly.Location : valid;
      Open(key);
      TelvoBexHost.Get(() =>
      {
        var s = Panel().Settings.Single(x => x.Name == name);
        var before = s.DialogControl.Text;
        try
        {
          Assert.False(SettingRegistry.Instanz.WouldBeValid(s.AppName, s.ComponentName, name, invalid, out var msg));
          Assert.Contains(invalid, msg);
          Assert.True(SettingRegistry.Instanz.WouldBeValid(s.AppName, s.ComponentName, name, valid, out _));
        }
        finally { s.DialogControl.Text = before; } // WouldBeValid leaves the box as it is when the value kept was empty
        return 0;
      });
    }

    // Reloading the KI terms reads them through Core (nothing here: the read is a Mono-limited import); the
    // designer's sample nodes go.
    [Fact]
    public void AutotaggingReloadsTheKiTerms()
    {
      Open("Settings_miveniaClassic_Autotagging");
      int errors = TelvoBexHost.Errors.Count;
      TelvoBexHost.Answering(() => Click(TelvoBexHost.All(Panel()).Single(c => c.Name == "_btnReloadKIItems")));
      Assert.Equal(errors, TelvoBexHost.Errors.Count);
      Assert.Empty(TelvoBexHost.Get(() => ((TreeView)TelvoBexHost.All(Panel()).Single(c => c.Name == "_treeKI")).Nodes.Cast<TreeNode>().ToList()));
    }

    // Accepting the page with the tagging engine off offers to remove the KI terms; Yes removes them through Core.
    [Fact]
    public void TaggingEngineOffOffersToRemoveTheKiTerms()
    {
      Open("Settings_miveniaClassic_Autotagging");
      var seen = TelvoBexHost.Answering(() =>
      {
        var chk = (CheckBox)TelvoBexHost.All(Panel()).Single(c => c.Name == "_chkTaggingEngineVerwenden");
        var was = chk.Checked;
        chk.Checked = false;
        Panel().AcceptChanges();
        chk.Checked = was;
      }, null, DialogResult.Yes);
      Assert.StartsWith("KI Begriffe entfernen:", seen[0]);
      Assert.Contains("erfolgreich entfernt", seen[1]);
    }

    // Accepting the general page hands the visibility restriction on to Core, whose queries use it.
    [Fact]
    public void GeneralPageSetsCoresVisibilityRestriction()
    {
      Open("Settings_miveniaClassic_Allgemein");
      var set = TelvoBexHost.Get(() =>
      {
        var chk = (CheckBox)TelvoBexHost.All(Panel()).Single(c => c.Name == "_chkSichtbarkeitVonBildernBeschraenken");
        var seen = new List<bool>();
        foreach (var on in new[] { !chk.Checked, chk.Checked })
        {
          chk.Checked = on;
          Panel().AcceptChanges();
          seen.Add(on == com.mivenia.core.Core.Sichtbarkeitsbeschraenkung);
        }
        return seen;
      });
      Assert.Equal(new[] { true, true }, set);
    }

    // GotoDialog with a tab number opens the transfer page on that tab (also coming from another page, as the transfer
    // tool does); a number past the tabs keeps the tab.
    [Fact]
    public void TransferPageOpensOnTheTabAsked()
    {
      Open("Settings_miveniaClassic_Transfer", 0);
      Open("Settings_miveniaClassic_Query");
      Open("Settings_miveniaClassic_Transfer", 2);
      Func<int> tab = () => TelvoBexHost.Get(() => TelvoBexHost.All(Panel()).OfType<TabControl>().Single(t => t.Name == "_tabControl").SelectedIndex);
      Assert.Equal(2, tab());
      Open("Settings_miveniaClassic_Transfer", 99);
      Assert.Equal(2, tab());
    }

    // The default initial web password is the placeholder of a removed secret, longer than the WEB_Server page's own
    // rule (3-15 characters), so that page could not be left; a valid one is typed in first.
    static List<string> Open(string key, int tab = -1) => TelvoBexHost.Answering(() =>
    {
      var web = SettingRegistry.Instanz.GetSettings().FirstOrDefault(s => s.Name == "_txtInitialPasswortWebuser");
      if (web != null && web.CurrentValueAsString.Length > 15) web.DialogControl.Text = "Start123";
      DlgCfgManager.GotoDialog(key, tab);
    });

    static SettingPanelBase Panel() =>
      (SettingPanelBase)typeof(DlgCfgManager).GetProperty("CurrentDialog", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(TelvoBexHost.Main);

    static void Click(Control c) => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });

    static int Set(Control c, string value)
    {
      if (c is CheckBox chk) chk.Checked = bool.Parse(value);
      else c.Text = value;
      return 0;
    }
  }
}
