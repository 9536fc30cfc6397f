using System.Collections.Generic;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.verwandschaft;
using com.mivenia.family.businessobjects.person.verwandschaft.partner;

namespace com.mivenia.family.businessobjects.person.interfaces
{
    /// <summary>
    /// What the relation engine reads of a person: name, gender, biological parents, partners and
    /// the relationships held.
    /// </summary>
    public interface IPersonData
    {
        string Name { get; }
        Gender Geschlecht { get; }
        IPerson BiologicalFather { get; }
        IPerson BiologicalMother { get; }
        List<PartnerRelationship> Partner { get; }
        IEnumerable<Relationship> Relationships { get; }
    }
}
