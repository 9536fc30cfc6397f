/*
 * Exposes the Dublin Core schema of an XMP packet as read-only strings, built like the other
 * schema wrappers. The factory wraps or creates an rdf:Description node with the dc namespace, and
 * LoadInitialData, run by the base constructor, fills the fields and raises PropertyChanged for
 * each.
 */
using System.Xml;

namespace com.mivenia.gfx.xmp.metadata
{
	/// <summary>
	/// Read-only view of the Dublin Core schema (prefix dc); the values can be read but not set.
	/// </summary>
	public class DcMetadata : PhotoMetadata
	{
		/// <summary>
		/// These fields are initialized before the base constructor runs LoadInitialData, so these
		/// nulls never overwrite loaded values.
		/// </summary>
		private string _contributor = null;
		private string _coverage = null;
		private string _creator = null;
		private string _date = null;
		private string _description = null;
		private string _format = null;
		private string _identifier = null;
		private string _language = null;
		private string _publisher = null;
		private string _relation = null;
		private string _rights = null;
		private string _source = null;
		private string _subject = null;
		private string _title = null;
		private string _type = null;

		private DcMetadata(XmlNode node, XmlDocument doc)
			: base(node, doc)
		{
		}

		public static DcMetadata CreateNewDcMetadata(XmlNode node, XmlDocument doc)
		{
			// A node made here is not inserted into doc and has no children, so all fifteen
			// properties read null.
			if (node == null)
			{
				node = CreateEmptyNode("xmlns:dc", "http://purl.org/dc/elements/1.1/", doc);
				return new DcMetadata(node, doc);
			}

			return new DcMetadata(node, doc);
		}

		public string Contributor
		{
			get { return _contributor; }
		}

		public string Coverage
		{
			get { return _coverage; }
		}

		public string Creator
		{
			get { return _creator; }
		}

		public string Date
		{
			get { return _date; }
		}

		public string Description
		{
			get { return _description; }
		}

		public string Format
		{
			get { return _format; }
		}

		public string Identifier
		{
			get { return _identifier; }
		}

		public string Language
		{
			get { return _language; }
		}

		public string Publisher
		{
			get { return _publisher; }
		}

		public string Relation
		{
			get { return _relation; }
		}

		public string Rights
		{
			get { return _rights; }
		}

		public string Source
		{
			get { return _source; }
		}

		public string Subject
		{
			get { return _subject; }
		}

		public string Title
		{
			get { return _title; }
		}

		public string Type
		{
			get { return _type; }
		}

		public override void LoadInitialData()
		{
			// A bag is read as its items joined by ", ", so two rdf:li entries A and B give "A,
			// B". An empty bag gives an empty string, not null.
			_contributor = GetInitialValue("dc:contributor", "bag ProperName");
			NotifyPropertyChanged("Contributor");
			_coverage = GetInitialValue("dc:coverage", "Text");
			NotifyPropertyChanged("Coverage");
			_creator = GetInitialValue("dc:creator", "seq ProperName");
			NotifyPropertyChanged("Creator");
			// A seq is read the same way as a bag, in the order the items have in the node.
			_date = GetInitialValue("dc:date", "seq Date");
			NotifyPropertyChanged("Date");
			// For Lang Alt the item whose xml:lang is x-default wins. Without one the first item's
			// text is taken, and an empty Alt gives null.
			_description = GetInitialValue("dc:description", "Lang Alt");
			NotifyPropertyChanged("Description");
			_format = GetInitialValue("dc:format", "MIMEType");
			NotifyPropertyChanged("Format");
			_identifier = GetInitialValue("dc:identifier", "Text");
			NotifyPropertyChanged("Identifier");
			_language = GetInitialValue("dc:language", "bag Locale");
			NotifyPropertyChanged("Language");
			_publisher = GetInitialValue("dc:publisher", "bag ProperName");
			NotifyPropertyChanged("Publisher");
			_relation = GetInitialValue("dc:relation", "bag Text");
			NotifyPropertyChanged("Relation");
			_rights = GetInitialValue("dc:rights", "Lang Alt");
			NotifyPropertyChanged("Rights");
			_source = GetInitialValue("dc:source", "Text");
			NotifyPropertyChanged("Source");
			_subject = GetInitialValue("dc:subject", "bag Text");
			NotifyPropertyChanged("Subject");
			_title = GetInitialValue("dc:title", "Lang Alt");
			NotifyPropertyChanged("Title");
			// Only "Lang Alt" is checked by name when reading, so any other type with an rdf
			// container, such as this one, is joined like a bag.
			_type = GetInitialValue("dc:type", "bag open Choice");
			NotifyPropertyChanged("Type");
		}
	}
}
