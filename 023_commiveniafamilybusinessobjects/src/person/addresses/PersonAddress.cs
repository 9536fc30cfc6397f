/*
 * Links a person to a location by id together with a free-text move-in date, serializes both as
 * attributes, and orders addresses by that date. The location's name is looked up through the
 * static GetLocation delegate. That delegate returns null until something replaces it, so
 * LocationName stays empty until then. CompareTo reads only the year from DateMovedIn and puts
 * later years first and undated entries last.
 */
using System;
using System.Collections.Generic;
using com.mivenia.family.businessobjects.location;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common;
using com.mivenia.framework.common.serializing;
using Guid = System.Guid;

namespace com.mivenia.family.businessobjects.person.addresses
{
    public class PersonAddress : SerializableObject, IComparable
    {
        public PersonAddress(Guid locationId, string dateMovedIn)
        {
            LocationId = locationId;
            DateMovedIn = dateMovedIn;
        }

        public PersonAddress()
        { }

        /// <summary>
        /// Delegate that reaches the owning person; only code in this assembly can set it, and it
        /// is not part of the serialized attributes.
        /// </summary>
        public Func<IPerson> GetPerson { get; internal set; }

        public Guid LocationId
        {
            get;
            set;
        }

        public string DateMovedIn
        {
            get;
            set;
        }

        public string LocationName
        {
            get 
            { 
                // Resolves the id through GetLocation; a null result, or a location that is not a
                // Location, gives an empty name.
                var location = GetLocation(LocationId) as Location;

                return location != null? location.Name : string.Empty;
            }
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
                yield return new GuidAttribute("locationId", false, LocationId, g => LocationId = g);
                yield return new StringAttribute("dateMovedIn", true, DateMovedIn, s => DateMovedIn = s);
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

        /// <summary>
        /// Dated addresses sort before undated ones, and dated ones sort by descending year. For
        /// example, a move-in of 1.5.1990 compared with 2001 returns 1, which puts the 2001 address
        /// first. A null argument sorts before this instance.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }

            if (obj == this)
            {
                return 0;
            }

            var address = obj as PersonAddress;

            Assert.AssertNotNull(address, "obj konnte nicht in eine Adresse konvertiert werden");
            
            if (address == null)
            {
                return 0;
            }

            if (string.IsNullOrEmpty(DateMovedIn) && string.IsNullOrEmpty(address.DateMovedIn))
            {
                return 0;
            }
            
            if (string.IsNullOrEmpty(DateMovedIn) && !string.IsNullOrEmpty(address.DateMovedIn))
            {
                return 1;
            }

            if (!string.IsNullOrEmpty(DateMovedIn) && string.IsNullOrEmpty(address.DateMovedIn))
            {
                return -1;
            }

            var selfYear = JahrAusString();
            var addressYear = address.JahrAusString();

            if (selfYear == addressYear)
            {
                return 0;
            }

            if (selfYear < addressYear)
            {
                return 1;
            }

            return -1;
        }

        /// <summary>
        /// Takes the text after the last dot as the year, so 12.03.1985 yields 1985 and a plain
        /// 1985 is parsed whole. Text that is not a number, such as May 1985, yields -1.
        /// DateMovedIn must not be null here, which CompareTo checks before calling.
        /// </summary>
        private int JahrAusString()
        {
            var datum = DateMovedIn;

            if (datum.Contains("."))
            {
                datum = datum.Substring(datum.LastIndexOf(".", StringComparison.Ordinal) + 1);
            }

            int result;

            if (int.TryParse(datum, out result))
            {
                return result;
            }

            return -1;
        }

        public static Func<Guid, ILocation> GetLocation = (id) => null;
    }
}
