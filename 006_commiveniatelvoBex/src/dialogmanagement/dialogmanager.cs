using System;
using System.Collections.Generic;
using System.Linq;


namespace com.mivenia.telvoBex.dialogmanagement
{
    public delegate void ChangedEventHandler<T>(HistoryChangedArgs<T> args);

    /// <summary>
    /// Der Dialogverwalter ist zuständig für die Verknüpfung der Dlgs.
    /// 
    /// hier sind die Dialogverweise gespeichert. Desweiteren wird eine history-Funkionalität für die Navigation benötigt:
    /// es soll die letzte aufgerufene dialog wieder angezeigt werden der im workflow übergeben wird.
    /// ohne history, ebend nur den dlg der in workflow.settig.InitialLocation liegt.
    /// als nachteil sehe ich die tatsache das diese einstellung im abbild gespeichert wird. 
    /// wird diese Einstellung geändert, wird die neue Einstellung im Abbild gespeichert, überschreibt somit die alte Einstellung die im code beim tool hinterlegt wurde!!!
    /// deswegen muss in dem Fall immer eine neue Datei der Einstellung bereitgestellt werden.
    /// 
    /// </summary>
    /// 
    public class Dialogmanager
    {
        // definieren des Logger Instanz.
        static readonly com.mivenia.framework.common.logging.ILog Logger = com.mivenia.framework.common.logging.LogManager.GetLogger(typeof(Dialogmanager));

        /// <summary>
        /// Created on first access through Instanz; every caller shares this one history.
        /// </summary>
        private static Dialogmanager _instance;
        public static Dialogmanager Instanz
        {
            get { return _instance ?? (_instance = new Dialogmanager()); }
        }

        /// <summary>
        /// The Changed event of this history is forwarded to DialogChanged from the constructor.
        /// </summary>
        private readonly NavigationHistory<string> _stack = new NavigationHistory<string>();

        private bool _disableNavigationHistoryEvents = false;

        private Dialogmanager()
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(Logger))
            {
                _stack.Changed += DialogHistoryChanged;
            }
        }

        /// <summary>
        /// retrieve or set current dialog, set means, navigate "forward" to the specified dialog and clear all forward dialogs
        /// this will do nothing when specified dialog is equal to current dialog
        /// </summary>
        public string Current
        {
            // An empty history falls back to Home, so Current is null only while Home has not been
            // set.
            get { return _stack.CurrentItem ?? this.Home; }
            private set
            {
                // Navigating to the dialog already shown adds no history entry and raises no
                // event.
                if (_stack.CurrentItem != value)
                    _stack.Add(value);
            }
        }

        /// <summary>
        /// retrieve or set Home Dlg, set means, set the HomeDlg.
        /// </summary>
        public string InitHome
        {
            set
            {
                this.Home = value;
            }
        }

        public string Home
        {
            get;
            private set;
        }

        /// <summary>
        /// determine if previous page is available
        /// </summary>
        public bool HasPrevDialogInHistory
        {
            get { return _stack.BackItem != null; }
        }

        /// <summary>
        /// determine if upcomming page is available
        /// </summary>
        public bool HasNextDialogInHistory
        {
            get { return _stack.ForwardItem != null; }
        }

        public string PrevDialog
        {
            // Peek(1) is the dialog directly before the current one; it returns string.Empty when
            // there is none.
            get { return Peek(1); }
        }

        public event ChangedEventHandler<string> DialogChanged;

        private void OnDialogChanged(HistoryChangedArgs<string> args)
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(Logger))
            {
                var handler = DialogChanged;
                if (handler == null)
                    return;

                handler.Invoke(args);
            }
        }

        private void DialogHistoryChanged(HistoryChangedArgs<string> args)
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(Logger))
            {
                OnDialogChanged(args);
            }
        }

        private void NavigateToDialog(string dlg)
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(Logger))
            {
                // The compare uses Current, which falls back to Home. On an empty history, showing
                // Home therefore records nothing.
                if (Current == dlg)
                    return;

                // With events disabled, the history still changes and CurrentItem, BackItem and
                // ForwardItem are recalculated, but no event is raised.
                _stack.Add(dlg, _disableNavigationHistoryEvents);
            }
        }

        public void NavigateBack(int nrOfSteps)
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(Logger))
            {
                // This guard only checks that one step back exists. GoBackwardSteps itself ignores
                // the request when nrOfSteps goes past the oldest entry.
                if (!HasPrevDialogInHistory)
                    return;
                _stack.GoBackwardSteps(nrOfSteps);
            }
        }

        public string Peek(int nrOfSteps)
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(Logger))
            {
                // BackItems skips the current dialog, so counting starts at 1 for the nearest
                // previous one. A value of 0 or less never matches and yields string.Empty.
                int index = 0;
                foreach (var dialog in _stack.BackItems)
                {
                    index++;
                    if (index == nrOfSteps)
                        return dialog;
                }
                return string.Empty;
            }
        }

        public void NavigateForward(int nrOfSteps)
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(Logger))
            {
                if (!HasNextDialogInHistory)
                    return;
                _stack.GoForwardSteps(nrOfSteps);
            }
        }

        /// <summary>
        /// navigate to the dialog that is set as home
        /// </summary>
        public void ShowDialogHome()
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(Logger))
            {
                // Compares with the raw CurrentItem rather than Current, so an empty history still
                // records Home as its first entry.
                if (_stack.CurrentItem == Home)
                    return;
                Current = Home;
            }
        }

        /// <summary>
        /// navigate to the specified dialog
        /// </summary>
        public void ShowDialog(string name)
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(Logger))
            {
                NavigateToDialog(name);
            }
        }

        public void SetDialog(string name)
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(Logger))
            {
                // SetDialog changes the history without notifying DialogChanged listeners. The
                // flag is reset right after, but only if NavigateToDialog returns normally.
                _disableNavigationHistoryEvents = true;
                NavigateToDialog(name);
                _disableNavigationHistoryEvents = false;
            }
        }

        /// <summary>
        /// clear complete history; the current dialog will stay "visible", but back or forward navigation is reset
        /// </summary>
        public void ClearHistory()
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(Logger))
            {
                // Clears both stacks, so Current falls back to Home until the next navigation.
                _stack.Clear();
            }
        }
    }

    /// <summary>
    /// EventArgs Clase um die DlgListen modifizieren zu können.
    /// </summary>
    /// <typeparam name="T"></typeparam>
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

    /// <summary>
    /// The NavigationHistory.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class NavigationHistory<T>
    {
        public event ChangedEventHandler<T> Changed;

        // definieren des Logger Instanz.
        static readonly com.mivenia.framework.common.logging.ILog Logger = com.mivenia.framework.common.logging.LogManager.GetLogger(typeof(NavigationHistory<T>));

        /// <summary>
        /// RefreshItems must run before the handlers, because they read CurrentItem, BackItem and
        /// ForwardItem.
        /// </summary>
        private void OnChanged()
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(Logger))
            {
                RefreshItems();
                var handler = Changed;
                if (handler == null)
                    return;

                // The args hold lazy enumerables over the live stacks. Handlers that keep them
                // will see later changes.
                handler.Invoke(new HistoryChangedArgs<T>(this.BackItems, this.ForwardItems));
            }
        }

        /// <summary>
        /// retrieve count of items in history; this does not count the current item
        /// </summary>
        public int Count
        {
            get
            {
                int backCount = this.BackItems.Count();
                int forwardCount = this.ForwardItems.Count();
                // Counts the longer side, not the sum. For example, 2 back and 3 forward gives 3.
                return Math.Max(backCount, forwardCount);
            }
        }

        /// <summary>
        /// The top of the back stack is always the current item, and older entries lie below it.
        /// This is why the back side needs one slot more than the number of back steps.
        /// </summary>
        private readonly Stack<T> _backItems = new Stack<T>();
        /// <summary>
        /// retrieve all items that will be shown when navigating back, the nearest item is the first in the enumeration
        /// </summary>
        public IEnumerable<T> BackItems
        {
            get
            {
                // Stack enumeration runs top-first, so the first element is the current item and
                // is skipped.
                bool first = true;
                foreach (var dlg in _backItems)
                {
                    if (first)
                    {
                        first = false;
                        continue; // The First Item is the CurrentItem -> ignore
                    }
                    yield return dlg;
                }
            }
        }

        public IEnumerable<T> ForwardItems
        {
            get
            {
                // The nearest forward item comes first, because the last item popped from the back
                // stack was pushed on top here.
                foreach (var dlg in _forwardItems)
                {
                    yield return dlg;
                }
            }
        }

        /// <summary>
        /// retrieve the current item in history
        /// </summary>
        public T CurrentItem
        {
            get;
            private set;
        }

        /// <summary>
        /// retrieve the item directly before CurrentItem, it's the item that will be shown as soon as GoBack is called
        /// </summary>
        public T BackItem
        {
            get;
            private set;
        }

        /// <summary>
        /// retrieve the item directly after CurrentItem, it's the item that will be shown as soon as GoForward is called
        /// </summary>
        public T ForwardItem
        {
            get;
            private set;
        }

        /// <summary>
        /// retrieve all items, starting with the current item and the back items below it, followed by all forward items
        /// </summary>
        public IEnumerable<T> AllItems
        {
            get
            {
                var result = new List<T>();

                // The back stack is listed top-first, so the current item comes first, then older
                // ones, then the forward items starting with the nearest.
                foreach (var dlg in this._backItems)
                    result.Add(dlg);
                foreach (var dlg in this._forwardItems)
                    result.Add(dlg);

                return result;
            }
        }

        private readonly Stack<T> _forwardItems = new Stack<T>();

        /// <summary>
        /// determines how many back items history holds
        /// MaxCount must be a number greater than 2, -1 determines unlimited queue
        /// throws ArgumentOutOfRangeException when value is less than 3 and not -1
        /// </summary>
        public int MaxCount
        {
            get { return _maxCount; }
            set
            {
                // Only -1 (unlimited) or 3 and above are accepted.
                if (value != -1 && value < 3)
                    throw new ArgumentOutOfRangeException("value", "minimal value is 3");

                // One extra slot is kept for the current item on the back stack. For example,
                // MaxCount = 3 keeps at most 4 entries: the current item plus 3 back items.
                int newMaxItemCount = value == -1 ? -1 : value + 1;
                // Trims only when the limit shrinks, or when it changes from unlimited to a limit.
                // A larger limit keeps all entries.
                if (_maxCount == -1 || newMaxItemCount < this._maxCount)
                {
                    // Im Back-  und im Forwardstack sind MaxCount-Items maxiaml 
                    ReduceTo(this._backItems, newMaxItemCount);
                    // The forward stack gets the same limit, even though it holds no current item.
                    ReduceTo(this._forwardItems, newMaxItemCount);
                }
                this._maxCount = newMaxItemCount;

                OnChanged();
            }
        }

        private int _maxCount = -1;

        /// <summary>
        /// Add an Item to Navigationhistory, this will add the current item to backstack and clear forwardstack.
        /// </summary>
        /// <param name="item"></param>
        /// <param name="disableChangeEvents"></param>
        public void Add(T item, bool disableChangeEvents = false)
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(Logger))
            {
                // The new item becomes the current one, and the previous current item becomes the
                // nearest back item. Any forward items are dropped, as in a browser.
                this._backItems.Push(item);
                // When the limit is exceeded, the oldest entry at the bottom is dropped.
                CutLastIfNeeded(this._backItems);
                if (this._forwardItems.Count > 0)
                    this._forwardItems.Clear();
                if (disableChangeEvents)
                {
                    RefreshItems();
                    return;
                }
                OnChanged();
            }
        }

        public void GoBack()
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(Logger))
            {
                if (this._backItems.Count <= 0)
                    return;
                // Popping the last back entry leaves the back stack empty. RefreshItems then takes
                // the current item from the forward top.
                this._forwardItems.Push(this._backItems.Pop());
                CutLastIfNeeded(this._forwardItems);
                OnChanged();
            }
        }

        public T GoBackwardSteps(int steps)
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(Logger))
            {
                // The current item stays on the back stack, so moving n steps needs n + 1 entries.
                // For example, 2 steps need 3. If there are not enough, nothing moves and default
                // is returned.
                if (this._backItems.Count < steps + 1)
                    return default(T);

                for (int i = 0; i < steps; ++i)
                {
                    _forwardItems.Push(_backItems.Pop());
                }

                // Here ReduceTo is given the stored limit, which already includes the current-item
                // slot.
                ReduceTo(this._backItems, this._maxCount);
                ReduceTo(this._forwardItems, this._maxCount);

                OnChanged();

                // Returns the item refreshed by OnChanged, which is the new top of the back stack.
                return this.CurrentItem;
            }
        }

        public void GoBackwardToItem(T item)
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(Logger))
            {
                // A default value is never searched, because default also marks "no current item".
                if (Equals(item, default(T)))
                    return;

                // Membership is checked first, so the loop below finds the item before the back
                // stack runs empty.
                if (!this.BackItems.Contains(item))
                    return;

                bool searched = false;

                while (!searched)
                {
                    this._forwardItems.Push(this._backItems.Pop());
                    CutLastIfNeeded(this._forwardItems);
                    // Changed is raised once for each step moved, not once for the whole jump.
                    OnChanged();
                    if (Equals(item, this.CurrentItem) || Equals(this.CurrentItem, default(T)))
                        searched = true;
                }
            }
        }

        public void GoForward()
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(Logger))
            {
                if (this._forwardItems.Count <= 0)
                    return;
                this._backItems.Push(this._forwardItems.Pop());
                CutLastIfNeeded(this._backItems);

                OnChanged();
            }
        }

        public T GoForwardSteps(int steps)
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(Logger))
            {
                // Every forward entry is a valid target, so n steps need only n entries. For
                // example, 2 steps with 2 forward items land on the last one.
                if (this._forwardItems.Count < steps)
                    return default(T);

                for (int i = 0; i < steps; ++i)
                {
                    _backItems.Push(_forwardItems.Pop());
                }

                ReduceTo(this._forwardItems, this._maxCount);
                ReduceTo(this._backItems, this._maxCount);

                OnChanged();

                return this.CurrentItem;
            }
        }

        public void GoForwardToItem(T item)
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(Logger))
            {
                if (Equals(item, default(T)))
                    return;

                if (!this._forwardItems.Contains(item))
                    return;

                bool searched = false;

                while (!searched)
                {
                    this._backItems.Push(this._forwardItems.Pop());
                    // ReduceTo with the stored limit drops the oldest back entries; the same limit
                    // is used by CutLastIfNeeded.
                    ReduceTo(this._backItems, this._maxCount);
                    OnChanged();
                    if (Equals(item, this.CurrentItem) || Equals(this.CurrentItem, default(T)))
                        searched = true;
                }
            }
        }

        /// <summary>
        /// Removes every equal entry on both sides, including the current one if it matches.
        /// Changed is raised even when nothing was removed.
        /// </summary>
        public void Remove(T item)
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(Logger))
            {
                RemoveFromStack(item, this._backItems);
                RemoveFromStack(item, this._forwardItems);
                OnChanged();
            }
        }

        public void Clear()
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(Logger))
            {
                this._forwardItems.Clear();
                this._backItems.Clear();
                OnChanged();
            }
        }

        public void ClearForwardItems()
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(Logger))
            {
                this._forwardItems.Clear();
                OnChanged();
            }
        }

        public void ClearBackwardItems()
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(Logger))
            {
                // Empties the back stack and then puts the current item back, so afterwards only
                // the current item remains and back navigation is no longer possible.
                while (this._backItems.Count > 0)
                    this._backItems.Pop();
                this._backItems.Push(this.CurrentItem);
                CutLastIfNeeded(this._backItems);

                OnChanged();
            }
        }

        private static void RemoveFromStack(T item, Stack<T> stack)
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(Logger))
            {
                // ToList yields the top first. The list is reversed before pushing so that the old
                // top ends up on top again.
                var list = stack.ToList();
                if (list.RemoveAll((element) => Equals(element, item)) > 0)
                {
                    stack.Clear();
                    list.Reverse();
                    foreach (var element in list)
                        stack.Push(element);
                }
            }
        }

        /// <summary>
        /// Drops the bottom (oldest) entry. For example, [top C, B, A] becomes [top C, B].
        /// </summary>
        private static void RemoveLast(Stack<T> stack)
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(Logger))
            {
                if (stack.Count <= 0)
                    return;
                // After Reverse, index 0 is the bottom of the stack.
                var list = stack.ToList();
                list.Reverse();
                list.RemoveAt(0);
                stack.Clear();
                foreach (var element in list)
                    stack.Push(element);
            }
        }

        private static void ReduceTo(Stack<T> stack, int maxCount)
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(Logger))
            {
                // A limit of -1 or lower means unlimited.
                if (stack.Count <= maxCount || maxCount <= -1)
                    return;

                // For example, 6 entries with a limit of 4 drops the 2 oldest, keeping the 4
                // nearest the top.
                int removeNItems = stack.Count - maxCount;
                var list = stack.ToList();
                list.Reverse();
                for (int i = 0; i < removeNItems; ++i)
                    list.RemoveAt(0);
                stack.Clear();
                foreach (var element in list)
                    stack.Push(element);
            }
        }

        private void CutLastIfNeeded(Stack<T> stack)
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(Logger))
            {
                // Removes only one entry, so it keeps the limit only when a single push went one
                // past it.
                if (stack.Count > this._maxCount && this._maxCount > -1)
                    RemoveLast(stack);
            }
        }

        private void RefreshItems()
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(Logger))
            {
                // Everything is reset first, so a side that is empty reads as default.
                this.BackItem = default(T);
                this.ForwardItem = default(T);
                this.CurrentItem = default(T);

                // The current item comes from the back top. If the back stack is empty, it comes
                // from the forward top, which happens after GoBack popped the last back entry.
                if (this._backItems.Count > 0)
                    this.CurrentItem = this._backItems.Peek();
                else if (this._forwardItems.Count > 0)
                    this.CurrentItem = this._forwardItems.Peek();

                if (this._forwardItems.Count > 0)
                    this.ForwardItem = this._forwardItems.Peek();

                // Index 1 of the back stack is the item directly below the current one, so at
                // least 2 entries are needed.
                if (this._backItems.Count > 1)
                    this.BackItem = Peek(this._backItems, 1);
            }
        }

        public static T Peek(Stack<T> stack, int peekOffset)
        {
            using (com.mivenia.framework.common.logging.LogManager.GetTracer(Logger))
            {
                // Offset 0 reads the top directly, and Stack.Peek throws on an empty stack.
                if (peekOffset == 0)
                    return stack.Peek();
                if (stack.Count <= peekOffset)
                    return default(T);
                // ToArray lists the top first, so array[1] is the entry just below the top.
                var array = stack.ToArray();
                return array[peekOffset];
            }
        }
    }
}
