/*
 * Lets the user pick which comma-separated parts of a Location's CustomPath to keep. Each part
 * becomes a checked grid row. On OK, the FormClosing handler writes the checked parts back into
 * the same Location, joined by commas, and then calls RemoveGeocoding on it. Restore rebuilds the
 * rows from the still unchanged CustomPath.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.location;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.dialog
{
    public partial class DlgSelectLocationParts : Form
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgSelectLocationParts));
        private readonly Location _location;

        /// <summary>
        /// A path without a comma skips the dialog and counts as accepted. Otherwise true means OK
        /// was pressed and the path was rewritten, while cancelling returns false and leaves the
        /// path as it was.
        /// </summary>
        public static bool SelectLocationParts(ref Location location)
        {
            using (LogManager.GetTracer(Logger))
            {
                bool result = true;

                if (!location.CustomPath.Contains(','))
                {
                    return true;
                }

                var dlg = new DlgSelectLocationParts(location);
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    result = false;
                }
                return result;
            }
        }

        private DlgSelectLocationParts(Location location)
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();
                _location = location;

                FormClosing += DlgConfirmLocationPathUpdateFormClosing;

                GridFormatter.ApplyDefaultGridStyle(_gridLocationParts, false);

                // Empty parts, as from ",," or a trailing comma, get no row; parts are not
                // trimmed, so "Bonn, DE" shows " DE".
                foreach (string part in _location.CustomPath.Split(','))
                {
                    if (!string.IsNullOrEmpty(part))
                    {
                        _gridLocationParts.Rows.Add(new object[]
                        {
                            true,
                            part
                        });
                    }
                }
            }
        }

        private void BtnRestoreClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // CustomPath is written only on OK, so rebuilding from it restores the original
                // parts with all boxes checked again.
                _gridLocationParts.Rows.Clear();
                foreach (string part in _location.CustomPath.Split(','))
                {
                    if (!string.IsNullOrEmpty(part))
                    {
                        _gridLocationParts.Rows.Add(new object[]
                        {
                            true,
                            part
                        });
                    }
                }
            }
        }

        private void DlgConfirmLocationPathUpdateFormClosing(object sender, FormClosingEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Cancel and any other result leave the Location untouched.
                if (DialogResult != DialogResult.OK) return;

                // Moving the current cell away ends any checkbox edit still in progress, so its
                // latest value is seen when the rows are read below.
                _gridLocationParts.ClearSelection();
                _gridLocationParts.CurrentCell = null;

                string newPath = string.Empty;
                // Checked parts are joined in row order: "Main St,Bonn,DE" with the first box
                // cleared gives "Bonn,DE", and clearing every box gives an empty path.
                foreach (DataGridViewRow row in _gridLocationParts.Rows)
                {
                    if (row.Cells["_colTake"] is DataGridViewCheckBoxCell chkCell)
                    {
                        if (Convert.ToBoolean(chkCell.Value))
                        {
                            string part = (string)row.Cells["_colLocation"].Value;
                            if (string.IsNullOrEmpty(newPath))
                            {
                                newPath = part;
                            }
                            else
                            {
                                newPath += "," + part;
                            }
                        }
                    }
                }
                _location.CustomPath = newPath;
                _location.RemoveGeocoding();
            }
        }
    }
}
