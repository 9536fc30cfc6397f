/*
 * Keeps a back/forward history in two stacks. The top of the back stack is the current item, with
 * older items beneath it, and the forward stack holds items left behind by going back, nearest on
 * top. The mutating methods shift items between the stacks, trim them to MaxCount by dropping
 * bottom entries, then call OnChanged. OnChanged recomputes CurrentItem, BackItem and ForwardItem
 * before raising Changed. Adding an item discards the forward stack.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace com.mivenia.framework.common.navigation
{
    public delegate void ChangedEventHandler<T>(HistoryChangedArgs<T> args);

    /// <summary>
    /// Holds the enumerables it is given as they are. NavigationHistory passes its lazy BackItems
    /// and ForwardItems iterators, so enumerating them later reads the stacks as they are at that
    /// moment.
    /// </summary>
    public class HistoryChangedArgs<T>
    {
        public HistoryChangedArgs(IEnumerable<T> backItems, IEnumerable<T> forwardItems)
        {
            BackItems = backItems;
            ForwardItems = forwardItems;
        }

        public IEnumerable<T> BackItems { get; private set; }

        public IEnumerable<T> ForwardItems { get; private set; }
    }

    public class NavigationHistory<T>
    {
        public event ChangedEventHandler<T> Changed;

        /// <summary>
        /// RefreshItems must run before the event so that handlers read the updated CurrentItem,
        /// BackItem and ForwardItem.
        /// </summary>
        private void OnChanged()
        {
            RefreshItems();
            if(Changed != null)
            {
                Changed.Invoke(new HistoryChangedArgs<T>(BackItems,ForwardItems));
            }
        }

        /// <summary>
        /// Back entries are counted without the current item. For back A,B,C with C current and
        /// forward D, this gives the larger of 2 and 1, which is 2.
        /// </summary>
        public int Count
        {
            get
            {
                int count1 = BackItems.Count();
                int count2 = ForwardItems.Count();

                return Math.Max(count1, count2);

            }
        }


        private readonly Stack<T> _backItems = new Stack<T>();

        public IEnumerable<T> BackItems
        {
            get
            {
                bool isCurrent = true;
                foreach (T item in _backItems)
                {
                    if (!isCurrent)
                    {
                        yield return item;
                    }
                    isCurrent = false;
                }                
            }
        }

        private readonly Stack<T> _forwardItems = new Stack<T>();

        public IEnumerable<T> ForwardItems
        {
            get
            {
                foreach (T item in _forwardItems)
                {
                    yield return item;
                }
            }
        }

        public T CurrentItem { get; private set; }
        public T BackItem { get ; private set; }
        public T ForwardItem { get; private set; }

        /// <summary>
        /// Builds a snapshot list in stack order, not in chronological order. For history A..E with
        /// C current, back holds C,B,A and forward holds D,E, so the list is C,B,A,D,E.
        /// </summary>
        public IEnumerable<T> AllItems
        {
            get
            {
                var items = new List<T>();

                foreach (var backItem in _backItems)
                {
                    items.Add(backItem);
                }
                foreach (var forwardItem in _forwardItems)
                {
                    items.Add(forwardItem);
                }

                return items;
            }
        }

        private int _maxCount = -1;

        /// <summary>
        /// Values other than -1 must be at least 3, and the stored cap is one higher, so setting 4
        /// reads back 5. Trimming runs only when the history was unlimited or the cap shrinks; a
        /// back stack of 7 entries then loses its 2 oldest. Raising the cap never restores dropped
        /// items, and ReduceTo ignores a cap of -1.
        /// </summary>
        public int MaxCount 
        {
            get { return _maxCount; }
            set
            {
                if(value != -1 )
                {
                    if(value < 3)
                    {
                        throw new ArgumentOutOfRangeException("value", "minimal value is 3");
                    }
                }

                int newValue = value == -1 ? -1 : value + 1; // One for current
                if(_maxCount == -1 || (newValue < _maxCount))
                {
                    ReduceTo(_backItems, newValue);
                    ReduceTo(_forwardItems, newValue);
                }

                // Setting -1 stores -1, so the history becomes unlimited.
                _maxCount = newValue;
                OnChanged();

            }
        }

        /// <summary>
        /// Duplicates are not checked. At most one bottom entry is dropped, which is enough because
        /// one item was pushed onto a stack already within the cap.
        /// </summary>
        public void Add(T item)
        {
            _backItems.Push(item);

            CutLastIfNeeded(_backItems);

            if (_forwardItems.Count > 0)
            {
                _forwardItems.Clear();
            }

            OnChanged();

        }

        /// <summary>
        /// When the current item is the only back entry, the back stack empties and RefreshItems
        /// falls back to the forward top. CurrentItem then stays the same item, which now also
        /// equals ForwardItem.
        /// </summary>
        public void GoBack()
        {
            if (_backItems.Count > 0)
            {
                _forwardItems.Push(_backItems.Pop());

                CutLastIfNeeded(_forwardItems);
                OnChanged();
            }
        }

        /// <summary>
        /// Needs steps+1 back entries so that a current item remains; otherwise it returns
        /// default(T) and changes nothing. For example, with back A,B,C and steps 2, C and then B
        /// move forward, A becomes current, B becomes ForwardItem, and A is returned.
        /// </summary>
        public T GoBackwardSteps(int steps)
        {
            if (_backItems.Count < steps + 1)
            {
                return default(T);
            }
            for (int i = 0; i < steps; i++)
            {
                _forwardItems.Push(_backItems.Pop());
            }

            ReduceTo(_backItems, _maxCount);
            ReduceTo(_forwardItems, _maxCount);

            OnChanged();

            return CurrentItem;
        }

        /// <summary>
        /// Ignores default(T), an item that is absent from the back stack, and the current item.
        /// Otherwise it pops one entry per pass, raising Changed after each, until the item is
        /// current; with duplicates it stops at the nearest copy.
        /// </summary>
        public void GoBackwardToItem(T item)
        {
            if(EqualityComparer<T>.Default.Equals(item, default(T)) == true)
            {
                return;
            }

            if(_backItems.Contains(item) == false || EqualityComparer<T>.Default.Equals(item, _backItems.Peek()))
            {
                return;
            }

            var matchFound = false;

            while (matchFound == false)
            {

                _forwardItems.Push(_backItems.Pop());

                CutLastIfNeeded(_forwardItems);

                OnChanged();

                if (EqualityComparer<T>.Default.Equals(item,CurrentItem) || EqualityComparer<T>.Default.Equals(CurrentItem, default(T)) == true)
                {
                    matchFound = true;
                }
            }
        }


        public void GoForward()
        {
            if (_forwardItems.Count > 0)
            {
                _backItems.Push(_forwardItems.Pop());

                CutLastIfNeeded(_backItems);
                OnChanged();
            }
        }

        /// <summary>
        /// Needs only steps forward entries, because the popped items themselves become current. A
        /// steps value of 0 changes nothing but still raises Changed.
        /// </summary>
        public T GoForwardSteps(int steps)
        {
            if (_forwardItems.Count < steps)
            {
                return default(T);
            }
            for (int i = 0; i < steps; i++)
            {
                _backItems.Push(_forwardItems.Pop());
            }


            ReduceTo(_forwardItems, _maxCount);
            ReduceTo(_backItems, _maxCount);

            OnChanged();

            return CurrentItem;
        }

        /// <summary>
        /// Moves one entry per pass, raising Changed each time, until the item is current. Since
        /// one item is pushed per pass, ReduceTo drops at most one back entry each time.
        /// </summary>
        public void GoForwardToItem(T item)
        {
            if (EqualityComparer<T>.Default.Equals(item, default(T)) == true)
            {
                return;
            }

            if (_forwardItems.Contains(item) == false)
            {
                return;
            }

            var matchFound = false;

            while (matchFound == false)
            {
                _backItems.Push(_forwardItems.Pop());

                ReduceTo(_backItems, _maxCount);

                OnChanged();

                if (EqualityComparer<T>.Default.Equals(item, CurrentItem) || EqualityComparer<T>.Default.Equals(CurrentItem, default(T)) ==true )
                {
                    matchFound = true;
                }
            }
        }

        /// <summary>
        /// Drops every equal entry from both stacks, keeps the order of the rest, and raises
        /// Changed even when nothing matched. Removing the current item makes the entry beneath it
        /// current.
        /// </summary>
        public void Remove(T item)
        {
            RemoveFromStack(item, _backItems);
            RemoveFromStack(item, _forwardItems);

            OnChanged();
        }

        public void Clear()
        {
            _forwardItems.Clear();
            _backItems.Clear();
            OnChanged();
        }

        public void ClearForwardItems()
        {
            _forwardItems.Clear();
            OnChanged();
        }

        /// <summary>
        /// Relies on CurrentItem from the last refresh. On an empty history that value is
        /// default(T), which is then pushed as the only back entry.
        /// </summary>
        public void ClearBackwardItems()
        {
            while (_backItems.Count > 0)
                _backItems.Pop();

            _backItems.Push(CurrentItem);

            CutLastIfNeeded(_backItems);
            OnChanged();
        }

        private static void RemoveFromStack(T item, Stack<T> stack)
        {
            var list = stack.ToList();
            if (list.RemoveAll(element => EqualityComparer<T>.Default.Equals(element, item)) > 0)
            {
                stack.Clear();
                list.Reverse();
                foreach (var element in list)
                {
                    stack.Push(element);
                }
            }
        }

        private static void RemoveLast(Stack<T> stack)
        {
            if (stack.Count > 0)
            {
                List<T> items = stack.ToList();
                items.Reverse();
                items.RemoveAt(0);
                stack.Clear();
                foreach (var item in items)
                {
                    stack.Push(item);
                }
            }
        }

        /// <summary>
        /// Drops bottom entries, which are the oldest back items or the farthest forward items,
        /// until Count equals maxCount. For example, bottom-to-top A,B,C,D with maxCount 3 gives
        /// diff 1 and leaves B,C,D.
        /// </summary>
        private static void ReduceTo(Stack<T> stack, int maxCount)
        {
            if (stack.Count > maxCount && maxCount > -1)
            {
                int diff = stack.Count - maxCount;
                var items = stack.ToList();
                items.Reverse();
                for (int i = 0; i < diff; i++)
                {
                    items.RemoveAt(0);
                }

                stack.Clear();

                foreach (var item in items)
                {
                    stack.Push(item);
                }
            }
        }

        private void CutLastIfNeeded(Stack<T> stack)
        {
            if (stack.Count > _maxCount && _maxCount > -1)
            {
                RemoveLast(stack);
            }
        }

        private void RefreshItems()
        {
            BackItem = default(T);
            ForwardItem = default(T);
            CurrentItem = default( T);

            if (_backItems.Count > 0)
            {
                CurrentItem = _backItems.Peek();
            }
            else if (_forwardItems.Count > 0)
            {
                CurrentItem = _forwardItems.Peek();
            }

            if (_forwardItems.Count > 0)
            {
                ForwardItem = _forwardItems.Peek();
            }

            if (_backItems.Count > 1)
            {
                BackItem = Peek(_backItems, 1);
            }

        }

        /// <summary>
        /// Stack.ToArray lists items in pop order, so offset 1 is the entry just under the top,
        /// which RefreshItems reads as BackItem.
        /// </summary>
        private static T Peek(Stack<T> stack, int peekOffset)
        {
            if (peekOffset == 0) return stack.Peek();

            if (stack.Count <= peekOffset) return default(T);

            return stack.ToArray()[peekOffset];
        }
    }
}
