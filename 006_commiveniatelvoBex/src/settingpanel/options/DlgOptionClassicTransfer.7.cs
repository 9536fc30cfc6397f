using System.Windows.Forms;
using com.mivenia.db;
using com.mivenia.db.enums;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.dlgs;
using com.mivenia.framework.states;
using com.mivenia.telvoBex.Common;
using com.mivenia.telvoBex.constants;
using com.mivenia.telvoBex.db;
using com.mivenia.telvoBex.dialog;
using com.mivenia.telvoBex.licensing;
using com.mivenia.telvoBex.meta;
using com.mivenia.telvoBex.Options.settingpanel.options.@base;
using com.mivenia.telvoBex.printer;
using com.mivenia.telvoBex.settings.settinginterface;
using com.mivenia.telvoBex.setting;
using com.mivenia.telvoBex.transfer;
using com.mivenia.telvoBex.validation;
using com.mivenia.telvoBex.scanner;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.settingpanel.printer;
using com.mivenia.settinginterface;
using com.mivenia.core.db;
using com.mivenia.core;
using com.mivenia.framework.states.states;
using com.mivenia.transfer;
using com.mivenia.telvoBex.messaging;
using com.mivenia.telvoBex.Common.Helper;
using com.mivenia.telvoBex.FormControl;
using com.mivenia.transfer.common;
using com.mivenia.telvoBex.pibr;
using com.mivenia.telvoBex.Transfer.common;
using com.mivenia.db.SqlBuilder;
using com.mivenia.framework.common.helper;
using com.mivenia.framework.common.ui.helper;

namespace com.mivenia.telvoBex.settingpanel.options
{
    public partial class DlgOptionClassicTransfer : SettingPanelBase, ISettingPanelTabBase
    {
        /// <summary>
        /// Logger scoped to this panel type, so trace output from the classic transfer options can
        /// be filtered apart from other setting panels. The class is partial; its controls and
        /// overrides live in the companion files of the same type.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgOptionClassicTransfer));
    }
}
