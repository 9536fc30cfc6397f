/*
 * One named part of a location, tagged with its Granularity and serialized as two attributes with
 * no child nodes. The parameterless constructor leaves both fields at their defaults so that the
 * serializer can fill them through the attribute setters. Apart from that path, the values are
 * read-only.
 */
using System;
using com.mivenia.framework.common.serializing;

namespace com.mivenia.family.businessobjects.location
{
    public class LocationComponent : SerializableObject
    {
        private Granularity _granularity;
        private string _name;

        public LocationComponent(Granularity granularity, string name)
        {
            _granularity = granularity;
            _name = name;
        }

        /// <summary>
        /// Leaves _granularity at the enum's default value and _name null until deserialization
        /// writes them.
        /// </summary>
        public LocationComponent()
        {
        }

        public Granularity Granularity
        {
            get { return _granularity; }
        }

        public string Name
        {
            get { return _name; }
        }

        #region implementation of SerializableObject

        public override ObjectVersion Version
        {
            get { return new ObjectVersion("1.0.0"); }
        }

        public override System.Collections.Generic.IEnumerable<IAttribute> Attributes
        {
            get
            {
                // These setter lambdas are the only way the fields change after construction.
                yield return new EnumAttribute<Granularity>("granularity", _granularity, g => _granularity = g);
                yield return new StringAttribute("name", false, _name, s => _name = s);
            }
        }

        public override System.Collections.Generic.IEnumerable<ISerializable> Nodes
        {
            get { return new ISerializable[] {}; }
        }

        public override ISerializable CreateFor(string nodeName)
        {
            // Unlike Author, an unknown node name yields null instead of an exception, so callers
            // must handle a null result.
            return null;
        }

        #endregion
    }
}
