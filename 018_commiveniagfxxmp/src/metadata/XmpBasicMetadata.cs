/*
 * Reads the xmp-prefixed basic properties of an XMP description node into string fields that have
 * getters only. CreateNewXmpBasicMetadata wraps the given node, or a fresh empty node declaring
 * the xmp namespace when it is passed null, and hands it to the private constructor.
 * LoadInitialData then sets each field in turn and raises a notification carrying the property
 * name.
 */
using System.Xml;

namespace com.mivenia.gfx.xmp.metadata
{
	/// <summary>
	/// Read-only view of the XMP basic schema (xmp, old prefix xap) (prefix xmp); the values can be read but not set.
	/// </summary>
	public class XmpBasicMetadata : PhotoMetadata
	{
		private string _createDate = null;
		private string _creatorTool = null;
		private string _identifier = null;
		private string _label = null;
		private string _metadataDate = null;
		private string _modifyDate = null;
		private string _nickname = null;
		private string _rating = null;

		private XmpBasicMetadata(XmlNode node, XmlDocument doc)
			: base(node, doc)
		{
		}

		public static XmpBasicMetadata CreateNewXmpBasicMetadata(XmlNode node, XmlDocument doc)
		{
			if (node == null)
			{
				// The prefix declared here is xmp, so the keys in LoadInitialData use "xmp:" even
				// though the namespace URI contains the older xap segment.
				node = CreateEmptyNode("xmlns:xmp", "http://ns.adobe.com/xap/1.0/", doc);
				return new XmpBasicMetadata(node, doc);
			}

			return new XmpBasicMetadata(node, doc);
		}

		public string CreateDate
		{
			get { return _createDate; }
		}

		public string CreatorTool
		{
			get { return _creatorTool; }
		}

		public string Identifier
		{
			get { return _identifier; }
		}

		public string Label
		{
			get { return _label; }
		}

		public string MetadataDate
		{
			get { return _metadataDate; }
		}

		public string ModifyDate
		{
			get { return _modifyDate; }
		}

		public string Nickname
		{
			get { return _nickname; }
		}

		public string Rating
		{
			get { return _rating; }
		}

		/// <summary>
		/// Rating is fetched as a string, so callers comparing ratings have to parse it. Identifier
		/// is labelled "bag Text" but still ends up in a single string field.
		/// </summary>
		public override void LoadInitialData()
		{
			_createDate = GetInitialValue("xmp:CreateDate", "Date");
			NotifyPropertyChanged("CreateDate");
			_creatorTool = GetInitialValue("xmp:CreatorTool", "AgentName");
			NotifyPropertyChanged("CreatorTool");
			_identifier = GetInitialValue("xmp:Identifier", "bag Text");
			NotifyPropertyChanged("Identifier");
			_label = GetInitialValue("xmp:Label", "Text");
			NotifyPropertyChanged("Label");
			_metadataDate = GetInitialValue("xmp:MetadataDate", "Date");
			NotifyPropertyChanged("MetadataDate");
			_modifyDate = GetInitialValue("xmp:ModifyDate", "Date");
			NotifyPropertyChanged("ModifyDate");
			_nickname = GetInitialValue("xmp:Nickname", "Text");
			NotifyPropertyChanged("Nickname");
			_rating = GetInitialValue("xmp:Rating", "Closed Choice of Integer");
			NotifyPropertyChanged("Rating");
		}
	}
}
