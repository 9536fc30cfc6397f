/*
 * Constructs the file manager option panel, binds it to its settings scope for the current user,
 * and publishes the newest instance through Instanz, which preloads the panel when none exists
 * yet.
 */
using System.Windows.Forms;
using com.mivenia.framework.common.ui;
using com.mivenia.telvoBex.setting;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.validation;
using com.mivenia.settinginterface;
using com.mivenia.framework.common.logging;

namespace com.mivenia.telvoBex.settingpanel.options
{
    public partial class DlgOptionClassicFilemanager : SettingPanelBase
    {
        public DlgOptionClassicFilemanager()
        {
            using (LogManager.GetTracer(Logger))
            {
                this.InitializeComponent();
                this.Init("Settings_miveniaClassic_FileManager", "mivenia-Classic", "FileManager", DlgCfgManager.Instanz.CurrentUser);
                this.HelpTopic = "miveniaFilemanager.htm";
                this.CrossCheck = new CrossCheckDelegate(CrossCheckSettings);
                UpdateTooltips();

                // Assigned last, so readers of Instanz get a panel whose controls and settings are
                // already set up.
                _instance = this;
            }
        }

        public static DlgOptionClassicFilemanager Instanz
        {
            get
            {
                if (_instance == null)
                {
                    DlgCfgManager.Instanz.PreloadPanel(ConstantForClass(typeof(DlgOptionClassicFilemanager).Name));
                }
                // Still null if preloading did not construct a panel; the option getters then fall
                // back to their defaults.
                return _instance;
            }
        }

    }
}
