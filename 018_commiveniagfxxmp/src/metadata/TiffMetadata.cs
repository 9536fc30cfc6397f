/*
 * Exposes the tiff-prefixed properties of one XMP description node as string properties. The
 * static factory wraps the node it is given. When passed null, it first builds an empty node that
 * declares the tiff namespace, then calls the private constructor with that node and the owner
 * document. Every backing field stays null until LoadInitialData runs. That method fills each
 * field through GetInitialValue and raises a change notification named after the matching
 * property. Values are kept as strings, so numbers, rationals and dates are not parsed here.
 */
using System.Xml;

namespace com.mivenia.gfx.xmp.metadata
{
	/// <summary>
	/// Read-only view of the TIFF properties schema (prefix tiff); the values can be read but not set.
	/// </summary>
	public class TiffMetadata : PhotoMetadata
	{
		/// <summary>
		/// Backing field of Artist. Like each field below, it is written only by LoadInitialData
		/// and is null until that method has run.
		/// </summary>
		private string _artist = null;
		private string _bitsPerSample = null;
		private string _compression = null;
		private string _copyright = null;
		private string _dateTime = null;
		private string _imageDescription = null;
		private string _imageLength = null;
		private string _imageWidth = null;
		private string _make = null;
		private string _model = null;
		private string _orientation = null;
		private string _photometricInterpretation = null;
		private string _resolutionUnit = null;
		private string _samplesPerPixel = null;
		private string _software = null;
		private string _xResolution = null;
		private string _yResolution = null;

		/// <summary>
		/// Private, so outside code can only get instances through CreateNewTiffMetadata, which
		/// never passes a null node.
		/// </summary>
		private TiffMetadata(XmlNode node, XmlDocument doc)
			: base(node, doc)
		{
		}

		public static TiffMetadata CreateNewTiffMetadata(XmlNode node, XmlDocument doc)
		{
			// When no node is passed, an empty node carrying the tiff namespace declaration is
			// created, so the constructor never receives null.
			if (node == null)
			{
				node = CreateEmptyNode("xmlns:tiff", "http://ns.adobe.com/tiff/1.0/", doc);
				return new TiffMetadata(node, doc);
			}

			return new TiffMetadata(node, doc);
		}

		public string Artist
		{
			get { return _artist; }
		}

		public string BitsPerSample
		{
			get { return _bitsPerSample; }
		}

		public string Compression
		{
			get { return _compression; }
		}

		public string Copyright
		{
			get { return _copyright; }
		}

		public string DateTime
		{
			get { return _dateTime; }
		}

		public string ImageDescription
		{
			get { return _imageDescription; }
		}

		public string ImageLength
		{
			get { return _imageLength; }
		}

		public string ImageWidth
		{
			get { return _imageWidth; }
		}

		public string Make
		{
			get { return _make; }
		}

		public string Model
		{
			get { return _model; }
		}

		public string Orientation
		{
			get { return _orientation; }
		}

		public string PhotometricInterpretation
		{
			get { return _photometricInterpretation; }
		}

		public string ResolutionUnit
		{
			get { return _resolutionUnit; }
		}

		public string SamplesPerPixel
		{
			get { return _samplesPerPixel; }
		}

		public string Software
		{
			get { return _software; }
		}

		public string XResolution
		{
			get { return _xResolution; }
		}

		public string YResolution
		{
			get { return _yResolution; }
		}

		/// <summary>
		/// Each pair of lines reads one value and then announces it. The first argument is the
		/// prefixed XMP property name, and the second is a type label passed unchanged to
		/// GetInitialValue. The string given to NotifyPropertyChanged is the C# property name, not
		/// the XMP name, so renaming a property means changing that string as well.
		/// </summary>
		public override void LoadInitialData()
		{
			_artist = GetInitialValue("tiff:Artist", "ProperName");
			NotifyPropertyChanged("Artist");
			_bitsPerSample = GetInitialValue("tiff:BitsPerSample", "seq Integer");
			NotifyPropertyChanged("BitsPerSample");
			_compression = GetInitialValue("tiff:Compression", "Closed Choice of Integer");
			NotifyPropertyChanged("Compression");
			_copyright = GetInitialValue("tiff:Copyright", "Lang Alt");
			NotifyPropertyChanged("Copyright");
			_dateTime = GetInitialValue("tiff:DateTime", "Date");
			NotifyPropertyChanged("DateTime");
			_imageDescription = GetInitialValue("tiff:ImageDescription", "Lang Alt");
			NotifyPropertyChanged("ImageDescription");
			_imageLength = GetInitialValue("tiff:ImageLength", "Integer");
			NotifyPropertyChanged("ImageLength");
			_imageWidth = GetInitialValue("tiff:ImageWidth", "Integer");
			NotifyPropertyChanged("ImageWidth");
			_make = GetInitialValue("tiff:Make", "ProperName");
			NotifyPropertyChanged("Make");
			_model = GetInitialValue("tiff:Model", "ProperName");
			NotifyPropertyChanged("Model");
			_orientation = GetInitialValue("tiff:Orientation", "Closed Choice of Integer");
			NotifyPropertyChanged("Orientation");
			_photometricInterpretation = GetInitialValue("tiff:PhotometricInterpretation", "Closed Choice of Integer");
			NotifyPropertyChanged("PhotometricInterpretation");
			_resolutionUnit = GetInitialValue("tiff:ResolutionUnit", "Closed Choice of Integer");
			NotifyPropertyChanged("ResolutionUnit");
			_samplesPerPixel = GetInitialValue("tiff:SamplesPerPixel", "Integer");
			NotifyPropertyChanged("SamplesPerPixel");
			_software = GetInitialValue("tiff:Software", "AgentName");
			NotifyPropertyChanged("Software");
			_xResolution = GetInitialValue("tiff:XResolution", "Rational");
			NotifyPropertyChanged("XResolution");
			_yResolution = GetInitialValue("tiff:YResolution", "Rational");
			NotifyPropertyChanged("YResolution");
		}
	}
}
