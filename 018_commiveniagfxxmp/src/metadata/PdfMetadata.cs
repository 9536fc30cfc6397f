/*
 * Exposes the PDF schema of an XMP packet as three read-only strings. LoadInitialData reads them
 * from an existing or a newly built rdf:Description node when the base constructor runs.
 */
using System.Xml;

namespace com.mivenia.gfx.xmp.metadata
{
	/// <summary>
	/// Read-only view of the Adobe PDF schema (prefix pdf); the values can be read but not set.
	/// </summary>
	public class PdfMetadata : PhotoMetadata
	{
		private string _keywords = null;
		private string _pdfVersion = null;
		private string _producer = null;

		private PdfMetadata(XmlNode node, XmlDocument doc)
			: base(node, doc)
		{
		}

		/// <summary>
		/// For null, a fresh node with the pdf namespace is built but not added to doc, so all
		/// three properties read null.
		/// </summary>
		public static PdfMetadata CreateNewPdfMetadata(XmlNode node, XmlDocument doc)
		{
			if (node == null)
			{
				node = CreateEmptyNode("xmlns:pdf", "http://ns.adobe.com/pdf/1.3/", doc);
				return new PdfMetadata(node, doc);
			}

			return new PdfMetadata(node, doc);
		}

		public string Keywords
		{
			get { return _keywords; }
		}

		public string PDFVersion
		{
			get { return _pdfVersion; }
		}

		public string Producer
		{
			get { return _producer; }
		}

		public override void LoadInitialData()
		{
			// Keywords is typed as Text, so a keyword list stays one string exactly as stored,
			// commas included.
			_keywords = GetInitialValue("pdf:Keywords", "Text");
			NotifyPropertyChanged("Keywords");
			_pdfVersion = GetInitialValue("pdf:PDFVersion", "Text");
			NotifyPropertyChanged("PDFVersion");
			_producer = GetInitialValue("pdf:Producer", "AgentName");
			NotifyPropertyChanged("Producer");
		}
	}
}
