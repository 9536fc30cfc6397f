using System;
using System.ComponentModel;
using System.Text;
using System.Xml;

namespace com.mivenia.gfx.xmp.metadata
{
	/// <summary>
	/// Base of the schema wrappers: holds one rdf:Description node (one schema, built by XmpMetadata), reads
	/// its properties by qualified name and XMP value type, writes changed values back into the node and tells
	/// listeners about them. Arrays ("bag …", "seq …") are held as one string, items joined by ", ";
	/// "Lang Alt" as its x-default text; structures as their field values joined by ", ".
	/// </summary>
	public abstract class PhotoMetadata : INotifyPropertyChanged
	{
		private const string RdfNamespace = "http://www.w3.org/1999/02/22-rdf-syntax-ns#";
		private const string ItemSeparator = ", ";

		private readonly XmlNode _node;
		private readonly XmlDocument _doc;

		public event PropertyChangedEventHandler PropertyChanged;

		protected PhotoMetadata(XmlNode node, XmlDocument doc)
		{
			_node = node;
			_doc = doc;
			LoadInitialData();
		}

		/// <summary>
		/// Builds an rdf:Description for a schema the packet does not have yet, in the form XmpMetadata gives
		/// the parsed ones: an empty rdf:about and the namespace declaration (e.g. "xmlns:aux").
		/// </summary>
		public static XmlNode CreateEmptyNode(string xmlns, string nsUri, XmlDocument doc)
		{
			var node = doc.CreateElement("rdf:Description", RdfNamespace);
			node.Attributes.Append(doc.CreateAttribute("rdf:about", RdfNamespace));
			var declaration = doc.CreateAttribute(xmlns);
			declaration.Value = nsUri;
			node.Attributes.Append(declaration);
			return node;
		}

		public abstract void LoadInitialData();

		public XmlNode GetXmlNode()
		{
			return _node;
		}

		/// <summary>
		/// Surrounding white space goes, and an empty value means "no value" (null), as a missing element reads.
		/// </summary>
		protected string AdjustedValue(string value)
		{
			return string.IsNullOrWhiteSpace(value) ? null : value.Trim();
		}

		protected string GetInitialValue(string element, string xmpType)
		{
			var node = FindElement(element);
			if (node == null)
				return null;
			var container = ContainerOf(node);
			if (container == null)
				return JoinTexts(node) ?? node.InnerText;
			if (xmpType == "Lang Alt")
			{
				foreach (XmlNode item in container.ChildNodes)
				{
					if (item.Attributes?["xml:lang"]?.Value == "x-default")
						return item.InnerText;
				}
				return container.FirstChild?.InnerText;
			}
			return JoinTexts(container) ?? "";
		}

		/// <summary>
		/// Replaces the element with the new value in the form its type asks for, or removes it for null.
		/// </summary>
		protected void ElementUpdated(string prop, string element, string xmpType, string value)
		{
			var old = FindElement(element);
			XmlElement node = null;
			if (value != null)
			{
				node = _doc.CreateElement(element, NamespaceOf(element));
				var array = xmpType == "Lang Alt" ? "Alt" : xmpType.StartsWith("bag ") ? "Bag" : xmpType.StartsWith("seq ") ? "Seq" : null;
				if (array == null)
				{
					node.InnerText = value;
				}
				else
				{
					var container = _doc.CreateElement("rdf:" + array, RdfNamespace);
					var items = array == "Alt" ? new[] { value } : value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
					foreach (var item in items)
					{
						var li = _doc.CreateElement("rdf:li", RdfNamespace);
						if (array == "Alt")
							li.SetAttribute("xml:lang", "x-default");
						li.InnerText = item.Trim();
						container.AppendChild(li);
					}
					node.AppendChild(container);
				}
			}
			if (old != null && node != null)
				_node.ReplaceChild(node, old);
			else if (old != null)
				_node.RemoveChild(old);
			else if (node != null)
				_node.AppendChild(node);
			NotifyPropertyChanged(prop);
		}

		protected void NotifyPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// The namespace declared for the element's prefix on the node; an element is found by that namespace and
		/// its local name, so the old prefix "xap" counts as "xmp".
		/// </summary>
		private string NamespaceOf(string element)
		{
			var prefix = element.Substring(0, element.IndexOf(':'));
			return _node.Attributes?["xmlns:" + prefix]?.Value ?? "";
		}

		private XmlNode FindElement(string element)
		{
			var ns = NamespaceOf(element);
			var localName = element.Substring(element.IndexOf(':') + 1);
			foreach (XmlNode child in _node.ChildNodes)
			{
				if (child.LocalName == localName && child.NamespaceURI == ns)
					return child;
			}
			return null;
		}

		private static XmlNode ContainerOf(XmlNode node)
		{
			foreach (XmlNode child in node.ChildNodes)
			{
				if (child.NamespaceURI == RdfNamespace && (child.LocalName == "Bag" || child.LocalName == "Seq" || child.LocalName == "Alt"))
					return child;
			}
			return null;
		}

		/// <summary>
		/// Null when the node has no child elements.
		/// </summary>
		private static string JoinTexts(XmlNode node)
		{
			StringBuilder text = null;
			foreach (XmlNode child in node.ChildNodes)
			{
				if (child.NodeType != XmlNodeType.Element)
					continue;
				text = text == null ? new StringBuilder() : text.Append(ItemSeparator);
				text.Append(child.InnerText);
			}
			return text?.ToString();
		}
	}
}
