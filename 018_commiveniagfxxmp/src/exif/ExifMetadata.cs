/*
 * Wraps an XMP node in the exif namespace and exposes its EXIF and GPS properties as strings.
 * CreateNewExifMetadata either wraps a given node or builds an empty one that declares the exif
 * namespace. LoadInitialData then reads each element through the inherited GetInitialValue, stores
 * the result in a private field and raises a change notification under the matching property name.
 * UserComment is the only writable property: its setter normalizes the value with AdjustedValue
 * and reports it through ElementUpdated only when it differs from the cached value. Rational holds
 * a numerator and denominator, reduces them by their greatest common divisor, and formats or
 * converts them.
 */
using System;
using System.Globalization;
using System.Xml;

namespace com.mivenia.gfx.xmp.exif
{
    public class ExifMetadata : com.mivenia.gfx.xmp.metadata.PhotoMetadata
    {
        /// <summary>
        /// Cached EXIF values, one per exif element read in LoadInitialData; they stay null until
        /// that method runs, because string fields default to null.
        /// </summary>
        private string _exifVersion;
        private string _flashpixVersion;
        private string _colorSpace;
        private string _componentsConfiguration;
        private string _compressedBitsPerPixel;
        private string _pixelXDimension;
        private string _pixelYDimension;
        private string _userComment;
        private string _relatedSoundFile;
        private string _dateTimeOriginal;
        private string _dateTimeDigitized;
        private string _exposureTime;
        private string _fNumber;
        private string _exposureProgram;
        private string _spectralSensitivity;
        private string _isoSpeedRatings;
        private string _oecf;
        private string _shutterSpeedValue;
        private string _apertureValue;
        private string _brightnessValue;
        private string _exposureBiasValue;
        private string _maxApertureValue;
        private string _subjectDistance;
        private string _meteringMode;
        private string _lightSource;
        private string _flash;
        private string _focalLength;
        private string _subjectArea;
        private string _flashEnergy;
        private string _spatialFrequencyResponse;
        private string _focalPlaneXResolution;
        private string _focalPlaneYResolution;
        private string _focalPlaneResolutionUnit;
        private string _subjectLocation;
        private string _exposureIndex;
        private string _sensingMethod;
        private string _fileSource;
        private string _sceneType;
        private string _cfaPattern;
        private string _customRendered;
        private string _exposureMode;
        private string _whiteBalance;
        private string _digitalZoomRatio;
        private string _focalLengthIn35MmFilm;
        private string _sceneCaptureType;
        private string _gainControl;
        private string _contrast;
        private string _saturation;
        private string _sharpness;
        private string _deviceSettingDescription;
        private string _subjectDistanceRange;
        private string _imageUniqueID;

        /// <summary>
        /// Cached GPS values, read from elements in the same exif namespace by the same
        /// LoadInitialData pass.
        /// </summary>
        private string _gpsVersionID;
        private string _gpsLatitude;
        private string _gpsLongitude;
        private string _gpsAltitudeRef;
        private string _gpsAltitude;
        private string _gpsTimeStamp;
        private string _gpsSatellites;
        private string _gpsStatus;
        private string _gpsMeasureMode;
        private string _gpsDegreeOfPrecision;
        private string _gpsSpeedRef;
        private string _gpsSpeed;
        private string _gpsTrackRef;
        private string _gpsTrack;
        private string _gpsImgDirectionRef;
        private string _gpsImgDirection;
        private string _gpsMapDatum;
        private string _gpsDestLatitude;
        private string _gpsDestLongitude;
        private string _gpsDestBearingRef;
        private string _gpsDestBearing;
        private string _gpsDestDistanceRef;
        private string _gpsDestDistance;
        private string _gpsProcessingMethod;
        private string _gpsAreaInformation;
        private string _gpsDifferential;

        /// <summary>
        /// Private, so instances come only from CreateNewExifMetadata; both node and document go to
        /// the base class unchanged.
        /// </summary>
        private ExifMetadata(XmlNode node, XmlDocument doc)
            : base(node, doc)
        {
        }

        #region "Constructors"

        /// <summary>
        /// Returns a wrapper over the given node, or over a new empty node when node is null. The
        /// same doc is handed on in both branches, so a newly made node belongs to the caller's
        /// document.
        /// </summary>
        public static ExifMetadata CreateNewExifMetadata(XmlNode node, XmlDocument doc)
        {
            // A null node means the source had no exif block, so one is made that declares the
            // "exif" prefix for the exif namespace; element names such as "exif:UserComment" used
            // later rely on that prefix.
            if (node == null)
            {
                return new ExifMetadata(com.mivenia.gfx.xmp.metadata.PhotoMetadata.CreateEmptyNode("xmlns:exif", "http://ns.adobe.com/exif/1.0/", doc), doc);
            }
            return new ExifMetadata(node, doc);
        }
        #endregion

        #region "Properties"
        /// <summary>
        /// The properties below are read-only views of the cached fields; apart from UserComment,
        /// no member of this class changes them after LoadInitialData fills them.
        /// </summary>
        public string ExifVersion
        {
            get
            {
                return _exifVersion;
            }
        }
        public string FlashpixVersion
        {
            get
            {
                return _flashpixVersion;
            }
        }
        public string ColorSpace
        {
            get
            {
                return _colorSpace;
            }
        }
        public string ComponentsConfiguration
        {
            get
            {
                return _componentsConfiguration;
            }
        }
        public string CompressedBitsPerPixel
        {
            get
            {
                return _compressedBitsPerPixel;
            }
        }
        public string PixelXDimension
        {
            get
            {
                return _pixelXDimension;
            }
        }
        public string PixelYDimension
        {
            get
            {
                return _pixelYDimension;
            }
        }
        /// <summary>
        /// The only property with a setter, so it is the only EXIF value this class can write back
        /// to the node.
        /// </summary>
        public string UserComment
        {
            get
            {
                return _userComment;
            }
            set
            {
                // The incoming value is normalized first, so the equality check and the stored
                // value both use the adjusted form rather than the raw input.
                string v = AdjustedValue(value);
                // An unchanged value returns early, so assigning the current comment again causes
                // no ElementUpdated call.
                if (v == _userComment)
                {
                    return;
                }
                _userComment = v;
                // Passes the property name, the qualified element name and the "Lang Alt" type
                // label, the same label that LoadInitialData uses to read this element, so the
                // read and the write treat it the same way.
                ElementUpdated("UserComment", "exif:UserComment", "Lang Alt", v);
            }
        }
        public string RelatedSoundFile
        {
            get
            {
                return _relatedSoundFile;
            }
        }
        public string DateTimeOriginal
        {
            get
            {
                return _dateTimeOriginal;
            }
        }
        public string DateTimeDigitized
        {
            get
            {
                return _dateTimeDigitized;
            }
        }
        public string ExposureTime
        {
            get
            {
                return _exposureTime;
            }
        }
        public string FNumber
        {
            get
            {
                return _fNumber;
            }
        }
        public string ExposureProgram
        {
            get
            {
                return _exposureProgram;
            }
        }
        public string SpectralSensitivity
        {
            get
            {
                return _spectralSensitivity;
            }
        }
        public string IsoSpeedRatings
        {
            get
            {
                return _isoSpeedRatings;
            }
        }
        public string OECF
        {
            get
            {
                return _oecf;
            }
        }
        public string ShutterSpeedValue
        {
            get
            {
                return _shutterSpeedValue;
            }
        }
        public string ApertureValue
        {
            get
            {
                return _apertureValue;
            }
        }
        public string BrightnessValue
        {
            get
            {
                return _brightnessValue;
            }
        }
        public string ExposureBiasValue
        {
            get
            {
                return _exposureBiasValue;
            }
        }
        public string MaxApertureValue
        {
            get
            {
                return _maxApertureValue;
            }
        }
        public string SubjectDistance
        {
            get
            {
                return _subjectDistance;
            }
        }
        public string MeteringMode
        {
            get
            {
                return _meteringMode;
            }
        }
        public string LightSource
        {
            get
            {
                return _lightSource;
            }
        }
        public string Flash
        {
            get
            {
                return _flash;
            }
        }
        public string FocalLength
        {
            get
            {
                return _focalLength;
            }
        }
        public string SubjectArea
        {
            get
            {
                return _subjectArea;
            }
        }
        public string FlashEnergy
        {
            get
            {
                return _flashEnergy;
            }
        }
        public string SpatialFrequencyResponse
        {
            get
            {
                return _spatialFrequencyResponse;
            }
        }
        public string FocalPlaneXResolution
        {
            get
            {
                return _focalPlaneXResolution;
            }
        }
        public string FocalPlaneYResolution
        {
            get
            {
                return _focalPlaneYResolution;
            }
        }
        public string FocalPlaneResolutionUnit
        {
            get
            {
                return _focalPlaneResolutionUnit;
            }
        }
        public string SubjectLocation
        {
            get
            {
                return _subjectLocation;
            }
        }
        public string ExposureIndex
        {
            get
            {
                return _exposureIndex;
            }
        }
        public string SensingMethod
        {
            get
            {
                return _sensingMethod;
            }
        }
        public string FileSource
        {
            get
            {
                return _fileSource;
            }
        }
        public string SceneType
        {
            get
            {
                return _sceneType;
            }
        }
        public string CFAPattern
        {
            get
            {
                return _cfaPattern;
            }
        }
        public string CustomRendered
        {
            get
            {
                return _customRendered;
            }
        }
        public string ExposureMode
        {
            get
            {
                return _exposureMode;
            }
        }
        public string WhiteBalance
        {
            get
            {
                return _whiteBalance;
            }
        }
        public string DigitalZoomRatio
        {
            get
            {
                return _digitalZoomRatio;
            }
        }
        public string FocalLengthIn35MmFilm
        {
            get
            {
                return _focalLengthIn35MmFilm;
            }
        }
        public string SceneCaptureType
        {
            get
            {
                return _sceneCaptureType;
            }
        }
        public string GainControl
        {
            get
            {
                return _gainControl;
            }
        }
        public string Contrast
        {
            get
            {
                return _contrast;
            }
        }
        public string Saturation
        {
            get
            {
                return _saturation;
            }
        }
        public string Sharpness
        {
            get
            {
                return _sharpness;
            }
        }
        public string DeviceSettingDescription
        {
            get
            {
                return _deviceSettingDescription;
            }
        }
        public string SubjectDistanceRange
        {
            get
            {
                return _subjectDistanceRange;
            }
        }
        public string ImageUniqueID
        {
            get
            {
                return _imageUniqueID;
            }
        }
        /// <summary>
        /// GPS properties read from the exif namespace; like the EXIF ones above, each returns null
        /// until LoadInitialData has run.
        /// </summary>
        public string GPSVersionID
        {
            get
            {
                return _gpsVersionID;
            }
        }
        public string GPSLatitude
        {
            get
            {
                return _gpsLatitude;
            }
        }
        public string GPSLongitude
        {
            get
            {
                return _gpsLongitude;
            }
        }
        public string GPSAltitudeRef
        {
            get
            {
                return _gpsAltitudeRef;
            }
        }
        public string GPSAltitude
        {
            get
            {
                return _gpsAltitude;
            }
        }
        public string GPSTimeStamp
        {
            get
            {
                return _gpsTimeStamp;
            }
        }
        public string GPSSatellites
        {
            get
            {
                return _gpsSatellites;
            }
        }
        public string GPSStatus
        {
            get
            {
                return _gpsStatus;
            }
        }
        public string GPSMeasureMode
        {
            get
            {
                return _gpsMeasureMode;
            }
        }
        public string GPSDegreeOfPrecision
        {
            get
            {
                return _gpsDegreeOfPrecision;
            }
        }
        public string GPSSpeedRef
        {
            get
            {
                return _gpsSpeedRef;
            }
        }
        public string GPSSpeed
        {
            get
            {
                return _gpsSpeed;
            }
        }
        public string GPSTrackRef
        {
            get
            {
                return _gpsTrackRef;
            }
        }
        public string GPSTrack
        {
            get
            {
                return _gpsTrack;
            }
        }
        public string GPSImgDirectionRef
        {
            get
            {
                return _gpsImgDirectionRef;
            }
        }
        public string GPSImgDirection
        {
            get
            {
                return _gpsImgDirection;
            }
        }
        public string GPSMapDatum
        {
            get
            {
                return _gpsMapDatum;
            }
        }
        public string GPSDestLatitude
        {
            get
            {
                return _gpsDestLatitude;
            }
        }
        public string GPSDestLongitude
        {
            get
            {
                return _gpsDestLongitude;
            }
        }
        public string GPSDestBearingRef
        {
            get
            {
                return _gpsDestBearingRef;
            }
        }
        public string GPSDestBearing
        {
            get
            {
                return _gpsDestBearing;
            }
        }
        public string GPSDestDistanceRef
        {
            get
            {
                return _gpsDestDistanceRef;
            }
        }
        public string GPSDestDistance
        {
            get
            {
                return _gpsDestDistance;
            }
        }
        public string GPSProcessingMethod
        {
            get
            {
                return _gpsProcessingMethod;
            }
        }
        public string GPSAreaInformation
        {
            get
            {
                return _gpsAreaInformation;
            }
        }
        public string GPSDifferential
        {
            get
            {
                return _gpsDifferential;
            }
        }
        #endregion

        /// <summary>
        /// Fills every cached field in one pass: each line reads one element by its qualified name,
        /// passes a type label describing the value's XMP kind, stores the string and then raises a
        /// change notification. The notification uses the C# property name, not the element name,
        /// so listeners bound to properties see the update. For example, "exif:ISOSpeedRatings"
        /// notifies "IsoSpeedRatings".
        /// </summary>
        public override void LoadInitialData()
        {
            _exifVersion = GetInitialValue("exif:ExifVersion", "Closed Choice of Text"); NotifyPropertyChanged("ExifVersion");
            _flashpixVersion = GetInitialValue("exif:FlashpixVersion", "Closed Choice of Text"); NotifyPropertyChanged("FlashpixVersion");
            _colorSpace = GetInitialValue("exif:ColorSpace", "Closed Choice of Integer"); NotifyPropertyChanged("ColorSpace");
            _componentsConfiguration = GetInitialValue("exif:ComponentsConfiguration", "Closed Choice of seq Integer"); NotifyPropertyChanged("ComponentsConfiguration");
            _compressedBitsPerPixel = GetInitialValue("exif:CompressedBitsPerPixel", "Rational"); NotifyPropertyChanged("CompressedBitsPerPixel");
            _pixelXDimension = GetInitialValue("exif:PixelXDimension", "Integer"); NotifyPropertyChanged("PixelXDimension");
            _pixelYDimension = GetInitialValue("exif:PixelYDimension", "Integer"); NotifyPropertyChanged("PixelYDimension");
            // UserComment is read with the same "Lang Alt" label its setter passes to
            // ElementUpdated; keep the two labels in step if either is changed.
            _userComment = GetInitialValue("exif:UserComment", "Lang Alt"); NotifyPropertyChanged("UserComment");
            _relatedSoundFile = GetInitialValue("exif:RelatedSoundFile", "Text"); NotifyPropertyChanged("RelatedSoundFile");
            _dateTimeOriginal = GetInitialValue("exif:DateTimeOriginal", "Date"); NotifyPropertyChanged("DateTimeOriginal");
            _dateTimeDigitized = GetInitialValue("exif:DateTimeDigitized", "Date"); NotifyPropertyChanged("DateTimeDigitized");
            _exposureTime = GetInitialValue("exif:ExposureTime", "Rational"); NotifyPropertyChanged("ExposureTime");
            _fNumber = GetInitialValue("exif:FNumber", "Rational"); NotifyPropertyChanged("FNumber");
            _exposureProgram = GetInitialValue("exif:ExposureProgram", "Closed Choice of Integer"); NotifyPropertyChanged("ExposureProgram");
            _spectralSensitivity = GetInitialValue("exif:SpectralSensitivity", "Text"); NotifyPropertyChanged("SpectralSensitivity");
            // The element name uses "ISO" in upper case while the field and the notification use
            // "IsoSpeedRatings"; both spellings must stay as they are for the read and the binding
            // to keep matching.
            _isoSpeedRatings = GetInitialValue("exif:ISOSpeedRatings", "seq Integer"); NotifyPropertyChanged("IsoSpeedRatings");
            _oecf = GetInitialValue("exif:OECF", "OECF/SFR"); NotifyPropertyChanged("OECF");
            _shutterSpeedValue = GetInitialValue("exif:ShutterSpeedValue", "Rational"); NotifyPropertyChanged("ShutterSpeedValue");
            _apertureValue = GetInitialValue("exif:ApertureValue", "Rational"); NotifyPropertyChanged("ApertureValue");
            _brightnessValue = GetInitialValue("exif:BrightnessValue", "Rational"); NotifyPropertyChanged("BrightnessValue");
            _exposureBiasValue = GetInitialValue("exif:ExposureBiasValue", "Rational"); NotifyPropertyChanged("ExposureBiasValue");
            _maxApertureValue = GetInitialValue("exif:MaxApertureValue", "Rational"); NotifyPropertyChanged("MaxApertureValue");
            _subjectDistance = GetInitialValue("exif:SubjectDistance", "Rational"); NotifyPropertyChanged("SubjectDistance");
            _meteringMode = GetInitialValue("exif:MeteringMode", "Closed Choice of Integer"); NotifyPropertyChanged("MeteringMode");
            _lightSource = GetInitialValue("exif:LightSource", "Closed Choice of Integer"); NotifyPropertyChanged("LightSource");
            _flash = GetInitialValue("exif:Flash", "Flash"); NotifyPropertyChanged("Flash");
            _focalLength = GetInitialValue("exif:FocalLength", "Rational"); NotifyPropertyChanged("FocalLength");
            _subjectArea = GetInitialValue("exif:SubjectArea", "seq Integer"); NotifyPropertyChanged("SubjectArea");
            _flashEnergy = GetInitialValue("exif:FlashEnergy", "Rational"); NotifyPropertyChanged("FlashEnergy");
            _spatialFrequencyResponse = GetInitialValue("exif:SpatialFrequencyResponse", "OECF/SFR"); NotifyPropertyChanged("SpatialFrequencyResponse");
            _focalPlaneXResolution = GetInitialValue("exif:FocalPlaneXResolution", "Rational"); NotifyPropertyChanged("FocalPlaneXResolution");
            _focalPlaneYResolution = GetInitialValue("exif:FocalPlaneYResolution", "Rational"); NotifyPropertyChanged("FocalPlaneYResolution");
            _focalPlaneResolutionUnit = GetInitialValue("exif:FocalPlaneResolutionUnit", "Closed Choice of Integer"); NotifyPropertyChanged("FocalPlaneResolutionUnit");
            _subjectLocation = GetInitialValue("exif:SubjectLocation", "seq Integer"); NotifyPropertyChanged("SubjectLocation");
            _exposureIndex = GetInitialValue("exif:ExposureIndex", "Rational"); NotifyPropertyChanged("ExposureIndex");
            _sensingMethod = GetInitialValue("exif:SensingMethod", "Closed Choice of Integer"); NotifyPropertyChanged("SensingMethod");
            _fileSource = GetInitialValue("exif:FileSource", "Closed Choice of Integer"); NotifyPropertyChanged("FileSource");
            _sceneType = GetInitialValue("exif:SceneType", "Closed Choice of Integer"); NotifyPropertyChanged("SceneType");
            _cfaPattern = GetInitialValue("exif:CFAPattern", "CFAPattern"); NotifyPropertyChanged("CFAPattern");
            _customRendered = GetInitialValue("exif:CustomRendered", "Closed Choice of Integer"); NotifyPropertyChanged("CustomRendered");
            _exposureMode = GetInitialValue("exif:ExposureMode", "Closed Choice of Integer"); NotifyPropertyChanged("ExposureMode");
            _whiteBalance = GetInitialValue("exif:WhiteBalance", "Closed Choice of Integer"); NotifyPropertyChanged("WhiteBalance");
            _digitalZoomRatio = GetInitialValue("exif:DigitalZoomRatio", "Rational"); NotifyPropertyChanged("DigitalZoomRatio");
            // The element name "FocalLengthIn35mmFilm" has a lower-case "mm", unlike the property
            // name "FocalLengthIn35MmFilm" used in the notification.
            _focalLengthIn35MmFilm = GetInitialValue("exif:FocalLengthIn35mmFilm", "Integer"); NotifyPropertyChanged("FocalLengthIn35MmFilm");
            _sceneCaptureType = GetInitialValue("exif:SceneCaptureType", "Closed Choice of Integer"); NotifyPropertyChanged("SceneCaptureType");
            _gainControl = GetInitialValue("exif:GainControl", "Closed Choice of Integer"); NotifyPropertyChanged("GainControl");
            _contrast = GetInitialValue("exif:Contrast", "Closed Choice of Integer"); NotifyPropertyChanged("Contrast");
            _saturation = GetInitialValue("exif:Saturation", "Closed Choice of Integer"); NotifyPropertyChanged("Saturation");
            _sharpness = GetInitialValue("exif:Sharpness", "Closed Choice of Integer"); NotifyPropertyChanged("Sharpness");
            _deviceSettingDescription = GetInitialValue("exif:DeviceSettingDescription", "DeviceSettings"); NotifyPropertyChanged("DeviceSettingDescription");
            _subjectDistanceRange = GetInitialValue("exif:SubjectDistanceRange", "Closed Choice of Integer"); NotifyPropertyChanged("SubjectDistanceRange");
            _imageUniqueID = GetInitialValue("exif:ImageUniqueID", "Text"); NotifyPropertyChanged("ImageUniqueID");
            // The GPS block starts here; it uses the same exif prefix and the same read, store and
            // notify pattern.
            _gpsVersionID = GetInitialValue("exif:GPSVersionID", "Text"); NotifyPropertyChanged("GPSVersionID");
            // Latitude and longitude, and the destination pair further down, use the
            // "GPSCoordinate" label rather than "Rational".
            _gpsLatitude = GetInitialValue("exif:GPSLatitude", "GPSCoordinate"); NotifyPropertyChanged("GPSLatitude");
            _gpsLongitude = GetInitialValue("exif:GPSLongitude", "GPSCoordinate"); NotifyPropertyChanged("GPSLongitude");
            _gpsAltitudeRef = GetInitialValue("exif:GPSAltitudeRef", "Closed Choice of Integer"); NotifyPropertyChanged("GPSAltitudeRef");
            _gpsAltitude = GetInitialValue("exif:GPSAltitude", "Rational"); NotifyPropertyChanged("GPSAltitude");
            _gpsTimeStamp = GetInitialValue("exif:GPSTimeStamp", "Date"); NotifyPropertyChanged("GPSTimeStamp");
            _gpsSatellites = GetInitialValue("exif:GPSSatellites", "Text"); NotifyPropertyChanged("GPSSatellites");
            _gpsStatus = GetInitialValue("exif:GPSStatus", "Closed Choice of Text"); NotifyPropertyChanged("GPSStatus");
            _gpsMeasureMode = GetInitialValue("exif:GPSMeasureMode", "Text"); NotifyPropertyChanged("GPSMeasureMode");
            _gpsDegreeOfPrecision = GetInitialValue("exif:GPSDegreeOfPrecision", "Rational"); NotifyPropertyChanged("GPSDegreeOfPrecision");
            _gpsSpeedRef = GetInitialValue("exif:GPSSpeedRef", "Closed Choice of Text"); NotifyPropertyChanged("GPSSpeedRef");
            _gpsSpeed = GetInitialValue("exif:GPSSpeed", "Rational"); NotifyPropertyChanged("GPSSpeed");
            _gpsTrackRef = GetInitialValue("exif:GPSTrackRef", "Closed Choice of Text"); NotifyPropertyChanged("GPSTrackRef");
            _gpsTrack = GetInitialValue("exif:GPSTrack", "Rational"); NotifyPropertyChanged("GPSTrack");
            _gpsImgDirectionRef = GetInitialValue("exif:GPSImgDirectionRef", "Closed Choice of Text"); NotifyPropertyChanged("GPSImgDirectionRef");
            _gpsImgDirection = GetInitialValue("exif:GPSImgDirection", "Rational"); NotifyPropertyChanged("GPSImgDirection");
            _gpsMapDatum = GetInitialValue("exif:GPSMapDatum", "Text"); NotifyPropertyChanged("GPSMapDatum");
            _gpsDestLatitude = GetInitialValue("exif:GPSDestLatitude", "GPSCoordinate"); NotifyPropertyChanged("GPSDestLatitude");
            _gpsDestLongitude = GetInitialValue("exif:GPSDestLongitude", "GPSCoordinate"); NotifyPropertyChanged("GPSDestLongitude");
            _gpsDestBearingRef = GetInitialValue("exif:GPSDestBearingRef", "Closed Choice of Text"); NotifyPropertyChanged("GPSDestBearingRef");
            _gpsDestBearing = GetInitialValue("exif:GPSDestBearing", "Rational"); NotifyPropertyChanged("GPSDestBearing");
            _gpsDestDistanceRef = GetInitialValue("exif:GPSDestDistanceRef", "Closed Choice of Text"); NotifyPropertyChanged("GPSDestDistanceRef");
            _gpsDestDistance = GetInitialValue("exif:GPSDestDistance", "Rational"); NotifyPropertyChanged("GPSDestDistance");
            _gpsProcessingMethod = GetInitialValue("exif:GPSProcessingMethod", "Text"); NotifyPropertyChanged("GPSProcessingMethod");
            _gpsAreaInformation = GetInitialValue("exif:GPSAreaInformation", "Text"); NotifyPropertyChanged("GPSAreaInformation");
            _gpsDifferential = GetInitialValue("exif:GPSDifferential", "Closed choice"); NotifyPropertyChanged("GPSDifferential");
        }

    }


    /// <summary>
    /// Fraction of two ints kept in lowest terms when built from non-zero parts. It can be written
    /// as "numerator separator denominator" or converted to a double rounded to two decimals.
    /// </summary>
    class Rational
    {
        /// <summary>
        /// Numerator and denominator are readonly; Simplify can still change them through ref only
        /// because it is called from the constructors.
        /// </summary>
        private readonly int _n;
        private readonly int _d;

        /// <summary>
        /// Stores the parts and reduces them. For example, 12 and 8 give gcd 4 and become 3/2. The
        /// sign of the result depends on Euclid: -4/6 becomes -2/3, 4/-6 becomes -2/3 because the
        /// gcd comes out as -2, and -4/-6 becomes 2/3.
        /// </summary>
        public Rational(int n, int d)
        {
            _n = n;
            _d = d;
            Simplify(ref _n, ref _d);
        }
        /// <summary>
        /// Convert.ToInt32 on a uint throws OverflowException for values above int.MaxValue, so
        /// such parts fail here before any reduction.
        /// </summary>
        public Rational(uint n, uint d)
        {
            _n = Convert.ToInt32(n);
            _d = Convert.ToInt32(d);
            Simplify(ref _n, ref _d);
        }
        public Rational()
        {
            _n = _d = 0;
        }

        /// <summary>
        /// This is an overload taking a separator, not an override, so a plain ToString() call on a
        /// Rational does not use this format. A null separator falls back to "/": for 3/2,
        /// ToString(null) gives "3/2" and ToString(":") gives "3:2".
        /// </summary>
        public string ToString(string sp)
        {
            sp = sp ?? "/";
            // Both parts are formatted with the invariant culture, so the digits and any minus
            // sign do not depend on the current thread culture.
            return (_n
                    .ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    sp + _d.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
        /// <summary>
        /// Divides as doubles and rounds to two decimals with Math.Round's default to-even mode.
        /// For example, 1/3 gives 0.33, 3/2 gives 1.5, and 1/8 (0.125) gives 0.12.
        /// </summary>
        public double ToDouble()
        {
            // A zero denominator returns 0 instead of dividing, so 0/0 and values such as 7/0 both
            // read as 0.
            if (_d != 0)
            {
                return Math.Round(Convert.ToDouble(_n) / Convert.ToDouble(_d), 2);
            }
            return 0;
        }
        /// <summary>
        /// Divides both parts by their gcd in place. If either part is zero, it returns at once, so
        /// 0/5 stays "0/5" instead of becoming 0/1, and 7/0 stays "7/0" instead of becoming 1/0.
        /// </summary>
        private static void Simplify(ref int a, ref int b)
        {
            if (a == 0 || b == 0)
                return;
            // The gcd can come back negative when the inputs have mixed or negative signs, and
            // dividing by it moves or removes the minus sign, as the constructor examples show.
            int gcd = Euclid(a, b);
            a = a / gcd;
            b = b / gcd;
        }
        /// <summary>
        /// Recursive Euclidean algorithm: gcd(a, b) = gcd(b, a % b) until b is 0. Trace for 12 and
        /// 8: (12,8) to (8,4) to (4,0), giving 4.
        /// </summary>
        private static int Euclid(int a, int b)
        {
            if (b == 0)
                return a;
            // In C# the remainder takes the sign of the dividend, which is why negative inputs can
            // yield a negative result. For example, (4,-6) goes to (-6,4), then (4,-2), then
            // (-2,0), giving -2.
            return Euclid(b, a % b);
        }
    }

}
