/*
 * Models items joined by directed links, with hard and soft links kept apart and each item keeping
 * both its outgoing and its incoming neighbours. LinkTo and LinkFrom call each other, so one call
 * on either end updates both items. SoftLinkTo and SoftLinkFrom do the same for the soft sets.
 * Within this class the four collections change only through these methods, and the public
 * properties give lazy enumerations over them.
 */
using System.Collections.Generic;
using com.mivenia.framework.common.logging;

namespace com.mivenia.core.link
{
    public class LinkedItem
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(LinkedItem));

        /// <summary>
        /// Hard incoming and outgoing links; a link between two items shows up in this item's set
        /// and in the matching opposite set of the other item.
        /// </summary>
        private readonly LinkedItemCollection _linkedIn = new LinkedItemCollection();
        /// <summary>
        /// Soft incoming links, kept separate from hard ones, so the same pair can be linked both
        /// ways independently.
        /// </summary>
        private readonly LinkedItemCollection _linkedInSoft = new LinkedItemCollection();
        private readonly LinkedItemCollection _linkedOut = new LinkedItemCollection();
        private readonly LinkedItemCollection _linkedOutSoft = new LinkedItemCollection();

        /// <summary>
        /// Leaves Text null; only subclasses can set it later through the protected setter.
        /// </summary>
        public LinkedItem() { }

        public LinkedItem(string text)
        {
            using (LogManager.GetTracer(Logger))
            {
                Text = text;
            }
        }

        public string Text { get; protected set; }

        /// <summary>
        /// The property is lazy, so each enumeration reads the collection as it is at that moment,
        /// and links added between enumerations show up.
        /// </summary>
        public IEnumerable<LinkedItem> LinkedIns
        {
            get
            {
                foreach (var item in _linkedIn.Items)
                {
                    yield return item;
                }
            }
        }

        public IEnumerable<LinkedItem> LinkedInsSoft
        {
            get
            {
                foreach (var item in _linkedInSoft.Items)
                {
                    yield return item;
                }
            }
        }

        public IEnumerable<LinkedItem> LinkedOuts
        {
            get
            {
                foreach (var item in _linkedOut.Items)
                {
                    yield return item;
                }
            }
        }

        public IEnumerable<LinkedItem> LinkedOutsSoft
        {
            get
            {
                foreach (var item in _linkedOutSoft.Items)
                {
                    yield return item;
                }
            }
        }

        /// <summary>
        /// Records linked as an outgoing target, then asks it to record this item as an incoming
        /// source. For example, A.LinkTo(B) adds B to A's out set, then B.LinkFrom(A) adds A to B's
        /// in set. Its call back to A.LinkTo(B) then finds B and stops, so this relies on Find
        /// returning an item once it has been added.
        /// </summary>
        public void LinkTo(LinkedItem linked)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Must be read before the Add below; after the Add, Find would see the item and
                // the mirror call would never run.
                var bConnectTo = _linkedOut.Find(linked) == null;

                _linkedOut.Add(linked);

                if (bConnectTo)
                    linked.LinkFrom(this);
            }
        }

        /// <summary>
        /// Mirror of LinkTo, so starting from either end gives the same pair of entries.
        /// </summary>
        public void LinkFrom(LinkedItem linked)
        {
            using (LogManager.GetTracer(Logger))
            {
                var bConnectFrom = _linkedIn.Find(linked) == null;

                _linkedIn.Add(linked);

                if (bConnectFrom)
                    linked.LinkTo(this);
            }
        }

        /// <summary>
        /// Same two-way scheme as LinkTo, but it touches only the soft sets.
        /// </summary>
        public void SoftLinkTo(LinkedItem linked)
        {
            using (LogManager.GetTracer(Logger))
            {
                var bConnectTo = _linkedOutSoft.Find(linked) == null;

                _linkedOutSoft.Add(linked);

                if (bConnectTo)
                    linked.SoftLinkFrom(this);
            }
        }

        public void SoftLinkFrom(LinkedItem linked)
        {
            using (LogManager.GetTracer(Logger))
            {
                var bConnectFrom = _linkedInSoft.Find(linked) == null;

                _linkedInSoft.Add(linked);

                if (bConnectFrom)
                    linked.SoftLinkTo(this);
            }
        }

        /// <summary>
        /// Looks only at hard incoming links; a soft link from item does not count here.
        /// </summary>
        public bool IsLinkedByItem(LinkedItem item)
        {
            return _linkedIn.Contains(item);
        }

        public bool IsSoftLinkedByItem(LinkedItem item)
        {
            return _linkedInSoft.Contains(item);
        }

        /// <summary>
        /// Compares exact runtime types, so a LinkedCategory never matches a LinkedKeyword, and a
        /// subclass never matches its base; a null item throws NullReferenceException.
        /// </summary>
        public bool IsOfType(LinkedItem item)
        {
            return GetType() == item.GetType();
        }
    }
}
