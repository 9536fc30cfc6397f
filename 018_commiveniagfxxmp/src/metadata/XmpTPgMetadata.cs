/*
 * Reads the xmpTPg-prefixed paged-text properties of an XMP description node into string fields
 * with getters. The factory substitutes an empty node declaring the xmpTPg namespace for a null
 * argument. LoadInitialData sets each field before raising its change notification.
 */
using System.Xml;

namespace com.mivenia.gfx.xmp.metadata
{
	/// <summary>
	/// Read-only view of the XMP paged-text schema (prefix xmpTPg); the values can be read but not set.
	/// </summary>
	public class XmpTPgMetadata : PhotoMetadata
	{
		private string _colorants = null;
		private string _fonts = null;
		private string _maxPageSize = null;
		private string _nPages = null;
		private string _plateNames = null;

		private XmpTPgMetadata(XmlNode node, XmlDocument doc)
			: base(node, doc)
		{
		}

		public static XmpTPgMetadata CreateNewXmpTPgMetadata(XmlNode node, XmlDocument doc)
		{
			if (node == null)
			{
				node = CreateEmptyNode("xmlns:xmpTPg", "http://ns.adobe.com/xap/1.0/t/pg/", doc);
				return new XmpTPgMetadata(node, doc);
			}

			return new XmpTPgMetadata(node, doc);
		}

		public string Colorants
		{
			get { return _colorants; }
		}

		public string Fonts
		{
			get { return _fonts; }
		}

		public string MaxPageSize
		{
			get { return _maxPageSize; }
		}

		public string NPages
		{
			get { return _nPages; }
		}

		public string PlateNames
		{
			get { return _plateNames; }
		}

		/// <summary>
		/// Colorants, Fonts and PlateNames are labelled as sequences or bags, and MaxPageSize as
		/// "Dimensions", yet each lands in a single string. NPages is a count held as text.
		/// </summary>
		public override void LoadInitialData()
		{
			_colorants = GetInitialValue("xmpTPg:Colorants", "seq Colorant");
			NotifyPropertyChanged("Colorants");
			_fonts = GetInitialValue("xmpTPg:Fonts", "bag Font");
			NotifyPropertyChanged("Fonts");
			_maxPageSize = GetInitialValue("xmpTPg:MaxPageSize", "Dimensions");
			NotifyPropertyChanged("MaxPageSize");
			_nPages = GetInitialValue("xmpTPg:NPages", "Integer");
			NotifyPropertyChanged("NPages");
			_plateNames = GetInitialValue("xmpTPg:PlateNames", "seq Text");
			NotifyPropertyChanged("PlateNames");
		}
	}
}
