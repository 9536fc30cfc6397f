/*
 * Exposes the camera raw settings schema of an XMP packet as read-only strings. The factory wraps
 * the given rdf:Description node, or for null builds an empty one with the crs namespace. The base
 * constructor then calls LoadInitialData, which reads each property by qualified name and XMP type
 * and raises PropertyChanged for it.
 */
using System.Xml;

namespace com.mivenia.gfx.xmp.metadata
{
	/// <summary>
	/// Read-only view of the Camera Raw settings schema (prefix crs); the values can be read but not set.
	/// </summary>
	public class CrsMetadata : PhotoMetadata
	{
		/// <summary>
		/// C# runs these initializers before the base constructor, which is where LoadInitialData
		/// runs, so the loaded values are not reset to null.
		/// </summary>
		private string _brightness = null;
		private string _contrast = null;
		private string _exposure = null;
		private string _hasCrop = null;
		private string _hasSettings = null;
		private string _rawFileName = null;
		private string _saturation = null;
		private string _shadows = null;
		private string _sharpness = null;
		private string _temperature = null;
		private string _tint = null;
		private string _version = null;
		private string _whiteBalance = null;

		/// <summary>
		/// The constructor is private, so instances come only from CreateNewCrsMetadata.
		/// </summary>
		private CrsMetadata(XmlNode node, XmlDocument doc)
			: base(node, doc)
		{
		}

		public static CrsMetadata CreateNewCrsMetadata(XmlNode node, XmlDocument doc)
		{
			// The new node is not added to doc and has no children, so every property of the
			// result reads null.
			if (node == null)
			{
				node = CreateEmptyNode("xmlns:crs", "http://ns.adobe.com/camera-raw-settings/1.0/", doc);
				return new CrsMetadata(node, doc);
			}

			return new CrsMetadata(node, doc);
		}

		public string Brightness
		{
			get { return _brightness; }
		}

		public string Contrast
		{
			get { return _contrast; }
		}

		public string Exposure
		{
			get { return _exposure; }
		}

		public string HasCrop
		{
			get { return _hasCrop; }
		}

		public string HasSettings
		{
			get { return _hasSettings; }
		}

		public string RawFileName
		{
			get { return _rawFileName; }
		}

		public string Saturation
		{
			get { return _saturation; }
		}

		public string Shadows
		{
			get { return _shadows; }
		}

		public string Sharpness
		{
			get { return _sharpness; }
		}

		public string Temperature
		{
			get { return _temperature; }
		}

		public string Tint
		{
			get { return _tint; }
		}

		public string Version
		{
			get { return _version; }
		}

		public string WhiteBalance
		{
			get { return _whiteBalance; }
		}

		public override void LoadInitialData()
		{
			// Numbers come back as the stored text and are not parsed; an absent element gives
			// null. Notifications raised during construction reach no one, since no handler can be
			// attached yet.
			_brightness = GetInitialValue("crs:Brightness", "Integer");
			NotifyPropertyChanged("Brightness");
			_contrast = GetInitialValue("crs:Contrast", "Integer");
			NotifyPropertyChanged("Contrast");
			_exposure = GetInitialValue("crs:Exposure", "Real");
			NotifyPropertyChanged("Exposure");
			_hasCrop = GetInitialValue("crs:HasCrop", "Boolean");
			NotifyPropertyChanged("HasCrop");
			_hasSettings = GetInitialValue("crs:HasSettings", "Boolean");
			NotifyPropertyChanged("HasSettings");
			_rawFileName = GetInitialValue("crs:RawFileName", "Text");
			NotifyPropertyChanged("RawFileName");
			_saturation = GetInitialValue("crs:Saturation", "Integer");
			NotifyPropertyChanged("Saturation");
			_shadows = GetInitialValue("crs:Shadows", "Integer");
			NotifyPropertyChanged("Shadows");
			_sharpness = GetInitialValue("crs:Sharpness", "Integer");
			NotifyPropertyChanged("Sharpness");
			_temperature = GetInitialValue("crs:Temperature", "Integer");
			NotifyPropertyChanged("Temperature");
			_tint = GetInitialValue("crs:Tint", "Integer");
			NotifyPropertyChanged("Tint");
			_version = GetInitialValue("crs:Version", "Text");
			NotifyPropertyChanged("Version");
			// This type is not an array, so the element's inner text is returned as it stands.
			_whiteBalance = GetInitialValue("crs:WhiteBalance", "Closed Choice of Text");
			NotifyPropertyChanged("WhiteBalance");
		}
	}
}
