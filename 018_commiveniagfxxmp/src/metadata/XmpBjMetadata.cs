using System.Xml;

namespace com.mivenia.gfx.xmp.metadata
{
	/// <summary>
	/// Read-only view of the XMP basic job ticket schema (prefix xmpBJ); the values can be read but not set.
	/// </summary>
	public class XmpBjMetadata : PhotoMetadata
	{
		private string _jobRef = null;

		private XmpBjMetadata(XmlNode node, XmlDocument doc)
			: base(node, doc)
		{
		}

		public static XmpBjMetadata CreateNewXmpBjMetadata(XmlNode node, XmlDocument doc)
		{
			if (node == null)
			{
				node = CreateEmptyNode("xmlns:xmpBJ", "http://ns.adobe.com/xap/1.0/bj/", doc);
				return new XmpBjMetadata(node, doc);
			}

			return new XmpBjMetadata(node, doc);
		}

		public string JobRef
		{
			get { return _jobRef; }
		}

		public override void LoadInitialData()
		{
			_jobRef = GetInitialValue("xmpBJ:JobRef", "bag Job");
			NotifyPropertyChanged("JobRef");
		}
	}
}
