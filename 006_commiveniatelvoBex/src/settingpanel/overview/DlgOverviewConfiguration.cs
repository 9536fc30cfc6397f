/*
 * Shows nine picture-box tiles that only navigate and hold no settings of their own. Each tile's
 * click handler turns a SettingPanel value into a panel name with GetPanelName and passes it to
 * DlgCfgManager.GotoDialog. The constructor builds the controls, registers the panel through Init
 * with the current user of DlgCfgManager.Instanz, and then attaches the tooltips. Each call to
 * ActivatePanel hides or shows the ADS tile according to the user's superuser flag. Most methods
 * run inside a tracer from the shared static Logger.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.settinginterface;
using com.mivenia.user;

using Res = com.mivenia.telvoBex.Properties.Resources;

namespace com.mivenia.telvoBex.settingpanel.overview
{
    public partial class DlgOverviewConfiguration : SettingPanelBase
    {
        #region 'Constructors'

        public DlgOverviewConfiguration()
        {
            using (LogManager.GetTracer(Logger))
            {
                // This must run first: the tile fields stay null until InitializeComponent creates
                // them, and UpdateTooltips below passes those fields to AdditionalToolTip.
                InitializeComponent();

                // Passes the German title shown for this panel and the user taken from
                // DlgCfgManager.Instanz, so that instance must already have a current user when
                // this panel is built.
                Init("Settings_Overview", "mivenia-Classic", "Übersicht", DlgCfgManager.Instanz.CurrentUser);

                UpdateTooltips();
            }
        }

        #endregion

        #region Logger

        /// <summary>
        /// Being static, this is initialised before any constructor runs, so the tracer in the
        /// constructor can already use it.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgOverviewConfiguration));

        #endregion

        #region 'ISettingPanel'

        /// <summary>
        /// Gives each of the nine tiles one German tooltip, building longer texts from several
        /// pieces joined with Environment.NewLine.
        /// </summary>
        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Runs before the additions below, so the tooltip set always starts from
                // ClearToolTips.
                ClearToolTips();
                AdditionalToolTip(_btnClassic,
                    "Einstellungen für Komponenten, die in " + Environment.NewLine + "mivenia Classic zur Verfügung stehen");

                AdditionalToolTip(_btnCfgManager,
                    "Wechsel zu den Einstellungen von mivenia Cockpit");

                AdditionalToolTip(_btnThesaurus,
                    "Wechsel zu den Einstellungen des mivenia Thesaurus " + Environment.NewLine +
                    "Damit können Baumstrukturen modelliert, geprüft und " + Environment.NewLine +
                    "von mivenia.com heruntergeladen und als Exceldateien importiert werden.");

                AdditionalToolTip(_btnAutotagging,
                    "Wechsel zu den Einstellungen der " + Environment.NewLine +
                    "automatischen Beschriftung von Bildern und Videos");

                AdditionalToolTip(_btnQuery,
                    "Wechsel zu den Einstellungen für individuelle Datenbank-Abfragen");

                AdditionalToolTip(_btnFilemanager,
                    "Wechsel zu den Einstellungen des mivenia File Managers" + Environment.NewLine +
                    "zur Aussortierung von ungewünschten Dateien vor einem Import");

                AdditionalToolTip(_btnTransfer,
                    "Wechsel zu den Einstellungen von mivenia Transfer" + Environment.NewLine +
                    "zur Weitergabe von Bildern");

                AdditionalToolTip(_btnDsgvo,
                    "Wechsel zu den Einstellungen des Datenschutzdialoges" + Environment.NewLine +
                    "zur einfachen Erfassung und Pflege von DSGVO-" + Environment.NewLine +
                    "Einverständniserklärungen von Personen zu Bildern.");

                AdditionalToolTip(_btnAdsManager,
                    "Wechsel zu den administrativen Einstellungen des ADS Managers" + Environment.NewLine +
                    "Hiermit können Benutzer und Gruppen aus dem Active Directory" + Environment.NewLine +
                    "in die mivenia Datenbank übernommen und synchronisiert werden.");

            }
        }

        public override void ActivatePanel()
        {
            using (LogManager.GetTracer(Logger))
            {
                base.ActivatePanel();
                // This is set again on each activation, after the base work, so it follows the
                // user's flag at that moment rather than at construction. A FlowLayoutPanel does
                // not lay out invisible controls, and this tile is added last, so hiding it moves
                // no other tile.
                _btnAdsManager.Visible = User.IsSuperuser;
            }
        }

        private void BtnClassicClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The handlers below all follow this pattern and differ only in the SettingPanel
                // value they pass; each passes -1 as the second argument of GotoDialog.
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Settings_miveniaClassic_Overview), -1);
            }
        }

        private void BtnCfgManagerClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Settings_mivenia_CFG_Manager), -1);
            }
        }

        private void BtnAdsManagerClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Settings_mivenia_ADS_Manager), -1);
            }
        }

        /// <summary>
        /// Returns a fixed English name, independent of the German title given to Init.
        /// </summary>
        public override String ToString()
        {
            return "Overview Configuration";
        }

        public override IEnumerable<ISetting> Settings
        {
            // Yields an empty sequence rather than null, so callers can enumerate it and get zero
            // settings from this panel.
            get { yield break; }
        }

        private void BtnDsgvoClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The Datenschutz tile leads to the Datenschutzdialog panel of the Classic group.
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Settings_miveniaClassic_Datenschutzdialog), -1);
            }
        }

        private void BtnThesaurusClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Settings_miveniaClassic_Thesaurus), -1);
            }
        }

        private void BtnAutotaggingClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Settings_miveniaClassic_Autotagging), -1);
            }
        }

        private void BtnQueryClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Settings_miveniaClassic_Query), -1);
            }
        }

        private void BtnFilemanagerClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Settings_miveniaClassic_FileManager), -1);
            }
        }

        private void BtnTransferClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Settings_miveniaClassic_Transfer), -1);
            }
        }

        #endregion
    }
}
