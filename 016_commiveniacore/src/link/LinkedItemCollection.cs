using System;
using System.Collections.Generic;
using System.Linq;
using com.mivenia.framework.common.logging;

namespace com.mivenia.core.link
{
    /// <summary>
    /// a collection of linked items
    /// </summary>
    public class LinkedItemCollection
    {
        /// <summary>
        /// Find
        /// </summary>
        /// <param name="item">the item</param>
        /// <returns>null oder the item</returns>
        public LinkedItem Find(LinkedItem item)
        {
            // Linear scan that matches on IsOfType plus equal Text, not on HashSet equality, so
            // two distinct instances with the same kind and text count as the same item.
            foreach (var TheItem in m_Items)
            {
                if (TheItem.IsOfType(item))
                {
                    // Text is compared with Equals, so the match is case-sensitive and item.Text
                    // must not be null.
                    if (item.Text.Equals(TheItem.Text))
                    {
                        return TheItem;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Find
        /// </summary>
        /// <param name="item">the item</param>
        /// <param name="type">the type</param>
        /// <returns>null oder the item</returns>
        public LinkedItem Find(string item, Type type)
        {
            foreach (var TheItem in m_Items)
            {
                // Exact runtime type only: a subclass of the given type never matches here, unlike
                // the IsOfType check in Find(LinkedItem).
                if (TheItem.GetType() == type)   // Typ ist identisch
                {
                    if (item.Equals(TheItem.Text))
                    {
                        return TheItem;   // Das gesuchte Element wurde gefunden
                    }
                }
            }
            return null;      // Das gesuchte Element wurde nicht gefunden
        }
        /// <summary>
        /// prüft ob ein Element im Set liegt
        /// </summary>
        /// <param name="item">LinkedItem</param>
        public bool Contains(LinkedItem item)
        {
            // Uses the HashSet's own equality, which can disagree with Find; an item equal by kind
            // and text may still return false here.
            return m_Items.Contains(item);
        }
        /// <summary>
        /// prüft ob ein Element im Set liegt
        /// </summary>
        /// <param name="text">Text of LinkedItem</param>
        /// <param name="type">type of LinkedItem</param>
        public bool Contains(string text, Type type)
        {
            // Throws on a null text, because Find calls item.Equals on it.
            return Find(text, type) != null;
        }
        /// <summary>
        /// Add
        /// </summary>
        /// <param name="item">the item</param>
        /// <returns>die referenz auf das hinzugefügte Item,
        /// wenn bereits vorhanden wird das vorhandene Element
        /// zurückgegeben.</returns>
        public LinkedItem Add(LinkedItem item)
        {
            // Prüfe, ob das zu hinzufügende Element gleich einem bereits
            // enthaltenen Element ist.
            LinkedItem res = Find(item);
            // Duplicates are judged by Find, so adding a second instance with the same kind and
            // text keeps the first one, and callers must use the returned reference.
            if (res != null)                // Gleiches Element bereits vorhanden
            {
                return res;                 // gebe vorhandenes Element zurück
            }
            m_Items.Add(item);              // Das Element hinzufügen
            return item;                    // und zurückgeben
        }
        /// <summary>
        /// Remove a Element from the set
        /// </summary>
        /// <param name="item">LinkedItem</param>
        /// <returns>wahr, wenn das Element innerhalb des Sets lag,
        /// ansonsten falsch</returns>
        public Boolean Remove(LinkedItem item)
        {
            // The presence check uses Find, but the removal uses set equality; if only an
            // equal-text twin is stored, nothing is removed and true is still returned.
            if (Find(item) == null)
            {
                return false;
            }
            m_Items.Remove(item);
            return true;
        }
        /// <summary>
        /// removes all elements
        /// </summary>
        public void Clear()
        {
            m_Items.Clear();
        }

        /// <summary>
        /// count of Items
        /// </summary>
        public int Count { get { return m_Items.Count; } }
        /// <summary>
        /// all Person-Items
        /// </summary>
        public IEnumerable<LinkedPerson> Persons
        {
            get
            {
                // Yields lazily from the live set, so adding or removing items while enumerating
                // makes the enumerator throw.
                foreach (var Item in m_Items)
                {
                    if (Item is LinkedPerson)
                    {
                        yield return (LinkedPerson)Item;
                    }
                }
            }
        }
        /// <summary>
        /// all Keyword-Items
        /// </summary>
        public IEnumerable<LinkedKeyword> Keywords
        {
            get
            {
                foreach (var Item in m_Items)
                {
                    if (Item is LinkedKeyword)
                    {
                        yield return (LinkedKeyword)Item;
                    }
                }
            }
        }
        /// <summary>
        /// Location-Items
        /// </summary>
        public IEnumerable<LinkedLocation> Locations
        {
            get
            {
                foreach (var Item in m_Items)
                {
                    if (Item is LinkedLocation)
                    {
                        yield return (LinkedLocation)Item;
                    }
                }
            }
        }
        /// <summary>
        /// all Category-Items
        /// </summary>
        public IEnumerable<LinkedCategory> Categories
        {
            get
            {
                foreach (var Item in m_Items)
                {
                    if (Item is LinkedCategory)
                    {
                        yield return (LinkedCategory)Item;
                    }
                }
            }
        }
        /// <summary>
        /// all Items
        /// </summary>
        public IEnumerable<LinkedItem> Items
        {
            get
            {
                foreach (var Item in m_Items)
                {
                    // The items are yielded directly, so callers can change the set's contents
                    // only through the collection's own methods.
                    yield return (LinkedItem)Item;
                }
            }
        }
        /// <summary>
        /// ItemsClone
        /// </summary>
        public LinkedItemCollection ItemsClone
        {
            get
            {
                // Shallow copy: the new collection holds the same item instances, and changes to
                // an item show in both.
                LinkedItemCollection Clone = new LinkedItemCollection();
                foreach (var Item in m_Items)
                {
                    // Add runs Find for each item, so the copy takes quadratic time and merges
                    // items that Find treats as duplicates.
                    Clone.Add(Item);
                }
                return Clone;
            }
        }

        /// <summary>
        /// bietet das eigentliche HashSet
        /// </summary>
        private readonly HashSet<LinkedItem> m_Items = new HashSet<LinkedItem>();
    }
}
