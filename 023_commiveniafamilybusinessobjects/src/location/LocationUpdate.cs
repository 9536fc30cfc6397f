/*
 * Reconciles a user-entered address with a geocoded location field by field: street, postal code,
 * city, state and country. ShouldAskUser reports whether any field conflicts, and
 * ShouldAskForChanges lists the conflicts. DisagreeOn records each granularity the user rejects,
 * and UpdateAddressData then writes the remaining geocoded values into the address. Rejections
 * only take effect if DisagreeOn is called before UpdateAddressData.
 */
using System.Collections.Generic;

namespace com.mivenia.family.businessobjects.location
{
    public class LocationUpdate
    {
        /// <summary>
        /// UpdateAddressData mutates this address object in place.
        /// </summary>
        private readonly Location _address;
        private readonly Location _geoCoded;
        private readonly Agreement _agreement = new Agreement();
        private readonly IList<Change> _changes = new List<Change>();

        public LocationUpdate(Location address, Location geoCoded)
        {
            _address = address;
            _geoCoded = geoCoded;
        }

        public bool ShouldAskUser()
        {
            // Evaluation stops at the first conflicting field. It checks the same field pairs as
            // ShouldAskForChanges, so this returns true exactly when that list would be non-empty.
            return BetterData(LocationHelper.Place(_geoCoded), _address.StreetHnr)
                || BetterData(LocationHelper.PostalCode(_geoCoded), _address.PostCode)
                || BetterData(LocationHelper.Locality(_geoCoded), _address.City)
                || BetterData(LocationHelper.AdminZone1(_geoCoded), _address.State)
                || BetterData(LocationHelper.Country(_geoCoded), _address.Country)
                ;
        }

        public IEnumerable<Change> ShouldAskForChanges()
        {
            // The shared list is cleared so repeated calls don't accumulate. The same instance is
            // returned each time, so a later call also changes the list an earlier caller still
            // holds.
            _changes.Clear();

            AddIfChanged(Granularity.Place, LocationHelper.Place(_geoCoded), _address.StreetHnr, "StreetHnr");
            AddIfChanged(Granularity.PostalCode, LocationHelper.PostalCode(_geoCoded), _address.PostCode, "PostCode");
            AddIfChanged(Granularity.Locality, LocationHelper.Locality(_geoCoded), _address.City, "City");
            AddIfChanged(Granularity.Admin1, LocationHelper.AdminZone1(_geoCoded), _address.State, "Bundesland");
            AddIfChanged(Granularity.Country, LocationHelper.Country(_geoCoded), _address.Country, "Country");

            return _changes;
        }

        public void DisagreeOn(Granularity granularity)
        {
            _agreement.DisagreeOn(granularity);
        }

        public void UpdateAddressData()
        {
            // Unlike the conflict checks, this overwrites even when the address field is empty.
            // UpdateData only requires a non-empty geocoded value and no recorded rejection.
            UpdateData(Granularity.Place, LocationHelper.Place(_geoCoded), (s) => _address.StreetHnr = s);
            UpdateData(Granularity.PostalCode, LocationHelper.PostalCode(_geoCoded), (s) => _address.PostCode = s);
            UpdateData(Granularity.Locality, LocationHelper.Locality(_geoCoded), (s) => _address.City = s);
            UpdateData(Granularity.Admin1, LocationHelper.AdminZone1(_geoCoded), (s) => _address.State = s);
            UpdateData(Granularity.Country, LocationHelper.Country(_geoCoded), (s) => _address.Country = s);
        }

        private void AddIfChanged(Granularity granularity, string geoCoded, string oldValue, string changeName)
        {   
            if (BetterData(geoCoded, oldValue))
            {
                _changes.Add(new Change()
                                 {
                                     Granularity = granularity,
                                     Name = changeName,
                                     GeocodedValue = geoCoded,
                                     OldValue = oldValue
                                 });
            }
        }

        private void UpdateData(Granularity granularity, string geoCoded, System.Action<string> action)
        {
            // An empty geocoded value never overwrites, and a rejected granularity keeps the
            // user's value.
            if (!string.IsNullOrEmpty(geoCoded) && !_agreement.DisagreedOn(granularity))
            {
                action.Invoke(geoCoded);
            }
        }

        private bool BetterData(string geoCoded, string fromUser)
        {
            // Both sides must be non-empty, so an empty user field never counts as a conflict. The
            // comparison is ordinal and case-sensitive, so "Main St" and "main st" differ.
            return !string.IsNullOrEmpty(geoCoded) 
                && !string.IsNullOrEmpty(fromUser)
                && geoCoded != fromUser;
        }

        private class Agreement
        {
            /// <summary>
            /// Because this is a set, repeated DisagreeOn calls for the same granularity have no
            /// further effect.
            /// </summary>
            private readonly System.Collections.Generic.HashSet<Granularity> _disagreed = new System.Collections.Generic.HashSet<Granularity>();

            public void DisagreeOn(Granularity granularity)
            {
                _disagreed.Add(granularity);
            }

            public bool DisagreedOn(Granularity granularity)
            {
                return _disagreed.Contains(granularity);
            }
        }

        /// <summary>
        /// Describes one conflicting field: its granularity, its label, the user's old value and
        /// the geocoded value.
        /// </summary>
        public class Change
        {
            public Granularity Granularity { get; set; }
            public string Name { get; set; }
            public string OldValue { get; set; }
            public string GeocodedValue { get; set; }
        }
    }
}
