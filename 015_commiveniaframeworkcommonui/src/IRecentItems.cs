using System.Windows.Forms;

// ReSharper disable once CheckNamespace
namespace com.mivenia.framework.common.ui
{	
	/// <summary>
	/// Specifies collection of items usable as recently used list.
	/// </summary>
	public interface IRecentItems
	{
		/// <summary>
		/// The maximum number of history items stored. 
		/// </summary>
		int MaxEntries { get; set; }

		/// <summary>
		/// Retrieve most recent entry.
		/// </summary>
		string MostRecent { get; }

		/// <summary>
		/// Retrieve menu items representing all recent items.
		/// </summary>
		/// <returns>List of menu items.</returns>
		object[] GetMenuItems();

		/// <summary>
		/// Declare that the given item has just been used.
		/// </summary>
		/// <param name="item">Item, that should be declared as recently used and go first in list.</param>
		void MakeMostRecent(string item);

		/// <summary>
		/// Removing the given item from list.
		/// </summary>
		/// <param name="item">Item to be removed from list.</param>
		void Remove(string item);

		/// <summary>
		/// Returns index of given item. 
		/// </summary>
		/// <param name="item">Item to be searched for.</param>
		/// <returns>Index of given item, or -1 if not found.</returns>
		int IndexOfItem(string item);

		/// <summary>
		/// (Re-)load items from register.
		/// </summary>
		void LoadFromRegistry();

		/// <summary>
		/// Checks if item is suitable to get stored for re-using.
		/// </summary>
		/// <param name="item">Item to be checked.</param>
		/// <returns>True, if item is suitable - False otherwise.</returns>
		bool ItemSuitable(string item);
	}
}
