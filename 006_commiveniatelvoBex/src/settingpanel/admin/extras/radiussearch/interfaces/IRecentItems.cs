/*
 * Declares a most-recent list of strings with a settable maximum size, menu items as an object
 * array, reordering, removal, index lookup and loading from the registry.
 */
namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces
{
    public interface IRecentItems
    {
        int MaxEntries { get; set; }
        string MostRecent { get; }
        object[] GetMenuItems();
        void MakeMostRecent(string item);
        void Remove(string item);
        int IndexOfItem(string item);
        void LoadFromRegistry();
        bool ItemSuitable(string item);
    }
}
