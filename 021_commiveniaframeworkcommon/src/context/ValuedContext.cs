using System;
using System.Collections.Generic;

namespace com.mivenia.framework.common.context
{
    /// <summary>
    /// A Classic Ambient Context, mapping an Object and a Name to a value.
    /// </summary>
    /// <typeparam name="TVal">Type of the Value</typeparam>
    public class ValuedContext<TVal> : IDisposable
    {
        // A Classic Ambient Context
        private static readonly IDictionary<object, IDictionary<string, Stack<TVal>>> All = new Dictionary<object, IDictionary<string, Stack<TVal>>>();

        /// <summary>
        /// Item and name are kept so Dispose pops the same stack that the constructor pushed.
        /// </summary>
        private readonly object _item;
        private readonly string _name;


        /// <summary>
        /// Ctor: Pushes an item onto the classic Ambient Context
        /// </summary>
        /// <param name="item">Object</param>
        /// <param name="name">Name</param>
        /// <param name="val">Value</param>
        private ValuedContext(object item, string name, TVal val)
        {
            _item = item;
            _name = name;

            if (!All.ContainsKey(item))
            {
                All[item] = new Dictionary<string, Stack<TVal>>();
            }
            if (!All[item].ContainsKey(name))
            {
                All[item][name] = new Stack<TVal>();
            }
            // A stack, so nested scopes shadow outer ones and disposal restores the previous
            // value, assuming LIFO disposal.
            All[item][name].Push(val);
        }

        /// <summary>
        /// Create a Context
        /// </summary>
        /// <param name="item">Object</param>
        /// <param name="name">Name</param>
        /// <param name="val">Value</param>
        /// <returns>IDisposable</returns>
        public static IDisposable Create(object item, string name, TVal val)
        {
            return new ValuedContext<TVal>(item, name, val);
        }

        /// <summary>
        /// Tests, if a Value is actually in Context
        /// </summary>
        /// <param name="item">Object</param>
        /// <param name="name">Name</param>
        /// <param name="val">Value or null (default(TVal)) if not in Context</param>
        /// <returns>True if the Value is actually in Context</returns>
        public static bool Exists(object item, string name, out TVal val)
        {
            // Assigned first so that val is default(TVal) on every false return.
            val = default(TVal);
            if (!All.ContainsKey(item) || !All[item].ContainsKey(name) || All[item][name].Count == 0)
            {
                return false;
            }
            val = All[item][name].Peek();
            return true;
        }

        /// <summary>
        /// Remove at end of Context
        /// </summary>
        public void Dispose()
        {
            // Pops the top value, not necessarily this instance's own. Disposing out of order
            // removes the wrong value, and disposing twice throws on an empty stack.
            All[_item][_name].Pop();
        }
    }
}
