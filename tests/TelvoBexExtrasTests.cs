using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using com.mivenia.telvoBex;
using com.mivenia.telvoBex.dialogmanagement;
using com.mivenia.telvoBex.settingpanel.@base;
using Xunit;
using Application = System.Windows.Forms.Application;

namespace Tests
{
  // The extras (audit, individual query, radius search) and the cockpit overview, each opened as the tree opens it and
  // run through its own buttons and links against the stand-ins.
  [Collection("telvoBex")]
  public class TelvoBexExtrasTests : IClassFixture<TelvoBexExtrasTests.StandIns>
  {
    readonly StandIns _standIns;

    public TelvoBexExtrasTests(StandIns standIns) => _standIns = standIns;

    [Theory]
    [InlineData("Cockpit_Overview")]
    [InlineData("Extras_Overview")]
    [InlineData("Tools_Overview")]
    [InlineData("mivenia_audit")]
    [InlineData("mivenia_query")]
    [InlineData("mivenia_radiussearch")]
    public void KeyOpensItsPanel(string key)
    {
      var errors = TelvoBexHost.Errors.Count;
      TelvoBexHost.Answering(() => DlgCfgManager.GotoDialog(key));
      Assert.Equal(key, TelvoBexHost.Get(() => Dialogmanager.Instanz.Current));
      Assert.Equal(key, TelvoBexHost.Get(() => Panel().DialogKey));
      Assert.Equal(errors, TelvoBexHost.Errors.Count);
    }

    [Theory]
    [InlineData("Cockpit_Overview", "_btnWerkzeuge", "Tools_Overview")]
    [InlineData("Tools_Overview", "_btnThesaurus", "mivenia_thesaurus")]
    [InlineData("Extras_Overview", "_btnAudit", "mivenia_audit")]
    public void OverviewTileLeadsToItsPanel(string overview, string tile, string key)
    {
      Run(overview, p =>
      {
        Click(p, tile);
        return new string[0];
      });
      Assert.Equal(key, TelvoBexHost.Get(() => Dialogmanager.Instanz.Current));
    }

    [Fact]
    public void CockpitRefreshShowsTheArchiveFigures()
    {
      var seen = Run("Cockpit_Overview", p =>
      {
        Click(p, "_btnRefresh");
        WaitFor(() => Find(p, "_btnRefresh").Enabled);
        return new[] { "_lblCountBilderGesamt", "_lblCountCurrentUser", "_lblLicenseAudit", "_lblTrendAllgemein" }.Select(n => Find(p, n).Text);
      });
      Assert.Equal(new[] { "0", TelvoBexHost.User, "Community Edition", "keine Daten" }, seen);
    }

    // The analysis runs over the archive through Core's audit family (with the spell check of the terms through MinoVan,
    // kept on by answering No): every count comes back 0, the rating is optimal; the contingent stays refused.
    [Fact]
    public void AuditAnalysisRunsAndRatesTheArchive()
    {
      var seen = Run("mivenia_audit", p =>
      {
        ClickLink(p, "_llKennzahlenErmitteln");
        WaitFor(() => !Worker(p, "_threadGetDbInfos").IsBusy);
        return new[] { "_lblCountAssets", "_lblCountCategoriesTypo", "_lblCountKeywordsTypo", "_lblGesamtBewertung", "_lblEdition" }.Select(n => Find(p, n).Text);
      }, null, DialogResult.No);
      Assert.Equal(new[] { "0", "0", "0", "0", "Community Edition" }, seen.Take(5));
      Assert.StartsWith("Aufwändige Datenermittlung", seen[5]);
    }

    // Below 300 assets the typography correction is open to every edition: the flagged terms (none here) are offered for
    // the lexicon, then for correction.
    [Fact]
    public void TypographyCorrectionOffersTheFlaggedTerms()
    {
      var seen = Run("mivenia_audit", p =>
      {
        ClickLink(p, "_lblCountCategoriesTypo");
        return new string[0];
      }, null, DialogResult.Yes, DialogResult.Cancel, DialogResult.No);
      Assert.Equal(new[] { "Typografie - Kategorien prüfen", "In das Lexikon aufnehmen...", "Typografie - Kategorien korrigieren" },
        seen.Select(w => w.Substring(0, w.IndexOf(": "))));
    }

    // A query file from the user's folder, read through the file dialog; the image query gets its parameter and marks
    // through Core, the free query writes its result through Core.ArbitraryQuery.
    [Fact]
    public void QueryFromUserFolderRunsWithItsParameter()
    {
      var file = Path.Combine(com.mivenia.core.Core.UserQueryFolder, "extras-test.pql");
      Directory.CreateDirectory(Path.GetDirectoryName(file));
      File.WriteAllText(file, "Bilder ab Id;select BildID from BILD b where BildID > $1<Id>;~Bilder ab einer Id\nAnzahl;select count(*) from BILD b;Anzahl aller Bilder\n");
      try
      {
        var seen = Run("mivenia_query", p =>
        {
          Click(p, "_btnAbfrageEinlesen");
          var statements = (ComboBox)Find(p, "_cbStatements");
          var names = string.Join("|", statements.Items.Cast<object>());
          statements.SelectedItem = "Bilder ab Id";
          Click(p, "_btnGenerate");
          var label = Find(p, "lblParam1").Text;
          Find(p, "txtParam1").Text = "5";
          Click(p, "_btnParameterEinsetzen");
          var marked = Find(p, "_txtResult").Text;
          statements.SelectedItem = "Anzahl";
          Click(p, "_btnGenerate");
          Click(p, "_btnExecute");
          return new[] { names, label, Find(p, "txtAnfrage").Text, marked, Find(p, "_txtResult").Text };
        }, file);
        Assert.Equal("Anzahl|Bilder ab Id", seen[0]);
        Assert.Equal("Id", seen[1]);
        Assert.Equal("SELECT COUNT ( * ) FROM BILD b", seen[2]);
        Assert.Contains("Parameter: Id: 5", seen[3]);
        Assert.Contains("Es wurden 0 Bilder  markiert.", seen[3]);
        Assert.Contains("Anzahl ausgeführt", seen[4]);
      }
      finally
      {
        File.Delete(file);
      }
    }

    // A name with spaces whose saved form ("Meine-Suche.pql") already exists keeps OK disabled.
    [Fact]
    public void SaveNameRefusesAnExistingQueryFile()
    {
      var file = Path.Combine(com.mivenia.core.Core.UserQueryFolder, "Meine-Suche.pql");
      Directory.CreateDirectory(Path.GetDirectoryName(file));
      File.WriteAllText(file, "");
      try
      {
        var enabled = TelvoBexHost.Get(() =>
        {
          using (var dialog = new com.mivenia.telvoBex.settingpanel.admin.extras.individualquery.dialog.DlgSaveName(false))
          {
            Find(dialog, "txtFileName").Text = "Meine Suche";
            return Find(dialog, "btnOK").Enabled;
          }
        });
        Assert.False(enabled);
      }
      finally
      {
        File.Delete(file);
      }
    }

    // The checks an image query must pass before it reaches the database.
    [Theory]
    [InlineData("select count(*) from BILD b where b.Breite > 100 and BildID > 0", "Jede Anfrage muss beginnen mit: select BildID from")]
    [InlineData("select BildID from BILD b", "Es wurde keine WHERE Bedingung angegeben")]
    [InlineData("select BildID from BILD b where BildID > $2", "keine konsistenten Parameter")]
    public void ImageQueryIsChecked(string sql, string message)
    {
      var seen = Run("mivenia_query", p =>
      {
        Show(p, "_txtUserInput").Text = sql;
        Click(p, "_btnGenerate");
        return new string[0];
      }, null, DialogResult.Yes, DialogResult.OK);
      Assert.Contains(message, seen.Last());
    }

    [Fact]
    public void QueryOverviewTabFillsTheTermTrees()
    {
      var errors = TelvoBexHost.Errors.Count;
      var seen = Run("mivenia_query", p =>
      {
        ((TabControl)Find(p, "tabOverview")).SelectedIndex = 1;
        Application.DoEvents();
        return new[] { ((TreeView)Find(p, "_tvPersonen")).Nodes.Cast<TreeNode>().Single().Text };
      });
      Assert.Equal("Person", seen[0]);
      Assert.Equal(errors, TelvoBexHost.Errors.Count);
    }

    // A term type without any terms in the archive (none here) leaves the favourites on the empty entry.
    [Fact]
    public void QueryOverviewTermTypeWithoutTermsSelectsTheEmptyEntry()
    {
      var seen = Run("mivenia_query", p =>
      {
        ((TabControl)Find(p, "tabOverview")).SelectedIndex = 1;
        Application.DoEvents();
        var overview = p.GetType().GetField("_overView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(p);
        var item = (ToolStripItem)overview.GetType().GetField("personenToolStripMenuItemPersonen", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(overview);
        typeof(ToolStripItem).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(item, new object[] { EventArgs.Empty });
        var favourites = (ToolStripComboBox)overview.GetType().GetField("toolStripComboBoxFavoriten", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(overview);
        return new[] { favourites.Items.Count + " " + favourites.SelectedIndex };
      });
      Assert.Equal("1 0", seen[0]);
    }

    // The query service stand-in lists its query files; the chosen one is downloaded, unzipped and read.
    [Fact]
    public void QueryFromTheQueryServiceIsLoaded()
    {
      var seen = _standIns.Apart(nameof(LoadFromService));
      Assert.Equal(new[] { "Verfügbare Definitionsdateien: 1", "Kategorien", "select count(*) from KATEGORIE k" }, seen);
    }

    static IEnumerable<string> LoadFromService(SettingPanelBase p)
    {
      ((RadioButton)Find(p, "radioButtonUseRemoteFile")).Checked = true;
      var count = Find(p, "lblCountSDs").Text;
      ((DataGridView)Find(p, "dataGridView1")).Rows[0].Selected = true;
      Click(p, "_btnAbfrageEinlesen");
      WaitFor(() => ((ComboBox)Find(p, "_cbStatements")).Items.Count > 0);
      return new[] { count, Find(p, "_cbStatements").Text, Find(p, "_txtUserInput").Text };
    }

    // An address geocoded through the map services' stand-in becomes the centre; the images around it are counted.
    [Fact]
    public void RadiusSearchGeocodesThePlaceAndSearchesAroundIt()
    {
      var seen = _standIns.Apart(nameof(SearchAround));
      Assert.Equal(new[] { "Koblenz, Rheinland-Pfalz, Deutschland", "Koblenz, Rheinland-Pfalz, Deutschland", "0" }, seen.Take(3));
      Assert.Matches(@"50[.,]35.*7[.,]58", seen[3]);
    }

    static IEnumerable<string> SearchAround(SettingPanelBase p)
    {
      Find(p, "_txtCity").Text = "Koblenz";
      Click(p, "_btnDoGeocoding");
      Click(p, "_btnTakeCenter");
      WaitFor(() => Find(p, "_lblCountForLocationAll").Text != "...");
      return new[] { Find(p, "_txtApplyName").Text, Find(p, "_lblLocationName").Text, Find(p, "_lblCountForLocationAll").Text, Find(p, "_lblCoordinatesCenter").Text };
    }

    // Runs job on the panel of key, opened as the tree opens it, on the main window's thread; the windows it opens get the
    // answers in turn (a file dialog: fileName). Returns what the job read, then the caption and texts of each window.
    static List<string> Run(string key, Func<SettingPanelBase, IEnumerable<string>> job, string fileName = null, params DialogResult[] answers)
    {
      List<string> seen = null;
      TelvoBexHost.Answering(() =>
      {
        DlgCfgManager.GotoDialog(key);
        NewQuery(Panel());
      }, null, DialogResult.No);
      var windows = TelvoBexHost.Answering(() => seen = job(Panel()).ToList(), fileName, answers);
      TelvoBexHost.Answering(() => NewQuery(Panel()), null, DialogResult.No);
      return seen.Concat(windows).ToList();
    }

    // The query panel starts each job with empty input, as after "new query" (unsaved input discarded).
    static void NewQuery(Control panel)
    {
      if (panel.Controls.Find("_btnNewQuery", true).Any())
        Click(panel, "_btnNewQuery");
    }

    static SettingPanelBase Panel() =>
      (SettingPanelBase)typeof(DlgCfgManager).GetProperty("CurrentDialog", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(DlgCfgManager.Instanz);

    static Control Find(Control panel, string name) => panel.Controls.Find(name, true).First();

    // The control of that name, on its tab brought to the front as the user does to reach it.
    static Control Show(Control panel, string name)
    {
      var control = Find(panel, name);
      for (var c = control; c != panel; c = c.Parent)
        if (c is TabPage page)
          ((TabControl)page.Parent).SelectedTab = page;
      return control;
    }

    static void Click(Control panel, string name)
    {
      var control = Show(panel, name);
      if (control is IButtonControl button)
        button.PerformClick();
      else
        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
      Application.DoEvents();
    }

    static void ClickLink(Control panel, string name)
    {
      var link = (LinkLabel)Show(panel, name);
      typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
        .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links.Count > 0 ? link.Links[0] : new LinkLabel.Link()) });
    }

    static BackgroundWorker Worker(Control panel, string name) =>
      (BackgroundWorker)panel.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);

    static void WaitFor(Func<bool> done)
    {
      var end = DateTime.Now.AddSeconds(60);
      do
      {
        Application.DoEvents();
        Thread.Sleep(20);
      } while (!done() && DateTime.Now < end);
    }

    // The query service and the map services' stand-ins on free ports of this machine, and telvoBex once more in an
    // application domain of its own whose configuration points the program's settings (appSettings QueryDownloadPath,
    // GoogleMapsBaseAddress, the query service URL) at them.
    public class StandIns : IDisposable
    {
      readonly string _folder = Path.Combine(Path.GetTempPath(), "extras-" + Guid.NewGuid().ToString("N"));
      readonly List<Process> _services = new List<Process>();
      AppDomain _domain;

      public List<string> Apart(string job)
      {
        if (_domain == null)
          _domain = Start();
        _domain.SetData("job", job);
        _domain.DoCallBack(RunApart);
        return ((string[])_domain.GetData("seen")).ToList();
      }

      AppDomain Start()
      {
        Directory.CreateDirectory(_folder);
        File.WriteAllText(Path.Combine(_folder, "Fern.pql"), "Kategorien;select count(*) from KATEGORIE k;Anzahl der Kategorien\n");
        File.WriteAllText(Path.Combine(_folder, "places.txt"), "50.3569;7.5890;locality=Koblenz;administrative_area_level_1=Rheinland-Pfalz;country=Deutschland\n");
        var query = "http://127.0.0.1:" + Service("QueryService", _folder) + "/";
        var maps = "http://127.0.0.1:" + Service("GeoService", Path.Combine(_folder, "places.txt"));

        var config = XDocument.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
        config.Root.Element("appSettings").Add(
          new XElement("add", new XAttribute("key", "QueryDownloadPath"), new XAttribute("value", query + "downloads/Query/")),
          new XElement("add", new XAttribute("key", "GoogleMapsBaseAddress"), new XAttribute("value", maps)));
        var setup = AppDomain.CurrentDomain.SetupInformation;
        setup.ConfigurationFile = Path.Combine(_folder, "telvoBex.config");
        config.Save(setup.ConfigurationFile);
        var domain = AppDomain.CreateDomain("telvoBex extras", null, setup);
        domain.SetData("queryservice", query + "lorneRa/lorneRa.asmx");
        return domain;
      }

      int Service(string name, string data)
      {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        var program = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs", name, "bin/Debug/net48", name + ".exe"));
        var service = Process.Start(new ProcessStartInfo("mono", "\"" + program + "\" \"" + data + "\" http://127.0.0.1:" + port + "/")
          { UseShellExecute = false, RedirectStandardOutput = true });
        _services.Add(service);
        service.StandardOutput.ReadLine();
        return port;
      }

      static void RunApart()
      {
        var domain = AppDomain.CurrentDomain;
        if (domain.GetData("started") == null)
        {
          // Under Mono the first web-service client hands the configuration over to System.Web, which outside the
          // default application domain finds no configuration file; keep this domain's own.
          var system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
          var own = system.GetValue(null);
          ((IDisposable)Activator.CreateInstance(typeof(DlgCfgManager).Assembly.GetType("com.mivenia.telvoBex.queryservice.LorneRa"))).Dispose();
          system.SetValue(null, own);
          // the query service's URL setting (application scope, read by its client)
          var settings = (ApplicationSettingsBase)typeof(DlgCfgManager).Assembly.GetType("com.mivenia.telvoBex.Properties.Settings").GetProperty("Default").GetValue(null);
          settings["telvoBex_queryservice_LorneRa"] = domain.GetData("queryservice");
          domain.SetData("started", true);
        }
        var job = (string)domain.GetData("job");
        var key = job == nameof(SearchAround) ? "mivenia_radiussearch" : "mivenia_query";
        var method = typeof(TelvoBexExtrasTests).GetMethod(job, BindingFlags.NonPublic | BindingFlags.Static);
        var seen = Run(key, p => (IEnumerable<string>)method.Invoke(null, new object[] { p }));
        domain.SetData("seen", seen.Concat(TelvoBexHost.Errors.Select(e => e.ToString())).ToArray());
      }

      // The domain stays loaded (see TelvoBexHost.StartApart).
      public void Dispose()
      {
        foreach (var service in _services)
        {
          service.Kill();
          service.Dispose();
        }
        Directory.Delete(_folder, true);
      }
    }
  }
}
