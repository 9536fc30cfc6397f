/*
 * Holds the shared state of the audit panel: its logger and four static sorted string sets.
 * Because the sets are static, every DlgAudit instance and thread sees the same contents. Each set
 * keeps a given string only once, in sorted order.
 */
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

using System.Windows.Forms;

using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.states;
using com.mivenia.telvoBex.commondialog;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.settingpanel.admin.licenses;
using com.mivenia.telvoBex.Properties;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.audit
{
    public partial class DlgAudit : SettingPanelBase
    {
        /// <summary>
        /// The delegates below have the shapes needed to pass UI updates through Control.Invoke
        /// from a non-UI thread (UpdateDelegate/UpdateDelegate2 stand beside their users in .3).
        /// </summary>
        private delegate void UpdateUiDelegate(string text);
        private delegate void UpdateUiDelegateString(string s);

        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgAudit));

        private static readonly SortedSet<string> _dictionarySet = new SortedSet<string>();

        /// <summary>
        /// The three approved sets are kept apart, so approving a string as a keyword does not make
        /// it count as a category or location.
        /// </summary>
        private static readonly SortedSet<string> _approvedKeywords = new SortedSet<string>();
        private static readonly SortedSet<string> _approvedCategories = new SortedSet<string>();
        private static readonly SortedSet<string> _approvedLocations = new SortedSet<string>();
    }
}
