/*
 * Exercises Windows Forms helpers: grid sorting with a registered per-column comparer, suppressed
 * and stored message-box answers, message text with braced links, form suspension, delayed
 * callbacks, a date field, dialog-hierarchy lookups of services and commands, a registry-backed
 * recent-files menu and a cascading tri-state tree. Each test builds its own controls and
 * managers. The grid formatter and the message box are reached through static members, so their
 * registrations are shared across tests rather than belonging to one test. The keyboard test
 * drives a real dialog through an external xdotool process, so it needs a visible desktop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using com.mivenia.framework.common;
using com.mivenia.framework.common.services.interfaces;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.date;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.framework.gui.command;
using com.mivenia.framework.gui.controls.helper;
using com.mivenia.framework.gui.dialog;
using com.mivenia.framework.gui.service;
using com.mivenia.framework.gui.service.interfaces;
using Microsoft.Win32;
using Xunit;
using Assert = Xunit.Assert;

namespace Tests
{
    public class UiTests
    {
        /// <summary>
        /// Row type bound to the test grid. Both properties are strings, so a numeric order for
        /// SizeBytes can only come from the registered sort method, not from the values' own
        /// comparison.
        /// </summary>
        public class FileRow
        {
            public string Name { get; set; }
            public string SizeBytes { get; set; }
        }

        /// <summary>
        /// Concrete subclass that only makes DefaultCommandManager constructible with a hierarchy.
        /// It adds no behavior.
        /// </summary>
        private class Commands : DefaultCommandManager
        {
            public Commands(IHierarchyProvider hierarchy) : base(hierarchy) { }
        }

        /// <summary>
        /// Implementation of IDialogService with no members, used only as the type key for
        /// registering and finding a service.
        /// </summary>
        private class Notepad : IDialogService { }

        /// <summary>
        /// Builds a grid whose first column binds SizeBytes and whose second binds Name, then binds
        /// a sortable list where each row's name is "f" plus its size, e.g. "10" gives (10, f10).
        /// The BindingContext is set because the grid never sits on a form, and data binding needs
        /// one to create rows.
        /// </summary>
        private static DataGridView Grid(params string[] sizes)
        {
            var grid = new DataGridView { BindingContext = new BindingContext() };
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "SizeBytes" });
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Name" });
            GridFormatter.ApplyDefaultGridStyle(grid);
            grid.DataSource = SortableBindingList<FileRow>.GetList(sizes.Select(s => new FileRow { SizeBytes = s, Name = "f" + s }));
            return grid;
        }

        /// <summary>
        /// Reads one property from each row's bound item in the current display order, which is
        /// what the sort assertions compare.
        /// </summary>
        private static string[] Column(DataGridView grid, Func<FileRow, string> value) =>
            grid.Rows.Cast<DataGridViewRow>().Select(r => value((FileRow)r.DataBoundItem)).ToArray();

        [Fact]
        public void GridSortsRegisteredColumnNumericallyWithEmptyFirst()
        {
            // Registration is keyed by list type and property name, so it applies to the grid
            // built next. Compared as text, "10" would sort before "2".
            GridFormatter.RegisterSortMethod(typeof(SortableBindingList<FileRow>), "SizeBytes", GridFormatter.CustomSortMethod.SortIntegers);
            var grid = Grid("10", "", "2", "33");

            // Ascending expects empty, 2, 10, 33. Descending expects 33, 10, 2 but still puts the
            // empty value on top, so empty cells come first in either direction.
            grid.Sort(grid.Columns[0], ListSortDirection.Ascending);
            Assert.Equal(new[] { "", "2", "10", "33" }, Column(grid, r => r.SizeBytes));
            grid.Sort(grid.Columns[0], ListSortDirection.Descending);
            Assert.Equal(new[] { "", "33", "10", "2" }, Column(grid, r => r.SizeBytes));
        }

        [Fact]
        public void GridSortsOtherColumnsByTheirValues()
        {
            // The integer comparer is registered for SizeBytes only, so sorting Name must not use
            // it.
            GridFormatter.RegisterSortMethod(typeof(SortableBindingList<FileRow>), "SizeBytes", GridFormatter.CustomSortMethod.SortIntegers);
            var grid = Grid("10", "2", "33");

            // Compared character by character, "f33" > "f2" > "f10", which confirms that Name is
            // not compared numerically.
            grid.Sort(grid.Columns[1], ListSortDirection.Descending);
            Assert.Equal(new[] { "f33", "f2", "f10" }, Column(grid, r => r.Name));
        }

        [Fact]
        public void SuppressedAnswerIsStoredLoadedAndGivenWithoutDialog()
        {
            // A fresh name under the temp folder keeps runs from reading each other's stored
            // answers.
            var file = Path.Combine(Path.GetTempPath(), "mivenia-tests-" + Guid.NewGuid().ToString("N"));
            const string caption = "Löschen?", text = "Datei löschen?\nSie ist dann weg.";
            XMessageBox.SuppressMessage(caption, text, MessageResult.No, MessageBoxButtons.YesNo, "Question");
            // Storing and then unsuppressing means any answer found later must come from the file,
            // not from memory. The check right after unsuppressing confirms that nothing is left
            // in memory.
            XMessageBox.StoreSuppressedMessages(file);
            XMessageBox.UnSuppressMessage(caption, text);
            Assert.False(XMessageBox.GetDialogResultOfSuppressedMessage(caption, text, out _));

            XMessageBox.LoadSuppressedMessages(file);
            File.Delete(file);
            Assert.True(XMessageBox.GetDialogResultOfSuppressedMessage(caption, text, out _));
            // With the loaded answer in place, Show returns the stored No instead of waiting for a
            // click.
            Assert.Equal(DialogResult.No, XMessageBox.Show(text, caption, MessageBoxButtons.YesNo));
            // The stored entry keeps the caption as its topic and only the text before the first
            // line break as its message.
            Assert.Equal("Datei löschen?", XMessageBox.SuppressedMessages.Single(m => m.Topic == caption).Message);
        }

        [Fact]
        public void AnswerChosenAgainAfterShowAgainIsStored()
        {
            var file = Path.Combine(Path.GetTempPath(), "mivenia-tests-" + Guid.NewGuid().ToString("N"));
            const string caption = "Verschieben?", text = "Datei verschieben?";
            // Suppressing with No, showing the box again and re-suppressing with Yes must replace
            // the first answer.
            XMessageBox.SuppressMessage(caption, text, MessageResult.No, MessageBoxButtons.YesNo, "Question");
            XMessageBox.UnSuppressMessage(caption, text);
            XMessageBox.ReSuppressMessage(caption, text, MessageResult.Yes);
            XMessageBox.StoreSuppressedMessages(file);
            // Clearing the entry before loading makes the result depend only on what was written
            // to the file.
            XMessageBox.UnSuppressMessage(caption, text);

            XMessageBox.LoadSuppressedMessages(file);
            File.Delete(file);
            Assert.Equal(MessageResult.Yes, XMessageBox.GetMessageResult(caption, text));
            // Removes the loaded entry so the shared message-box state does not keep it.
            XMessageBox.UnSuppressMessage(caption, text);
        }

        [Fact]
        public void ReturnAnswersTheDefaultButtonOfATwoButtonBox()
        {
            // Read by the key thread on every loop pass. It is cleared once Show has returned,
            // which ends the key loop.
            var shown = true;
            // Keys are sent from a second thread because Show blocks the test thread until the box
            // closes.
            var keys = new System.Threading.Thread(() =>
            {
                // keys only count once the box is on screen (a busy machine may take a while to show it)
                using (var box = System.Diagnostics.Process.Start("xdotool", "search --sync --onlyvisible --name Frage"))
                    if (!box.WaitForExit(30000)) box.Kill();
                // Tries 0 to 7 send Return, one every 0.7 seconds, so Return is tried for about
                // 5.6 seconds before "n" is sent from try 8 on.
                for (var i = 0; shown; i++)
                {
                    System.Threading.Thread.Sleep(700);
                    // after some tries the box is answered with its "No" shortcut, so a box that ignores Return fails the test
                    if (shown) System.Diagnostics.Process.Start("xdotool", i < 8 ? "key Return" : "key n").WaitForExit();
                }
            });
            keys.Start();
            // Yes is the first of the two buttons, so getting Yes back shows that Return pressed
            // that button.
            var answer = XMessageBox.Show("Weiter?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            shown = false;
            Assert.Equal(DialogResult.Yes, answer);
        }

        [Fact]
        public void MessageWithAddressBeforeBracedLinkKeepsItsText()
        {
            // The braces are removed from the shown text, while the web address earlier in the
            // same message stays as written.
            using (var form = XMessageBox.Create("Siehe http://www.mivenia.de oder die {Einstellungen} dazu."))
                Assert.Equal("Siehe http://www.mivenia.de oder die Einstellungen dazu.", form.MessageText);
        }

        [Fact]
        public void FailedLinkCallbackShowsTheMessageAgain()
        {
            // Handler that always throws, to check that the box still works after a failing link
            // callback.
            XMessageBox.MessageBoxLinkCLickedEvent fail = (address, args) => throw new InvalidOperationException(address);
            XMessageBox.LinkClicked += fail;
            var form = XMessageBox.Create("Siehe die {Einstellungen} dazu.");
            try
            {
                ((Form)form).Show();
                // Searches nested controls by name. Single fails if the message control is missing
                // or appears more than once.
                var text = form.Controls.Find("_richTextBoxMessage", true).Single();
                // OnLinkClicked is protected, so reflection calls it to raise LinkClicked the way
                // a user click would.
                typeof(RichTextBox).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(text, new object[] { new LinkClickedEventArgs("Einstellungen") });
                // The form must still be visible after the handler threw.
                Assert.True(form.Visible);
            }
            finally
            {
                // LinkClicked is reached through the type, so the handler is detached here to keep
                // it from firing in later tests.
                XMessageBox.LinkClicked -= fail;
                form.Close();
                form.Dispose();
            }
        }

        [Fact]
        public void SuspensionKeepsOnlyTheCancelButtonUsable()
        {
            var form = new Form();
            var group = new GroupBox();
            var cancel = new Button();
            var text = new TextBox();
            // The cancel button shares a group box with the text box, so suspension must reach
            // nested controls and still leave the given button enabled.
            group.Controls.Add(cancel);
            group.Controls.Add(text);
            form.Controls.Add(group);
            // Disposing the returned object ends the suspension, and the check after the block
            // shows the text box enabled again.
            using (Suspender.ShowSandTimerAndSuspend(form, cancel))
            {
                Assert.True(cancel.Enabled);
                Assert.False(text.Enabled);
            }
            Assert.True(text.Enabled);
        }

        [Fact]
        public void EachDelayedCallbackRunsOnce()
        {
            var calls = new System.Collections.Generic.List<string>();
            // Both callbacks use the same delay. The loop below pumps messages for one second so
            // timer-driven callbacks can run on this thread.
            DelayedCommand.CallMeBack(50, () => calls.Add("Fortschritt"));
            DelayedCommand.CallMeBack(50, () => calls.Add("Tipps"));
            var end = DateTime.Now.AddSeconds(1);
            while (DateTime.Now < end)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            // Sorting first leaves the order between the two callbacks unchecked. The exact
            // two-item list shows that each ran and neither ran twice.
            Assert.Equal(new[] { "Fortschritt", "Tipps" }, calls.OrderBy(c => c));
        }

        [Fact]
        public void DateControlReadsPartialDateAndKeepsWrongText()
        {
            var date = new DateControl();
            // "5 1980" is read as month and year and stored in the description as year, "#",
            // month.
            date.Control.Text = "5 1980";
            Assert.False(date.HasSyntaxError);
            Assert.Equal("1980#5", date.Description);

            // Month 13 is a syntax error, yet Content keeps the typed text instead of clearing it.
            date.Control.Text = "13 1980";
            Assert.True(date.HasSyntaxError);
            Assert.Equal("13 1980", date.Content);
        }

        [Fact]
        public void DateControlChangeStateFollowsEditAndUndo()
        {
            var culture = Converter.MyCultureInfo;
            // German culture is set for parsing, and the prior culture is restored in finally so
            // later tests are not affected.
            Converter.SetCulture(new CultureInfo("de-DE"));
            try
            {
                var date = new DateControl { Description = "1980#5" };
                // Exactly one change state is expected. It is enabled after the initial value,
                // disabled after a different value, and Undo restores the first value and enables
                // it again.
                var state = date.ChangeStates().Single();
                Assert.True(state.IsEnabled);

                date.Description = "1981";
                Assert.False(state.IsEnabled);
                state.Undo();
                Assert.Equal("1980#5", date.Description);
                Assert.True(state.IsEnabled);
            }
            finally
            {
                Converter.SetCulture(culture);
            }
        }

        [Fact]
        public void PageFindsServiceAndCommandOfItsMainDialog()
        {
            var hierarchy = new DefaultHierarchyManager();
            var services = new DefaultDialogServiceManager(hierarchy);
            var commands = new Commands(hierarchy);
            var main = new DialogBase();
            var page = new DialogBase();
            main.Controls.Add(page);
            // Both the service manager and the command manager consult this root-to-child link
            // between the two dialog ids.
            hierarchy.AddRoot(main.Id);
            hierarchy.AddChild(main.Id, page.Id);
            var notepad = new Notepad();
            // Registered on main only, so a lookup from page must walk up to find it, while the
            // direct check on page fails.
            services.RegisterService(main.Id, notepad);
            var save = new Command("Speichern");
            var saved = 0;
            save.ExecuteAction += (sender, e) => saved++;
            commands.RegisterCommand(main.Id, save);

            Assert.Same(notepad, services.FindServiceInHierarchy<Notepad>(page.Id));
            Assert.True(services.HasServiceInHierarchy<Notepad>(page.Id));
            Assert.False(services.HasServiceDirect<Notepad>(page.Id));
            new DialogManagerBase().CurrentDialog = page;
            // The command is looked up from page, the dialog just made current, and resolved up to
            // main where it is registered.
            commands.GetCommandOfCurrentDialog("Speichern").Execute();
            // After disabling, Execute must not run the action, so the counter stays at one.
            save.Status = CommandStatus.Disabled;
            save.Execute();
            Assert.Equal(1, saved);
            Assert.Same(main, page.ComplexParent);
        }

        [Fact]
        public void RegistrationHandlerFindsTheAnnouncedDialogService()
        {
            var hierarchy = new DefaultHierarchyManager();
            var services = new DefaultDialogServiceManager(hierarchy);
            var main = new Id();
            hierarchy.AddRoot(main);
            var found = new List<bool>();
            // The handler queries the registry at notification time. The single true shows that
            // the event fires after the service is stored, and fires only for the registration
            // that succeeds.
            services.ServiceRegisteredEvent += name => found.Add(services.HasServiceDirect<Notepad>(main));
            services.RegisterService(main, new Notepad());
            // An id that was never added to the hierarchy is rejected with ArgumentException.
            Assert.Throws<ArgumentException>(() => services.RegisterService(new Id(), new Notepad()));
            Assert.Equal(new[] { true }, found);
        }

        [Fact]
        public void LookupsDoNotReachChildrenOrRemovedNodes()
        {
            var hierarchy = new DefaultHierarchyManager();
            var services = new DefaultDialogServiceManager(hierarchy);
            var commands = new Commands(hierarchy);
            Id main = new Id(), page = new Id();
            hierarchy.AddRoot(main);
            hierarchy.AddChild(main, page);
            // Service and command sit on the child, and lookups from the root must not search
            // downward.
            services.RegisterService(page, new Notepad());
            commands.RegisterCommand(page, new Command("Drucken"));

            Assert.False(services.HasServiceInHierarchy<Notepad>(main));
            Assert.Throws<ArgumentException>(() => commands.FindCommandInHierarchy(main, "Drucken"));
            // After removal, page is unknown to the hierarchy: finding from it and registering on
            // it both throw.
            hierarchy.RemoveChild(main, page);
            Assert.Throws<ArgumentException>(() => services.FindServiceInHierarchy<Notepad>(page));
            Assert.Throws<ArgumentException>(() => services.RegisterService(page, new Notepad()));
        }

        [Fact]
        public void RecentFilesKeepOrderLimitAndRegistry()
        {
            // Random registry path under the current user, so this test's list is isolated and can
            // be deleted afterwards.
            var key = @"Software\mivenia-tests\" + Guid.NewGuid().ToString("N");
            // Every menu built here shares the key and a limit of three entries, and clicking an
            // entry does nothing.
            MruStripMenuInline Menu(ToolStripMenuItem file, ToolStripMenuItem none) =>
                new MruStripMenuInline(file, none, (number, name) => { }, key, 3);
            var fileMenu = new ToolStripMenuItem();
            var placeholder = new ToolStripMenuItem("(keine)");
            fileMenu.DropDownItems.AddRange(new ToolStripItem[] { new ToolStripMenuItem("Öffnen"), placeholder });
            var recent = Menu(fileMenu, placeholder);
            // Trace: a; b,a; c,b,a; the repeated a moves to the front giving a,c,b; then d,a,c
            // once the limit drops the oldest entry.
            foreach (var name in new[] { "a.pcp", "b.pcp", "c.pcp", "a.pcp", "d.pcp" }) recent.MakeMostRecent(name);

            string[] Names(IRecentItems items) => items.GetMenuItems().Cast<MruStripMenu.MruMenuItem>().Select(i => i.Filename).ToArray();
            Assert.Equal(new[] { "d.pcp", "a.pcp", "c.pcp" }, Names(recent));
            // The placeholder leaves the menu once there are entries.
            Assert.False(fileMenu.DropDownItems.Contains(placeholder));
            var otherMenu = new ToolStripMenuItem();
            var otherPlaceholder = new ToolStripMenuItem("(keine)");
            otherMenu.DropDownItems.Add(otherPlaceholder);
            // A second menu on the same key reads the stored list back in the same order.
            Assert.Equal(new[] { "d.pcp", "a.pcp", "c.pcp" }, Names(Menu(otherMenu, otherPlaceholder)));

            // Removing every entry must leave MostRecent null and put the placeholder back after
            // the first item.
            foreach (var name in Names(recent)) recent.Remove(name);
            Registry.CurrentUser.DeleteSubKeyTree(key);
            Assert.Null(recent.MostRecent);
            Assert.Equal(new ToolStripItem[] { fileMenu.DropDownItems[0], placeholder }, fileMenu.DropDownItems.Cast<ToolStripItem>());
        }

        [Fact]
        public void TriStateTreeCascadesChecks()
        {
            var tree = new TriStateTreeview { CheckBoxes = true };
            var group = tree.Nodes.Add(":KI-Natur");
            var lake = group.Nodes.Add("See");
            var forest = group.Nodes.Add("Wald");

            // Checking one of two children leaves the parent unchecked, checking both checks it,
            // and unchecking the parent clears all children.
            lake.Checked = true;
            Assert.False(group.Checked);
            forest.Checked = true;
            Assert.True(group.Checked);
            group.Checked = false;
            Assert.False(lake.Checked || forest.Checked);
        }
    }
}
