/*
 * Adds a static logger keyed to the DlgQuery type to the partial DlgQuery settings panel, shared
 * by every part and instance of the class.
 */
using System.Windows.Forms;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.telvoBex.settingpanel.admin.extras.individualquery.dialog;
using com.mivenia.telvoBex.settingpanel.@base;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.individualquery
{
  public partial class DlgQuery : SettingPanelBase
  {
    private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgQuery));
  }
}
