/*
 * Models a place from three sources: address fields typed by a user, a geocoded name with its
 * components, and either a precise coordinate or an approximate range. FromGeocoder and FromUser
 * put the starting name into the geocoded or the custom slot, while FromPersistency leaves all
 * fields unset so the serializer can fill them through Attributes and CreateFor. Name, ToString
 * and ShortDisplay build their text by falling back through these sources, ending with Elements.
 * Edits to names, address fields and components raise Changed unless the caller is inside the
 * SimpleContext named by LocationContextDisableChanges.
 */
namespace com.mivenia.family.businessobjects.location {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using common;
    using com.mivenia.framework.common.context;
    using com.mivenia.framework.common.serializing;
    using com.mivenia.framework.common.services.interfaces;
    using enumerations;
    using interfaces;

    public class Location : SerializableObject, ILocation, IImageProvider, INullable, IShortDisplay, IRelatable, IComparable {
        #region ( Events )

        /// <summary>
        /// The handler receives the location itself. Only the CustomName, GeocodedName and address
        /// setters, CopyGeocoded, RemoveGeocoding, AddComponent and Touch raise it. Setting the
        /// coordinate, range, parent, custom path, note or photos does not.
        /// </summary>
        public event Action<Location> Changed;

        private void OnChanged() {
            if ( Changed == null )
                return;
            // While a caller runs inside this context, edits still apply but no handler hears
            // about them, so several edits can be made without one notification per field.
            if ( SimpleContext.InContextOf( LocationContextDisableChanges ) )
                return;
            Changed.Invoke( this );
        }

        #endregion
        #region ( Constructor and Factory Methods )

        /// <summary>
        /// This is the key passed to SimpleContext.InContextOf. Callers must open a context under
        /// the same value for OnChanged to stay silent.
        /// </summary>
        public static string LocationContextDisableChanges = "DisableChangeEvent";
        protected static readonly IResourceManager ResourceManager;
        /// <summary>
        /// Runs once, before the class is first used. The resolved manager is used only by
        /// ImageTitle. An exception here surfaces as a TypeInitializationException on any later use
        /// of the type.
        /// </summary>
        static Location () {
            ResourceManager = com.mivenia.framework.common.Application.Instanz.GetRootService<IResourceManager>();
        }

        private readonly List<LocationComponent> _locationComponents = new List<LocationComponent>();
        private Guid _id;
        private string _customPath;
        private string _customName;
        private string _geocodedName;
        private GeoCoordinate _preciseCoordinate;
        private GeoRange _range;
        private Location _parentLocation;
        private bool _wasImportedFromMivenia;
        private string _streetHnr;
        private string _postCode;
        private string _city;
        private string _state;
        private string _country;

        /// <summary>
        /// Leaves _id as Guid.Empty and every string null. FromPersistency and CreateFor rely on
        /// deserialization to set the fields afterwards.
        /// </summary>
        private Location () {
        }

        /// <summary>
        /// The name goes into exactly one of GeocodedName or CustomName, and the other becomes
        /// empty. The setters call OnChanged, but no handler can be attached to a new instance yet,
        /// so nothing fires.
        /// </summary>
        private Location ( string name, bool fromGeocoder ) {
            _id = Guid.NewGuid();
            GeocodedName = fromGeocoder ? name : string.Empty;
            CustomName = fromGeocoder ? string.Empty : name;
            PreciseCoordinate = null;
            Range = null;
        }

        public static Location FromPersistency () {
            return new Location();
        }

        public static Location FromGeocoder ( string name ) {
            return new Location( name, true );
        }

        public static Location FromUser ( string name ) {
            return new Location( name, false );
        }

        /// <summary>
        /// ToString prefers geocoded text with coordinates, e.g. "X (c)". Without a coordinate,
        /// GeocodedString is empty and the custom name is used. If that is empty too, the address
        /// parts are joined, e.g. street "A", city "B" and country "C" give "A, B, C", and no parts
        /// give "".
        /// </summary>
        public override string ToString () {
            return GeocodedString().NullIfEmpty() ?? CustomName.NullIfEmpty() ?? string.Join( ", ", Elements().ToArray() );
        }

        #endregion
        #region ( Properties )

        public string Name {
            // Unlike ToString, this prefers the user's custom name over the geocoded one and never
            // appends coordinates.
            get { return CustomName.NullIfEmpty() ?? GeocodedName.NullIfEmpty() ?? string.Join( ", ", Elements().ToArray() ); }
        }

        public string CustomName {
            // The getter never returns null, even after FromPersistency, whereas GeocodedName and
            // the address getters can.
            get { return _customName ?? string.Empty; }
            set {
                _customName = value;
                OnChanged();
            }
        }

        public string GeocodedName {
            get { return _geocodedName; }
            private set {
                _geocodedName = value;
                OnChanged();
            }
        }

        public string StreetHnr {
            get { return _streetHnr; }
            set {
                _streetHnr = value;
                OnChanged();
            }
        }

        public string PostCode {
            get { return _postCode; }
            set {
                _postCode = value;
                OnChanged();
            }
        }

        public string City {
            get { return _city; }
            set {
                _city = value;
                OnChanged();
            }
        }

        public string State {
            get { return _state; }
            set {
                _state = value;
                OnChanged();
            }
        }

        public string Country {
            get { return _country; }
            set {
                _country = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Uses the same postcode/city rule as Elements but leaves out the street and returns only
        /// the first non-empty level. PostCode "123" without a city gives "PostCode 123", with city
        /// "B" it gives "123 B", and if both are empty State, then Country, then "" is used.
        /// </summary>
        public string Short {
            get {
                if ( !string.IsNullOrEmpty( PostCode ) || !string.IsNullOrEmpty( City ) ) {
                    if ( string.IsNullOrEmpty( City ) )
                        return "PostCode " + PostCode;
                    if ( string.IsNullOrEmpty( PostCode ) )
                        return City;
                    return string.Format( "{0} {1}", PostCode, City );
                }
                if ( !string.IsNullOrEmpty( State ) )
                    return State;
                if ( !string.IsNullOrEmpty( Country ) )
                    return Country;
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the live list, so callers who add to it directly do not raise Changed, unlike
        /// AddComponent.
        /// </summary>
        public IList<LocationComponent> LocationComponents {
            get { return _locationComponents; }
        }

        public bool WasImportedFromMivenia {
            get { return _wasImportedFromMivenia; }
            set { _wasImportedFromMivenia = value; }
        }

        /// <summary>
        /// Only one of PreciseCoordinate and Range is kept by AddPreciseCoordinate and
        /// AddApproximatedRange. CopyGeocoded and RestoreFromSnapshot assign both as they find
        /// them.
        /// </summary>
        public GeoCoordinate PreciseCoordinate {
            get { return _preciseCoordinate; }
            private set { _preciseCoordinate = value; }
        }

        public GeoRange Range {
            get { return _range; }
            private set { _range = value; }
        }

        /// <summary>
        /// Computed once by LocationHelper.HierarchicalPath when empty, then cached. Later changes
        /// to ParentLocation or the names do not refresh it unless it is first set to null or
        /// empty. CompareTo and CreateSnapshot read it and so can trigger the computation.
        /// </summary>
        public string CustomPath {
            get {
                if ( string.IsNullOrEmpty( _customPath ) )
                    _customPath = LocationHelper.HierarchicalPath( this );
                return _customPath;
            }
            set { _customPath = value; }
        }

        public Location ParentLocation {
            get { return _parentLocation; }
            set { _parentLocation = value; }
        }

        /// <summary>
        /// A precise coordinate wins over the range's center. The result is null when neither is
        /// set, and GeocodedString then yields no coordinate text.
        /// </summary>
        public GeoCoordinate CenterCoordinate {
            get {
                if ( PreciseCoordinate != null )
                    return PreciseCoordinate;
                if ( Range != null )
                    return Range.Center();
                return null;
            }
        }

        public string Note { get; set; }

        /// <summary>
        /// Stored as one joined string in PhotoPathesJoined, which is what serialization writes
        /// under "fotoPath". PhotoDescriptions works the same way under "fotoDescr".
        /// </summary>
        public IEnumerable<String> PhotoPathes {
            get { return CommaSeparated.SplitFromString( PhotoPathesJoined ); }
            set { PhotoPathesJoined = CommaSeparated.JoinFromArray( value ); }
        }

        public IEnumerable<String> PhotoDescriptions {
            get { return CommaSeparated.SplitFromString( PhotoDescriptionsJoined ); }
            set { PhotoDescriptionsJoined = CommaSeparated.JoinFromArray( value ); }
        }

        /// <summary>
        /// Always NoLocation, whatever the location holds.
        /// </summary>
        public Silhouette Silhouette {
            get { return Silhouette.NoLocation; }
        }

        public string ImageTitle {
            // Formats the resource message with Name as its argument, using the shared
            // ResourceManager resolved in the static constructor.
            get { return ResourceManager.GetMessage( "foto_von_0_", Name ); }
        }

        private string PhotoPathesJoined { get; set; }
        private string PhotoDescriptionsJoined { get; set; }

        #region INullable Members

        public bool IsNotNull {
            get { return true; }
        }

        #endregion

        #endregion
        #region ( Utility Methods )

        /// <summary>
        /// Returns "" whenever no center coordinate exists, even if names are set. With a
        /// coordinate c and name "X" it gives "X (c)", and without any name it gives c's own text.
        /// The geocoded name is preferred over the custom one here.
        /// </summary>
        public string GeocodedString () {
            GeoCoordinate coordinate = CenterCoordinate;

            string fullName = string.IsNullOrEmpty( GeocodedName ) ? CustomName : GeocodedName;
            if ( coordinate != null && !string.IsNullOrEmpty( fullName ) ) {
                return string.Format( "{0} ({1})", fullName, coordinate );
            }
            if ( coordinate != null ) {
                return coordinate.ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// Replaces the component list, coordinate, range and geocoded name with the source's
        /// values but leaves the custom name and address fields alone. Changed fires twice: once
        /// from the GeocodedName setter and once explicitly.
        /// </summary>
        public void CopyGeocoded ( Location geoCoded ) {
            _locationComponents.Clear();
            foreach ( LocationComponent locationComponent in geoCoded._locationComponents ) {
                _locationComponents.Add( locationComponent );
            }
            PreciseCoordinate = geoCoded.PreciseCoordinate;
            Range = geoCoded.Range;
            GeocodedName = geoCoded.GeocodedName;
            OnChanged();
        }

        /// <summary>
        /// Keeps the custom name and address fields. Changed fires twice, once through GeocodedName
        /// and once explicitly.
        /// </summary>
        public void RemoveGeocoding () {
            _locationComponents.Clear();
            PreciseCoordinate = null;
            Range = null;
            GeocodedName = string.Empty;
            OnChanged();
        }

        public void AddComponent ( LocationComponent locationComponent ) {
            _locationComponents.Add( locationComponent );
            OnChanged();
        }

        /// <summary>
        /// A non-null range clears the precise coordinate, but a null range leaves an existing
        /// coordinate in place. No Changed event is raised.
        /// </summary>
        public void AddApproximatedRange ( GeoRange range ) {
            Range = range;
            if ( range != null ) {
                PreciseCoordinate = null;
            }
        }

        public void AddPreciseCoordinate ( GeoCoordinate preciseCoordinate ) {
            PreciseCoordinate = preciseCoordinate;
            if ( preciseCoordinate != null ) {
                Range = null;
            }
        }

        /// <summary>
        /// Reads the fields directly in a fixed order: street, postcode/city, state, country. It
        /// returns an empty list when all are empty, which callers then join to "".
        /// </summary>
        public IEnumerable<string> Elements () {
            var ll = new List<string>();
            if ( !string.IsNullOrEmpty( _streetHnr ) )
                ll.Add( _streetHnr );
            if ( !string.IsNullOrEmpty( _postCode ) || !string.IsNullOrEmpty( _city ) ) {
                if ( string.IsNullOrEmpty( _city ) )
                    ll.Add( "PostCode " + _postCode );
                else if ( string.IsNullOrEmpty( _postCode ) )
                    ll.Add( _city );
                else
                    ll.Add( string.Format( "{0} {1}", _postCode, _city ) );
            }
            if ( !string.IsNullOrEmpty( _state ) )
                ll.Add( _state );
            if ( !string.IsNullOrEmpty( _country ) )
                ll.Add( _country );
            return ll;
        }

        /// <summary>
        /// Writes the fields directly, so no per-field event fires. RemoveGeocoding then raises
        /// Changed. Fields become empty rather than null, which still satisfies IsEmpty. Photos,
        /// note, parent and custom path are kept.
        /// </summary>
        public void ClearAddressData () {
            _customName = string.Empty;
            _streetHnr = string.Empty;
            _postCode = string.Empty;
            _city = string.Empty;
            _state = string.Empty;
            _country = string.Empty;
            RemoveGeocoding();
        }

        /// <summary>
        /// Ignores the geocoded name, components and coordinates, so a location holding only
        /// geocoding counts as empty.
        /// </summary>
        public bool IsEmpty () {
            return string.IsNullOrEmpty( _customName ) &&
                string.IsNullOrEmpty( _streetHnr ) &&
                    string.IsNullOrEmpty( _postCode ) &&
                        string.IsNullOrEmpty( _city ) &&
                            string.IsNullOrEmpty( _state ) && string.IsNullOrEmpty( _country );
        }

        /// <summary>
        /// Raises Changed without altering anything, subject to the same context suppression.
        /// </summary>
        public void Touch () {
            OnChanged();
        }

        #endregion
        #region ( Implementation of IComparable )

        /// <summary>
        /// A null or non-Location argument gives -1. Fields are compared in chain order and the
        /// first non-zero result decides. For example, equal CustomPath with CustomName "a" against
        /// "b" gives -1 and later fields are skipped. Ordinal string.Compare ranks null below "",
        /// so an unset field differs from an empty one.
        /// </summary>
        public int CompareTo ( object other ) {
            var rhs = other as Location;
            if ( rhs == null )
                return -1;
            int result = 0;
            CompareString( CustomPath, rhs.CustomPath, ref result )
                .CompareString( CustomName, rhs.CustomName, ref result )
                .CompareLocation( ParentLocation, rhs.ParentLocation, ref result )
                .CompareBool( WasImportedFromMivenia, rhs.WasImportedFromMivenia, ref result )
                .CompareString( StreetHnr, rhs.StreetHnr, ref result )
                .CompareString( PostCode, rhs.PostCode, ref result )
                .CompareString( City, rhs.City, ref result )
                .CompareString( State, rhs.State, ref result )
                .CompareString( Country, rhs.Country, ref result );
            return result;
        }

        /// <summary>
        /// Each helper returns this so the calls can chain, and writes result only while it is
        /// still 0.
        /// </summary>
        private Location CompareString (string l, string r, ref int result) {
            if ( result == 0 ) result = string.Compare( l, r, StringComparison.Ordinal );
            return this;
        }
        private Location CompareBool (bool l, bool r, ref int result) {
            // True sorts after false.
            if ( result == 0 ) result = l && !r ? 1 : r && !l ? -1 : 0;
            return this;
        }
        /// <summary>
        /// A missing parent sorts first. When both parents exist, the comparison recurses up their
        /// chain.
        /// </summary>
        private Location CompareLocation (Location l, Location r, ref int result) {
            if ( result == 0 ) {
                if ( l != null && r == null ) result = 1;
                else if ( l == null && r != null ) result = -1;
                else if ( l == null ) result = 0;
                else result = l.CompareTo( r );
            }
            return this;
        }

        #endregion
        #region ( Overrides of BoSerializable )

        public override ObjectVersion Version {
            get { return new ObjectVersion( "1.0.0" ); }
        }

        public override Guid Id {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Each attribute pairs the current value with a setter that writes the backing field
        /// directly, so loading raises no Changed. CustomPath is not stored and is recomputed on
        /// first read.
        /// </summary>
        public override IEnumerable<IAttribute> Attributes {
            get {
                yield return new GuidAttribute("id", false, _id, i => _id = i);
                yield return new StringAttribute("customName", true, _customName, s => _customName = s);
                yield return new StringAttribute("geocodedName", true, _geocodedName, s => _geocodedName = s);
                yield return new BoolAttribute("wasImportedFromMivenia", true, _wasImportedFromMivenia, b => _wasImportedFromMivenia = b);
                yield return new StringAttribute("streetHnr", true, _streetHnr, s => _streetHnr = s);
                yield return new StringAttribute("postCode", true, _postCode, s => _postCode = s);
                yield return new StringAttribute("city", true, _city, s => _city = s);
                yield return new StringAttribute("state", true, _state, s => _state = s);
                yield return new StringAttribute("country", true, _country, s => _country = s);
                yield return new StringAttribute("fotoPath", true, PhotoPathesJoined, s => PhotoPathesJoined = s);
                yield return new StringAttribute("fotoDescr", true, PhotoDescriptionsJoined, s => PhotoDescriptionsJoined = s);
                yield return new StringAttribute("note", true, Note, s => Note = s);
            }
        }

        /// <summary>
        /// The component list and the three object references are written as child nodes rather
        /// than attributes. Their names must match the cases in CreateFor.
        /// </summary>
        public override IEnumerable<ISerializable> Nodes {
            get {
                yield return new SerializableList<LocationComponent>("LocationComponents", _locationComponents, false);
                yield return new SerializableReference( "PreciseCoordinate", _preciseCoordinate );
                yield return new SerializableReference( "Range", _range );
                yield return new SerializableReference( "ParentLocation", _parentLocation );
            }
        }

        /// <summary>
        /// Each reference factory assigns a fresh object to the field as it creates it, so the
        /// field already holds the instance being read. The component list wraps
        /// _locationComponents itself. An unknown node name throws with the name and type in the
        /// message.
        /// </summary>
        public override ISerializable CreateFor ( string nodeName ) {
            switch ( nodeName ) {
            case "LocationComponents":
                return new SerializableList<LocationComponent>( nodeName, _locationComponents, n => new LocationComponent(), false );
            case "PreciseCoordinate":
                return new SerializableReference( nodeName, t => _preciseCoordinate = new GeoCoordinate(), null );
            case "Range":
                return new SerializableReference( nodeName, t => _range = new GeoRange(), null );
            case "ParentLocation":
                return new SerializableReference( nodeName, t => _parentLocation = new Location(), null );
            default:
                throw new ArgumentException( string.Format( "nodeName=<{0}> unknown for {1}", nodeName, GetType().Name ) );
            }
        }

        #endregion
        #region ( Implementation of BoSnapshottable )

        /// <summary>
        /// The three arrays run in parallel by position. A name, its type and its value must be
        /// added or removed together at the same index, or Get will pair them wrongly.
        /// </summary>
        public BoSnapshot CreateSnapshot () {
            return new BoSnapshot(
                new[] { "CustomPath", "CustomName", "GeocodedName", "PreciseCoordinate", "Range", "ParentLocation", "WasImportedFromMivenia", "StreetHnr", "PostCode", "City", "State", "Country" },
                new[] { typeof( string ), typeof( string ), typeof( string ),  typeof( GeoCoordinate ), typeof( GeoRange ), typeof( Location ), typeof( bool ), typeof( string ), typeof( string ), typeof( string ), typeof( string ), typeof( string ) },
                new object[] { CustomPath.NotNull(), CustomName.NotNull(), GeocodedName.NotNull(), _preciseCoordinate, _range, _parentLocation, _wasImportedFromMivenia, StreetHnr.NotNull(), PostCode.NotNull(), City.NotNull(), State.NotNull(), Country.NotNull() } );
        }

        /// <summary>
        /// RestoreFromSnapshot does not restore WasImportedFromMivenia, although CreateSnapshot
        /// records it. Each property setter that raises Changed fires once per restored field
        /// unless the caller is inside the LocationContextDisableChanges context.
        /// </summary>
        public void RestoreFromSnapshot ( BoSnapshot snapshot ) {
            // Restored in the same order the snapshot lists them. A restored empty CustomPath is
            // recomputed lazily on the next read.
            CustomPath = snapshot.Get<string>( "CustomPath" );
            CustomName = snapshot.Get<string>( "CustomName" );
            GeocodedName = snapshot.Get<string>( "GeocodedName" );
            // Both values are assigned as recorded, through the private setters, without the rule
            // that one clears the other.
            PreciseCoordinate = snapshot.Get<GeoCoordinate>( "PreciseCoordinate" );
            Range = snapshot.Get<GeoRange>( "Range" );
            ParentLocation = snapshot.Get<Location>( "ParentLocation" );
            StreetHnr = snapshot.Get<string>( "StreetHnr" );
            PostCode = snapshot.Get<string>( "PostCode" );
            City = snapshot.Get<string>( "City" );
            State = snapshot.Get<string>( "State" );
            Country = snapshot.Get<string>( "Country" );
        }

        #endregion
        #region ( Implementation of IShortDisplay )

        /// <summary>
        /// Same text as Short.
        /// </summary>
        public string ShortDisplay {
            get { return Short; }
        }

        #endregion
    }
}
