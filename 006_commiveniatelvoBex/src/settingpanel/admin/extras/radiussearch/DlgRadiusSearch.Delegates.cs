/*
 * Declares the class logger and delegate signatures: two for passing a bool or a string to the UI,
 * and three for reporting conversion steps (message, total, current), converted films and split
 * films.
 */
using com.mivenia.framework.common.logging;
using com.mivenia.telvoBex.settingpanel.@base;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch
{
    public partial class DlgRadiusSearch : SettingPanelBase
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgRadiusSearch));
        private delegate void UpdateUiDelegateBool(bool val);
        private delegate void UpdateUiDelegateString(string s);
        public delegate void VcConversionStepDelegate(string message, int total, int current);
        public delegate void VcFilmConvertedDelegate(string filename);
        public delegate void VcFilmSplittedDelegate(string filenamePart1, string filenamePart2);
    }
}
