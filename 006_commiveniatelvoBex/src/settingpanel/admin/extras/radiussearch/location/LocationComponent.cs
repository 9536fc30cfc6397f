/*
 * Holds one named piece of a geocoded address, tagged with its granularity. It serializes as two
 * attributes with no child nodes. Location's deserializer uses the parameterless constructor to
 * create blank instances and fill them.
 */
using System;
using System.Collections.Generic;
using com.mivenia.framework.common.serializing;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.location {
    public class LocationComponent : SerializableObject {

        private Granularity _granularity;
        private string _name;

        public LocationComponent(Granularity granularity , string name) {
            _granularity = granularity;
            _name = name;
        }

        /// <summary>
        /// Both fields stay at their defaults until the serializer's setters run.
        /// </summary>
        public LocationComponent() { }

        public Granularity Granularity {
            get { return _granularity; }
        }

        public string Name {
            get { return _name; }
        }

        public override ObjectVersion Version {
            get {
                return new ObjectVersion("1.0.0");
            }
        }

        public override IEnumerable<IAttribute> Attributes {
            get {
                yield return new EnumAttribute<Granularity>("granularity" , _granularity , g => _granularity = g);
                yield return new StringAttribute("name" , false , _name , s => _name = s);
            }
        }

        public override IEnumerable<ISerializable> Nodes {
            get { return new ISerializable[0]; }
        }

        /// <summary>
        /// Nodes is empty, so no child name should arrive; returns null.
        /// </summary>
        public override ISerializable CreateFor(string nodeName) {
            return null;
        }
    }
}
