/*
 * Modal list dialog that lets the user pick one Location from several proposals by its
 * GeocodedName. Rows are added in the order of the list passed in, so a selected row index is also
 * the index into _choice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.location;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.dialog
{
    public partial class DlgSelectLocation : Form
    {
        private readonly IList<Location> _choice;

        public DlgSelectLocation(IList<Location> choice)
        {
            _choice = choice;
            InitializeComponent();
            // Escape cancels here because the designer sets KeyPreview, which routes keys to the
            // form first.
            KeyDown += DlgSelectLocationKeyDown;
            
            foreach (Location proposal in choice)
            {
                listBoxItems.Items.Add(proposal.GeocodedName);
            }
        }

        private void DlgSelectLocationKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape)
            {
                return;
            }
            DialogResult = DialogResult.Cancel;
            Close();
        }

        public Location SelectedLocation()
        {
            int index = listBoxItems.SelectedIndex;
            if (index < 0) return null;

            return _choice[index];
        }

        /// <summary>
        /// Null or empty proposals give null without a dialog, and with autoSelect a single
        /// proposal is returned directly. Otherwise the dialog decides, and any result but OK,
        /// Escape included, gives null.
        /// </summary>
        public static Location SelectLocation(IList<Location> proposals, bool autoSelect)
        {
            if (proposals == null || !proposals.Any()) return null;

            if (autoSelect && proposals.Count == 1) return proposals.First();

            var dlg = new DlgSelectLocation(proposals);
            if (dlg.ShowDialog() != DialogResult.OK) return null;

            return dlg.SelectedLocation();
        }

        /// <summary>
        /// OK starts disabled in the designer and is enabled only while a row is selected.
        /// </summary>
        private void ListBoxItemsSelectedIndexChanged(object sender, EventArgs e)
        {
            buttonOk.Enabled = listBoxItems.SelectedIndex >= 0;
        }

        /// <summary>
        /// A double-click confirms like OK; with no selected row it does nothing.
        /// </summary>
        private void ListBoxItemsDoubleClick(object sender, EventArgs e)
        {
            if (listBoxItems.SelectedIndex < 0) return;

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
