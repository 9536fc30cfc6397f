/*
 * Opens each tool panel from the tree and drives its main actions against local servers and files
 * that each test sets up. Those are a directory XML file, a service registry key, an IIS
 * configuration file, a thesaurus web service and an FTP server started as processes, and an SMTP
 * responder on a thread. Run is the core helper: it runs a job on the window's thread, pumps
 * messages until a condition holds, and records and answers every modal window that appears, so
 * tests assert on captions and texts. Controls are found by name and their protected handlers
 * invoked by reflection. Because all tests share one main window, settings changed for a test are
 * set back in finally.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using com.mivenia.framework.common;
using com.mivenia.telvoBex;
using com.mivenia.telvoBex.dialogmanagement;
using Microsoft.Win32;
using Xunit;
using Application = System.Windows.Forms.Application;
using Assert = Xunit.Assert;

namespace Tests
{
  // telvoBex's tools (AD manager, DSGVO, file manager, service manager, thesaurus, transfer, video) opened from the tree
  // and their main actions run against the stand-ins on this machine.
  [Collection("telvoBex")]
  public class TelvoBexToolsTests
  {
    /// <summary>
    /// One mask that reaches private, protected, public, instance and static members by reflection.
    /// </summary>
    const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
    /// <summary>
    /// A folder unique to this run, named with six hex characters of a new Guid, so parallel or
    /// earlier runs never share files.
    /// </summary>
    static readonly string Tmp = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "tbx-tools-" + Guid.NewGuid().ToString("N").Substring(0, 6))).FullName;
    /// <summary>
    /// Four levels above the test binaries' folder. The thesaurus service's build output is found
    /// below it.
    /// </summary>
    static string Root => Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));

    // Opens the panel of key as the tree does and returns it.
    static Form Open(string key)
    {
      TelvoBexHost.Answering(() => DlgCfgManager.GotoDialog(key));
      // CurrentDialog is not public, so it is read by reflection once the dialog manager has
      // switched to key.
      return TelvoBexHost.Get(() => (Form)typeof(DlgCfgManager).GetProperty("CurrentDialog", Any).GetValue(DlgCfgManager.Instanz));
    }

    /// <summary>
    /// Single throws unless exactly one control below root has the name, so a renamed or duplicated
    /// control fails the test at once.
    /// </summary>
    static T C<T>(Control root, string name) where T : Control => (T)root.Controls.Find(name, true).Single();
    static object Field(object o, string name) => o.GetType().GetField(name, Any).GetValue(o);
    // a click on an enabled control
    static void Click(Control c) { if (c.Enabled) typeof(Control).GetMethod("OnClick", Any).Invoke(c, new object[] { EventArgs.Empty }); }
    /// <summary>
    /// Raises LinkClicked with a null link. Handlers that look at the clicked link get null.
    /// </summary>
    static void Link(LinkLabel l) => typeof(LinkLabel).GetMethod("OnLinkClicked", Any).Invoke(l, new object[] { new LinkLabelLinkClickedEventArgs(null) });
    /// <summary>
    /// A check box takes a bool and any other control a string for its Text, so a value of the
    /// wrong type throws at the cast. Returns the message texts the change raised.
    /// </summary>
    static List<string> Set(Form panel, string name, object value) => TelvoBexHost.Answering(() => { var c = C<Control>(panel, name); if (c is CheckBox b) b.Checked = (bool)value; else c.Text = (string)value; });
    // The online check pings 127.0.0.1 as configured; the test host loses that setting once a SOAP proxy switched Mono to
    // the web configuration. The panels hear of it on the window's thread.
    static void Online() => TelvoBexHost.Answering(() => NetworkConnectionAvailability.Instanz.IsOnline = true);
    /// <summary>
    /// Port 0 lets the system pick a free loopback port, which is read and then released for the
    /// server the test starts.
    /// </summary>
    static int FreePort() { var l = new TcpListener(IPAddress.Loopback, 0); l.Start(); var p = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop(); return p; }

    // Runs job on the window's thread and keeps its loop going until done holds (background work, at most 30 s); each modal
    // window that comes up is recorded (caption: texts) and handed to act, else answered with the next of answers (the last
    // one repeats, none = OK).
    static List<string> Run(Action job, Func<List<string>, bool> done = null, Func<Form, bool> act = null, params DialogResult[] answers) => (List<string>)TelvoBexHost.Main.Invoke(new Func<List<string>>(() =>
    {
      // Captions and texts of the handled windows, in the order they appeared.
      var seen = new List<string>();
      var handled = new HashSet<Form>();
      using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
      {
        timer.Tick += (s, e) =>
        {
          // handled.Add returns false for a form already seen, so each modal window is recorded
          // and answered once although it stays open across several ticks.
          foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && handled.Add(f)).ToList())
          {
            seen.Add(form.Text + ": " + string.Join(" ", Texts(form)));
            // The answer index is the number of windows seen so far, capped at the last answer.
            // With answers Yes, OK, the first window gets Yes and the second and later ones get
            // OK.
            var answer = answers.Length == 0 ? DialogResult.OK : answers[Math.Min(seen.Count, answers.Length) - 1];
            // BeginInvoke defers the answer until the tick handler has returned. act returns true
            // when it has dealt with the window itself, and otherwise setting DialogResult closes
            // the modal form.
            form.BeginInvoke((Action)(() => { if (act == null || !act(form)) form.DialogResult = answer; }));
          }
        };
        // Started before the job, so a modal window opened by the job is handled by ticks that its
        // own message loop dispatches.
        timer.Start();
        job();
        // Without done the loop never runs. With it, DoEvents keeps timers and background
        // completions going until done holds or 30 seconds pass. A timeout is not reported here,
        // so the test's asserts show it.
        for (var end = DateTime.Now.AddSeconds(30); done != null && !done(seen) && DateTime.Now < end; Thread.Sleep(20)) Application.DoEvents();
        // One more pump lets the answers posted by the last tick run before the timer is disposed.
        Application.DoEvents();
      }
      return seen;
    }));

    static List<string> Run(Action job, params DialogResult[] answers) => Run(job, null, null, answers);
    /// <summary>
    /// The caption must match in full, because the colon and space after it keep a longer caption
    /// from matching a shorter one.
    /// </summary>
    static bool Came(List<string> seen, string caption) => seen.Any(s => s.StartsWith(caption + ": "));

    /// <summary>
    /// Non-blank texts of the controls that TelvoBexHost.All gives for c.
    /// </summary>
    static IEnumerable<string> Texts(Control c) => TelvoBexHost.All(c).Select(x => x.Text).Where(t => !string.IsNullOrWhiteSpace(t));

    [Theory]
    [InlineData("mivenia_adsmgr", "DlgAdsManager")]
    [InlineData("mivenia_dsgvo", "DlgDatenschutzdialog")]
    [InlineData("mivenia_filemgr", "DlgFileManager")]
    [InlineData("mivenia_ServiceManager", "DlgServiceManager")]
    [InlineData("mivenia_thesaurus", "DlgThesaurus")]
    [InlineData("mivenia_transfer", "DlgTransferMain")]
    [InlineData("mivenia_video", "DlgVideoconverterMain")]
    public void ToolOpensFromTree(string key, string panel)
    {
      // The host's error list must not grow while the tool opens.
      int errors = TelvoBexHost.Errors.Count;
      var form = Open(key);
      Assert.Equal(panel, form.GetType().Name);
      Assert.Equal(key, Dialogmanager.Instanz.Current);
      Assert.True(TelvoBexHost.Get(() => form.Visible && form.Controls.Count > 0));
      Assert.Equal(errors, TelvoBexHost.Errors.Count);
    }

    // ---- AD manager: groups and members from the directory stand-in (DirectoryStandIn/localhost.xml)

    static List<string> SynchroniseDirectory(bool master)
    {
      // The directory file sits in the roaming application data folder and is rewritten on each
      // call.
      var file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DirectoryStandIn", "localhost.xml");
      Directory.CreateDirectory(Path.GetDirectoryName(file));
      // Two groups and one user. Only the first group's info holds the value the group attribute
      // is checked for, and that group lists the user as its member. The second group's info is
      // plain text.
      File.WriteAllText(file, "<directory>" +
        "<entry dn='CN=mv-Redaktion,DC=localhost'><p n='objectClass'>group</p><p n='cn'>mv-Redaktion</p><p n='name'>mv-Redaktion</p>" +
        "<p n='info'>mivenia:0:0:1:0:1:20</p><p n='member'>CN=Anna Alt,DC=localhost</p></entry>" +
        "<entry dn='CN=Sonstige,DC=localhost'><p n='objectClass'>group</p><p n='cn'>Sonstige</p><p n='name'>Sonstige</p><p n='info'>frei</p></entry>" +
        "<entry dn='CN=Anna Alt,DC=localhost'><p n='objectClass'>user</p><p n='sAMAccountName'>aalt</p><p n='givenName'>Anna</p><p n='sn'>Alt</p></entry></directory>");
      Online();
      // Both option panels are opened before any change, so finally can switch the manager off
      // through the same forms.
      var options = Open("Settings_mivenia_ADS_Manager");
      var web = Open("Settings_mivenia_WEB_Server");
      try
      {
        Set(options, "_chkAdsManagerVerwenden", true);
        // The master switch is the case each caller chooses.
        Set(options, "_chkAdsManagerIstMaster", master);
        Set(options, "_txtDomain", "localhost");
        Set(options, "_txtGruppenattribut", "info");
        Set(web, "_txtInitialPasswortWebuser", "Start123");
        var ads = Open("mivenia_adsmgr");
        var groups = C<ListBox>(ads, "_lstGroups");
        // Reloads the groups from the directory file before the first one is selected.
        Run(() => Click(C<Button>(ads, "_btnReloadGroups")));
        // Runs until the progress indicator hides, which ends the synchronisation. The summary or
        // the licence message is a modal window and is recorded in seen.
        var seen = Run(() => { groups.SelectedIndex = 0; Link(C<LinkLabel>(ads, "_llSynhcronizeNow")); }, s => !C<Control>(ads, "_tsProgress").Visible);
        // Group names come first, then the window texts, so callers read seen[0] as the first
        // group and seen[1] as the first message.
        return TelvoBexHost.Get(() => groups.Items.Cast<string>().ToList()).Concat(seen).ToList();
      }
      finally
      {
        // Only the two switches are reset. Domain, attribute and initial password keep the values
        // set here.
        Set(options, "_chkAdsManagerVerwenden", false);
        Set(options, "_chkAdsManagerIstMaster", false);
        File.Delete(file);
      }
    }

    [Fact]
    public void AdsManagerListsSignedGroupsAndCreatesTheirUsers()
    {
      var seen = SynchroniseDirectory(false);
      // only the group whose info attribute holds a valid signature is a mivenia group
      Assert.Equal("mv-Redaktion", seen[0]);
      Assert.StartsWith("Protokoll: Zusammenfassung der ADS Synchronisierung", seen[1]);
      Assert.Contains("1 unterschiedliche Personen", seen[1]);
      Assert.Contains("mivenia Classic Benutzer" + Environment.NewLine + " 1  erzeugt", seen[1]);
      // One group name plus one message: no other group was listed and no other window came up.
      Assert.Equal(2, seen.Count);
    }

    [Fact]
    public void AdsManagerAsMasterNeedsTheEnterpriseEdition()
    {
      // As master the synchronisation stops at the licence check, so no summary is recorded.
      var seen = SynchroniseDirectory(true);
      Assert.StartsWith("Fehlende Lizenz: ", seen[1]);
      Assert.Contains("nicht als Master konfiguriert", seen[1]);
      Assert.DoesNotContain(seen, s => s.Contains("Zusammenfassung"));
    }

    [Fact]
    public void AdsSignatureTypedAfterF9IsTakenOver()
    {
      // a signature built from one checked function, then typed into the F9 box of a new dialog and taken over with Return
      string Signature(Action<Form> edit)
      {
        // Assigned inside the job, because CreateSignature returns only after its modal dialog has
        // closed.
        string signature = null;
        // act edits the permissions dialog and closes it with its own button, then returns true so
        // Run sets no DialogResult of its own. Other windows return false and are answered as
        // usual.
        Run(() => signature = com.mivenia.telvoBex.settingpanel.admin.tools.ads.dialog.DlgUserPermissions.CreateSignature("g"), null, f =>
        {
          if (f.Name != "DlgUserPermissions") return false;
          edit(f);
          Click(C<Button>(f, "_btnClose"));
          return true;
        });
        return signature;
      }
      // Checks the first function in the classic permissions list.
      var built = Signature(f => C<CheckedListBox>(f, "_lstPermissionsClassic").SetItemChecked(0, true));
      var typed = Signature(f =>
      {
        // The built signature is typed into the box, and the private key handler is called with
        // Return as pressing the key would.
        C<TextBox>(f, "_txtSignature").Text = built;
        f.GetType().GetMethod("OnSignatureKeyDown", Any).Invoke(f, new object[] { null, new KeyEventArgs(Keys.Return) });
      });
      // Equal strings show that the typed signature was taken over unchanged.
      Assert.Equal(built, typed);
    }

    // ---- DSGVO

    [Fact]
    public void DsgvoCreatesReport()
    {
      var dsgvo = Open("mivenia_dsgvo");
      // act clicks the create-report link on the reports window and returns false, so Run still
      // answers that window. The report comes up from within the link handler and is recorded as
      // the second window.
      var seen = Run(() => Click(C<Button>(dsgvo, "_btnReports")), null, f =>
      {
        if (f.Name != "DlgReports") return false;
        Link(C<LinkLabel>(f, "_llCreateReport"));
        return false;
      });
      Assert.StartsWith("DSGVO - Reporting und Kontrolle: ", seen[0]);
      Assert.StartsWith("Report: BILDER   VORNAME", seen[1]);
      Assert.Contains("Report der Bildanzahl gedeckt durch die Einverständniserklärung", seen[1]);
    }

    [Fact]
    public void DsgvoShowsAgreementsOnlyWithTheComponentActivated()
    {
      // activation is read from the saved settings, which the native read can't give under Mono: the component stays off
      var dsgvo = (com.mivenia.telvoBex.settingpanel.admin.tools.dsgvo.DlgDatenschutzdialog)Open("mivenia_dsgvo");
      Run(() => dsgvo.SetImage(7));
      // With the component off, the description opens with the notice and the data group stays
      // disabled.
      Assert.StartsWith("Datenschutzkomponente verwenden ist derzeit nicht aktiviert.", TelvoBexHost.Get(() => dsgvo.Description));
      Assert.False(TelvoBexHost.Get(() => C<Control>(dsgvo, "_groupData").Enabled));
    }

    // ---- file manager

    [Fact]
    public void FileManagerCleansUpFolderTree()
    {
      // Root gets two identical JPEGs in a and b, a text file, and an empty folder chain
      // leer/tief.
      var root = Directory.CreateDirectory(Path.Combine(Tmp, "quelle")).FullName;
      var backup = Directory.CreateDirectory(Path.Combine(Tmp, "sicherung")).FullName;
      Directory.CreateDirectory(Path.Combine(root, "a"));
      Directory.CreateDirectory(Path.Combine(root, "b"));
      Directory.CreateDirectory(Path.Combine(root, "leer", "tief"));
      // A real JPEG file, so the scan treats it as an image.
      using (var bmp = new System.Drawing.Bitmap(40, 30)) bmp.Save(Path.Combine(root, "a", "bild.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
      File.Copy(Path.Combine(root, "a", "bild.jpg"), Path.Combine(root, "b", "bild.jpg"));
      // Gives the copy the same write time, so the two files match completely.
      File.SetLastWriteTime(Path.Combine(root, "b", "bild.jpg"), File.GetLastWriteTime(Path.Combine(root, "a", "bild.jpg")));
      File.WriteAllText(Path.Combine(root, "notiz.txt"), "x");
      var options = Open("Settings_miveniaClassic_FileManager");
      // The five file-manager options switched on for the run and off again in finally.
      var boxes = new[] { "_chkDateienSichern", "_chkDoppelteBilder_entfernen", "_chkDoppelteBilder_sichern", "_chkSonstigeDateien_entfernen", "_chkLeereOrdnerLoeschen" };
      Set(options, "_txtDestinationFolder", backup);
      foreach (var box in boxes) Set(options, box, true);
      try
      {
        var fm = Open("mivenia_filemgr");
        Set(fm, "_txtRootFolder", root);
        // Yes answers any question the scan asks. The loop ends once the grid lists the three
        // files.
        Run(() => Click(C<Button>(fm, "_btnRereadFolder")), s => C<DataGridView>(fm, "_grid").RowCount == 3, null, DialogResult.Yes);
        Assert.Equal("3", TelvoBexHost.Get(() => C<Control>(fm, "_lblCountFiles").Text));
        // no to "adjust the settings?" (twice), no to "name the backup folder?"
        var seen = Run(() => Click(C<Button>(fm, "_btnProcessFiles")), s => Came(s, "Dateibearbeitung"), null, DialogResult.No);
        // The final message counts one file backed up and two deleted.
        Assert.StartsWith("Dateibearbeitung: Es wurden 1 Dateien gesichert und 2 Dateien gelöscht.", seen.Last());
      }
      finally
      {
        foreach (var box in boxes) Set(options, box, false);
      }
      // one copy stays, the duplicate is moved into the backup (its folder mirrored), the other file deleted, empty folders gone
      var kept = Directory.GetFiles(root, "*", SearchOption.AllDirectories).Single();
      // Only the kept file's folder remains in root. The other image folder and leer with tief are
      // gone.
      Assert.Single(Directory.GetDirectories(root));
      // Which copy stays isn't fixed, so the expected backup path uses whichever folder lost its
      // file, below the single folder created in the backup. The "/a/" test relies on forward
      // slashes as path separators.
      Assert.Equal(Path.Combine(Directory.GetDirectories(backup).Single(), kept.Contains("/a/") ? "b" : "a", "bild.jpg"), Directory.GetFiles(backup, "*", SearchOption.AllDirectories).Single());
    }

    [Fact]
    public void FileManagerScanStopsOnEscape()
    {
      // Opens the wait dialog for a scan of Tmp, sends Escape through its protected key handler,
      // then runs one update step. A return of true means the scan stops.
      var stop = TelvoBexHost.Get(() =>
      {
        var wait = com.mivenia.telvoBex.settingpanel.admin.tools.filemgr.dialog.DlgWaitInfo.ShowWaitDialog(TelvoBexHost.Main, "Bitte warten", "*.*", Tmp);
        typeof(Control).GetMethod("OnKeyDown", Any).Invoke(wait, new object[] { new KeyEventArgs(Keys.Escape) });
        return wait.UpdateMethod(Tmp);
      });
      Assert.True(stop);
    }

    // ---- service manager: Windows services (ServiceController, sc.exe stand-ins in Mono's registry) and IIS pools

    [Fact]
    public void ServiceManagerInstallsStartsAndStopsService()
    {
      const string key = @"SYSTEM\CurrentControlSet\Services\miveniaTaggingService";
      var exe = Path.Combine(Tmp, "miveniaTaggingService.exe");
      // A shell script that sleeps ten minutes is installed as the service executable. chmod makes
      // it runnable.
      File.WriteAllText(exe, "#!/bin/sh\nexec sleep 600\n");
      Process.Start("chmod", "+x " + exe).WaitForExit();
      // With false, a missing key is ignored, so the test starts without this service.
      Registry.LocalMachine.DeleteSubKeyTree(key, false);
      try
      {
        var svc = Open("mivenia_ServiceManager");
        // The private list of service controllers. Index 2 is the entry that the buttons ending in
        // 3 act on.
        var controller = TelvoBexHost.Get(() => ((System.Collections.IList)Field(svc, "_lstServices"))[2]);
        // the folder dialog comes up on the folder of another installed service
        controller.GetType().GetProperty("InstallServiceBasefolder").SetValue(controller, Tmp);
        // Run answers the folder dialog with OK. The registered ImagePath is the script's path in
        // quotes.
        Run(() => Click(C<Button>(svc, "_btnInstallService3")));
        Assert.Equal("\"" + exe + "\"", Registry.LocalMachine.OpenSubKey(key).GetValue("ImagePath"));
        Set(svc, "_chkAutostart", true);
        Run(() => Click(C<Button>(svc, "_btnStartStop3")));
        // With autostart checked, starting the service also sets its start type, which the third
        // log line reports.
        Assert.Equal("Starte den Dienst miveniaTaggingService\nStatus des Dienstes: Running\nStart Art gesetzt auf Autostart\n", TelvoBexHost.Get(() => C<Label>(svc, "_lblLogging").Text));
        // 2 is the Windows start value for automatic start.
        Assert.Equal(2, Registry.LocalMachine.OpenSubKey(key).GetValue("Start"));
        // The same button stops the service once it is running.
        Run(() => Click(C<Button>(svc, "_btnStartStop3")));
        Assert.Equal("Stoppe den Dienst miveniaTaggingService\nStatus des Dienstes: Stopped\n", TelvoBexHost.Get(() => C<Label>(svc, "_lblLogging").Text));
      }
      finally
      {
        // Opens the panel again, so the checkbox is reset even if the test failed before its own
        // Open.
        Set(Open("mivenia_ServiceManager"), "_chkAutostart", false);
        Registry.LocalMachine.DeleteSubKeyTree(key, false);
      }
    }

    [Theory]
    [InlineData("miveniaApiPool", "Started", "")]
    [InlineData("AnderePool", "Stopped", "mivenia API starten: mivenia API konnte nicht gestartet werden.")]
    public void ServiceManagerStartsApiPool(string pool, string state, string message)
    {
      var config = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "IisStandIn", "applicationHost.config");
      Directory.CreateDirectory(Path.GetDirectoryName(config));
      // One pool, in state Stopped. The case decides whether its name is the one the start acts
      // on.
      File.WriteAllText(config, "<configuration><system.applicationHost><applicationPools><add name=\"" + pool + "\" state=\"Stopped\" /></applicationPools></system.applicationHost></configuration>");
      try
      {
        var svc = Open("mivenia_ServiceManager");
        TelvoBexHost.Get(() => C<Button>(svc, "_btnStartApi").Enabled = true); // as the status timer sets it while no mivenia.api runs
        // Yes confirms the start question, and OK answers a failure message if one comes.
        var seen = Run(() => Click(C<Button>(svc, "_btnStartApi")), DialogResult.Yes, DialogResult.OK);
        Assert.StartsWith("mivenia API starten?: ", seen[0]);
        // Each later window's text is cut to the expected message's length. For the pool that
        // starts there is no later window, so SingleOrDefault gives null and ?? turns it into the
        // expected empty message.
        Assert.Equal(message, seen.Skip(1).Select(s => s.Substring(0, Math.Min(s.Length, message.Length))).SingleOrDefault() ?? "");
        // The configuration file itself shows the state the pool ended in.
        Assert.Contains("state=\"" + state + "\"", File.ReadAllText(config));
      }
      finally
      {
        File.Delete(config);
      }
    }

    // ---- thesaurus

    [Fact]
    public void ThesaurusReadsFileChecksSpellingAndImports()
    {
      var file = Path.Combine(Tmp, "begriffe.csv");
      // Terms per level are separated by semicolons. The distinct nodes are Natur, Tiere, Hund,
      // Pflanzen, Stadt, Strase and katze, which makes 7.
      File.WriteAllLines(file, new[] { "Natur;Tiere;Hund", "Natur;Pflanzen", "Stadt;Strase", "katze" });
      var th = Open("mivenia_thesaurus");
      var tree = C<TreeView>(th, "_treeData");
      // The read-data tab must be selected before Weiter reads a file.
      Run(() => C<TabControl>(th, "tabControl1").SelectedTab = (TabPage)C<Control>(th, "tabPageReadData"));
      // Answering gives the file name to the file dialog that Weiter opens.
      TelvoBexHost.Answering(() => Click(C<Button>(th, "_btnWeiter")), file);
      // An empty job that only waits until the status line ends with the record count.
      Run(() => { }, s => C<Control>(th, "_lblStatus").Text.EndsWith("Datensätze"));
      Assert.Equal("begriffe.csv - 4 Datensätze", TelvoBexHost.Get(() => C<Control>(th, "_lblStatus").Text));
      Assert.Equal(7, TelvoBexHost.Get(() => tree.GetNodeCount(true)));
      var seen = Run(() => Click(C<Control>(th, "_btnSpellCheck")), s => Came(s, "Rechtschreibprüfung abgeschlossen"));
      Assert.Contains("1 Begriffe konnten im Lexikon nicht gefunden werden", seen.Single());
      Assert.Contains("1 Begriffe wurden automatisch korrigiert", seen.Single());
      // The term stays under its key katze, while the spelling check has changed its text to
      // Katze.
      Assert.True(TelvoBexHost.Get(() => tree.Nodes.ContainsKey("katze") && tree.Nodes["katze"].Text == "Katze"));
      // Selects every term and moves to the import tab.
      Run(() => { Click(C<Button>(th, "_btnSelectAll")); C<TabControl>(th, "tabControl1").SelectedTab = (TabPage)C<Control>(th, "tabPageImport"); });
      // Yes confirms the import, and OK acknowledges the completion window.
      seen = Run(() => Click(C<Button>(th, "_btnWeiter")), s => Came(s, "Import abgeschlossen"), null, DialogResult.Yes, DialogResult.OK);
      Assert.StartsWith("Import der gewählten Begriffe: ", seen[0]);
      Assert.StartsWith("Import abgeschlossen: Der Import in den Schlagwortbaum wurde erfolgreich abgeschlossen.", seen[1]);
    }

    [Fact]
    public void ThesaurusKeepsAddedTermsWhenTheSavePromptIsCancelled()
    {
      var first = Path.Combine(Tmp, "erste.csv");
      var second = Path.Combine(Tmp, "zweite.csv");
      File.WriteAllLines(first, new[] { "Natur;Tiere" });
      File.WriteAllLines(second, new[] { "Stadt;Haus" });
      var th = Open("mivenia_thesaurus");
      var tree = C<TreeView>(th, "_treeData");
      Run(() => C<TabControl>(th, "tabControl1").SelectedTab = (TabPage)C<Control>(th, "tabPageReadData"));
      TelvoBexHost.Answering(() => Click(C<Button>(th, "_btnWeiter")), first);
      // The first file adds two nodes.
      Run(() => { }, s => tree.GetNodeCount(true) == 2);
      // With add-loading checked, the second file's two nodes are added to the tree rather than
      // replacing it, giving 4.
      Run(() => { C<CheckBox>(th, "_checkHinzuladen").Checked = true; C<TabControl>(th, "tabControl1").SelectedTab = (TabPage)C<Control>(th, "tabPageReadData"); });
      TelvoBexHost.Answering(() => Click(C<Button>(th, "_btnWeiter")), second);
      Run(() => { }, s => tree.GetNodeCount(true) == 4);
      Run(() => { C<CheckBox>(th, "_checkHinzuladen").Checked = false; C<TabControl>(th, "tabControl1").SelectedTab = (TabPage)C<Control>(th, "tabPageReadData"); });
      // With add-loading unchecked, reading again raises the save prompt. Cancelling it keeps all
      // four nodes.
      var seen = Run(() => Click(C<Button>(th, "_btnWeiter")), DialogResult.Cancel);
      Assert.StartsWith("Änderungen speichern: ", seen[0]);
      Assert.Equal(4, TelvoBexHost.Get(() => tree.GetNodeCount(true)));
    }

    [Fact]
    public void ThesaurusPasteOntoOwnDescendantKeepsTheSubtree()
    {
      var file = Path.Combine(Tmp, "zweig.csv");
      File.WriteAllLines(file, new[] { "Natur;Tiere;Hund" });
      var th = Open("mivenia_thesaurus");
      var tree = C<TreeView>(th, "_treeData");
      Run(() => { Set(th, "_checkHinzuladen", false); C<TabControl>(th, "tabControl1").SelectedTab = (TabPage)C<Control>(th, "tabPageReadData"); });
      TelvoBexHost.Answering(() => Click(C<Button>(th, "_btnWeiter")), file);
      // The file makes a single chain of three nodes.
      Run(() => { }, s => tree.GetNodeCount(true) == 3);
      Run(() =>
      {
        tree.SelectedNode = tree.Nodes[0];
        // The menu handlers are private, so they are invoked by reflection with a null sender. The
        // top node is copied and then pasted onto its own grandchild.
        th.GetType().GetMethod("KopierenToolStripMenuItemClick", Any).Invoke(th, new object[] { null, EventArgs.Empty });
        tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0];
        th.GetType().GetMethod("EinfügenToolStripMenuItemClick", Any).Invoke(th, new object[] { null, EventArgs.Empty });
      });
      // The count stays 3: the paste neither added a copy nor lost the subtree.
      Assert.Equal(3, TelvoBexHost.Get(() => tree.GetNodeCount(true)));
    }

    [Fact]
    public void ThesaurusLoadsStructureFromServer()
    {
      int port = FreePort();
      var folder = Directory.CreateDirectory(Path.Combine(Tmp, "thesaurus")).FullName;
      File.WriteAllLines(Path.Combine(folder, "Schlagworte Natur.csv"), new[] { "Natur;Tiere;Hund", "Natur;Pflanzen" });
      // Runs the thesaurus service under mono from its build output, serving folder at the
      // loopback address on the chosen port.
      var server = Process.Start(new ProcessStartInfo("mono", "\"" + Root + "/stubs/ThesaurusService/bin/Debug/net48/ThesaurusService.exe\" " + folder + " http://127.0.0.1:" + port + "/") { UseShellExecute = false });
      try
      {
        // A fixed wait for the server to start listening.
        Thread.Sleep(1500);
        Online();
        var th = Open("mivenia_thesaurus");
        // the service URL and the download site as the config points them at this machine
        var service = Field(th, "_webservice");
        service.GetType().GetProperty("Url").SetValue(service, "http://127.0.0.1:" + port + "/minoVan/minoVan.asmx");
        // RemoteDownloadPath is static, so it is set with a null target.
        th.GetType().GetField("RemoteDownloadPath", Any).SetValue(null, "http://127.0.0.1:" + port + "/downloads/Thesaurus/");
        // Choosing the remote source lists the structure files the server offers. The one CSV in
        // folder gives a count of 1.
        Run(() => { C<TabControl>(th, "tabControl1").SelectedTab = (TabPage)C<Control>(th, "tabPageReadData"); C<RadioButton>(th, "radioButtonUseRemoteFile").Checked = true; });
        Assert.Equal("Verfügbare Strukturdefinitionsdateien: 1", TelvoBexHost.Get(() => C<Control>(th, "lblCountSDs").Text));
        var tree = C<TreeView>(th, "_treeData");
        // Two lines give 4 nodes: Natur, Tiere, Hund and Pflanzen.
        Run(() => Click(C<Button>(th, "_btnWeiter")), s => tree.GetNodeCount(true) == 4);
        // Children keep file order: Tiere is Natur's first child, Pflanzen its second, and Hund
        // sits below Tiere.
        Assert.Equal(new[] { "Natur", "Pflanzen", "Tiere", "Hund" }, TelvoBexHost.Get(() => new[] { tree.Nodes[0].Text, tree.Nodes[0].Nodes[1].Text, tree.Nodes[0].Nodes[0].Text, tree.Nodes[0].Nodes[0].Nodes[0].Text }));
      }
      finally
      {
        server.Kill();
        // Switches the tool back to local files, so later thesaurus tests don't reach for the
        // stopped server.
        Run(() => C<RadioButton>(Open("mivenia_thesaurus"), "radioButtonUseLocalFile").Checked = true);
      }
    }

    // ---- transfer

    [Fact]
    public void TransferWithoutMarkedImagesOffersNoSending()
    {
      var transfer = Open("mivenia_transfer");
      // Refresh reads the current marks again. With no image marked, the mode tabs stay disabled.
      Run(() => Click(C<Button>(transfer, "btnRefresh")));
      Assert.StartsWith("Derzeit sind keine Bilder markiert.", TelvoBexHost.Get(() => C<Control>(transfer, "lblDescription").Text));
      Assert.False(TelvoBexHost.Get(() => C<Control>(transfer, "tabModes").Enabled));
    }

    [Fact]
    public void TransferUploadsByFtp()
    {
      int port = FreePort();
      var remote = Directory.CreateDirectory(Path.Combine(Tmp, "ftp")).FullName;
      // python3's pyftpdlib module serves remote on the loopback port for one user and password.
      // stderr is redirected, so its log stays out of the test output.
      var server = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p " + port + " -w -d " + remote + " -u tbx -P geheim") { UseShellExecute = false, RedirectStandardError = true });
      try
      {
        Thread.Sleep(1500);
        var image = Path.Combine(Tmp, "x5.jpg");
        File.WriteAllText(image, "bild");
        // The tool's FTP client is used directly, outside its panel, and disposed by using.
        using (var ftp = new com.mivenia.telvoBex.settingpanel.admin.tools.transfer.tools.FtpClient { Server = "127.0.0.1", Username = "tbx", Password = "geheim", Port = port })
        {
          ftp.Login();
          ftp.CreateDirectory("Urlaub");
          ftp.ChangeDir("Urlaub");
          ftp.Upload(image);
          // The listing of Urlaub holds only the uploaded name.
          Assert.Equal(new[] { "x5.jpg" }, ftp.GetFileList());
          ftp.Close();
        }
        // Reading the server's folder shows that the file's content arrived.
        Assert.Equal("bild", File.ReadAllText(Path.Combine(remote, "Urlaub", "x5.jpg")));
      }
      finally
      {
        server.Kill();
      }
    }

    [Fact]
    public void TransferSendsMail()
    {
      // a tiny SMTP responder on 127.0.0.1:25 (the port the mail client uses without SSL)
      var listener = new TcpListener(IPAddress.Loopback, 25);
      // Takes port 25 on loopback, so this test needs that port free.
      listener.Start();
      var received = new List<string>();
      // Serves one client. The responder answers 250 to every command except DATA and QUIT, and
      // after DATA it records lines up to the lone dot, so received holds both the commands and
      // the message text.
      var responder = new Thread(() =>
      {
        using (var client = listener.AcceptTcpClient())
        using (var stream = client.GetStream())
        {
          var reader = new StreamReader(stream);
          var writer = new StreamWriter(stream) { AutoFlush = true, NewLine = "\r\n" };
          writer.WriteLine("220 localhost");
          // The loop also ends when the client closes the connection.
          for (string line; (line = reader.ReadLine()) != null;)
          {
            received.Add(line);
            if (line == "DATA") { writer.WriteLine("354 weiter"); while ((line = reader.ReadLine()) != "." && line != null) received.Add(line); writer.WriteLine("250 ok"); }
            else if (line == "QUIT") { writer.WriteLine("221 bye"); break; }
            else writer.WriteLine("250 ok");
          }
        }
      });
      responder.Start();
      try
      {
        var image = Path.Combine(Tmp, "x6.jpg");
        File.WriteAllText(image, "bild");
        // as the transfer tool sets the mail client from its settings and sends one portion
        Email.Mailserver = "127.0.0.1";
        Email.UseSsl = false;
        Email.DefaultSenderEmailAddress = "archiv@localhost";
        Email.DefaultSenderName = "Archiv";
        Email.MaxEmailSizeInMb = 5;
        Email.MaxCountAttachments = 5;
        // Two addresses in one To field, separated by a semicolon, each become their own RCPT
        // command.
        var mail = new Email { Subject = "Bilder 1/1", To = "anna@example.org; bert@example.org", Body = "Hallo" };
        mail.AddAttachments(new List<string> { image });
        Assert.True(mail.Send());
        // Waits up to ten seconds for the responder to finish after QUIT.
        responder.Join(10000);
      }
      finally
      {
        listener.Stop();
      }
      Assert.Contains("RCPT TO:<anna@example.org>", received);
      Assert.Contains("RCPT TO:<bert@example.org>", received);
      Assert.Contains(received, l => l.StartsWith("Subject: Bilder 1/1"));
      // The attachment's name appears in the MIME headers of the message.
      Assert.Contains(received, l => l.Contains("name=x6.jpg"));
    }

    // ---- video: telvoBex started with the video panel's index and a file (Program.Main: "index file")

    static List<string> StartWith(string key, string param, params string[] controls)
    {
      // the domain stays loaded (see TelvoBexHost.StartApart)
      var domain = AppDomain.CreateDomain("telvoBex " + key, null, AppDomain.CurrentDomain.SetupInformation);
      // The new domain copies this domain's setup, and the program's static state starts fresh
      // inside it. DoCallBack takes a method without arguments, so key, parameter and control
      // names travel by SetData and GetData.
      domain.SetData("key", key);
      domain.SetData("param", param);
      domain.SetData("controls", controls);
      domain.DoCallBack(Apart);
      // The list of control texts that Apart stored.
      return (List<string>)domain.GetData("seen");
    }

    // In its own application domain: logged in as TelvoBexHost does, started with the panel's index and the parameter, shown
    // until the first control (a picture box) has an image; gives the controls' texts.
    static void Apart()
    {
      var d = AppDomain.CurrentDomain;
      // German culture, so the time label is formatted as the asserted text expects.
      Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("de-DE");
      com.mivenia.core.Core.ConnectToDb(TelvoBexHost.User, "geheim");
      DlgCfgManager.UserLogin = DlgCfgManager.LoggedOnUser = TelvoBexHost.User;
      DlgCfgManager.UserPassword = "geheim";
      DlgCfgManager.IsAuthenticated = true;
      DlgCfgManager.IsSuperuser = com.mivenia.core.Core.IsCurrentUserSuperUser;
      using (var main = new DlgCfgManager())
      using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
      {
        // The panel index is the position of key in the window's private table of panel keys,
        // combined with the parameter as a command line of index and file would give them.
        main.InitialTab(Array.IndexOf((string[])typeof(DlgCfgManager).GetField("_settingPanelConstantsTable", Any).GetValue(null), (string)d.GetData("key")));
        main.AdditionalParameter(0, (string)d.GetData("param"));
        // Every modal window is answered No at the next tick.
        timer.Tick += (s, e) => { foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList()) f.DialogResult = DialogResult.No; };
        timer.Start();
        main.Show();
        // CurrentDialog is not public and is read by reflection after Show.
        var panel = (Form)typeof(DlgCfgManager).GetProperty("CurrentDialog", Any).GetValue(main);
        var controls = ((string[])d.GetData("controls")).Select(n => panel.Controls.Find(n, true).Single()).ToList();
        // Pumps messages for up to 20 seconds until the picture box has an image.
        for (var end = DateTime.Now.AddSeconds(20); ((PictureBox)controls[0]).Image == null && DateTime.Now < end; Thread.Sleep(20)) Application.DoEvents();
        // Picture boxes give their image size as width x height, and other controls give their
        // text.
        d.SetData("seen", controls.Select(c => c is PictureBox p ? p.Image?.Width + "x" + p.Image?.Height : c.Text).ToList());
      }
    }

    // Cutting both ends (mode 4) a click drags the nearer edge of the selection, also with the position marker nearer
    // still. (elbeLio has the slider too, so telvoBex's is taken by name.)
    [Fact]
    public void VideoSliderDragsTheNearerEdgeWhenCuttingBothEnds()
    {
      // Created on its own, outside any window, from the main window's assembly.
      var slider = (UserControl)Activator.CreateInstance(typeof(DlgCfgManager).Assembly.GetType("com.mivenia.telvoBex.settingpanel.admin.tools.video.SelectionRangeSlider"));
      Func<string, PropertyInfo> p = name => slider.GetType().GetProperty(name);
      // The width is set before the values.
      slider.Width = 100;
      foreach (var set in new[] { "Maximum=100", "MoveMode=4", "SelectedMinimum=20", "SelectedMaximum=80", "Value=17" })
        p(set.Split('=')[0]).SetValue(slider, int.Parse(set.Split('=')[1]));
      // A left press at (15, 5) through the protected handler. With the selection 20..80 and the
      // marker at 17, the lower edge at 20 is nearer than 80, so it moves to 15 and the upper edge
      // stays at 80.
      typeof(Control).GetMethod("OnMouseDown", Any).Invoke(slider, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 15, 5, 0) });
      Assert.Equal(new object[] { 15, 80 }, new[] { p("SelectedMinimum").GetValue(slider), p("SelectedMaximum").GetValue(slider) });
    }

    [Fact]
    public void VideoOpensFileGivenAtStart()
    {
      var file = Path.Combine(Tmp, "film.mp4");
      // ffmpeg writes a 2-second 160x120 test pattern at 10 frames per second in yuv420p.
      Process.Start(new ProcessStartInfo("ffmpeg", "-y -loglevel error -f lavfi -i testsrc=duration=2:size=160x120:rate=10 -pix_fmt yuv420p " + file) { UseShellExecute = false }).WaitForExit();
      // pictureBoxPreview must come first, because Apart waits for the first control's image.
      var seen = StartWith("mivenia_video", file, "pictureBoxPreview", "labelCurrentTime");
      Assert.Equal(new[] { "160x120", "00:00:00:000" }, seen);
    }
  }
}
