/*
 * Exposes the xmpRights-prefixed rights properties of an XMP description node as strings. When
 * given no node, the factory creates an empty one declaring the xmpRights namespace before calling
 * the private constructor. LoadInitialData fills the five fields and raises a notification after
 * each one.
 */
using System.Xml;

namespace com.mivenia.gfx.xmp.metadata
{
	/// <summary>
	/// Read-only view of the XMP rights management schema (prefix xmpRights); the values can be read but not set.
	/// </summary>
	public class XmpRightsMetadata : PhotoMetadata
	{
		private string _certificate = null;
		private string _marked = null;
		private string _owner = null;
		private string _usageTerms = null;
		private string _webStatement = null;

		private XmpRightsMetadata(XmlNode node, XmlDocument doc)
			: base(node, doc)
		{
		}

		public static XmpRightsMetadata CreateNewXmpRightsMetadata(XmlNode node, XmlDocument doc)
		{
			if (node == null)
			{
				node = CreateEmptyNode("xmlns:xmpRights", "http://ns.adobe.com/xap/1.0/rights/", doc);
				return new XmpRightsMetadata(node, doc);
			}

			return new XmpRightsMetadata(node, doc);
		}

		public string Certificate
		{
			get { return _certificate; }
		}

		public string Marked
		{
			get { return _marked; }
		}

		public string Owner
		{
			get { return _owner; }
		}

		public string UsageTerms
		{
			get { return _usageTerms; }
		}

		public string WebStatement
		{
			get { return _webStatement; }
		}

		public override void LoadInitialData()
		{
			_certificate = GetInitialValue("xmpRights:Certificate", "URL");
			NotifyPropertyChanged("Certificate");
			// Marked is labelled "Boolean" but is held as a string, so callers get the text as
			// read rather than a bool, and null before loading.
			_marked = GetInitialValue("xmpRights:Marked", "Boolean");
			NotifyPropertyChanged("Marked");
			// Owner is a bag and UsageTerms a language alternative, yet each is still held in one
			// string field.
			_owner = GetInitialValue("xmpRights:Owner", "bag ProperName");
			NotifyPropertyChanged("Owner");
			_usageTerms = GetInitialValue("xmpRights:UsageTerms", "Lang Alt");
			NotifyPropertyChanged("UsageTerms");
			_webStatement = GetInitialValue("xmpRights:WebStatement", "URL");
			NotifyPropertyChanged("WebStatement");
		}
	}
}
