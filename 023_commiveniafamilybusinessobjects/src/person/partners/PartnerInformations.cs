/*
 * Keeps a person's PartnerInformation records in one list, which the add, update, remove and
 * activation methods change and the query methods read. Partners are compared with == on IPerson,
 * which is reference equality, so a record is found only through the same instance it was created
 * with. For serializing, the list is the only node and the class has no attributes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.verwandschaft.partner;
using com.mivenia.framework.common.serializing;

namespace com.mivenia.family.businessobjects.person.partners
{
    /// <summary>
    /// The dated partner records of one person. At most one of them is the active partnership:
    /// activating one deactivates the others, and an implied partnership does not displace an
    /// active one.
    /// </summary>
    public class PartnerInformations : SerializableObject
    {
        private readonly List<PartnerInformation> _infos = new List<PartnerInformation>();

        /// <summary>
        /// Reads through the person's own GetPartnerInformations and returns the partner of the
        /// first active record, or null when none is active.
        /// </summary>
        public static IPerson ActivePartnerOf(IPerson person)
        {
            var active = person.GetPartnerInformations().FirstOrDefault(i => i.IsActive);
            return active == null ? null : active.Partner;
        }

        public IEnumerable<PartnerInformation> GetPartnerInformations()
        {
            return _infos;
        }

        public void AddInfo(IPerson ego, PartnerInformation partnerInfo)
        {
            // An inactive record is appended as is; only an active one needs the other records
            // settled first.
            if (partnerInfo.IsActive)
            {
                // Example: with partner A active and an implicit context, adding an active B
                // stores B inactive and A stays active. Outside that context A is deactivated and
                // B becomes the active record.
                if (PartnerContext.IsImplicit() && _infos.Any(i => i.IsActive))
                {
                    partnerInfo.Deactivate();
                }
                else
                {
                    _infos.ForEach(i => i.Deactivate());
                }
            }
            _infos.Add(partnerInfo);
        }

        /// <summary>
        /// Without a record for the partner a new one is added; otherwise the record decides whether
        /// the date is relevant.
        /// </summary>
        public bool UpdateInfo(IPerson ego, IPerson partner, IEventTime startDate)
        {
            var info = Find(partner);
            if (info == null)
            {
                AddInfo(ego, new PartnerInformation(partner, startDate));
                return true;
            }
            return info.Update(startDate);
        }

        public bool RemoveInfo(IPerson partner)
        {
            // Removes every record for this partner instance and reports whether there was any.
            return _infos.RemoveAll(i => i.Partner == partner) > 0;
        }

        public void SetActivePartner(IPerson ego, IPerson partner, bool isActive)
        {
            // An unknown partner is ignored, so unlike UpdateInfo no record is created here.
            var info = Find(partner);
            if (info == null)
            {
                return;
            }
            if (isActive)
            {
                // All records are cleared first, so the chosen one ends as the only active record.
                _infos.ForEach(i => i.Deactivate());
                info.Activate();
            }
            else
            {
                info.Deactivate();
            }
        }

        public bool TryGetDateOfActivePartnership(out IEventTime activePartnerDate)
        {
            var active = _infos.FirstOrDefault(i => i.IsActive);
            // Without an active record the out value is EventTime.Empty and the method returns
            // false.
            activePartnerDate = active == null ? EventTime.Empty : active.Date;
            return active != null;
        }

        public int NumberOfActivePartners()
        {
            return _infos.Count(i => i.IsActive);
        }

        public bool IsActivPartner(IPerson partner)
        {
            var info = Find(partner);
            return info != null && info.IsActive;
        }

        /// <summary>
        /// False both for an active partner and for a partner without a record, so it is not the
        /// negation of IsActivPartner.
        /// </summary>
        public bool IsInactivPartner(IPerson partner)
        {
            var info = Find(partner);
            return info != null && !info.IsActive;
        }

        private PartnerInformation Find(IPerson partner)
        {
            return _infos.FirstOrDefault(i => i.Partner == partner);
        }

        #region - ISerializable implementation -

        public override ObjectVersion Version { get { return new ObjectVersion("1.0.0"); } }

        public override IEnumerable<IAttribute> Attributes { get { yield break; } }

        public override IEnumerable<ISerializable> Nodes
        {
            get { yield return CreateFor("Infos"); }
        }

        public override ISerializable CreateFor(string nodeName)
        {
            switch (nodeName)
            {
                case "Infos":
                    // Binds the serialized node to _infos itself, with a factory that creates each
                    // item empty.
                    return new SerializableList<PartnerInformation>(nodeName, _infos, n => new PartnerInformation(), false);
                default:
                    throw new ArgumentException(string.Format("nodeName=<{0}> unknown for {1}", nodeName, GetType().Name));
            }
        }

        #endregion
    }
}
