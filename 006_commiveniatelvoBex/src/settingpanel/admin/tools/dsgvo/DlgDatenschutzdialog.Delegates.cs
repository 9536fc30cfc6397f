/*
 * Declares this partial class's static logger, keyed to its type, and three private delegate
 * signatures: one returning a bool, one with no arguments, and one taking a string.
 */
using com.mivenia.framework.common.logging;
using com.mivenia.telvoBex.settingpanel.@base;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.dsgvo
{
    public partial class DlgDatenschutzdialog : SettingPanelBase
    {
        #region types and constants

        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgDatenschutzdialog));

        private delegate bool GetUiDelegate();

        private delegate void UpdateUiDelegate();

        private delegate void UpdateUiDelegateString(string s);

        #endregion
    }
}
