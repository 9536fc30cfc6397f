/*
 * Models a location that joins user-entered address fields and a custom name with geocoder
 * results. The geocoder results are a list of granularity-tagged components plus a precise
 * coordinate or an approximate range. Property setters and the public mutators that change
 * components or geocoding go through OnChanged, which raises Changed unless the caller runs inside
 * the SimpleContext named by LocationContextDisableChanges. Name, ToString, Short and Elements
 * each fall back in their own order between custom, geocoded and address data. Persistence has two
 * paths: the serializer walks Attributes and Nodes and rebuilds children through CreateFor, while
 * CreateSnapshot and RestoreFromSnapshot copy a fixed set of named values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.mivenia.framework.common;
using com.mivenia.framework.common.context;
using com.mivenia.framework.common.geo;
using com.mivenia.framework.common.serializing;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.common;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.location {
    public class Location : SerializableObject , ILocation , IImageProvider , INullable , IShortDisplay , IRelatable , IComparable {

        private Guid _id;
        private string _customPath;
        private string _customName;
        private string _geocodedName;
        private string _streetHnr;
        private string _postCode;
        private string _city;
        private string _state;
        private string _country;

        /// <summary>
        /// Context name checked by OnChanged; any code running inside a SimpleContext of this name
        /// silences Changed for every Location.
        /// </summary>
        public static string LocationContextDisableChanges = "DisableChangeEvent";
        public event Action<Location> Changed;
        /// <summary>
        /// Returns early when nobody subscribes or the disabling context is active, so in both
        /// cases nothing at all happens.
        /// </summary>
        private void OnChanged() {
            if (Changed == null) {
                return;
            }
            if (SimpleContext.InContextOf(Location.LocationContextDisableChanges)) {
                return;
            }
            Changed(this);
        }

        /// <summary>
        /// Readonly, so LocationComponents, CopyGeocoded and the serializer's list in CreateFor all
        /// work on this one instance.
        /// </summary>
        readonly List<LocationComponent> _locationComponents = new List<LocationComponent>();

        /// <summary>
        /// Used by FromPersistency and CreateFor: the id stays Guid.Empty and every field stays
        /// null until the serializer's setters fill them.
        /// </summary>
        private Location() { }

        /// <summary>
        /// Draws a new id each time. The name goes into exactly one of GeocodedName and CustomName,
        /// and the other gets the empty string. The setters call OnChanged, but no handler can be
        /// attached yet, so nothing fires.
        /// </summary>
        private Location(string name, bool fromGeocoder) {
            _id = Guid.NewGuid();
            GeocodedName = fromGeocoder ? name : string.Empty;
            CustomName = fromGeocoder ? string.Empty : name;
            PreciseCoordinate = null;
            Range = null;
        }

        public static Location FromPersistency() {
            return new Location();
        }

        public static Location FromGeocoder(string name) {
            return new Location(name,true);
        } 

        public static Location FromUser(string name) {
            return new Location(name,false);
        }
        
        /// <summary>
        /// Order is geocoded string, then custom name, then joined address parts; e.g. no
        /// coordinate, empty CustomName, City "Ulm" and Country "DE" give "Ulm, DE".
        /// </summary>
        public override string ToString() {
            return GeocodedString().NullIfEmpty() ?? CustomName.NullIfEmpty() ?? string.Join(", ", Elements().ToArray());
        }

        public string Name {
            // Unlike ToString, the custom name wins over the geocoded one here, and no coordinate
            // is appended.
            get { return CustomName.NullIfEmpty() ?? GeocodedName.NullIfEmpty() ?? string.Join(", ", Elements().ToArray()); }
        }

        public string CustomName {
            get {
                // Never returns null; GeocodedName and the address properties can.
                return _customName ?? string.Empty;
            }
            set {
                _customName = value;
                OnChanged();
            }
        }

        public string GeocodedName {
            get {
                return _geocodedName;
            }
            // Private, so it changes only through the constructor, CopyGeocoded, RemoveGeocoding
            // and RestoreFromSnapshot.
            private set {
                _geocodedName = value;
                OnChanged();
            }
        }

        public string StreetHnr {
            get {
                return _streetHnr;
            }
            set {
                _streetHnr = value;
                OnChanged();
            }
        }

        public string PostCode {
            get {
                return _postCode;
            }
            set {
                _postCode = value;
                OnChanged();
            }
        }

        public string City {
            get {
                return _city;
            }
            set {
                _city = value;
                OnChanged();
            }
        }

        public string State {
            get {
                return _state;
            }
            set {
                _state = value;
                OnChanged();
            }
        }

        public string Country {
            get {
                return _country;
            }
            set {
                _country = value;
                OnChanged();
            }
        }

        public string Short {
            get {
                // Gives the coarsest label without the street: post code and city, else state,
                // else country. E.g. PostCode "10115" with no City gives "PostCode 10115"; no post
                // code or city but State "Bayern" gives "Bayern".
                if(!string.IsNullOrEmpty(PostCode) || !string.IsNullOrEmpty(City)) {
                    if(string.IsNullOrEmpty(City)) {
                        return "PostCode " + PostCode;
                    }
                    if(!string.IsNullOrEmpty(PostCode)) {
                        return string.Format(@"{0} {1}" , PostCode , City);
                    }
                    return City;
                }
                if(!string.IsNullOrEmpty(State)) {
                    return State;
                }
                if(string.IsNullOrEmpty(Country)) {
                    return string.Empty;
                }
                return Country;
            }
        }

        /// <summary>
        /// Returns the live list, so adding through it raises no Changed, unlike AddComponent.
        /// </summary>
        public IList<LocationComponent> LocationComponents { get { return _locationComponents; } }

        public bool WasImportedFromMivenia { get; set; }
        /// <summary>
        /// AddPreciseCoordinate and AddApproximatedRange each clear the other of these two when
        /// given a non-null value; CopyGeocoded and RestoreFromSnapshot copy both as they are.
        /// </summary>
        public GeoCoordinate PreciseCoordinate { get; private set; }
        public GeoRange Range { get; private set; }
        /// <summary>
        /// Built from the parent chain's custom names on first read and cached. While the result is
        /// empty it is rebuilt on every read. A non-empty cached value is not refreshed when names
        /// or ParentLocation change later.
        /// </summary>
        public string CustomPath {
            get {
                if( string.IsNullOrEmpty( _customPath ) ) {
                    _customPath = LocationHelper.HierarchicalPath( this );
                }
                return _customPath;
            }
            set {
                _customPath = value;
            }
        }

        public Location ParentLocation { get; set; }
        public GeoCoordinate CenterCoordinate {
            // A precise coordinate wins; otherwise the range's center, or null when neither is
            // set.
            get { return PreciseCoordinate ?? (Range == null ? null : Range.Center()); }
        }

        public string Note { get; set; }

        /// <summary>
        /// Only the comma-joined backing string is serialized; each read splits it again, and the
        /// same holds for PhotoDescriptions.
        /// </summary>
        public IEnumerable<string> PhotoPathes {
            get { return CommaSeparated.SplitFromString( PhotoPathesJoined ); }
            set { PhotoPathesJoined = CommaSeparated.JoinFromArray( value ); }
        }

        public IEnumerable<string> PhotoDescriptions {
            get { return CommaSeparated.SplitFromString( PhotoDescriptionsJoined ); }
            set { PhotoDescriptionsJoined = CommaSeparated.JoinFromArray( value ); }
        }

        public Silhouette Silhouette { get { return Silhouette.NoLocation; } }
        public string ImageTitle { get { return "Foto von " + Name; } }
        public bool IsNotNull { get { return true; } }

        private string PhotoPathesJoined { get; set; }
        private string PhotoDescriptionsJoined { get; set; }

        /// <summary>
        /// The label is GeocodedName or, when that is empty, CustomName. With a coordinate this
        /// gives "name (coordinate)" or just the coordinate. Without one it returns empty, whatever
        /// the name.
        /// </summary>
        public string GeocodedString() {
            var geometry = CenterCoordinate;
            var name = string.IsNullOrEmpty(GeocodedName) ? CustomName : GeocodedName;
            if( geometry != null && !string.IsNullOrEmpty( name ) ) {
                return string.Format( @"{0} ({1})" , name , geometry );
            }

            if( geometry == null ) {
                return string.Empty;
            }

            return geometry.ToString();
        }

        /// <summary>
        /// Takes over another location's geocoding and keeps this one's address fields and custom
        /// name. Component objects are shared by reference. Changed can fire twice: once from the
        /// GeocodedName setter and once at the end.
        /// </summary>
        public void CopyGeocoded(Location geoCoded) {
            // Cleared first so the list mirrors geoCoded's instead of appending to it.
            _locationComponents.Clear();
            foreach(var locationComponent in geoCoded._locationComponents) {
                _locationComponents.Add(locationComponent);
            }
            PreciseCoordinate = geoCoded.PreciseCoordinate;
            Range = geoCoded.Range;
            GeocodedName = geoCoded.GeocodedName;

            OnChanged();
        }

        /// <summary>
        /// Drops components, both coordinate forms and the geocoded name; as in CopyGeocoded,
        /// Changed can fire twice.
        /// </summary>
        public void RemoveGeocoding() {
            _locationComponents.Clear();
            PreciseCoordinate = null;
            Range = null;
            GeocodedName = string.Empty;
            OnChanged();
        }

        public void AddComponent(LocationComponent locationComponent) {
            _locationComponents.Add(locationComponent);
            OnChanged();
        }

        /// <summary>
        /// A null range clears Range but keeps any precise coordinate. No Changed event is raised.
        /// </summary>
        public void AddApproximatedRange(GeoRange range) {
            Range = range;
            if( range != null ) {
                PreciseCoordinate = null;
            }
        }

        /// <summary>
        /// A null coordinate keeps any Range. No Changed event is raised.
        /// </summary>
        public void AddPreciseCoordinate(GeoCoordinate preciseCoordinate) {
            PreciseCoordinate = preciseCoordinate;
            if(preciseCoordinate != null) {
                Range = null;
            }
        }

        /// <summary>
        /// Adds street, post code/city, state and country in that order, skipping empty ones; e.g.
        /// StreetHnr "Main St 5" and City "Ulm" give ["Main St 5", "Ulm"].
        /// </summary>
        public IEnumerable<string> Elements() {
            var address = new List<string>();
            if(!string.IsNullOrEmpty(_streetHnr)) {
                address.Add(_streetHnr);
            }
            if(!string.IsNullOrEmpty(_postCode) || !string.IsNullOrEmpty(_city)) {
                if(string.IsNullOrEmpty(_city)) {
                    address.Add("PostCode " + _postCode);
                }
                else if(string.IsNullOrEmpty(_postCode)) {
                    address.Add(_city);
                }
                else {
                    address.Add(string.Format(@"{0} {1}" , _postCode , _city));
                }
            }
            if(!string.IsNullOrEmpty(_state)) {
                address.Add(_state);
            }
            if(!string.IsNullOrEmpty(_country)) {
                address.Add(_country);
            }
            return address;
        }

        /// <summary>
        /// Writes the fields directly, so only RemoveGeocoding raises Changed. Photos, note,
        /// parent, the import flag and the cached path are kept.
        /// </summary>
        public void ClearAddressData() {
            _customName = string.Empty;
            _streetHnr = string.Empty;
            _postCode = string.Empty;
            _city = string.Empty;
            _state = string.Empty;
            _country = string.Empty;
            RemoveGeocoding();
        }

        /// <summary>
        /// Checks only the custom name and address fields; a location with only geocoding,
        /// coordinates or photos still counts as empty.
        /// </summary>
        public bool IsEmpty() {
            return string.IsNullOrEmpty(_customName) &&
                    string.IsNullOrEmpty(_streetHnr) &&
                   string.IsNullOrEmpty(_postCode) && string.IsNullOrEmpty(_city) &&
                   string.IsNullOrEmpty(_state) && string.IsNullOrEmpty(_country);
        }

        /// <summary>
        /// Raises Changed without changing data, subject to the same suppression context.
        /// </summary>
        public void Touch() {
            OnChanged();
        }

        /// <summary>
        /// Orders by path, custom name, parent (recursively), import flag, then each address field.
        /// Each helper writes only while result is still 0, so the first difference decides.
        /// Reading CustomPath here can fill its cache on both objects. Any non-Location, null
        /// included, gives -1.
        /// </summary>
        public int CompareTo(object other) {
            var otherLocation = other as Location;
            if(otherLocation == null) {
                return -1;
            }
            var result = 0;
            CompareString(CustomPath, otherLocation.CustomPath, ref result)
                   .CompareString(CustomName, otherLocation.CustomName, ref result)
                   .CompareLocation(ParentLocation, otherLocation.ParentLocation, ref result)
                   .CompareBool(WasImportedFromMivenia, otherLocation.WasImportedFromMivenia, ref result)
                   .CompareString(StreetHnr, otherLocation.StreetHnr, ref result)
                   .CompareString(PostCode, otherLocation.PostCode, ref result)
                   .CompareString(City, otherLocation.City, ref result)
                   .CompareString(State, otherLocation.State, ref result)
                   .CompareString(Country, otherLocation.Country, ref result);

            return result;
        }

        private Location CompareString(string l, string r, ref int result) {
            if(result == 0) {
                // string.Compare puts null before any string, so a null field sorts before empty
                // text.
                result = string.Compare(l, r, StringComparison.Ordinal);
            }
            return this;
        }

        private Location CompareBool(bool l, bool r, ref int result) {
            if(result == 0) {
                // true sorts after false.
                result = l && !r ? 1 : r && !l ? -1 : 0;
            }
            return this;
        }

        /// <summary>
        /// A null parent sorts before a non-null one; two parents compare through CompareTo,
        /// recursing once per level of the parent chain.
        /// </summary>
        private Location CompareLocation(Location l, Location r, ref int result) {
            if(result != 0) {
                return this;
            }
            if(l != null && r == null) {
                result = 1;
            }
            else if(l == null) {
                if(r != null) {
                    result = -1;
                }
                else {
                    result = 0;
                }
            }
            else {
                result = l.CompareTo(r);
            }
            return this;
        }

        public override ObjectVersion Version {
            get {
                return new ObjectVersion("1.0.0");
            }
        }

        public override Guid Id {
            get {
                return _id;
            }
            set {
                _id = value;
            }
        }

        /// <summary>
        /// Each entry carries the current value and a setter used on load. The setters write fields
        /// directly, so loading raises no Changed. Coordinates and parent travel as Nodes instead,
        /// and CustomPath is not stored.
        /// </summary>
        public override IEnumerable<IAttribute> Attributes {
            get {
                yield return new GuidAttribute("id", false, _id, i => { _id = i; });
                yield return new StringAttribute("customName", true, _customName, s => { _customName = s; });
                yield return new StringAttribute("geocodedName", true, _geocodedName, s => { _geocodedName = s; });
                yield return new BoolAttribute("wasImportedFromMivenia", true, WasImportedFromMivenia, b => { WasImportedFromMivenia = b; });
                yield return new StringAttribute("streetHnr", true, _streetHnr, s => { _streetHnr = s; });
                yield return new StringAttribute("postCode", true, _postCode, s => { _postCode = s; });
                yield return new StringAttribute("city", true, _city, s => { _city = s; });
                yield return new StringAttribute("state", true, _state, s => { _state = s; });
                yield return new StringAttribute("country", true, _country, s => { _country = s; });
                yield return new StringAttribute("fotoPath" , true , PhotoPathesJoined , s => PhotoPathesJoined = s);
                yield return new StringAttribute("fotoDescr" , true , PhotoDescriptionsJoined , s => PhotoDescriptionsJoined = s);
                yield return new StringAttribute("note" , true , Note , s => Note = s);
            }
        }

        /// <summary>
        /// CreateFor must answer each of these four node names.
        /// </summary>
        public override IEnumerable<ISerializable> Nodes {
            get {
                yield return new SerializableList<LocationComponent>("LocationComponents", _locationComponents , false);
                yield return new SerializableReference("PreciseCoordinate", PreciseCoordinate);
                yield return new SerializableReference("Range", Range);
                yield return new SerializableReference("ParentLocation", ParentLocation);
            }
        }

        /// <summary>
        /// Gives the loader empty targets. Components fill the existing list, and each reference
        /// callback puts a fresh object on this location for the serializer to populate. Unknown
        /// names throw ArgumentException.
        /// </summary>
        public override ISerializable CreateFor(string nodeName) {
            switch(nodeName) {
                case "LocationComponents": return new SerializableList<LocationComponent>(nodeName, _locationComponents, n => new LocationComponent(),false);
                case "PreciseCoordinate": return new SerializableReference(nodeName, t => PreciseCoordinate = new GeoCoordinate(), null);
                case "Range": return new SerializableReference(nodeName, t => Range = new GeoRange(), null);
                case "ParentLocation": return new SerializableReference(nodeName, t => ParentLocation = new Location(),null);
                default:
                throw new ArgumentException(string.Format("nodeName=<{0}> unknown for {1}", nodeName, GetType().Name));
            }
        }

        public BoSnapshot CreateSnapshot() {
            // names, types and values are parallel arrays; a new entry needs the same position in
            // all three.
            var names = new[] { "CustomPath", "CustomName", "GeocodedName", "PreciseCoordinate", "Range", "ParentLocation", "WasImportedFromMivenia", "StreetHnr", "PostCode", "City", "State", "Country" };
            var types = new[] { typeof(string), typeof(string), typeof(string), typeof(GeoCoordinate), typeof(GeoRange), typeof(Location), typeof(bool), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string) };
            var values = new object[] { CustomPath.NotNull(), CustomName.NotNull(), GeocodedName.NotNull(), PreciseCoordinate, Range, ParentLocation, WasImportedFromMivenia, StreetHnr.NotNull(), PostCode.NotNull(), City.NotNull(), State.NotNull(), Country.NotNull() };
            return new BoSnapshot(names, types, values);
        }

        /// <summary>
        /// WasImportedFromMivenia is snapshotted but not restored here. Each setter may raise
        /// Changed, and GeocodedName is set through its private setter.
        /// </summary>
        public void RestoreFromSnapshot(BoSnapshot snapshot) {
            // Restored before the parent, so a non-empty stored path becomes the cache instead of
            // being rebuilt.
            CustomPath = snapshot.Get<string>("CustomPath");
            CustomName = snapshot.Get<string>("CustomName");
            GeocodedName = snapshot.Get<string>("GeocodedName");
            // These go through the private setters, not the Add methods, so both come back exactly
            // as snapshotted.
            PreciseCoordinate = snapshot.Get<GeoCoordinate>("PreciseCoordinate");
            Range = snapshot.Get<GeoRange>("Range");
            ParentLocation = snapshot.Get<Location>("ParentLocation");
            StreetHnr = snapshot.Get<string>("StreetHnr");
            PostCode = snapshot.Get<string>("PostCode");
            City = snapshot.Get<string>("City");
            State = snapshot.Get<string>("State");
            Country = snapshot.Get<string>("Country");
        }

        public string ShortDisplay { get { return Short; } }
    }
}
