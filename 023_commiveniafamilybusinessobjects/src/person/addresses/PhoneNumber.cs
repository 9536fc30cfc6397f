/*
 * Holds a phone, mobile or fax number as a contact whose kind is stored per instance, together
 * with a valid flag. Number, kind and flag are serialized as attributes and written back through
 * setter lambdas. The static factories Phone, Mobile and Fax create valid numbers, while
 * Contact.Create builds them invalid with the kind it was given. There are no child nodes.
 */
using System.Collections.Generic;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.serializing;

namespace com.mivenia.family.businessobjects.person.addresses
{
    public class PhoneNumber : SerializableObject, IContact
    {
        private string _number;
        private bool _valid;

        public PhoneNumber(string number, TypeOfContact type, bool valid)
        {
            _number = number;
            Type = type;
            _valid = valid;
        }

        public PhoneNumber()
        { }

        public static PhoneNumber Phone(string number)
        {
            // Picks the kind from the prefix: a number such as 0170 555 starts with 01 and becomes
            // MobilePhone, while 030 555 becomes LandlinePhone. A null number throws here.
            var type = number.StartsWith("01") ? TypeOfContact.MobilePhone : TypeOfContact.LandlinePhone;

            return new PhoneNumber(number, type, true);
        }

        public static PhoneNumber Mobile(string number)
        {
            return new PhoneNumber(number, TypeOfContact.MobilePhone, true);
        }

        public static PhoneNumber Fax(string number)
        {
            return new PhoneNumber(number, TypeOfContact.Telefax, true);
        }

        public TypeOfContact Type
        {
            get;
            // The setter is private, so the kind changes only through the constructor or when the
            // serializer applies the type attribute.
            private set;
        }

        public bool Valid
        {
            get { return _valid; }
            set { _valid = value; }
        }

        public string Display
        {
            get { return _number; }
            set { _number = value; }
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
                yield return new StringAttribute("number", false, _number, s => _number = s);
                yield return new EnumAttribute<TypeOfContact>("type", Type, t => Type = t);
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
