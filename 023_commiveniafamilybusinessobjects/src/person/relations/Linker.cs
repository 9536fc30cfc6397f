/*
 * Ties two persons together or apart. Link picks a Parents, Children or Siblings helper by the
 * runtime type of the role and delegates to it. Unlink clears the parent references between the
 * two persons. The static delegates are shared by every instance and are read by the helpers when
 * they search all persons.
 */
using System;
using System.Collections.Generic;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.routing;
using com.mivenia.family.businessobjects.person.verwandschaft;
using com.mivenia.family.businessobjects.person.verwandschaft.eltern;
using com.mivenia.family.businessobjects.person.verwandschaft.geschwister;
using com.mivenia.family.businessobjects.person.verwandschaft.kinder;
using com.mivenia.family.businessobjects.person.verwandschaft.partner;

namespace com.mivenia.family.businessobjects.person.relations
{
    public class Linker
    {
        public static Func<VirtualPerson> CreateVirtualPerson;
        /// <summary>
        /// Read by Children.Lookup and Parents.Lookup, so it must be assigned before any lookup
        /// runs.
        /// </summary>
        public static Func<IEnumerable<IPerson>> GetAllPersons;

        private readonly IPerson _ego;
        private readonly IPerson _relative;

        public Linker(IPerson ego, IPerson relative)
        {
            _ego = ego;
            _relative = relative;
        }

        public bool Link(RoleOfRelationship role)
        {
            // Partner roles, and any role type not tested below, report success without changing
            // either person.
            if (role is PartnerBase)
                return true;
            
            if (role is Eltern)
                return new Parents(_ego, role).Link(_relative);

            if (role is Kind)
                return new Children(_ego, role).Link(_relative);

            if (role is Geschwister)
                return new Siblings(_ego, role.RoleAttributes).Link(_relative);
            return true;
        }

        public void Unlink()
        {
            if (_ego.FatherId == _relative.Id)
                _ego.SetFather(null);

            if (_ego.MotherId == _relative.Id)
                _ego.SetMother(null);

            if (_relative.FatherId == _ego.Id)
                _relative.SetFather(null);

            if (_relative.MotherId == _ego.Id)
                _relative.SetMother(null);

            // Runs after the direct parent links above are cleared. Where Siblings reports a
            // shared father or mother, the relative loses that parent.
            var siblings = new Siblings(_ego, RelationAttributes.None());
            if (siblings.SameFather(_relative))
                _relative.SetFather(null);

            if (siblings.SameMother(_relative))
                _relative.SetMother(null);
        }
    }
}
