/*
 * Shows a modal dialog that lists strings with checkboxes and returns the checked ones. A caller
 * enumerates SelectItems, which builds the private form, shows it, stores the result in
 * LastResult, and yields the checked strings only if the OK link closed the form. Inside the form,
 * the list and the all and none buttons keep a "checked/total selektiert" label current. Escape or
 * the cancel link close the form with Cancel. Tooltips and the Escape handler are set up when the
 * form loads.
 */
using System.Windows.Forms;
using com.mivenia.framework.common.logging;
using com.mivenia.telvoBex.Properties;
using System.Collections.Generic;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.audit
{
   public partial class DlgSelectItem : Form
   {
      private static readonly ILog Logger = LogManager.GetLogger(typeof (DlgSelectItem));

      /// <summary>
      /// Set each time an enumeration of SelectItems shows the dialog, so it only holds this
      /// dialog's result once the returned sequence has started to be enumerated.
      /// </summary>
      public static DialogResult LastResult { get; private set; }

      /// <summary>
      /// Because this is an iterator, calling it does nothing until enumeration begins, and only
      /// then does the dialog appear. The list is sorted, so checked strings come back in sorted
      /// order rather than in the order they were given.
      /// </summary>
      public static IEnumerable<string> SelectItems(string caption, string message, List<string> lstItems)
      {
         using (var tracer = LogManager.GetTracer(Logger))
         {
            var dlg = new DlgSelectItem(caption, message, lstItems);
            LastResult = dlg.ShowDialog();

            // Closing by cancel link, Escape or the window's close button yields an empty
            // sequence.
            if (LastResult != DialogResult.OK)
               yield break;

            // return only checked item
            foreach (string str in dlg._lstItems.Items)
            {
               // The string is mapped back to its position because the check state can only be
               // read by index.
               int index = dlg._lstItems.Items.IndexOf(str);
               if (dlg._lstItems.GetItemChecked(index))
                  yield return str;
            }
         }
      }

      private readonly ToolTip _formToolTip = new ToolTip();

      private DlgSelectItem(string caption, string message, IEnumerable<string> lstItems)
      {
         using (LogManager.GetTracer(Logger))
         {
            InitializeComponent();
            Text = caption;

            _grpItems.Text = message;

            foreach (string str in lstItems)
            {
               // Since the list is sorted, Add returns the position where the string landed, which
               // need not match the loop count.
               int index = _lstItems.Items.Add(str);
               _lstItems.SetItemChecked(index, false);
            }
            // The argument order puts the checked count first, so with five items the label shows
            // "0/5 selektiert".
            _lblCountItems.Text = string.Format("{1}/{0} selektiert", _lstItems.Items.Count, CountSelected);
         }
      }

      /// <summary>
      /// Sealed so that assigning Text in the constructor cannot reach a derived override.
      /// </summary>
      public sealed override string Text
      {
         get { return base.Text; }
         set { base.Text = value; }
      }

      void OnKeyDown(object sender, KeyEventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            if (e.KeyCode != Keys.Escape)
               return;
            DialogResult = DialogResult.Cancel;
            Close();
         }
      }

      void OnLoad(object sender, System.EventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            _formToolTip.ShowAlways = true;
            UpdateTooltips();
            // KeyPreview is on, so this handler sees Escape even while the list has focus.
            KeyDown += OnKeyDown;
         }
      }

      private void UpdateTooltips()
      {
         using (LogManager.GetTracer(Logger))
         {
            // Starts from an empty tooltip set, so only these four controls carry tips.
            _formToolTip.RemoveAll();
            _formToolTip.SetToolTip(_llOK, "Änderungen übernehmen");
            _formToolTip.SetToolTip(_llCancel, "Änderungen verwerfen");
            _formToolTip.SetToolTip(_btnSelectAll, "alle auswählen");
            _formToolTip.SetToolTip(_btnSelectNone, "keines auswählen");
         }
      }

      /// <summary>
      /// Walks every item on each call, so the cost of each label update grows with the length of
      /// the list.
      /// </summary>
      int CountSelected
      {
         get
         {
            var count = 0;
            for (var i = 0; i < _lstItems.Items.Count; i++)
            {
               if (_lstItems.GetItemChecked(i))
                  count++;
            }
            return count;
         }
      }

      private void LstPersonenSelectedIndexChanged(object sender, System.EventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            _lblCountItems.Text = string.Format("{0}/{1} selektiert", CountSelected, _lstItems.Items.Count);
         }
      }

      private void BtnSelectAllClick(object sender, System.EventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            for (var i = 0; i < _lstItems.Items.Count; i++)
            {
               _lstItems.SetItemChecked(i, true);
            }
            // Every item is now checked, so the total serves as both numbers, for example "7/7
            // selektiert".
            _lblCountItems.Text = string.Format("{0}/{0} selektiert", _lstItems.Items.Count);
         }
      }

      void SelectNone()
      {
         using (LogManager.GetTracer(Logger))
         {
            for (var i = 0; i < _lstItems.Items.Count; i++)
            {
               _lstItems.SetItemChecked(i, false);
            }
         }
      }

      private void BtnSelectNoneClick(object sender, System.EventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            SelectNone();
            // The checked count is fixed at zero, giving "0/7 selektiert" for seven items.
            _lblCountItems.Text = string.Format("{1}/{0} selektiert", _lstItems.Items.Count, 0);
         }
      }

      private void LlOkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            DialogResult = DialogResult.OK;
            Close();
         }
      }

      private void LlCancelClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            // Unchecks everything before closing with Cancel, after which SelectItems yields
            // nothing.
            SelectNone();
            DialogResult = DialogResult.Cancel;
            Close();
         }
      }
   }
}
