/*
 * Gives a person a view of its parent ids as serializable attributes. The Person property below
 * builds a fresh RelativeData on each access, and that object reads and writes the ids through the
 * person.
 */
using System.Collections.Generic;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.serializing;

namespace com.mivenia.family.businessobjects.person
{
    public partial class Person
    {
        private RelativeData RelativeData
        {
            get { return new RelativeData(this); }
        }
    }

    /// <summary>
    /// The ids by which a person refers to its relatives: the father's and the mother's.
    /// </summary>
    internal class RelativeData
    {
        private readonly IPerson _person;

        public RelativeData(IPerson person)
        {
            _person = person;
        }

        public IEnumerable<IAttribute> RelativeDataIDs_Attributes
        {
            get
            {
                // Getter and setter lambdas bind each attribute to the person's own property, so
                // values are read and written on the person whenever the attribute is used.
                yield return new SerializableGuid("FatherGuid", () => _person.FatherId, g => _person.FatherId = g);
                yield return new SerializableGuid("MotherGuid", () => _person.MotherId, g => _person.MotherId = g);
            }
        }
    }
}
