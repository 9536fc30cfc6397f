/*
 * Shows a navigation panel of eight image buttons, laid out by the designer code in a flow panel,
 * each leading to one license settings panel. A click handler maps its button to one SettingPanel
 * value, turns it into a panel name with GetPanelName, and asks DlgCfgManager.GotoDialog to switch
 * there. The constructor builds the controls, registers the panel through Init with the current
 * user, then adds tooltips and relabels one button. The panel holds no settings of its own.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using com.mivenia.telvoBex.Properties;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.core;
using com.mivenia.framework.common.logging;
using com.mivenia.settinginterface;

namespace com.mivenia.telvoBex.settingpanel.overview
{
	public partial class DlgOverviewLicenses : SettingPanelBase
	{
		// Static class variables
		private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgOverviewLicenses));

		private void UpdateTooltips()
		{
			using (LogManager.GetTracer(Logger))
			{
				ClearToolTips();
				AdditionalToolTip(_btnClients, "Wechsel zur Lizensierung der mivenia Clients");
				AdditionalToolTip(_btnCfgManager, "Wechsel zur Lizensierung von " + Core.telvoBexLongName);
				AdditionalToolTip(_btnAutotagging, "Wechsel zur Lizensierung des Autotagging");
				AdditionalToolTip(_btnDsgvo, "Wechsel zur Lizensierung des mivenia DSGVO Management");
				AdditionalToolTip(_btnAds, "Wechsel zur Lizensierung des mivenia ADS Managers");
			}
		}

		public DlgOverviewLicenses()
		{
			using (LogManager.GetTracer(Logger))
			{
				// This must run first: it creates the button fields, and UpdateTooltips and the
				// label assignment below would hit null fields before it.
				InitializeComponent();

				Init("Licenses_Overview", "mivenia-Classic", "Übersicht", DlgCfgManager.Instanz.CurrentUser);
				UpdateTooltips();
				// Replaces the designer's fixed "Cockpit" label with the long product name, the
				// same name its tooltip uses.
				_btnCfgManager.Label = Core.telvoBexLongName;
			}
		}

		void OnGotoLicensesCfgManager(object sender, EventArgs e)
	    {
			using (LogManager.GetTracer(Logger))
			{
				// Every click handler follows this pattern, differing only in the SettingPanel
				// value passed to GetPanelName.
				DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Licenses_miveniaCockpit), -1);
			}
	    }

	    void OnGotoLicensesClients(object sender, EventArgs e)
	    {
			using (LogManager.GetTracer(Logger))
			{
				DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Licenses_miveniaClients), -1);
			}
	    }	

		void OnGotoLicensesTagging(object sender, EventArgs e)
	    {
			using (LogManager.GetTracer(Logger))
			{
				DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Licenses_miveniaTagging), -1);
			}
	    }

		void OnGotoLicensesDsgvo(object sender, EventArgs e)
	    {
			using (LogManager.GetTracer(Logger))
			{
				DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Licenses_miveniaDSGVO), -1);
			}
	    }
		
		void OnGotoLicensesAds(object sender, EventArgs e)
	    {
			using (LogManager.GetTracer(Logger))
			{
				DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Licenses_miveniaADS), -1);
			}
	    }
		
		public override string ToString()
		{
			return "Overview Lizenzen";
		}

		/// <summary>
		/// final IEnumerable with composed Settings
		/// </summary>
		public override IEnumerable<ISetting> Settings
		{
			get
			{
				// Yields an empty sequence, so this overview panel adds nothing to the composed
				// settings.
				yield break;
			}
		}

       void BtnAppClick(object sender, EventArgs e)
       {
		   using (LogManager.GetTracer(Logger))
		   {
			   DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Licenses_miveniaAPP), -1);
		   }
       }
       void BtnAuditClick(object sender, EventArgs e)
       {
		   using (LogManager.GetTracer(Logger))
		   {
			   DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Licenses_miveniaAudit), -1);
		   }
       }
       void BtnWebClick(object sender, EventArgs e)
       {
		   using (LogManager.GetTracer(Logger))
		   {
			   DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Licenses_miveniaWeb), -1);
		   }
       }

	}
}
