using System.Windows.Forms;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.telvoBex.settingpanel.@base;
using static com.mivenia.framework.common.ui.DialogHelper;
using telvoBex.Properties;
using com.mivenia.core;
using com.mivenia.settinginterface;

namespace com.mivenia.telvoBex.settingpanel.options
{
    public partial class DlgOptionClassicPfade : SettingPanelBase
    {
        /// <summary>
        /// One logger shared by all instances of this page, named after its type so its messages
        /// can be told apart in the shared log.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof (DlgOptionClassicPfade));
    }
}
