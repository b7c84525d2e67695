// Stand-in for FairyGUI.Utils: the view element passed to ConstructFromXML.
using System.Xml.Linq;

namespace FairyGUI.Utils
{
	public class XML
	{
		readonly XElement _element;

		internal XML(XElement element)
		{
			_element = element;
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
