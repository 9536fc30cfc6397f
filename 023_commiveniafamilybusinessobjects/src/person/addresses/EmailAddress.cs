/*
 * Holds one e-mail address as a contact with a valid flag. Both fields are exposed to the
 * serializing framework as attributes, and their setter lambdas write loaded values back into the
 * private fields. The parameterless constructor leaves both fields at their defaults so the
 * framework can create an instance before filling it. The static Create marks the address valid,
 * while Contact.Create builds it invalid. There are no child nodes, so CreateFor has nothing to
 * return.
 */
using System.Collections.Generic;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.serializing;

namespace com.mivenia.family.businessobjects.person.addresses
{
    public class EmailAddress : SerializableObject, IContact
    {
        private string _address;
        private bool _valid;

        public EmailAddress(string address, bool valid)
        {
            _address = address;
            _valid = valid;
        }

        public EmailAddress()
        { }

        public static EmailAddress Create(string address)
        {
            return new EmailAddress(address, true);
        }

        public TypeOfContact Type
        {
            // The kind is fixed to Email; unlike PhoneNumber, it is neither stored nor serialized.
            get { return TypeOfContact.Email; }
        }

        public bool Valid
        {
            get { return _valid; }
            set { _valid = value; }
        }

        public string Display
        {
            get { return _address; }
            set { _address = value; }
        }

        public override ObjectVersion Version
        {
            get
            {
                return new ObjectVersion("1.0.0");
            }
        }

        public override IEnumerable<IAttribute> Attributes
        {
            get
            {
                yield return new StringAttribute("address", false, _address, s => _address = s);
                yield return new BoolAttribute("valid", true, _valid, b => _valid = b);
            }
        }

        public override IEnumerable<ISerializable> Nodes
        {
            get { yield break; }
        }

        public override ISerializable CreateFor(string nodeName)
        {
            return null;
        }
    }
}
