/*
 * Declares two delegates: one for a custom sort with SortableBindingListSortCompareEventArgs, and
 * one without arguments for a reset of a remote file system connection.
 */
namespace com.mivenia.telvoBex.settingpanel.admin.tools.transfer.tools
{
    /// <summary>
    /// Definitionen für allgemeine Delegates
    /// </summary>
    public delegate void CustomSort(com.mivenia.framework.common.ui.SortableBindingListSortCompareEventArgs args);
    public delegate void RemoteFileSystemConnectionResetEvent();
}
