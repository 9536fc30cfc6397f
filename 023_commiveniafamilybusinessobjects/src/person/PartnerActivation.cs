using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.verwandschaft.partner;

namespace com.mivenia.family.businessobjects.person
{
    /// <summary>
    /// Starts and ends partnerships: the partner relationship through the relation engine, the
    /// dated partner records on both sides, and which partnership is the active one.
    /// </summary>
    internal static class PartnerActivation
    {
        /// <summary>
        /// Adds the partner relationship if it is missing (the engine then calls back here for both
        /// sides), dates the records of both partners and makes the partnership the active one,
        /// unless it is created as divorced or only implied.
        /// </summary>
        public static void ActivateNew(IPerson ego, IPerson partner, IEventTime date)
        {
            if (!ego.IsPartnerOf(partner))
            {
                ((Person)ego).AddRelative(partner, PartnerBase.PartnerObjekt);
            }

            ego.UpdatePartnerInfo(partner, date);
            partner.UpdatePartnerInfo(ego, date);

            if (!PartnerContext.IsDivorced() && !PartnerContext.IsImplicit())
            {
                ego.SetActivePartner(partner, true);
                partner.SetActivePartner(ego, true);
            }
        }

        /// <summary>
        /// Removes the partner relationship; refused for a non-partner or while the two share
        /// children.
        /// </summary>
        public static bool Remove(IPerson ego, IPerson partner)
        {
            if (!ego.IsPartnerOf(partner) || !ego.RemoveRelative(partner))
            {
                return false;
            }

            ((Person)partner).RemovePartnerInfo(ego);
            return true;
        }
    }
}
