using System.Windows.Forms;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.states.container;
using com.mivenia.framework.types;
using com.mivenia.telvoBex.extras.individualquery;
using com.mivenia.telvoBex.settingpanel.admin.extras.individualquery.dialog;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.settinginterface.types;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.individualquery
{
  public partial class DlgQuery : SettingPanelBase
  {
    /// <summary>
    /// Static, so all instances of this panel share one logger named after the type.
    /// </summary>
    private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgQuery));
    /// <summary>
    /// Control.Invoke needs a concrete delegate type; this one carries a single string.
    /// </summary>
    private delegate void UpdateUiDelegateString(string s);
  }
}
