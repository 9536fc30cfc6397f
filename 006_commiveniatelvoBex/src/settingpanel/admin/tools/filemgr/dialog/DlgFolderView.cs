using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.filemgr.dialog
{
    /// <summary>
    /// Shows the folders of the last scan, split into included and excluded ones, and moves the
    /// selected folders from one list to the other. The lists are read after OK.
    /// </summary>
    public class DlgFolderView : Form
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgFolderView));

        private ListBox _lstIncluded;
        private ListBox _lstExcluded;
        private Button _btnExclude;
        private Button _btnInclude;
        private Button _btnOK;
        private Button _btnCancel;

        public DlgFolderView(IEnumerable<string> includedFolders, IEnumerable<string> excludedFolders)
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();
                _lstIncluded.Items.AddRange(includedFolders.Cast<object>().ToArray());
                _lstExcluded.Items.AddRange(excludedFolders.Cast<object>().ToArray());
            }
        }

        public IEnumerable<string> IncludedFolders
        {
            get { return _lstIncluded.Items.Cast<string>().ToList(); }
        }

        public IEnumerable<string> ExcludedFolders
        {
            get { return _lstExcluded.Items.Cast<string>().ToList(); }
        }

        private static void MoveSelected(ListBox from, ListBox to)
        {
            foreach (var folder in from.SelectedItems.Cast<object>().ToList())
            {
                from.Items.Remove(folder);
                to.Items.Add(folder);
            }
        }

        private void BtnExcludeClick(object sender, EventArgs e)
        {
            MoveSelected(_lstIncluded, _lstExcluded);
        }

        private void BtnIncludeClick(object sender, EventArgs e)
        {
            MoveSelected(_lstExcluded, _lstIncluded);
        }

        private void InitializeComponent()
        {
            _lstIncluded = new ListBox { Dock = DockStyle.Fill, SelectionMode = SelectionMode.MultiExtended, Sorted = true, HorizontalScrollbar = true };
            _lstExcluded = new ListBox { Dock = DockStyle.Fill, SelectionMode = SelectionMode.MultiExtended, Sorted = true, HorizontalScrollbar = true };
            _lstIncluded.DoubleClick += BtnExcludeClick;
            _lstExcluded.DoubleClick += BtnIncludeClick;
            _btnExclude = new Button { Text = "ausschließen >", AutoSize = true };
            _btnExclude.Click += BtnExcludeClick;
            _btnInclude = new Button { Text = "< einschließen", AutoSize = true };
            _btnInclude.Click += BtnIncludeClick;
            _btnOK = new Button { Text = "OK", AutoSize = true, DialogResult = DialogResult.OK };
            _btnCancel = new Button { Text = "Abbrechen", AutoSize = true, DialogResult = DialogResult.Cancel };

            var moves = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Anchor = AnchorStyles.None };
            moves.Controls.AddRange(new Control[] { _btnExclude, _btnInclude });
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 2 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            table.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            table.Controls.Add(new Label { Text = "Einbezogene Verzeichnisse", AutoSize = true }, 0, 0);
            table.Controls.Add(new Label { Text = "Ausgeschlossene Verzeichnisse", AutoSize = true }, 2, 0);
            table.Controls.Add(_lstIncluded, 0, 1);
            table.Controls.Add(moves, 1, 1);
            table.Controls.Add(_lstExcluded, 2, 1);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.Add(_btnCancel);
            buttons.Controls.Add(_btnOK);

            AcceptButton = _btnOK;
            CancelButton = _btnCancel;
            ClientSize = new System.Drawing.Size(800, 450);
            Controls.Add(table);
            Controls.Add(buttons);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Verzeichnisse einbeziehen und ausschließen";
        }
    }
}
