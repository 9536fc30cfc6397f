/*
 * Compares a user-entered address with a geocoded location and writes geocoded values back. Five
 * fields pair with granularities: street with Place, post code, city, state with Admin1, and
 * country. ShouldAskUser and ShouldAskForChanges report fields where both sides have text and
 * differ. DisagreeOn records rejected fields, and UpdateAddressData then writes every non-empty
 * geocoded value except those, filling empty address fields too.
 */
using System.Collections.Generic;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.location {
    public class LocationUpdate {
        private readonly Location _address;
        private readonly Location _geoCoded;

        /// <summary>
        /// Granularities the user rejected; entries are only ever added for the life of this
        /// object.
        /// </summary>
        private readonly Agreement _agreement = new Agreement();

        /// <summary>
        /// Reused across calls: ShouldAskForChanges clears it each time, so an earlier returned
        /// sequence changes too.
        /// </summary>
        private readonly IList<Change> _changes = new List<Change>();

        public LocationUpdate(Location address,Location geoCoded) {
            _address = address;
            _geoCoded = geoCoded;
        }

        private class Agreement {

            readonly HashSet<Granularity> _disagreed = new HashSet<Granularity>();
 
            public void DisagreeOn( Granularity granularity ) {
                _disagreed.Add( granularity );
            }

            public bool DisagreedOn( Granularity granularity ) {
                return _disagreed.Contains(granularity);
            }
        }

        /// <summary>
        /// Name holds the label passed by ShouldAskForChanges.
        /// </summary>
        public class Change {
            public Granularity Granularity { get; set; }
            public string Name { get; set; }
            public string OldValue { get; set; }
            public string GeocodedValue { get; set; }
        }

        public bool ShouldAskUser() {
            // Uses the same pairs and test as ShouldAskForChanges but stops at the first
            // difference.
            return BetterData( _geoCoded.Place() , _address.StreetHnr )
                || BetterData( _geoCoded.PostalCode() , _address.PostCode )
                || BetterData(_geoCoded.Locality() , _address.City)
                || BetterData( _geoCoded.AdminZone1() , _address.State )
                || BetterData( _geoCoded.Country() , _address.Country );
        }

        public IEnumerable<Change> ShouldAskForChanges() {
            _changes.Clear();

            AddIfChanged( Granularity.Place , _geoCoded.Place() , _address.StreetHnr , "StreetHnr" );
            AddIfChanged( Granularity.PostalCode , _geoCoded.PostalCode() , _address.PostCode , "PostCode" );
            AddIfChanged( Granularity.Locality , _geoCoded.Locality() , _address.City , "City" );
            AddIfChanged( Granularity.Admin1 , _geoCoded.AdminZone1() , _address.State , "Bundesland" );
            AddIfChanged( Granularity.Country , _geoCoded.Country() , _address.Country , "Country" );

            return _changes;
        }

        private void AddIfChanged(Granularity granularity , string geoCoded , string oldValue , string changeName) {
            if( BetterData( geoCoded , oldValue ) ) {
                _changes.Add( new Change {
                                                    Granularity = granularity ,
                                                    Name = changeName ,
                                                    GeocodedValue = geoCoded ,
                                                    OldValue = oldValue
                                            } );
            }
        }

        public void DisagreeOn( Granularity granularity ) {
            _agreement.DisagreeOn( granularity );
        }

        public void UpdateAddressData() {
            // Each address setter raises that location's Changed on its own, so up to five events
            // fire.
            UpdateData( Granularity.Place , _geoCoded.Place() , s => _address.StreetHnr = s );
            UpdateData( Granularity.PostalCode , _geoCoded.PostalCode() , s => _address.PostCode = s );
            UpdateData( Granularity.Locality , _geoCoded.Locality() , s => _address.City = s );
            UpdateData( Granularity.Admin1 , _geoCoded.AdminZone1() , s => _address.State = s );
            UpdateData( Granularity.Country , _geoCoded.Country() , s => _address.Country = s );
        }

        private void UpdateData(Granularity granularity , string geoCoded , System.Action<string> action) {
            if( !string.IsNullOrEmpty( geoCoded ) && !_agreement.DisagreedOn( granularity ) ) {
                action( geoCoded );
            }
        }

        /// <summary>
        /// Uses ordinal equality: "Ulm" against "ulm" counts as better data, while a geocoded "Ulm"
        /// against an empty user value does not.
        /// </summary>
        private static bool BetterData(string geoCoded , string fromUser) {
            return !string.IsNullOrEmpty( geoCoded ) && !string.IsNullOrEmpty( fromUser ) && geoCoded != fromUser;
        }
    }
}
