/*
 * PersonEvent is the abstract base for dated events of a person. It holds the date either as a
 * precise DateTime or as a technical date string, along with a location id, a remark and
 * comma-joined photo lists, and serializes them as attributes. Location lookup and creation go
 * through static delegates that do nothing until the host replaces them. Subclasses supply the
 * event type and may override the partner hooks, whose base versions do nothing and report success
 * or no result. Display text is built from the type, the owning person, the date and the location,
 * and ordering delegates to EventTime.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Resources;
using System.Text;
using com.mivenia.family.businessobjects.common;
using com.mivenia.family.businessobjects.enumerations;
using com.mivenia.family.businessobjects.interfaces;
using com.mivenia.family.businessobjects.location;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.serializing;
using com.mivenia.framework.common.services.interfaces;

namespace com.mivenia.family.businessobjects.person.ereignis
{
	public abstract class PersonEvent : SerializableObject, IPersonEvent, IImageProvider, INullable, IComparable
	{
		#region external services
		public static ILogAdapter Logger = new LogAdapter( com.mivenia.framework.common.logging.LogManager.GetLogger( typeof( PersonEvent ) ) );

		/// <summary>
		/// Until this is replaced, every lookup returns null, so Location is null and LocationName
		/// is empty.
		/// </summary>
		public static Func<Guid, ILocation> GetLocation =
			id => null;

		/// <summary>
		/// Until this is replaced, every created location yields Guid.Empty.
		/// </summary>
		public static Func<string, Guid> CreateLocation =
			l => Guid.Empty;

		protected static IResourceManager ResourceManager =
			com.mivenia.framework.common.Application.Instanz.GetRootService<IResourceManager>( );
		#endregion external services

		#region public serializing
		public override ObjectVersion Version
		{
			get
			{
				return new ObjectVersion( "1.0.0" );
			}
		}

        public override IEnumerable<IAttribute> Attributes
        {
            get
            {
                // Photo paths and descriptions are serialized in their comma-joined form through
                // the private joined properties.
                yield return new GuidAttribute("locationId", false, _locationId, g => _locationId = g);

                yield return new DateTimeAttribute("date", true, _preciseDate, d => _preciseDate = d);
                yield return new StringAttribute("technicalDate", true, _technicalDate, s => _technicalDate = s);
                yield return new StringAttribute("remark", true, _remark, s => _remark = s);

                yield return new StringAttribute("fotoPath", true, PhotoPathesJoined, s => PhotoPathesJoined = s);
                yield return new StringAttribute("fotoDescr", true, PhotoDescriptionsJoined, s => PhotoDescriptionsJoined = s);
            }
        }


		public override IEnumerable<ISerializable> Nodes
		{
			get
			{
                // The base event has no child nodes; subclasses such as Partnership add their own.
                return new ISerializable[0];
			}
		}

		/// <summary>
		/// Maps a serialized node name to an empty event of that type for the reader to fill; an
		/// unknown name gives null.
		/// </summary>
		internal static PersonEvent Create( string nodeName )
		{
			switch( nodeName )
			{
				case "BirthOfChild":
					return new BirthOfChild( );
				case "UserDefinedEvent":
					return new UserDefinedEvent( );
				case "Death":
					return new Death( );
				case "EducationDegree":
					return new EducationDegree( );
				case "GeneralEvent":
					return new GeneralEvent( );
				case "Marriage":
					return new Marriage( );
				case "MoveToPlace":
					return new MoveToPlace( );
				case "Partnership":
					return new Partnership( );
				case "Engagement":
					return new Engagement( );
				default:
					return null;
			}
		}

		public override ISerializable CreateFor( string nodeName )
		{
			// Any node name that reaches the base is rejected, because only subclasses declare
			// child nodes.
			throw new ArgumentException( string.Format( "nodeName=<{0}> unknown for {1}", nodeName, this.GetType( ).Name ) );
		}
		#endregion

		#region implementee Properties (for Persistence)
		private Guid _locationId;
		private DateTime? _preciseDate;
		private string _technicalDate;
		private string _remark;
		public abstract EventType EventType { get; }
		#endregion

		#region constructors
		static PersonEvent( )
		{
		}

		protected PersonEvent( )
			: base( )
		{
		}

		/// <summary>
		/// The copy takes the other event's date and location id as they are, so no new location is
		/// created.
		/// </summary>
		protected PersonEvent( IPersonEvent oppositeEvent, string remark )
			: this( )
		{
			oppositeEvent.EventTime.Copy( out _preciseDate, out _technicalDate );
			_locationId = oppositeEvent.LocationId;

			_remark = remark;
		}

		protected PersonEvent( IEventTime eventTime, string location, string remark )
			: this( )
		{
			eventTime.Copy( out _preciseDate, out _technicalDate );
			// The location name is turned into an id through the CreateLocation delegate.
			_locationId = CreateLocation( location );

			_remark = remark;
		}
		#endregion

		#region Properties
		//--> General
		private string PhotoPathesJoined { get; set; }
		public IEnumerable<string> PhotoPathes
		{
			// The paths are kept as one comma-joined string so that they serialize as a single
			// attribute.
			get { return CommaSeparated.SplitFromString( PhotoPathesJoined ); }
			set { PhotoPathesJoined = CommaSeparated.JoinFromArray( value ); }
		}

		private string PhotoDescriptionsJoined { get; set; }
		public IEnumerable<string> PhotoDescriptions
		{
			get { return CommaSeparated.SplitFromString( PhotoDescriptionsJoined ); }
			set { PhotoDescriptionsJoined = CommaSeparated.JoinFromArray( value ); }
		}

		//--> IImageProvider
		public Silhouette Silhouette
		{
			get { return Silhouette.NoEvent; }
		}

		/// <summary>
		/// Starts with the type display, adds " von " and the person's name when GetPerson returns
		/// a person, then adds the date and location phrases, each after a space when not empty.
		/// </summary>
		public string ImageTitle
		{
			get
			{
				StringBuilder sb = new StringBuilder( CustomTypeDisplay );

				IPerson person = GetPerson( );

				if( person != null )
				{
					sb.Append( " von " );
					sb.Append( person.Name );
				}

				if( EventTime != null )
				{
					string timeDisplay = DateDisplay;

					if( !string.IsNullOrEmpty( timeDisplay ) )
					{
						sb.Append( " " );
						sb.Append( timeDisplay );
					}
				}

				string locationdisplay = LocationDisplay;

				if( !string.IsNullOrEmpty( locationdisplay ) )
				{
					sb.Append( " " );
					sb.Append( locationdisplay );
				}

				return sb.ToString( );
			}
		}

		/// <summary>
		/// Set within the assembly to supply the person the event belongs to; ImageTitle and
		/// ToString call it to add the name.
		/// </summary>
		public Func<IPerson> GetPerson { get; internal set; }

		//--> IPersonEvent
		public virtual string TitleDisplay
		{
			get { return TypeDisplay; }
		}

		public string TypeDisplay
		{
			get { return Converter.ConvertToString<EventType>( EventType ); }
		}

		public virtual string ClassName { get; set; }

		public virtual bool CanBeDeleted
		{
			get { return true; }
		}

		public string TechnicalDate
		{
			get { return EventTime.TechnicalDate; }
			// Because this goes through the EventTime setter, a changed technical date also raises
			// DateChange.
			set { EventTime = new EventTime( value ); }
		}

		public IEventTime EventTime
		{
			get
			{
				// A precise date wins over the technical string, and each read builds a new
				// EventTime.
				return _preciseDate.HasValue ? new EventTime( _preciseDate ) : new EventTime( _technicalDate );
			}
			set
			{
				// The old value has to be read before Copy overwrites the fields; otherwise the
				// change test would compare the new time with itself.
				IEventTime oldValue = EventTime;
				value.Copy( out this._preciseDate, out this._technicalDate );

				// DateChange fires only when the new time compares unequal to the old one, and it
				// receives the freshly rebuilt time.
				if( DateChange != null && oldValue.CompareTo( value ) != 0 )
					DateChange( this, oldValue, EventTime );
			}
		}

		public string EventTimeDisplay
		{
			get { return EventTime.DateDisplay( ); }
		}

		public virtual string Bemerkung
		{
			get { return _remark; }
			set { _remark = value; }
		}

		public Guid LocationId
		{
			get { return _locationId; }
			set { _locationId = value; }
		}

		public ILocation Location
		{
			get { return GetLocation( _locationId ); }
		}

		public string LocationName
		{
			get
			{
				location.Location mod = GetLocation( _locationId ) as location.Location;
				return mod != null ? mod.Name : string.Empty;
			}

			set
			{
				location.Location mod = GetLocation( _locationId ) as location.Location;
				
				// For example, with the current location named Berlin, assigning Berlin keeps the
				// id, assigning an empty string clears it to Guid.Empty, and any other name is
				// passed to CreateLocation.
				if( ( mod == null ? string.Empty : mod.Name ) != value )
					_locationId = String.IsNullOrEmpty( value ) ? Guid.Empty : CreateLocation( value );
			}
		}

		public virtual bool WithClassName
		{
			get { return false; }
		}

		public virtual IPerson OtherPerson( IPerson ego, out string role )
		{
			role = string.Empty;
			return null;
		}

		public virtual bool LookupOppositeEvent( IPerson ego, IEventTime date, out IPerson otherPerson, out IPersonEvent otherEvent )
		{
			otherPerson = null;
			otherEvent = null;
			return false;
		}

		public virtual IPersonEvent CreateOppositeEvent( )
		{
			return null;
		}

		public virtual bool AfterAdd( IPerson ego )
		{
			return true;
		}

		public virtual bool AfterUpdate( IPerson ego, IEventTime fromDate )
		{
			return true;
		}

		public virtual bool AfterRemove( IPerson ego )
		{
			return true;
		}

		/// <summary>
		/// With a remark, the text comes from the resource message _0_als_1_ filled with the type
		/// display and the remark.
		/// </summary>
		public virtual string Describe( )
		{
			if( !string.IsNullOrEmpty( Bemerkung ) )
				return ResourceManager.GetMessage( "_0_als_1_", CustomTypeDisplay, Bemerkung );
			else
				return CustomTypeDisplay;
		}
		#endregion

		#region internal services
		/// <summary>
		/// Raised by the EventTime setter with the event, the old time and the new time; only code
		/// in the same assembly can subscribe.
		/// </summary>
		internal event Action<PersonEvent, IEventTime, IEventTime> DateChange;
		#endregion

		#region private subroutines
		private string LocationDisplay
		{
			get
			{
				if( !string.IsNullOrEmpty( LocationName ) )
				{
					return "in " + LocationName;
				}
				else
					return string.Empty;
			}
		}

		private string DateDisplay
		{
			get
			{
				// A precise date is shown as "am" plus the short date in the current culture.
				if( _preciseDate.HasValue )
				{
					return "am " + _preciseDate.Value.ToShortDateString( );
				}

				if( !string.IsNullOrEmpty( _technicalDate ) )
				{
					DateInformation di = new DateInformation( _technicalDate );
					string result = Converter.ConvertToString<DateInformation>( di );

					// The prefix depends on how many date parts the technical string carries: one
					// part is shown bare, two get "im" and three get "am". Any other count falls
					// through to an empty string.
					switch( di.NumberOfPartsAvailable )
					{
						case 1:
							return result;
						case 2:
							return "im " + result;
						case 3:
							return "am " + result;
					}
				}

				return string.Empty;
			}
		}
		#endregion

		#region Description, convenience operators
		public virtual string CustomTypeDisplay
		{
			get { return TypeDisplay; }
		}

		public override string ToString( )
		{
			using( com.mivenia.framework.common.logging.LogManager.GetTracer( Logger.Logger ) )
			{
				{
					string result = CustomTypeDisplay;

					// GetPerson may be unset, and then no person name is added.
					IPerson person = GetPerson != null ? GetPerson( ) : null;
					if( person != null )
						result = string.Format( "{0} von {1}", result, person.Name );

					List<string> blocks = new List<string>( ) { result };

					if( !string.IsNullOrEmpty( Bemerkung ) )
						blocks.Add( Bemerkung );

					blocks.Add( this.DateDisplay );
					blocks.Add( this.LocationDisplay );

					// Joins the type and person text, remark, date and location with ", ",
					// dropping empty blocks. An event with only a type and a precise date gives
					// the type display, then ", am " and the date.
					return string.Join( ", ", ( from block in blocks where !string.IsNullOrEmpty( block ) select block ).ToArray( ) );
				}
			}
		}

		public static bool CanCompare( IPersonEvent a, IPersonEvent b )
		{
			// Comparison is only meaningful when both events exist and both times carry a year.
			return ( a != null && b != null && a.EventTime.Year.HasValue && b.EventTime.Year.HasValue );
		}

		public static bool operator >( PersonEvent a, PersonEvent b )
		{
			return a.EventTime.LaterThan( b.EventTime );
		}

		public static bool operator >=( PersonEvent a, PersonEvent b )
		{
			return a.EventTime.NotEarlierThan( b.EventTime );
		}

		public static bool operator <( PersonEvent a, PersonEvent b )
		{
			return a.EventTime.EarlierThan( b.EventTime );
		}

		public static bool operator <=( PersonEvent a, PersonEvent b )
		{
			return a.EventTime.NotLaterThan( b.EventTime );
		}

		public override int GetHashCode( )
		{
			// Sums the hashes of the non-empty remark, location name and technical date, and empty
			// parts add nothing. The sum wraps on overflow under C#'s default unchecked
			// arithmetic.
			int result = 0;

			if( !string.IsNullOrEmpty( Bemerkung ) )
				result += Bemerkung.GetHashCode( );
			if( !string.IsNullOrEmpty( LocationName ) )
				result += LocationName.GetHashCode( );
			if( !string.IsNullOrEmpty( TechnicalDate ) )
				result += TechnicalDate.GetHashCode( );

			return result;
		}

		public int CompareTo( object obj )
		{
			// Anything that is not a PersonEvent, including null, counts as equal.
			if( !( obj is PersonEvent ) )
				return 0;

			PersonEvent other = obj as PersonEvent;

			// The signs are inverted relative to time: an earlier this returns 1, so a sort that
			// uses CompareTo puts later events first.
			if( this < other )
				return 1;
			else if( this > other )
				return -1;

			return 0;
		}

		/// <summary>
		/// Always true for any instance.
		/// </summary>
		public bool IsNotNull { get { return true; } }
		#endregion Description, convenience operators
	}
}
