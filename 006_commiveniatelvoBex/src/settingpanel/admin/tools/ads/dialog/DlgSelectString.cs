/*
 * Shows a modal list of strings in which the user checks one or several entries.
 * SelectSingleString and SelectMultipleStrings build the form with a caption, the source values
 * and the selection mode, then show it. Load starts a background worker that loads the strings
 * while a wait label covers the list. Its DoWork hands every control change to the UI thread
 * through Invoke, and its completion handler reveals the list and reports any error. The select
 * button is enabled only while at least one entry is checked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.ads.dialog
{
    public partial class DlgSelectString : Form
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgSelectString));
        /// <summary>
        /// Left unevaluated until the worker runs, so a lazy sequence is enumerated on the worker
        /// thread.
        /// </summary>
        private readonly IEnumerable<string> _values;
        private readonly bool _singleSelection;
        private readonly BackgroundWorker _workerThread = new BackgroundWorker();

        protected DlgSelectString(string caption, IEnumerable<string> values, bool singleSelection)
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();
                Text = caption;
                Load += OnLoad;
                _values = values;
                _singleSelection = singleSelection;
                // In single mode a click only selects a row, and LstSelectedIndexChanged then sets
                // the checks from that selection.
                _lst.CheckOnClick = !_singleSelection;
                // Sorting places the entries in alphabetical order whatever order the source has.
                _lst.Sorted = true;
            }
        }

        private void WorkerThreadCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _lblPleaseWait.Visible = false;
                _lst.Visible = true;
                // An exception thrown in WorkerThreadWork arrives here as e.Error and its message
                // is shown. The list is made visible either way, possibly only partly filled.
                if (e.Error != null)
                {
                    MessageBox.Show(this, e.Error.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void WorkerThreadWork(object sender, DoWorkEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // DoWork runs off the UI thread, and controls may only be changed on the thread
                // that created them, so the change goes through Invoke.
                Invoke((MethodInvoker)delegate
                {
                    _lblPleaseWait.Visible = true;
                    _lst.Visible = false;
                });

                // Copying here runs the source enumeration in the background; the copied list is
                // then added in one UI-thread call.
                var values = _values.ToList();
                Invoke((MethodInvoker)delegate
                {
                    foreach (var value in values)
                    {
                        // Skips duplicates: the source ["b","a","b"] gives the two entries a and
                        // b.
                        if (!_lst.Items.Contains(value))
                        {
                            _lst.Items.Add(value);
                        }
                    }
                });
            }
        }

        private void OnLoad(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _btnCheckAll.Visible = !_singleSelection;
                _btnCheckNone.Visible = !_singleSelection;

                _workerThread.WorkerSupportsCancellation = true;
                _workerThread.WorkerReportsProgress = false;

                // Removing before adding keeps each handler attached once even if Load is raised
                // again; removing a handler that is not attached does nothing.
                _workerThread.RunWorkerCompleted -= WorkerThreadCompleted;
                _workerThread.RunWorkerCompleted += WorkerThreadCompleted;

                _workerThread.DoWork -= WorkerThreadWork;
                _workerThread.DoWork += WorkerThreadWork;

                _workerThread.RunWorkerAsync();
            }
        }

        public IEnumerable<string> SelectedItems
        {
            get
            {
                foreach (var o in _lst.CheckedItems)
                {
                    yield return o.ToString();
                }
            }
        }

        public string SelectedItem
        {
            // Returns the first checked entry, or the empty string when nothing is checked.
            get { return _lst.CheckedItems.Count != 0 ? _lst.CheckedItems[0].ToString() : string.Empty; }
        }

        /// <summary>
        /// Window Caption
        /// </summary>
        public sealed override string Text
        {
            // Sealed so the assignment in the constructor cannot reach a derived override; both
            // accessors only forward to the base form.
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        public static bool SelectSingleString(string caption, IEnumerable<string> values, out string selection)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The out value starts empty, so it is also set when the user cancels.
                selection = string.Empty;
                var dlg = new DlgSelectString(caption, values, true);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    selection = dlg.SelectedItem;
                    return true;
                }
                return false;
            }
        }

        public static bool SelectMultipleStrings(string caption, IEnumerable<string> values, out List<string> selection)
        {
            using (LogManager.GetTracer(Logger))
            {
                selection = new List<string>();
                var dlg = new DlgSelectString(caption, values, false);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The items are copied into the list before returning, so the result no longer
                    // depends on the dialog.
                    foreach (var s in dlg.SelectedItems)
                    {
                        selection.Add(s);
                    }
                    return true;
                }
                return false;
            }
        }

        private void BtnCancelClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        private void BtnSelectClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void LstSelectedIndexChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_singleSelection)
                {
                    // Single mode applies CheckNone and then CheckSelected on every selection
                    // change, so the checks follow the selection rather than the clicks.
                    CheckedListboxHelper.CheckNone(_lst);
                    CheckedListboxHelper.CheckSelected(_lst);
                }
                EnableSelect();
            }
        }

        private void EnableSelect()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Zero checked entries keep the select button disabled, which matches its designer
                // default.
                _btnSelect.Enabled = _lst.CheckedItems.Count > 0;
            }
        }

        private void BtnCheckAllClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                CheckedListboxHelper.CheckAll(_lst);
                EnableSelect();
            }
        }

        private void BtnCheckNoneClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                CheckedListboxHelper.CheckNone(_lst);
                EnableSelect();
            }
        }
    }
}
