/*
 * Wraps a Relationship for partner roles, passing most members straight through. IsActive is the
 * one derived value: it finds the PartnerInformation that the ego holds for this relative and
 * reports whether that entry is active.
 */
using System.Collections.Generic;
using System.Linq;
using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.person.verwandschaft.partner
{
   public class PartnerRelationship
   {
      readonly Relationship _relationship;
      public PartnerRelationship(Relationship relationship)
      {
         _relationship = relationship;
      }

      public Relationship Relationship
      {
         get { return _relationship; }
      }
      public RoleOfRelationship Role
      {
         get { return _relationship.Role; }
      }

      public Person Relative
      {
         get { return _relationship.Relative; }
      }

      public IPerson Ego
      {
         get { return _relationship.Ego; }
      }

      public string RelativeAsString
      {
         get { return _relationship.RelativeAsString; }
      }

      public bool IsActive
      {
         get
         {
            var myself = GetPartnerInfo();
            // A missing entry counts as inactive.
            return myself != null && myself.IsActive;
         }

      }

      public int? Age
      {
         get { return _relationship.Age; }
      }

      private PartnerInformation GetPartnerInfo()
      {
         // A null Ego gives an empty list, so the lookup returns null instead of throwing;
         // otherwise the first entry whose Partner equals the Relative is used.
         return (_relationship.Ego == null
               ? new PartnerInformation[0]
               : (IEnumerable<PartnerInformation>)_relationship.Ego.GetPartnerInformations())
            .FirstOrDefault(p => p.Partner == _relationship.Relative);
      }
   }
}
