// Stand-in for FairyGUI.Utils: the view element passed to ConstructFromXML.
using System.Xml.Linq;

namespace FairyGUI.Utils
{
	public class XML
	{
		internal readonly XElement _element;

		internal XML(XElement element)
		{
			_element = element;
		}

		public XML(string text) : this(XElement.Parse(text))
		{
		}

		public string name
		{
			get { return _element.Name.LocalName; }
		}

		public string GetAttribute(string attrName)
		{
			XAttribute a = _element.Attribute(attrName);
			return a == null ? null : a.Value;
		}
	}
}
