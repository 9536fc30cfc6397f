#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.settinginterface;
using Lassalle.Flow;

#endregion

namespace com.mivenia.telvoBex.settingpanel.overview
{
    public partial class DlgOverviewMiveniaClassic : SettingPanelBase
    {
        /// <summary>
        /// Trace- und Debug-Logger
        /// </summary>
        private static readonly ILog Logger =
            LogManager.GetLogger(typeof(DlgOverviewMiveniaClassic));

        /// <summary>
        /// Rebuilds the tooltip texts for all ten tiles. Tiles are XPictureBox controls, so the
        /// hover text comes from this list and not from a button property.
        /// </summary>
        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Clearing first keeps a second call from registering each tile twice.
                ClearToolTips();

                // Each tile needs its own line here. A tile added in the designer but left out of
                // this list shows no tooltip.
                AdditionalToolTip(_btnAllgemein, "Wechsel zu den allgemeinen Einstellungen");
                AdditionalToolTip(_btnPfade,
                                  "Wechsel zu den Einstellungen für Pfade zur Datenbank, individuellen Suchen und Tools");
                AdditionalToolTip(_btnProtokolle,
                                  "Wechsel zu den Einstellungen zur Protokollierung der Programmaktivität");
                AdditionalToolTip(_btnImport,
                                  "Wechsel zu den Einstellungen für den Import von Bildern, Videos und Sonderformaten");
                AdditionalToolTip(_btnGfx, "Wechsel zu den Einstellungen des GFX Kernels");
                AdditionalToolTip(_btnVideo, "Wechsel zu den Einstellungen von mivenia Video");
                AdditionalToolTip(_btnExport, "Wechsel zu den Einstellungen für verschiedene Export-Möglichkeiten");
                AdditionalToolTip(_btnSignatur, "Wechsel zu den Einstellungen für Signaturen von Bildern");
                AdditionalToolTip(_btnDubletten,
                                  "Wechsel zu den Einstellungen für die Duplikatserkennung und Anzeige");
                AdditionalToolTip(_btnSonderformate,
                                  "Wechsel zu den benutzerspezifischen Einstellungen für Sonderformate");
            }
        }

        #region Lifecycle

        /// <summary>
        /// Konstruktor
        /// </summary>
        public DlgOverviewMiveniaClassic()
        {
            // The tracer scope wraps the whole construction, so a failure in Init or in the
            // tooltip setup is logged inside it.
            using (LogManager.GetTracer(Logger))
            {
                // The designer fields must exist before UpdateTooltips reads them, so this call
                // has to come first.
                InitializeComponent();

                // Registers the page with its key, group and title for the current user. The key
                // follows the same Settings_miveniaClassic_ naming as the target pages the tiles
                // jump to.
                Init("Settings_miveniaClassic_Overview",
                     "mivenia-Classic",
                     "Übersicht",
                     DlgCfgManager.Instanz.CurrentUser);

                // Runs after InitializeComponent, because every _btn field is still null before
                // that call.
                UpdateTooltips();
            }
        }

        #endregion

        /// <summary>
        /// Klick-Event für den Button Allgemein
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAllgemeinClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Each click handler only switches pages. The target is looked up by the panel's
                // registered name, so renaming an enum member changes which page opens.
                DlgCfgManager.GotoDialog(SettingPanelBase.GetPanelName(
                                             SettingPanelBase.SettingPanel.Settings_miveniaClassic_Allgemein));
            }
        }

        /// <summary>
        /// Klick-Event für den Button Pfade
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnPfadeClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(SettingPanelBase.GetPanelName(
                                             SettingPanelBase.SettingPanel.Settings_miveniaClassic_Pfade));
            }
        }

        /// <summary>
        /// Klick-Event für den Button Protokolle
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnProtokolleClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(SettingPanelBase.GetPanelName(
                                             SettingPanelBase.SettingPanel.Settings_miveniaClassic_Protokolle));
            }
        }

        /// <summary>
        /// Klick-Event für den Button Import
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnImportClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(SettingPanelBase.GetPanelName(
                                             SettingPanelBase.SettingPanel.Settings_miveniaClassic_Import));
            }
        }

        /// <summary>
        /// Klick-Event für den Button GFX Kernel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnGfxKernelClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The field is named _btnGfx and the designer wires it to this handler. The
                // tooltip for that field is the one that says GFX kernel.
                DlgCfgManager.GotoDialog(SettingPanelBase.GetPanelName(
                                             SettingPanelBase.SettingPanel.Settings_miveniaClassic_GFX));
            }
        }

        /// <summary>
        /// Klick-Event für den Button Video
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnVideoClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(SettingPanelBase.GetPanelName(
                                             SettingPanelBase.SettingPanel.Settings_miveniaClassic_Video));
            }
        }

        /// <summary>
        /// Stellt eine Textrepräsentation dieses Einstellungsfensters bereit.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // A fixed name for this page, independent of the title given to Init.
            return "Overview Classic";
        }

        /// <summary>
        /// Liefert die in der Klasse definierten Einstellungen
        /// </summary>
        public override IEnumerable<ISetting> Settings
        {
            // The overview holds no settings of its own. A yield break gives callers an empty,
            // non-null sequence, so code that loops over every panel's settings skips this page
            // without a null check.
            get { yield break; }
        }

        /// <summary>
        /// Klick-Event für den Button Export
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnExportClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(SettingPanelBase.GetPanelName(
                                             SettingPanelBase.SettingPanel.Settings_miveniaClassic_Export));
            }
        }

        /// <summary>
        /// Klick-Event für den Button Signatur
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSignaturClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(SettingPanelBase.GetPanelName(
                                             SettingPanelBase.SettingPanel.Settings_miveniaClassic_Signatur));
            }
        }

        /// <summary>
        /// Klick-Event für den Button Dublettenerkennung
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDublettenClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(SettingPanelBase.GetPanelName(
                                             SettingPanelBase.SettingPanel.Settings_miveniaClassic_Dubletten));
            }
        }

        /// <summary>
        /// Klick-Event für den Button Sonderformate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSonderformateClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(SettingPanelBase.GetPanelName(
                                             SettingPanelBase.SettingPanel.Settings_miveniaClassic_Sonderformate));
            }
        }
    }
}
