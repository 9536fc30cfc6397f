/*
 * Wraps the aux schema of an XMP packet as two read-only strings, Lens and SerialNumber, built
 * through CreateNewAuxMetadata like the other schema wrappers.
 */
using System.Xml;

namespace com.mivenia.gfx.xmp.metadata
{
	public class AuxMetadata : PhotoMetadata
	{
		private string _lens = null;

		private string _serialNumber = null;

		private AuxMetadata(XmlNode node, XmlDocument doc)
			: base(node, doc)
		{
		}

		public static AuxMetadata CreateNewAuxMetadata(XmlNode node, XmlDocument doc)
		{
			if (node == null)
			{
				node = CreateEmptyNode("xmlns:aux", "http://ns.adobe.com/exif/1.0/aux/", doc);
				return new AuxMetadata(node, doc);
			}

			return new AuxMetadata(node, doc);
		}

		public string Lens
		{
			get { return _lens; }
		}

		public string SerialNumber
		{
			get { return _serialNumber; }
		}

		/// <summary>
		/// With no setters, LoadInitialData is the only place these fields get values, and nothing
		/// here calls ElementUpdated.
		/// </summary>
		public override void LoadInitialData()
		{
			_lens = GetInitialValue("aux:Lens", "Text");
			NotifyPropertyChanged("Lens");
			_serialNumber = GetInitialValue("aux:SerialNumber", "Text");
			NotifyPropertyChanged("SerialNumber");
		}
	}
}
