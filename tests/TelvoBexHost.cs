using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework.common;
using com.mivenia.telvoBex;
using com.mivenia.telvoBex.dialogmanagement;
using Xunit;
using Application = System.Windows.Forms.Application;
using Assert = Xunit.Assert;
using Timer = System.Windows.Forms.Timer;

namespace Tests
{
  // All telvoBex test classes join this collection, so one test at a time works with the main window.
  [CollectionDefinition("telvoBex")]
  public class TelvoBexCollection { }

  // telvoBex's main window, started once per test process behind the login (the login itself stops under Mono at the
  // engine version check, see README): the DB is connected through the picdb stand-in and the login state set as
  // DlgCfgManager.Authenticate does; then it starts as Program.Main does without arguments (InitialTab(0): splash, all
  // 56 panels preloaded, Cockpit home), in the German culture the program is written for, on a thread of its own that
  // then runs the message loop. Work with the window only inside Answering/Get (they run there, on that thread).
  internal static class TelvoBexHost
  {
    public const string User = "ADMIN";
    static DlgCfgManager _main;

    // messages the start showed (registry migration question …)
    public static List<string> StartMessages { get; private set; }

    // exceptions that reached the message loop (Program.Main ends the program on them)
    public static readonly List<Exception> Errors = new List<Exception>();

    // when set, sees each modal window before Answering answers it
    public static Action<Form> Look;

    public static DlgCfgManager Main
    {
      get
      {
        lock (Errors)
        {
          if (_main == null)
          {
            var started = new ManualResetEvent(false);
            var ui = new Thread(() =>
            {
              try { _main = Start(0); }
              catch (Exception e) { Errors.Add(e); }
              started.Set();
              Application.Run();
            }) { IsBackground = true, Name = "telvoBex" };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            started.WaitOne();
            Assert.True(_main != null && Errors.Count == 0, "telvoBex did not start: " + Errors.FirstOrDefault());
          }
        }
        return _main;
      }
    }

    // Runs job on the main window's thread; the modal windows it opens (message boxes, pickers) get the answers in turn
    // (the last one repeats, none = OK); a file dialog gets fileName typed in and accepted. Returns caption and texts of
    // each window, in the order they came.
    public static List<string> Answering(Action job, string fileName = null, params DialogResult[] answers) =>
      (List<string>)Main.Invoke(new Func<List<string>>(() => Answer(job, fileName, answers)));

    // Reads (or does) read on the main window's thread; a modal window it opens is answered OK.
    public static T Get<T>(Func<T> read)
    {
      var value = default(T);
      Answering(() => value = read());
      return value;
    }

    // The main window's tool/status bar item of that name.
    public static ToolStripItem Item(string name) => All(Main).OfType<ToolStrip>().SelectMany(s => Items(s.Items)).FirstOrDefault(i => i.Name == name);

    // Clicks the main window's tool/status bar item or button of that name (inside Answering).
    public static void Click(string name)
    {
      var item = Item(name);
      if (item != null) item.PerformClick();
      else ((Button)Main.Controls.Find(name, true).Single()).PerformClick();
    }

    // Starts the main window once more in an application domain of its own (own statics) with the command-line index tab,
    // as Program.Main hands it on; returns the start's messages, then the panel shown, then the tree's keys.
    // Such domains stay loaded: under Mono, after an unload the main window's next native calls can end the test process
    // at a runtime assertion (mono_class_from_mono_type_internal).
    public static List<string> StartApart(int tab)
    {
      var domain = AppDomain.CreateDomain("telvoBex " + tab, null, AppDomain.CurrentDomain.SetupInformation);
      domain.SetData("tab", tab);
      domain.DoCallBack(Apart);
      return (List<string>)domain.GetData("seen");
    }

    static void Apart()
    {
      using (var main = Start((int)AppDomain.CurrentDomain.GetData("tab")))
      {
        StartMessages.Add(Dialogmanager.Instanz.Current);
        StartMessages.Add(string.Join(",", Nodes(All(main).OfType<TreeView>().First().Nodes).Select(n => n.Name)));
        StartMessages.AddRange(Errors.Select(e => e.ToString()));
        AppDomain.CurrentDomain.SetData("seen", StartMessages);
      }
    }

    static DlgCfgManager Start(int tab)
    {
      Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
      Converter.SetCulture(Thread.CurrentThread.CurrentCulture);
      Application.ThreadException += (s, e) => Errors.Add(e.Exception);
      Assert.True(Core.ConnectToDb(User, "geheim"));
      DlgCfgManager.UserLogin = User;
      DlgCfgManager.UserPassword = "geheim";
      DlgCfgManager.IsAuthenticated = true;
      DlgCfgManager.LoggedOnUser = User;
      DlgCfgManager.IsSuperuser = Core.IsCurrentUserSuperUser;
      var main = new DlgCfgManager();
      main.InitialTab(tab);
      // the pointer rests outside the window, so no control's tooltip pops up while the tests work
      Cursor.Position = new System.Drawing.Point(0, Screen.PrimaryScreen.Bounds.Bottom - 1);
      StartMessages = Answer(() => { main.Show(); Application.DoEvents(); }, null);
      return main;
    }

    static List<string> Answer(Action job, string fileName, params DialogResult[] answers)
    {
      var seen = new List<string>();
      var answered = new HashSet<Form>();
      using (var timer = new Timer { Interval = 100 })
      {
        timer.Tick += (s, e) =>
        {
          foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && answered.Add(f)).ToList())
          {
            Look?.Invoke(form);
            seen.Add(form.Text + ": " + string.Join(" ", All(form).Select(c => c.Text).Where(t => !string.IsNullOrWhiteSpace(t))));
            var name = All(form).LastOrDefault(c => c.GetType() == typeof(ComboBox));
            if (fileName != null && name != null && form.AcceptButton is Button accept)
            {
              name.Text = fileName;
              form.BeginInvoke((Action)accept.PerformClick);
            }
            else
              form.DialogResult = answers.Length == 0 ? DialogResult.OK : answers[Math.Min(seen.Count, answers.Length) - 1];
          }
        };
        timer.Start();
        job();
        Application.DoEvents();
      }
      return seen;
    }

    static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items) =>
      items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripDropDownItem d ? Items(d.DropDownItems) : Enumerable.Empty<ToolStripItem>()));

    static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));

    // the control's controls and theirs, all the way down
    internal static IEnumerable<Control> All(Control control) => control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
  }
}
