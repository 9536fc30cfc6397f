using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace com.mivenia.framework.common.ui
{
    /// <summary>
    /// Binding list that a DataGridView can sort by clicking a column header. Columns registered
    /// with AddCustomSortedColumn are compared through SortEvent first; a comparison no handler
    /// marks as handled, and every other column, compares the property values.
    /// The columns are those of the item type T, also when the items are of several classes.
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>, ITypedList
    {
        /// <summary>
        /// Static, so it applies to every list of this item type; SortResult is taken as the final
        /// comparison, the direction included.
        /// </summary>
        public static event CustomSort SortEvent;

        private static readonly List<string> CustomSortedColumns = new List<string>();

        private bool _isSorted;
        private PropertyDescriptor _sortProperty;
        private ListSortDirection _sortDirection;

        public SortableBindingList()
        {
        }

        private SortableBindingList(List<T> items) : base(items)
        {
        }

        public static SortableBindingList<T> GetList(IEnumerable<T> items)
        {
            return new SortableBindingList<T>(items.ToList());
        }

        public static void AddCustomSortedColumn(string columnName)
        {
            if (!CustomSortedColumns.Contains(columnName))
            {
                CustomSortedColumns.Add(columnName);
            }
        }

        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors) => TypeDescriptor.GetProperties(typeof(T));

        public string GetListName(PropertyDescriptor[] listAccessors) => typeof(T).Name;

        protected override bool SupportsSortingCore => true;

        protected override bool IsSortedCore => _isSorted;

        protected override PropertyDescriptor SortPropertyCore => _sortProperty;

        protected override ListSortDirection SortDirectionCore => _sortDirection;

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            _sortProperty = prop;
            _sortDirection = direction;
            ((List<T>)Items).Sort(Compare);
            _isSorted = true;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        private int Compare(T item1, T item2)
        {
            var handler = SortEvent;
            if (handler != null && CustomSortedColumns.Contains(_sortProperty.Name))
            {
                var args = new SortableBindingListSortCompareEventArgs(item1, item2, _sortProperty.Name, _sortDirection);
                handler(args);
                if (args.Handled)
                {
                    return args.SortResult;
                }
            }

            var result = CompareValues(_sortProperty.GetValue(item1), _sortProperty.GetValue(item2));
            return _sortDirection == ListSortDirection.Descending ? -result : result;
        }

        /// <summary>
        /// Null sorts before any value; values that are not IComparable compare by their text.
        /// </summary>
        private static int CompareValues(object value1, object value2)
        {
            if (value1 == null)
            {
                return value2 == null ? 0 : -1;
            }
            if (value2 == null)
            {
                return 1;
            }
            if (value1 is IComparable comparable)
            {
                return comparable.CompareTo(value2);
            }
            return string.Compare(value1.ToString(), value2.ToString(), StringComparison.CurrentCulture);
        }
    }
}
