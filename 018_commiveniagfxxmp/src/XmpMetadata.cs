/*
 * Splits an XMP packet held in an XmlDocument into one merged rdf:Description node per schema
 * prefix, gives those nodes lazily to typed PhotoMetadata wrappers, and later rebuilds the packet
 * from them. The constructor runs GetSchemaNodes, which walks x:xmpmeta, rdf:RDF and
 * rdf:Description and gathers each schema's attributes and child elements into a new node. It then
 * runs ParseXmpSegment, which copies the known prefixes into per-schema fields. Each
 * Xmp...Metadata getter builds its wrapper on first use and registers it in _metadataList.
 * UpdateXmpSegment puts those wrappers' nodes back into the schema map and replaces the contents
 * of rdf:RDF, after which WriteXmpSegment serializes the document.
 */
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Xml;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.gfx.xmp.exif;
using com.mivenia.gfx.xmp.metadata;

namespace com.mivenia.gfx.xmp
{
	public class XmpMetadata
	{
		private static readonly ILog Logger = LogManager.GetLogger
						(typeof(XmpMetadata));

		public struct TiffTag
		{
			public short TagId;
			public short FieldType;
			public int Count;
			public int Offset;
		}

		// Keep a dictionary of schema-specific XML nodes
		// and a dictionary of schema-specific namespaces
		private Dictionary<string, XmlNode> _schemaNodes;

		/// <summary>
		/// Holds the namespace URI declared for each key and is used when GetSchemaNodes turns a
		/// prefixed attribute into an element; it is filled only for schemas declared by an xmlns
		/// attribute.
		/// </summary>
		private Dictionary<string, string> _schemaNamespaces;

		// Doc used to create new nodes
		private readonly XmlDocument _doc = null;

		// Xml nodes
		private XmlNode _auxNode;

		/// <summary>
		/// Each node field holds the merged schema node from parsing, or stays null if the packet
		/// lacked that schema; the paired wrapper field stays null until its getter is first read.
		/// </summary>
		private AuxMetadata _auxMetadata;
		private XmlNode _crsNode;
		private CrsMetadata _crsMetadata;
		private XmlNode _dcNode;
		private DcMetadata _dcMetadata;
		private XmlNode _exifNode;
		private ExifMetadata _exifMetadata;
		private XmlNode _pdfNode;
		private PdfMetadata _pdfMetadata;
		private XmlNode _photoshopNode;
		private PhotoshopMetadata _photoshopMetadata;
		private XmlNode _photoMechanicNode;
		private PhotoMechanicMetadata _photoMechanicMetadata;
		private XmlNode _tiffNode;
		private TiffMetadata _tiffMetadata;
		private XmlNode _xmpNode;
		private XmpBasicMetadata _xmpBasicMetadata;
		private XmlNode _xmpBjNode;
		private XmpBjMetadata _xmpBjMetadata;
		private XmlNode _xmpDmNode;
		private XmpDmMetadata _xmpDmMetadata;
		private XmlNode _xmpRightsNode;
		private XmpRightsMetadata _xmpRightsMetadata;
		private XmlNode _xmpTPgNode;
		private XmpTPgMetadata _xmpTPgMetadata;

		public AuxMetadata XmpAuxMetadata
		{
			get
			{
				// First access builds the wrapper from the parsed node, or from a new empty node
				// when _auxNode is null, and records it under aux so that UpdateXmpSegment writes
				// its node back; schemas never read through these getters keep their parsed node
				// unchanged.
				if (_auxMetadata == null)
				{
					_auxMetadata = AuxMetadata.CreateNewAuxMetadata(_auxNode, _doc);
					_metadataList["aux"] = _auxMetadata;
				}
				return _auxMetadata;
			}
		}

		public CrsMetadata XmpCrsMetadata
		{
			get
			{
				if (_crsMetadata == null)
				{
					_crsMetadata = CrsMetadata.CreateNewCrsMetadata(_crsNode, _doc);
					_metadataList["crs"] = _crsMetadata;
				}
				return _crsMetadata;
			}
		}

		public DcMetadata XmpDcMetadata
		{
			get
			{
				if (_dcMetadata == null)
				{
					_dcMetadata = DcMetadata.CreateNewDcMetadata(_dcNode, _doc);
					_metadataList["dc"] = _dcMetadata;
				}
				return _dcMetadata;
			}
		}

		public ExifMetadata XmpExifMetadata
		{
			get
			{
				if (_exifMetadata == null)
				{
					_exifMetadata = ExifMetadata.CreateNewExifMetadata(_exifNode, _doc);
					_metadataList["exif"] = _exifMetadata;
				}
				return _exifMetadata;
			}
		}

		public PdfMetadata XmpPdfMetadata
		{
			get
			{
				if (_pdfMetadata == null)
				{
					_pdfMetadata = PdfMetadata.CreateNewPdfMetadata(_pdfNode, _doc);
					_metadataList["pdf"] = _pdfMetadata;
				}
				return _pdfMetadata;
			}
		}

		public PhotoshopMetadata XmpPhotoshopMetadata
		{
			get
			{
				if (_photoshopMetadata == null)
				{
					_photoshopMetadata = PhotoshopMetadata.CreateNewPhotoshopMetadata(_photoshopNode,
						_doc);
					_metadataList["photoshop"] = _photoshopMetadata;
				}
				return _photoshopMetadata;
			}
		}

		public PhotoMechanicMetadata XmpPhotoMechanicMetadata
		{
			get
			{
				if (_photoMechanicMetadata == null)
				{
					_photoMechanicMetadata = PhotoMechanicMetadata.CreateNewPhotoMechanicMetadata
						(_photoMechanicNode, _doc);
					_metadataList["photomechanic"] = _photoMechanicMetadata;
				}
				return _photoMechanicMetadata;
			}
		}

		public TiffMetadata XmpTiffMetadata
		{
			get
			{
				if (_tiffMetadata == null)
				{
					_tiffMetadata = TiffMetadata.CreateNewTiffMetadata(_tiffNode, _doc);
					_metadataList["tiff"] = _tiffMetadata;
				}
				return _tiffMetadata;
			}
		}

		public XmpBasicMetadata XmpBasicMetadata
		{
			get
			{
				if (_xmpBasicMetadata == null)
				{
					// The XMP basic wrapper is keyed xmp, the same key GetSchemaNodes uses for
					// both the xmp prefix and the older xap prefix.
					_xmpBasicMetadata = XmpBasicMetadata.CreateNewXmpBasicMetadata(_xmpNode, _doc);
					_metadataList["xmp"] = _xmpBasicMetadata;
				}
				return _xmpBasicMetadata;
			}
		}

		public XmpBjMetadata XmpBjMetadata
		{
			get
			{
				if (_xmpBjMetadata == null)
				{
					_xmpBjMetadata = XmpBjMetadata.CreateNewXmpBjMetadata(_xmpBjNode, _doc);
					_metadataList["xmpBJ"] = _xmpBjMetadata;
				}
				return _xmpBjMetadata;
			}
		}

		public XmpDmMetadata XmpDmMetadata
		{
			get
			{
				if (_xmpDmMetadata == null)
				{
					_xmpDmMetadata = XmpDmMetadata.CreateNewXmpDmMetadata(_xmpDmNode, _doc);
					_metadataList["xmpDM"] = _xmpDmMetadata;
				}
				return _xmpDmMetadata;
			}
		}


		public XmpRightsMetadata XmpRightsMetadata
		{
			get
			{
				if (_xmpRightsMetadata == null)
				{
					_xmpRightsMetadata = XmpRightsMetadata.CreateNewXmpRightsMetadata(_xmpRightsNode,
						_doc);
					_metadataList["xmpRights"] = _xmpRightsMetadata;
				}
				return _xmpRightsMetadata;
			}
		}

		public XmpTPgMetadata XmpTPgMetadata
		{
			get
			{
				if (_xmpTPgMetadata == null)
				{
					_xmpTPgMetadata = XmpTPgMetadata.CreateNewXmpTPgMetadata(_xmpTPgNode, _doc);
					_metadataList["xmpTPg"] = _xmpTPgMetadata;
				}
				return _xmpTPgMetadata;
			}
		}

		/// <summary>
		/// Only wrappers created by the getters appear here, keyed by the same strings as
		/// _schemaNodes; it is set by its field initializer, so it exists before the constructor
		/// body runs.
		/// </summary>
		private readonly Dictionary<string, PhotoMetadata> _metadataList = new Dictionary<string, PhotoMetadata>();

		public XmpMetadata(XmlDocument doc)
		{
			_doc = doc;
			ParseXmpSegment(doc);
		}

		public void UpdateXmpSegment()
		{
			// Nothing is rebuilt without a document.
			if (_doc == null)
				return;
			// Each accessed wrapper's node replaces the parsed node under its key. A wrapper for a
			// schema the packet lacked adds a new key, so that schema is written out too.
			foreach (var schemaKey in _metadataList.Keys)
			{
				_schemaNodes[schemaKey] = _metadataList[schemaKey].GetXmlNode();
			}
			// Scan the root nodes
			foreach (XmlNode node in _doc.ChildNodes)
			{
				if (node.Name != "x:xmpmeta") continue;
				//x:xmpmeta lang=\"x-default\" xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\"
				foreach (XmlNode rdfNode in node.ChildNodes)
				{
					if (rdfNode.Name != "rdf:RDF") continue;
					//rdf:RDF
					rdfNode.RemoveAll();
					foreach (var schemaNode in _schemaNodes.Values)
					{
						rdfNode.AppendChild(schemaNode);
					}
					// Only the first rdf:RDF under each x:xmpmeta is rebuilt.
					break;
				}
			}
		}

		public void WriteXmpSegment(StreamWriter sr, bool indent)
		{
			if (_doc != null)
			{
				var settings = new XmlWriterSettings();
				// Fragment conformance lets the document be written into the stream without
				// document-level checks. CloseOutput false keeps the caller's StreamWriter open
				// after the XmlWriter is disposed, so the caller can keep writing to it.
				settings.ConformanceLevel = ConformanceLevel.Fragment;
				settings.Indent = indent;
				settings.CloseOutput = false;
				using (var writer = XmlWriter.Create(sr, settings))
				{
					_doc.WriteTo(writer);
					writer.Flush();
					writer.Close();
				}
			}
		}

		private void ParseXmpSegment(XmlDocument doc)
		{
			GetSchemaNodes(doc);

			// Keys with no case here, such as any other declared prefix, get no field or wrapper
			// but stay in _schemaNodes, so UpdateXmpSegment still writes them back.
			foreach (string schemaKey in _schemaNodes.Keys)
			{
				switch (schemaKey)
				{
					case "aux":
						_auxNode = _schemaNodes[schemaKey];
						break;
					case "crs":
						_crsNode = _schemaNodes[schemaKey];
						break;
					case "dc":
						_dcNode = _schemaNodes[schemaKey];
						break;
					case "exif":
						_exifNode = _schemaNodes[schemaKey];
						break;
					case "pdf":
						_pdfNode = _schemaNodes[schemaKey];
						break;
					case "photomechanic":
						_photoMechanicNode = _schemaNodes[schemaKey];
						break;
					case "photoshop":
						_photoshopNode = _schemaNodes[schemaKey];
						break;
					case "tiff":
						_tiffNode = _schemaNodes[schemaKey];
						break;
					case "xmp":
						_xmpNode = _schemaNodes[schemaKey];
						break;
					case "xmpBJ":
						_xmpBjNode = _schemaNodes[schemaKey];
						break;
					case "xmpDM":
						_xmpDmNode = _schemaNodes[schemaKey];
						break;
					case "xmpRights":
						_xmpRightsNode = _schemaNodes[schemaKey];
						break;
					case "xmpTPg":
						_xmpTPgNode = _schemaNodes[schemaKey];
						break;
				}
			}
		}

		#region "XMP"

		private void GetSchemaNodes(XmlDocument doc)
		{
			// Both maps are rebuilt from scratch, so each parse starts empty.
			_schemaNodes = new Dictionary<string, XmlNode>();
			_schemaNamespaces = new Dictionary<string, string>();

			foreach (XmlNode node in doc.ChildNodes)
			{
				if (node.Name != "x:xmpmeta") continue; //x:xmpmeta?

				foreach (XmlNode rdfNode in node.ChildNodes)
				{
					if (rdfNode.Name != "rdf:RDF") continue; //rdf:RDF?

					foreach (XmlNode nodeInRdfNode in rdfNode.ChildNodes)
					{
						if (nodeInRdfNode.Name != "rdf:Description") continue; //rdf:Description?
						Assert.AssertNotNull(nodeInRdfNode.Attributes, "rdfNode.Attributes");
						foreach (XmlAttribute childAttribute in nodeInRdfNode.Attributes)
						{
							// rdf:about is skipped because every generated node gets its own empty
							// rdf:about.
							if (childAttribute.Name == "rdf:about") continue;

							// An xmlns declaration starts a schema whose key is its local name.
							// For example, xmlns:xap="ns" gives key xmp and a new rdf:Description
							// with rdf:about="", xmlns:xmp="ns" and, for this key only, also
							// xmlns:xap="ns".
							if (childAttribute.Prefix == "xmlns")
							{
								var schemaKey = childAttribute.LocalName;
								if (schemaKey == "xap")
									schemaKey = "xmp"; //Old namespace for XMP basic

								// A schema declared again in a later Description is not recreated,
								// so the contents of several Description blocks with the same
								// prefix merge into one node.
								if (!_schemaNodes.ContainsKey(schemaKey))
								{
									//first time we've found this schema node -- create a new node
									//for it
									var schemaNode = doc.CreateNode(XmlNodeType.Element,
												"rdf:Description", nodeInRdfNode.NamespaceURI);
									//Add rdf:about attribute

									var about = doc.CreateAttribute("rdf:about");
									about.Value = "";
									Assert.AssertNotNull(schemaNode.Attributes, "newNode.Attributes");
									schemaNode.Attributes.Append(about);
									//this should be the xmlns:<prefix>
									about = doc.CreateAttribute(
											new StringBuilder("xmlns:").Append(schemaKey).ToString());
									about.Value = childAttribute.Value;
									schemaNode.Attributes.Append(about);
									if (schemaKey == "xmp")
									{
										//Also need xmlns:xap
										about = doc.CreateAttribute("xmlns:xap");
										about.Value = childAttribute.Value;
										schemaNode.Attributes.Append(about);
									}
									_schemaNodes.Add(schemaKey, schemaNode);
									_schemaNamespaces.Add(schemaKey, childAttribute.Value);
								}
							}
							else if (!string.IsNullOrEmpty(childAttribute.Prefix))
							{
								// Any other prefixed attribute becomes a child element only if its
								// schema is already in the map, which depends on its xmlns
								// attribute being met earlier. For example, xap:CreatorTool="X"
								// after xmlns:xap adds an element named xap:CreatorTool in that
								// namespace with text X under the xmp node. Unprefixed attributes
								// are ignored.
								var schemaKey = childAttribute.Prefix;
								if (schemaKey == "xap")
									schemaKey = "xmp"; //Old namespace for XMP basic
								// this should handle other element attributes...
								if (_schemaNodes.ContainsKey(schemaKey))
								{
									var schemaNode = _schemaNodes[schemaKey];
									var clonedNode = doc.CreateElement(childAttribute.Name,
										_schemaNamespaces[schemaKey]);
									clonedNode.InnerText = childAttribute.Value;
									schemaNode.AppendChild(clonedNode);
								}
							}
						}

						// Child nodes are deep-copied by Clone into the schema node matching their
						// prefix. Nodes whose prefix names no declared schema are dropped,
						// including text and whitespace nodes, whose prefix is empty.
						foreach (XmlNode schemaNode in nodeInRdfNode.ChildNodes)
						{
							var schemaKey = schemaNode.Prefix;
							if (schemaKey == "xap")
								schemaKey = "xmp"; //Old namespace for XMP basic
							if (_schemaNodes.ContainsKey(schemaKey))
							{
								var xmlNode = _schemaNodes[schemaKey];
								var clonedNode = schemaNode.Clone();
								xmlNode.AppendChild(clonedNode);
							}
						}
					}
				}
			}
		}

		#endregion
	}
}
