/*
 * Links a person to a parent and finds their parents. Link puts the parent into the ego's father
 * or mother slot. It then offers the parent's current partner as the ego's other parent when that
 * slot is still empty. Lookup searches the list from Linker.GetAllPersons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.verwandschaft;

namespace com.mivenia.family.businessobjects.person.relations
{
    public class Parents : ILinker
    {
        private readonly IPerson _ego;
        private readonly RoleOfRelationship _role;

        public Parents(IPerson ego, RoleOfRelationship role)
        {
            _ego = ego;
            _role = role;
        }

        public bool Link(IPerson parent)
        {
            if (_role.RoleAttributes.IsStep)
                return false;
            
            var parentGender = parent.Geschlecht;
            // Any gender other than Female goes to the father slot.
            return parentGender == enums.Gender.Female
                       ? _ego.SetMother(parent) && SetCounterParent(parent.CurrentPartner)
                       : _ego.SetFather(parent) && SetCounterParent(parent.CurrentPartner);
        }

        private bool SetCounterParent(IPerson counterParent)
        {
            if (counterParent == null)
                return true;

            // The slot follows the partner's own gender, and if it already holds an id the partner
            // is skipped and the call still succeeds. Example: a mother is linked, her partner is
            // male and FatherId is empty, so the partner becomes the father.
            var incorrectParentSide = counterParent.Geschlecht == enums.Gender.Male ? _ego.FatherId : _ego.MotherId;
            if (incorrectParentSide != Guid.Empty)
                return true;

            switch (counterParent.Geschlecht)
            {
                case enums.Gender.Male:
                    return _ego.SetFather(counterParent);
                case enums.Gender.Female:
                    return _ego.SetMother(counterParent);
            }

            return false;
        }

        public IEnumerable<IPerson> Lookup()
        {
            // Step parents are the persons whose current partner is the ego's father or mother.
            if (_role.RoleAttributes.IsStep)
                return Linker.GetAllPersons().Where(p => p.CurrentPartner != null
                                                         && (p.CurrentPartner.Id == _ego.FatherId || p.CurrentPartner.Id == _ego.MotherId));

            return Linker.GetAllPersons().Where(p => p.Id == _ego.FatherId || p.Id == _ego.MotherId);
        }
    }
}
