/*
 * Modal single-choice dialog. A checked list is filled from trimmed strings, optionally sorted
 * newest first by a leading dd.MM.yyyy date, and checking one item unchecks all others.
 * SelectSingleOption builds and shows the dialog. On OK it returns the checked texts joined by
 * commas; otherwise it returns an empty string. KeyPreview, set in the designer, lets Return and
 * Escape act as the OK and Cancel links.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;

namespace com.mivenia.framework.common.ui
{
    public partial class DlgSelectOption : Form
    {
       private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgSelectOption));

        protected DlgSelectOption(IEnumerable<string> elements, string elementName, bool orderbyDate)
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();

                // add keydown event
                KeyDown += OnKeyDown;
                _lstElements.ItemCheck += OnItemCheck;
                _lstElements.IntegralHeight = false;

                // elementName fills both the hint label and the window title, so "Datei" gives the
                // title "Datei auswählen...".
                _lblInfo.Text = "Bitte wählen Sie ein " + elementName;
                Text = elementName + " auswählen...";

                var el = new List<string>();
                foreach (var element in elements)
                {
                    // Items are trimmed once here, so the later Trim calls leave them unchanged.
                    el.Add(element.Trim());
                }

                if (orderbyDate)
                {
                    // Sorting expects every item to start with a ten-character date in dd.MM.yyyy
                    // form. If any item is shorter or does not parse, the whole list falls back to
                    // input order. ToList finishes the sort before any item is added, so a parse
                    // failure leaves no partial list.
                    try
                    {
                        foreach (
                            var item in
                                el.OrderByDescending(
                                    x =>
                                    (DateTime.ParseExact(x.Substring(0, 10), "dd.MM.yyyy",
                                                         System.Globalization.CultureInfo.InvariantCulture)))
                                    .ToList())
                        {
                            _lstElements.Items.Add(item.Trim());
                        }
                    }
                    catch (Exception)
                    {
                        foreach (
                            var item in el)
                        {
                            _lstElements.Items.Add(item.Trim());
                        }
                    }
                }
                else
                {
                    foreach (
                        var item in el)
                    {
                        _lstElements.Items.Add(item.Trim());
                    }
                }
            }
        }

        private void OnItemCheck(object sender, ItemCheckEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Only a new check matters, and unchecking passes straight through. The handler
                // detaches itself while clearing the other items, because SetItemCheckState raises
                // ItemCheck again, and reattaches afterwards.
                if (e.NewValue != CheckState.Checked) return;
                _lstElements.ItemCheck -= OnItemCheck;
                for (int i = 0; i <= _lstElements.Items.Count - 1; i++)
                {
                    if (i == e.Index) continue;
                    _lstElements.SetItemCheckState(i, CheckState.Unchecked);
                }
                _lstElements.ItemCheck += OnItemCheck;
            }
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Passing null event args works because both link handlers ignore their arguments.
                if (e.KeyCode == Keys.Escape) OnCancelLinkClicked(this, null);
                if (e.KeyCode == Keys.Return) OnOkLinkClicked(this, null);
            }
        }

        public IEnumerable<string> CheckedItems
        {
            get
            {
                // Both item lists are lazy and read check states when enumerated. Items in the
                // Indeterminate state appear in neither list.
                for (int i = 0; i < _lstElements.Items.Count; i++)
                {
                    if (_lstElements.GetItemCheckState(i) != CheckState.Checked) continue;
                    yield return _lstElements.GetItemText(_lstElements.Items[i]);
                }
            }
        }

        public IEnumerable<string> UncheckedItems
        {
            get
            {
                for (int i = 0; i < _lstElements.Items.Count; i++)
                {
                    if (_lstElements.GetItemCheckState(i) != CheckState.Unchecked) continue;
                    yield return _lstElements.GetItemText(_lstElements.Items[i]);
                }
            }
        }

        public override sealed string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        public static string SelectSingleOption(string[] items, string elementName, bool orderbyDate = false)
        {
            using (LogManager.GetTracer(Logger))
            {
                var dialog = new DlgSelectOption(items, elementName, orderbyDate);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Because OnItemCheck keeps at most one item checked, the join yields one
                    // text, or an empty string if OK is pressed with nothing checked.
                    var elements = dialog.CheckedItems.ToArray();
                    return string.Join(",", elements);
                }
                return string.Empty;
            }
        }

        private void OnCancelLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void OnOkLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
