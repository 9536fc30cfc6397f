/*
 * Handles two toolbar actions of the configuration manager form, plus its disposal. One action
 * opens the settings panel dialog for the CFG manager entry. The other re-reads the current user's
 * superuser status and reports the result in a message box. If the status changed, it adjusts the
 * settings tree and menu items to the new rights, clears the dialog history, and either refreshes
 * the overview or returns to the home dialog.
 */
#region Directives
using System;
using System.Security;
using System.Security.Principal;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.metadata;
using com.mivenia.telvoBex.dialogmanagement;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.settingpanel.overview;
using com.mivenia.telvoBex.Properties;
#endregion
namespace com.mivenia.telvoBex
{
    public partial class DlgCfgManager : Form
    {
        #region Private Event Functions

        private void TsMultiUserUpdateClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ShowSettingPanelDialog(SettingPanelBase.GetPanelName(SettingPanelBase.SettingPanel.Settings_mivenia_CFG_Manager), -1);
                return;
            }
        }
        /// <summary> Re-reads the superuser status of the current user and adapts the available functions. </summary>
        private void OnTsUserModeClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The old flag is kept because IsSuperuser is overwritten next, and the direction
                // of the change decides which branch below runs.
                bool previous = IsSuperuser; 
                IsSuperuser = Core.IsCurrentUserSuperUser; 
                // An unchanged status only shows a notice and returns, leaving the tree, menu
                // items and dialog history untouched.
                if (previous==IsSuperuser)
                {
                    XMessageBox.Show("Ihre Berechtigungen wurden zwischenzeitlich nicht verändert. ", "Berechtigungs-Ändeurng");
                    return; // no change
                }
                string strPrivilegeState =IsSuperuser? "Es stehen Ihnen jetzt zusätzliche Funktionen zur Verfügung." : "Es stehen Ihnen jetzt weniger Funktionen zur Verfügung.";
                string dialogName = Dialogmanager.Instanz.Current;
                // The redirect notice is added only when the current dialog is not the home
                // dialog, which matches the branch near the end.
                string strHome = dialogName == Dialogmanager.Instanz.Home
                    ? string.Empty
                    : Environment.NewLine + "Sie werden nun auf den Start-Dialog umgeleitet.";

                XMessageBox.Show("Ihre Berechtigungen wurden zwischenzeitlich verändert. " + strHome + Environment.NewLine + Environment.NewLine + strPrivilegeState, "Berechtigungs-Ändeurng");
                if (!previous && IsSuperuser)
                {   // switch to superuser
                    // Gaining rights restores the full tree by copying the kept original tree into
                    // the visible one.
                    TreeViewExtension.CloneTree(_treeSettingsOriginal, _treeSettings);
                    _tsUserMode.Text = @"Administrator:" + Environment.UserName;
                    _tsShowUnusualSettings.Enabled = true;
                }
                if (previous && !IsSuperuser)
                {   // switch from superuser to user !!!
                    // Losing rights also switches off multi-user update and disables the
                    // current-user item.
                    RemoveSuperuserFunctions();
                    MultiUserUpdate = false;
                    _tsShowUnusualSettings.Enabled = false;
                    _tsUserMode.Text = @"Anwender:" + UserLogin;
                    _tsCurrentUser.Enabled = false;
                }
                // This runs for either direction of change; the tree is then collapsed down to its
                // first root node.
                Dialogmanager.Instanz.ClearHistory();
                _treeSettings.CollapseAll();
                _treeSettings.Nodes[0].Expand();

                // dialogName was captured before the history was cleared, so this choice matches
                // the notice already shown.
                if (dialogName==Dialogmanager.Instanz.Home)
                    DlgOverview.Instanz.ActivatePanel(); // refresh in case of superseeded
                else
                    TsHomeClick(this, null);
                DlgOverview.Instanz.ClearOverview();
                return;
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on explicit disposal, while the base call always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
