/*
 * A birth event on a parent's timeline that also holds a reference to the child who was born.
 * Built from an existing birth event plus the child, it always reports EventType.BirthOfChild and
 * cannot be deleted. When serialized, the child is written as a reference node after the base
 * nodes. On reading, CreateFor rebuilds that reference under the same node name.
 */
using System.Collections.Generic;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.routing.descriptions;
using com.mivenia.framework.common.serializing;

namespace com.mivenia.family.businessobjects.person.ereignis {
    public class BirthOfChild : PersonEvent {

        #region Fields
        /// <summary>
        /// Set only by the full constructor or while deserializing; the parameterless constructor
        /// leaves it null.
        /// </summary>
        IPerson _child;
        #endregion

        #region Constructors

        public BirthOfChild(IPersonEvent birth, IPerson child, string remark)
            : base(birth, remark) {
            _child = child;
        }

        public BirthOfChild() {}

        #endregion

        #region Properties
        public override bool CanBeDeleted
        {
            get { return false; }
        }

        public override EventType EventType {
            get { return EventType.BirthOfChild; }
        }

        public IPerson Child {
            get { return _child; }
        }

        #endregion

        #region overrides

        /// <summary>
        /// The role comes from a ChildDescription based on the child's gender; ego is not used.
        /// Child must be non-null here, or reading Geschlecht throws.
        /// </summary>
        public override IPerson OtherPerson(IPerson ego, out string role) {
            role = new ChildDescription(Child.Geschlecht == Gender.Male, false, 1).Describe();
            return Child;
        }

        public override IEnumerable<ISerializable> Nodes {
            get {
                foreach (var node in base.Nodes)
                    yield return node;
                // The node name "BornChild" must match the name checked in CreateFor, or the child
                // cannot be read back.
                yield return new SerializableReference("BornChild", _child);
            }
        }

        public override ISerializable CreateFor(string nodeName) {
            if (nodeName == "BornChild")
                return new SerializableReference(nodeName, t => _child = new Person(), r => _child = r as IPerson);
            return base.CreateFor(nodeName);
        }
        #endregion
    }
}
