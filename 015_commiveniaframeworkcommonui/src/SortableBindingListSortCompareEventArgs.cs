/*
 * Event data for one comparison of two values during a sort. It carries the pair, the column name
 * and the direction as read-only values, and a handler can report its outcome through the settable
 * SortResult and the inherited Handled flag.
 */
namespace com.mivenia.framework.common.ui
{
    using System.ComponentModel;

    public class SortableBindingListSortCompareEventArgs : HandledEventArgs
    {
        readonly object _value1;
        readonly object _value2;
        private readonly string _columnName;
        private readonly ListSortDirection _direction;

        public SortableBindingListSortCompareEventArgs(object value1, object value2, string columnName,
                                                       ListSortDirection direction)
        {
            _value1 = value1;
            _direction = direction;
            _columnName = columnName;
            _value2 = value2;
        }

        /// <summary>
        /// Starts at 0, the default for int, until a handler assigns a value.
        /// </summary>
        public int SortResult { get; set; }

        public object Value1
        {
            get
            {
                return _value1;
            }
        }

        public object Value2
        {
            get
            {
                return _value2;
            }
        }

        public string ColumnName
        {
            get
            {
                return _columnName;
            }
        }

        public ListSortDirection Direction
        {
            get
            {
                return _direction;
            }
        }
    }
}
