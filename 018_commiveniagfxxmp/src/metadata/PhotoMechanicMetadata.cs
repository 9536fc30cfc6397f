/*
 * Exposes the photomechanic schema of an XMP packet as four read-only strings. LoadInitialData,
 * called from the base constructor, reads them from the wrapped or newly created rdf:Description
 * node.
 */
using System.Xml;

namespace com.mivenia.gfx.xmp.metadata
{
	/// <summary>
	/// Read-only view of the Photo Mechanic schema (prefix photomechanic); the values can be read but not set.
	/// </summary>
	public class PhotoMechanicMetadata : PhotoMetadata
	{
		/// <summary>
		/// These fields are set during base construction by LoadInitialData; the initializers run
		/// earlier and do not undo that.
		/// </summary>
		private string _colorClass = null;
		private string _pmVersion = null;
		private string _prefs = null;
		private string _tagged = null;

		private PhotoMechanicMetadata(XmlNode node, XmlDocument doc)
			: base(node, doc)
		{
		}

		public static PhotoMechanicMetadata CreateNewPhotoMechanicMetadata(XmlNode node, XmlDocument doc)
		{
			// A node built here has no children, so all four properties read null.
			if (node == null)
			{
				node = CreateEmptyNode("xmlns:photomechanic", "http://ns.camerabits.com/photomechanic/1.0/", doc);
				return new PhotoMechanicMetadata(node, doc);
			}

			return new PhotoMechanicMetadata(node, doc);
		}

		public string ColorClass
		{
			get { return _colorClass; }
		}

		public string PMVersion
		{
			get { return _pmVersion; }
		}

		public string Prefs
		{
			get { return _prefs; }
		}

		public string Tagged
		{
			get { return _tagged; }
		}

		public override void LoadInitialData()
		{
			// Integer and Boolean values are handed back as their stored text, such as "True", and
			// are not parsed.
			_colorClass = GetInitialValue("photomechanic:ColorClass", "Integer");
			NotifyPropertyChanged("ColorClass");
			_pmVersion = GetInitialValue("photomechanic:PMVersion", "Text");
			NotifyPropertyChanged("PMVersion");
			_prefs = GetInitialValue("photomechanic:Prefs", "Text");
			NotifyPropertyChanged("Prefs");
			_tagged = GetInitialValue("photomechanic:Tagged", "Boolean");
			NotifyPropertyChanged("Tagged");
		}
	}
}
