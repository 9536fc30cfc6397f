/*
 * Holds one shared set of author contact details (name, address, phone, e-mail, web), serialized
 * through the framework's attribute mechanism. Instance creates an empty Author on first read and
 * can be replaced by assignment, so all readers share whatever object was last set.
 */
using System;
using System.Collections.Generic;
using com.mivenia.framework.common.serializing;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.common
{
    public class Author : SerializableObject
    {
        private static Author _instance;
        public static Author Instance
        {
            get => _instance ?? (_instance = new Author());
            set => _instance = value;
        }

        /// <summary>
        /// Static, so handlers subscribe once for the class rather than per instance; it fires only
        /// when OnLoad is called.
        /// </summary>
        public static event Action AuthorLoaded;

        public string Name { get; set; }

        public string Email { get; set; }

        public string Internet { get; set; }

        public string Phone { get; set; }

        public string Country { get; set; }

        public string PostCode { get; set; }

        public string State { get; set; }

        public string City { get; set; }

        public string Address { get; set; }

        public void OnLoad()
        {
            AuthorLoaded?.Invoke();
        }

        /// <summary>
        /// Sets every field to an empty string rather than null, so later readers and the
        /// serialized attributes see empty text.
        /// </summary>
        public void Clear()
        {
            Name = "";
            Address = "";
            City = "";
            State = "";
            PostCode = "";
            Country = "";
            Phone = "";
            Email = "";
            Internet = "";
        }

        public override ObjectVersion Version => new ObjectVersion("1.0.0");

        /// <summary>
        /// Each attribute pairs a serialized key with the current value and a setter lambda that
        /// writes a value back into the matching property, one entry for each of the nine
        /// properties.
        /// </summary>
        public override IEnumerable<IAttribute> Attributes
        {
            get
            {
                yield return new StringAttribute("name", true, Name, s => Name = s);
                yield return new StringAttribute("address", true, Address, s => Address = s);
                yield return new StringAttribute("city", true, City, s => City = s);
                yield return new StringAttribute("state", true, State, s => State = s);
                yield return new StringAttribute("postCode", true, PostCode, s => PostCode = s);
                yield return new StringAttribute("country", true, Country, s => Country = s);
                yield return new StringAttribute("phone", true, Phone, s => Phone = s);
                yield return new StringAttribute("eMail", true, Email, s => Email = s);
                yield return new StringAttribute("internet", true, Internet, s => Internet = s);
            }
        }

        public override IEnumerable<ISerializable> Nodes
        {
            get
            {
                return new ISerializable[] { };
            }
        }

        /// <summary>
        /// Nodes is empty, so no child node name is valid and this always throws, naming the
        /// unknown node and this type.
        /// </summary>
        public override ISerializable CreateFor(string nodeName)
        {
            throw new ArgumentException($"nodeName=<{nodeName}> unknown for {GetType().Name}");
        }
    }
}
