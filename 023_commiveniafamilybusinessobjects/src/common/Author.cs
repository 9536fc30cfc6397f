/*
 * Holds one author's contact details as plain string fields: name, postal address, phone, e-mail
 * and internet. It exposes them to the serializing framework as a flat list of string attributes
 * with no child nodes. A static Instance property creates a shared object on first read, and
 * callers can replace it by assigning another one. Attributes pairs each field's current value
 * with a setter lambda, so the framework reads and writes through the same sequence. OnLoad raises
 * the static AuthorLoaded event on request; nothing else in the class raises it.
 */
using System;
using com.mivenia.framework.common.serializing;

namespace com.mivenia.family.businessobjects.common
{
    public class Author : SerializableObject
    {
        private string _address;
        private string _city;
        private string _country;
        private string _eMail;
        private string _internet;
        /// <summary>
        /// Shared object behind Instance; it stays null until Instance is first read or assigned.
        /// </summary>
        private static Author _instance;
        private string _name;
        private string _phone;
        private string _postCode;
        private string _state;

        public static Author Instance
        {
            // The ?? assignment creates an empty Author only while _instance is null, and later
            // reads return that same object.
            get { return _instance ?? (_instance = new Author()); }
            // Assigning null here makes the next read create a fresh, empty Author.
            set { _instance = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Email
        {
            get { return _eMail; }
            set { _eMail = value; }
        }

        public string Internet
        {
            get { return _internet; }
            set { _internet = value; }
        }

        public string Phone
        {
            get { return _phone; }
            set { _phone = value; }
        }

        public string Country
        {
            get { return _country; }
            set { _country = value; }
        }

        public string PostCode
        {
            get { return _postCode; }
            set { _postCode = value; }
        }

        public string State
        {
            get { return _state; }
            set { _state = value; }
        }

        public string City
        {
            get { return _city; }
            set { _city = value; }
        }

        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }

        /// <summary>
        /// The event is static, so its handlers are shared by every Author object and stay attached
        /// until they are removed.
        /// </summary>
        public static event Action AuthorLoaded;

        public void OnLoad()
        {
            // With no handler attached, the event is null and invoking it is skipped.
            if (AuthorLoaded != null)
            {
                AuthorLoaded.Invoke();
            }
        }

        public void Clear()
        {
            // Every field becomes an empty string, whereas a field that was never set starts as
            // null.
            _name = "";
            _address = "";
            _city = "";
            _state = "";
            _postCode = "";
            _country = "";
            _phone = "";
            _eMail = "";
            _internet = "";
        }

        #region Implementation of SerializableObject

        public override ObjectVersion Version
        {
            get { return new ObjectVersion("1.0.0"); }
        }

        public override System.Collections.Generic.IEnumerable<IAttribute> Attributes
        {
            get
            {
                // Because this is an iterator, each value is captured when the sequence is walked,
                // not when Attributes is read. Enumerate again after a change to get fresh values.
                yield return new StringAttribute("name", true, _name, s => _name = s);
                yield return new StringAttribute("address", true, _address, s => _address = s);
                yield return new StringAttribute("city", true, _city, s => _city = s);
                yield return new StringAttribute("state", true, _state, s => _state = s);
                yield return new StringAttribute("postCode", true, _postCode, s => _postCode = s);
                yield return new StringAttribute("country", true, _country, s => _country = s);
                yield return new StringAttribute("phone", true, _phone, s => _phone = s);
                yield return new StringAttribute("eMail", true, _eMail, s => _eMail = s);
                yield return new StringAttribute("internet", true, _internet, s => _internet = s);
            }
        }

        public override System.Collections.Generic.IEnumerable<ISerializable> Nodes
        {
            // With no child nodes, serialization covers the attributes only.
            get { return new ISerializable[] {}; }
        }

        public override ISerializable CreateFor(string nodeName)
        {
            // Any node name is rejected with an ArgumentException that names the node and the
            // runtime type, matching the empty Nodes list.
            throw new ArgumentException(string.Format("nodeName=<{0}> unknown for {1}", nodeName, GetType().Name));
        }

        #endregion
    }
}
