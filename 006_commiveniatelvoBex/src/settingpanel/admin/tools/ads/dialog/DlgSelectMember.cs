/*
 * Shows a modal dialog that lists user logins found by a group prefix and a member prefix, and
 * returns the ones the user checks. SelectExtendedUsers stores the domain in a static field,
 * builds the form and shows it. The reload button asks AdsManager for that domain and fills the
 * checked list. The checkbox handlers keep the accept button enabled only while at least one entry
 * is checked. Escape closes the form and F1 opens the help page.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.ads.dialog
{
    public partial class DlgSelectMember : Form
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgSelectMember));
        private readonly ToolTip _formToolTip = new ToolTip();
        
        /// <summary>
        /// Static, so every instance shares it. SelectExtendedUsers must set it before the dialog
        /// is built, and a later call with another domain replaces it for any open instance.
        /// </summary>
        private static string _domain;

        protected DlgSelectMember()
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();
                KeyDown += OnKeyDown;
                Load += OnLoad;
                // Lets a single click toggle a check box instead of first selecting the row.
                _lstSelectedUser.CheckOnClick = true;
            }
        }

        private void OnLoad(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                UpdateTooltips();
            }
        }

        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                _formToolTip.ShowAlways = true;

                _formToolTip.RemoveAll();
                _formToolTip.SetToolTip(this._btnReload, "Alle Mitglieder zu den Präfixen auflisten");
                _formToolTip.SetToolTip(this._txtUsersGroupPrefix, "Anfang Login der Mitglieder");
                _formToolTip.SetToolTip(this._txtMemberPrefix, "Anfang Gruppenname");
                _formToolTip.SetToolTip(this._btnOK, "Selektierte übernehmen");
                _formToolTip.SetToolTip(this._btnCheckAll, "alle auswählen");
                _formToolTip.SetToolTip(this._btnCheckNone, "alle abwählen");
            }
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Closing without setting DialogResult makes ShowDialog return Cancel, so
                // SelectExtendedUsers returns an empty list.
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }

                if (e.KeyCode == Keys.F1)
                {
                    DlgCfgManager.OnHelp("ads.htm");
                }
            }
        }

        /// <summary>
        /// A deferred iterator: the checked items are read when the caller enumerates, not when the
        /// property is read, so the result reflects the list at that moment.
        /// </summary>
        public IEnumerable<string> SelectedUsers
        {
            get
            {
                foreach (var o in _lstSelectedUser.CheckedItems)
                {
                    yield return o.ToString();
                }
            }
        }

        public static IEnumerable<string> SelectExtendedUsers(string domain)
        {
            using (LogManager.GetTracer(Logger))
            {
                _domain = domain;
                var dlg = new DlgSelectMember();
                // On OK the caller gets the lazy SelectedUsers sequence of the form, which is not
                // disposed here; any other result gives a new empty list.
                return dlg.ShowDialog() == DialogResult.OK
                           ? dlg.SelectedUsers
                           : new List<string>();
            }
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DialogResult = DialogResult.OK;
                Close();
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

        private void EnableSelect()
        {
            using (LogManager.GetTracer(Logger))
            {
                // With zero checked entries OK stays disabled, as the designer sets it at start,
                // so an empty selection can't be accepted.
                _btnOK.Enabled = _lstSelectedUser.CheckedItems.Count > 0;
            }
        }

        private void OnLstSelectedUserClicked(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Re-evaluates the OK button after a click may have changed the checks.
                EnableSelect();
            }
        }

        private void BtnCheckAllClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                CheckedListboxHelper.CheckAll(_lstSelectedUser);
                EnableSelect();
            }
        }

        private void BtnCheckNoneClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                CheckedListboxHelper.CheckNone(_lstSelectedUser);
                EnableSelect();
            }
        }

        private void LstSelectedUserSelectedIndexChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Applies the same rule as EnableSelect whenever the selected row changes.
                _btnOK.Enabled = _lstSelectedUser.CheckedItems.Count > 0;
            }
        }

        private void BtnReloadClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            using (Suspender.ShowSandTimerAndSuspend(this))
            {
                // Clearing first makes each reload replace the earlier results rather than append
                // to them.
                _lstSelectedUser.Items.Clear();
                _lstSelectedUser.Refresh();

                // Each login returned for the two prefixes goes through ExtendUserLogin for the
                // same domain, and that extended text is what the list shows and SelectedUsers
                // later yields.
                foreach (var item in AdsManager.Instanz(_domain).GetGroupLoginsForPrefix(_txtUsersGroupPrefix.Text, _txtMemberPrefix.Text))
                {
                    _lstSelectedUser.Items.Add(AdsManager.Instanz(_domain).ExtendUserLogin(item));
                }

                // An empty result shows an information box that names both prefixes and asks the
                // user to correct them and retry.
                if (_lstSelectedUser.Items.Count == 0)
                {
                    XMessageBox.Show("Keine Member gefunden" + Environment.NewLine
                        + "Gruppenpräfix: " + _txtUsersGroupPrefix.Text + Environment.NewLine
                        + "Memberpräfix: " + _txtMemberPrefix.Text + Environment.NewLine
                        + Environment.NewLine
                        + "Zu den angegebenen Präfixen wurden keine Member gefunden." + Environment.NewLine
                        + "Bitte korrigieren Sie die Angaben und versuchen es erneut."
                        , "Member hinzufügen"
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Information
                        , false);
                }
            }
        }
    }
}
