/*
 * Collects the xmpDM-prefixed dynamic media properties of an XMP description node into string
 * fields that have getters only. When the factory is called with null, it supplies an empty node
 * declaring the xmpDM namespace, so the private constructor always receives a node. The fields
 * remain null until LoadInitialData runs, which assigns each one and then raises a change
 * notification for it.
 */
using System.Xml;

namespace com.mivenia.gfx.xmp.metadata
{
	/// <summary>
	/// Read-only view of the XMP dynamic media schema (prefix xmpDM); the values can be read but not set.
	/// </summary>
	public class XmpDmMetadata : PhotoMetadata
	{
		/// <summary>
		/// These backing fields are written only by LoadInitialData; before it runs, every property
		/// returns null.
		/// </summary>
		private string _album = null;
		private string _artist = null;
		private string _composer = null;
		private string _duration = null;
		private string _engineer = null;
		private string _genre = null;
		private string _logComment = null;
		private string _releaseDate = null;
		private string _scene = null;
		private string _shotName = null;
		private string _tapeName = null;

		private XmpDmMetadata(XmlNode node, XmlDocument doc)
			: base(node, doc)
		{
		}

		public static XmpDmMetadata CreateNewXmpDmMetadata(XmlNode node, XmlDocument doc)
		{
			if (node == null)
			{
				node = CreateEmptyNode("xmlns:xmpDM", "http://ns.adobe.com/xmp/1.0/DynamicMedia/", doc);
				return new XmpDmMetadata(node, doc);
			}

			return new XmpDmMetadata(node, doc);
		}

		public string Album
		{
			get { return _album; }
		}

		public string Artist
		{
			get { return _artist; }
		}

		public string Composer
		{
			get { return _composer; }
		}

		public string Duration
		{
			get { return _duration; }
		}

		public string Engineer
		{
			get { return _engineer; }
		}

		public string Genre
		{
			get { return _genre; }
		}

		public string LogComment
		{
			get { return _logComment; }
		}

		public string ReleaseDate
		{
			get { return _releaseDate; }
		}

		public string Scene
		{
			get { return _scene; }
		}

		public string ShotName
		{
			get { return _shotName; }
		}

		public string TapeName
		{
			get { return _tapeName; }
		}

		/// <summary>
		/// Unlike the tiff, xmp, xmpRights and xmpTPg keys, the XMP names here start in lower case,
		/// as in "xmpDM:album". The strings passed to NotifyPropertyChanged keep the capitalised
		/// property names.
		/// </summary>
		public override void LoadInitialData()
		{
			_album = GetInitialValue("xmpDM:album", "Text");
			NotifyPropertyChanged("Album");
			_artist = GetInitialValue("xmpDM:artist", "Text");
			NotifyPropertyChanged("Artist");
			_composer = GetInitialValue("xmpDM:composer", "Text");
			NotifyPropertyChanged("Composer");
			// Duration is labelled "Time" and ReleaseDate "Date", yet both are stored as the
			// returned string without any conversion.
			_duration = GetInitialValue("xmpDM:duration", "Time");
			NotifyPropertyChanged("Duration");
			_engineer = GetInitialValue("xmpDM:engineer", "Text");
			NotifyPropertyChanged("Engineer");
			_genre = GetInitialValue("xmpDM:genre", "Text");
			NotifyPropertyChanged("Genre");
			_logComment = GetInitialValue("xmpDM:logComment", "Text");
			NotifyPropertyChanged("LogComment");
			_releaseDate = GetInitialValue("xmpDM:releaseDate", "Date");
			NotifyPropertyChanged("ReleaseDate");
			_scene = GetInitialValue("xmpDM:scene", "Text");
			NotifyPropertyChanged("Scene");
			_shotName = GetInitialValue("xmpDM:shotName", "Text");
			NotifyPropertyChanged("ShotName");
			_tapeName = GetInitialValue("xmpDM:tapeName", "Text");
			NotifyPropertyChanged("TapeName");
		}
	}
}
