/*
 * Links a person to their children and finds them. Link makes the ego the child's father or mother
 * according to the ego's gender. When the ego has a current partner, Link also fills the child's
 * other parent slot with that partner if the slot is still empty. Lookup filters the list from
 * Linker.GetAllPersons by parent ids, so that static delegate must be set before Lookup runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.verwandschaft;

namespace com.mivenia.family.businessobjects.person.relations
{
    public class Children : ILinker
    {
        private readonly IPerson _ego;
        private readonly RoleOfRelationship _role;

        public Children(IPerson ego, RoleOfRelationship role)
        {
            _ego = ego;
            _role = role;
        }

        public bool Link(IPerson child)
        {
            // Step children are never linked here; the call reports false and changes nothing.
            if (_role.RoleAttributes.IsStep)
                return false;

            switch (_ego.Geschlecht)
            {
                case enums.Gender.Male:
                    // The && stops early, so if SetFather fails the partner is not offered as
                    // mother.
                    return child.SetFather(_ego) && SetCounterParent(child, _ego.CurrentPartner);
                case enums.Gender.Female:
                    return child.SetMother(_ego) && SetCounterParent(child, _ego.CurrentPartner);
            }

            return false;
        }

        public IEnumerable<IPerson> Lookup()
        {
            // Step children are all persons whose father or mother is the ego's current partner.
            // This also takes in the partner's children with the ego, and with no partner nothing
            // matches.
            if (_role.RoleAttributes.IsStep)
                return Linker.GetAllPersons().Where(p => _ego.CurrentPartner != null
                                                         && (_ego.CurrentPartner.Id == p.FatherId || _ego.CurrentPartner.Id == p.MotherId));

            return Linker.GetAllPersons().Where(p => p.FatherId == _ego.Id || p.MotherId == _ego.Id);
        }

        private bool SetCounterParent(IPerson child, IPerson counterParent)
        {
            if (counterParent == null)
                return true;

            // An id already in the other slot is kept and counts as success, so an existing parent
            // is not replaced.
            var counterParentIdOnWrongSide = _ego.Geschlecht == enums.Gender.Male ? child.MotherId : child.FatherId;
            if (counterParentIdOnWrongSide != Guid.Empty)
                return true;

            switch (_ego.Geschlecht)
            {
                case enums.Gender.Male:
                    return child.SetMother(counterParent);
                case enums.Gender.Female:
                    return child.SetFather(counterParent);
            }

            return false;
        }
    }
}
