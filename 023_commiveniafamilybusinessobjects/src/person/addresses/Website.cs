/*
 * A website contact made of a site string and a validity flag. IContact exposes these as Display
 * and Valid, and the serialization base class exposes them as two attributes with write-back
 * callbacks. It has no child nodes, so CreateFor returns null for any name.
 */
using System.Collections.Generic;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.serializing;

namespace com.mivenia.family.businessobjects.person.addresses
{
    public class Website : SerializableObject, IContact
    {
        private string _site;
        private bool _valid;

        public Website(string site, bool valid)
        {
            _site = site;
            _valid = valid;
        }

        /// <summary>
        /// Leaves the site null and Valid false.
        /// </summary>
        public Website()
        {
        }

        public static Website Create(string site)
        {
            // Sites created through this factory always start out valid.
            return new Website(site, true);
        }

        #region Implementation of IContact

        public TypeOfContact Type
        {
            get { return TypeOfContact.Website; }
        }

        public bool Valid
        {
            get { return _valid; }
            set { _valid = value; }
        }

        public string Display
        {
            get { return _site; }
            set { _site = value; }
        }

        #endregion

        public override ObjectVersion Version
        {
            get
            {
                // A new version object is built on each read, always set to 1.0.0.
                return new ObjectVersion("1.0.0");
            }
        }

        public override IEnumerable<IAttribute> Attributes
        {
            get
            {
                // Each attribute carries the current field value plus a callback that writes into
                // the field. The same enumeration therefore serves both reading and restoring.
                yield return new StringAttribute("site", false, _site, (s) =>
                {
                    _site = s;
                });

                yield return new BoolAttribute("valid", true, _valid, (b) =>
                {
                    _valid = b;
                });
            }
        }

        public override IEnumerable<ISerializable> Nodes
        {
            // Returns an empty array rather than null, so callers can enumerate it without a null
            // check.
            get { return new ISerializable[0]; }
        }

        public override ISerializable CreateFor(string nodeName)
        {
            return null;
        }
    }
}
