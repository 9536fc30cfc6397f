/*
 * Declares a callback type that takes a sort-compare argument object and returns nothing.
 */
namespace com.mivenia.framework.common.ui
{
	public delegate void CustomSort(SortableBindingListSortCompareEventArgs args);
}
