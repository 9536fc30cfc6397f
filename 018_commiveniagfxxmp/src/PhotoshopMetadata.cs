/*
 * Exposes the photoshop schema of an XMP packet as fourteen string properties on top of
 * PhotoMetadata. Callers get an instance from CreateNewPhotoshopMetadata, which builds an empty
 * node with the photoshop namespace declaration when no node was found. LoadInitialData fills
 * every backing field from the node through GetInitialValue and announces each one with
 * NotifyPropertyChanged. Each setter passes the new value through AdjustedValue and, only when the
 * result differs from the stored one, hands it to ElementUpdated.
 */
using com.mivenia.gfx.xmp.metadata;
using System.Xml;

namespace com.mivenia.gfx.xmp
{
	public class PhotoshopMetadata : PhotoMetadata
	{
		/// <summary>
		/// Private, so instances come only from the factory below, which replaces a null node
		/// before construction.
		/// </summary>
		private PhotoshopMetadata(XmlNode node, XmlDocument doc)
			: base(node, doc)
		{
		}

		public static PhotoshopMetadata CreateNewPhotoshopMetadata(XmlNode node, XmlDocument doc)
		{
			// A null node means the packet had no photoshop schema, so a fresh node with that
			// namespace declaration is built in the given document and the instance is built on a
			// node either way.
			if (node == null)
			{
				node = CreateEmptyNode("xmlns:photoshop", "http://ns.adobe.com/photoshop/1.0/", doc);
				return new PhotoshopMetadata(node, doc);
			}

			return new PhotoshopMetadata(node, doc);
		}

		// Field data
		private string _authorsPosition = null;

		private string _captionWriter = null;
		private string _category = null;
		private string _city = null;
		private string _country = null;
		private string _credit = null;
		private string _dateCreated = null;
		private string _headline = null;
		private string _instructions = null;
		private string _source = null;
		private string _state = null;
		private string _supplementalCategories = null;
		private string _transmissionReference = null;
		private string _urgency = null;

		// Properties
		public string AuthorsPosition
		{
			get { return _authorsPosition; }
			set
			{
				// The adjusted value, not the raw argument, is compared and stored, so two inputs
				// that adjust to the same string count as no change.
				var varValue = AdjustedValue(value);
				// Returning early on an equal value skips ElementUpdated, so assigning the current
				// value again makes no update call.
				if (varValue == _authorsPosition)
					return;
				_authorsPosition = varValue;
				// ElementUpdated receives the property name, the qualified element name and a type
				// string; the type string must match the one LoadInitialData passes to
				// GetInitialValue for the same element.
				ElementUpdated("AuthorsPosition", "photoshop:AuthorsPosition", "Text", varValue);
			}
		}

		public string CaptionWriter
		{
			get { return _captionWriter; }
			set
			{
				var varValue = AdjustedValue(value);
				if (varValue == _captionWriter)
					return;
				_captionWriter = varValue;
				// CaptionWriter is the one property typed ProperName rather than Text, both here
				// and in LoadInitialData.
				ElementUpdated("CaptionWriter", "photoshop:CaptionWriter",
					"ProperName", varValue);
			}
		}

		public string Category
		{
			get { return _category; }
			set
			{
				var varValue = AdjustedValue(value);
				if (varValue == _category)
					return;
				_category = varValue;
				ElementUpdated("Category", "photoshop:Category", "Text", varValue);
			}
		}

		public string City
		{
			get { return _city; }
			set
			{
				var varValue = AdjustedValue(value);
				if (varValue == _city)
					return;
				_city = varValue;
				ElementUpdated("City", "photoshop:City", "Text", varValue);
			}
		}

		public string Country
		{
			get { return _country; }
			set
			{
				var varValue = AdjustedValue(value);
				if (varValue == _country)
					return;
				_country = varValue;
				ElementUpdated("Country", "photoshop:Country", "Text", varValue);
			}
		}

		public string Credit
		{
			get { return _credit; }
			set
			{
				var varValue = AdjustedValue(value);
				if (varValue == _credit)
					return;
				_credit = varValue;
				ElementUpdated("Credit", "photoshop:Credit", "Text", varValue);
			}
		}

		public string DateCreated
		{
			get { return _dateCreated; }
			set
			{
				var varValue = AdjustedValue(value);
				if (varValue == _dateCreated)
					return;
				_dateCreated = varValue;
				// The Date type is passed along, but the value is kept as a plain string and this
				// class does no date parsing.
				ElementUpdated("DateCreated", "photoshop:DateCreated", "Date", varValue);
			}
		}

		public string Headline
		{
			get { return _headline; }
			set
			{
				var varValue = AdjustedValue(value);
				if (varValue == _headline)
					return;
				_headline = varValue;
				ElementUpdated("Headline", "photoshop:Headline", "Text", varValue);
			}
		}

		public string Instructions
		{
			get { return _instructions; }
			set
			{
				var varValue = AdjustedValue(value);
				if (varValue == _instructions) return;
				_instructions = varValue;
				ElementUpdated("Instructions", "photoshop:Instructions", "Text", varValue);
			}
		}

		public string Source
		{
			get { return _source; }
			set
			{
				var varValue = AdjustedValue(value);
				if (varValue == _source) return;
				_source = varValue;
				ElementUpdated("Source", "photoshop:Source", "Text", varValue);
			}
		}

		public string State
		{
			get { return _state; }
			set
			{
				var varValue = AdjustedValue(value);
				if (varValue == _state)
					return;
				_state = varValue;
				ElementUpdated("State", "photoshop:State", "Text", varValue);
			}
		}

		public string SupplementalCategories
		{
			get { return _supplementalCategories; }
			set
			{
				var varValue = AdjustedValue(value);
				if (varValue == _supplementalCategories)
					return;
				_supplementalCategories = varValue;
				// The bag Text type marks the only multi-valued entry, yet the property still
				// reads and writes it as one string.
				ElementUpdated("SupplementalCategories", "photoshop:SupplementalCategories",
					"bag Text", varValue);
			}
		}

		public string TransmissionReference
		{
			get { return _transmissionReference; }
			set
			{
				var varValue = AdjustedValue(value);
				if (varValue == _transmissionReference)
					return;
				_transmissionReference = varValue;
				ElementUpdated("TransmissionReference", "photoshop:TransmissionReference", "Text", varValue);
			}
		}

		public string Urgency
		{
			get { return _urgency; }
			set
			{
				var varValue = AdjustedValue(value);
				if (varValue == _urgency)
					return;
				_urgency = varValue;
				// Urgency is typed Integer for the node but held as a string, with no numeric
				// check in this class.
				ElementUpdated("Urgency", "photoshop:Urgency", "Integer", varValue);
			}
		}

		public override void LoadInitialData()
		{
			// Fields are assigned directly instead of through the setters, so loading makes no
			// ElementUpdated calls; each property is announced instead by its own
			// NotifyPropertyChanged call.
			_authorsPosition = GetInitialValue("photoshop:AuthorsPosition", "Text");
			NotifyPropertyChanged("AuthorsPosition");
			_captionWriter = GetInitialValue("photoshop:CaptionWriter", "ProperName");
			NotifyPropertyChanged("CaptionWriter");
			_category = GetInitialValue("photoshop:Category", "Text");
			NotifyPropertyChanged("Category");
			_city = GetInitialValue("photoshop:City", "Text");
			NotifyPropertyChanged("City");
			_country = GetInitialValue("photoshop:Country", "Text");
			NotifyPropertyChanged("Country");
			_credit = GetInitialValue("photoshop:Credit", "Text");
			NotifyPropertyChanged("Credit");
			_dateCreated = GetInitialValue("photoshop:DateCreated", "Date");
			NotifyPropertyChanged("DateCreated");
			_headline = GetInitialValue("photoshop:Headline", "Text");
			NotifyPropertyChanged("Headline");
			_instructions = GetInitialValue("photoshop:Instructions", "Text");
			NotifyPropertyChanged("Instructions");
			_source = GetInitialValue("photoshop:Source", "Text");
			NotifyPropertyChanged("Source");
			_state = GetInitialValue("photoshop:State", "Text");
			NotifyPropertyChanged("State");
			_supplementalCategories =
				GetInitialValue("photoshop:SupplementalCategories", "bag Text");
			NotifyPropertyChanged("SupplementalCategories");
			_transmissionReference =
				GetInitialValue("photoshop:TransmissionReference", "Text");
			NotifyPropertyChanged("TransmissionReference");
			_urgency = GetInitialValue("photoshop:Urgency", "Integer");
			NotifyPropertyChanged("Urgency");
		}
	}
}
