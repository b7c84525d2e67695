// Stand-in for FairyGUI: UI packages, read from the view files res/UI/<name>.xml, and the
// building of components from their views.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Linq;
using FairyGUI.Utils;

namespace FairyGUI
{
	public class UIPackage
	{
		static readonly List<UIPackage> _packages = new List<UIPackage>();
		static readonly Dictionary<string, string> _strings = new Dictionary<string, string>();
		readonly Dictionary<string, PackageItem> _itemsById = new Dictionary<string, PackageItem>();
		readonly Dictionary<string, PackageItem> _itemsByName = new Dictionary<string, PackageItem>();

		UIPackage(XElement root)
		{
			id = root.Attribute("id").Value;
			name = root.Attribute("name").Value;
			// Only <component> elements are read, so every item here is a component; a FairyGUI
			// package also holds images, fonts, sounds and other resources.
			foreach (XElement e in root.Elements("component"))
			{
				PackageItem item = new PackageItem();
				item.owner = this;
				item.id = e.Attribute("id").Value;
				item.name = e.Attribute("name").Value;
				item.extention = Attr(e, "extention");
				item.xml = e;
				_itemsById[item.id] = item;
				_itemsByName[item.name] = item;
			}
		}

		public string id { get; private set; }

		public string name { get; private set; }

		// Adds the package <name> (the last part of assetPath) from res/UI/<name>.xml once.
		public static UIPackage AddPackage(string assetPath)
		{
			// Only the last part of the path names the package, so two paths that end alike give
			// the same package; FairyGUI loads the package's binary description from Resources
			// rather than an XML file.
			string pkgName = Path.GetFileName(assetPath);
			UIPackage pkg = GetByName(pkgName);
			if (pkg != null)
			{
				return pkg;
			}
			string file = Path.Combine(AppContext.BaseDirectory, "res", "UI", pkgName + ".xml");
			if (!File.Exists(file))
			{
				throw new FileNotFoundException("FairyGUI: Cannot load ui package in '" + assetPath + "'", file);
			}
			pkg = new UIPackage(XDocument.Load(file).Root);
			_packages.Add(pkg);
			return pkg;
		}

		// The views' texts in the current language, FairyGUI's strings file:
		// <resources><string name="<component id>-<child name>">text</string>...</resources>.
		// Objects created afterwards take them in place of their views' own texts.
		public static void SetStringsSource(XML source)
		{
			// Texts are looked up when objects are created, so they also reach packages added
			// earlier; FairyGUI applies them while adding a package and needs them set before
			// AddPackage.
			_strings.Clear();
			foreach (XElement e in source._element.Elements("string"))
			{
				_strings[e.Attribute("name").Value] = e.Value;
			}
		}

		public static void RemovePackage(string packageIdOrName)
		{
			UIPackage pkg = GetById(packageIdOrName) ?? GetByName(packageIdOrName);
			if (pkg == null)
			{
				throw new ArgumentException("FairyGUI: '" + packageIdOrName + "' is not a valid package id or name.");
			}
			// Only drops the package from the list; FairyGUI also releases the package's assets.
			_packages.Remove(pkg);
		}

		public static UIPackage GetByName(string name)
		{
			return _packages.Find(p => p.name == name);
		}

		static UIPackage GetById(string id)
		{
			return _packages.Find(p => p.id == id);
		}

		public static string GetItemURL(string pkgName, string resName)
		{
			UIPackage pkg = GetByName(pkgName);
			PackageItem item;
			if (pkg == null || !pkg._itemsByName.TryGetValue(resName, out item))
			{
				return null;
			}
			return item.url;
		}

		public static GObject CreateObject(string pkgName, string resName)
		{
			UIPackage pkg = GetByName(pkgName);
			PackageItem item;
			if (pkg == null || !pkg._itemsByName.TryGetValue(resName, out item))
			{
				UnityEngine.Debug.LogError("FairyGUI: resource not found - " + resName + " in " + pkgName);
				return null;
			}
			return pkg.CreateItem(item);
		}

		public static GObject CreateObjectFromURL(string url)
		{
			PackageItem item = GetItemByURL(url);
			if (item == null)
			{
				UnityEngine.Debug.LogError("FairyGUI: resource not found - " + url);
				return null;
			}
			return item.owner.CreateItem(item);
		}

		static PackageItem GetItemByURL(string url)
		{
			if (url == null || !url.StartsWith("ui://"))
			{
				return null;
			}
			string rest = url.Substring(5);
			foreach (UIPackage pkg in _packages)
			{
				PackageItem item;
				if (rest.StartsWith(pkg.id) && pkg._itemsById.TryGetValue(rest.Substring(pkg.id.Length), out item))
				{
					return item;
				}
			}
			return null;
		}

		GObject CreateItem(PackageItem item)
		{
			GComponent obj = UIObjectFactory.NewObject(item);
			obj.packageItem = item;
			obj.name = item.name;
			obj.ConstructFromResource();
			return obj;
		}

		// An item given as a "ui://" URL, or as an id or name in package pkg (id or name; default
		// this package).
		PackageItem ResolveItem(string reference, string pkg)
		{
			PackageItem item = null;
			if (reference.StartsWith("ui://"))
			{
				item = GetItemByURL(reference);
			}
			else
			{
				UIPackage p = pkg == null ? this : GetById(pkg) ?? GetByName(pkg);
				if (p == null)
				{
					throw new InvalidOperationException("FairyGUI: package '" + pkg + "' (used in " + name + ") is not added");
				}
				if (!p._itemsById.TryGetValue(reference, out item))
				{
					p._itemsByName.TryGetValue(reference, out item);
				}
			}
			if (item == null)
			{
				throw new InvalidOperationException("FairyGUI: item '" + reference + "' (used in " + name + ") not found");
			}
			return item;
		}

		internal GObject CreateByRef(string reference, string pkg)
		{
			return CreateItem(ResolveItem(reference, pkg));
		}

		internal void Construct(GComponent com, PackageItem item)
		{
			XElement e = item.xml;
			float[] size = Floats(e, "size");
			if (size != null)
			{
				com.SetSize(size[0], size[1]);
			}
			float[] pivot = Floats(e, "pivot");
			if (pivot != null)
			{
				com.SetPivot(pivot[0], pivot[1], Attr(e, "anchor") == "true");
			}
			foreach (XElement c in e.Elements("controller"))
			{
				string pages = Attr(c, "pages") ?? string.Empty;
				Controller controller = new Controller(com, Attr(c, "name"), pages.Length == 0 ? new string[0] : pages.Split(','));
				string selected = Attr(c, "selected");
				if (selected != null)
				{
					controller.selectedIndex = int.Parse(selected, CultureInfo.InvariantCulture);
				}
				com.controllers.Add(controller);
			}
			XElement displayList = e.Element("displayList");
			if (displayList != null)
			{
				List<KeyValuePair<GObject, XElement>> made = new List<KeyValuePair<GObject, XElement>>();
				foreach (XElement ce in displayList.Elements())
				{
					GObject child = CreateChild(ce);
					SetupBeforeAdd(child, ce);
					com.AddChild(child);
					made.Add(new KeyValuePair<GObject, XElement>(child, ce));
				}
				foreach (KeyValuePair<GObject, XElement> pair in made)
				{
					SetupAfterAdd(com, item, pair.Key, pair.Value);
				}
			}
			foreach (XElement r in e.Elements("relation"))
			{
				// Each relation only sets the target child's sizeFollower to the component;
				// FairyGUI relations come in many kinds that tie sides, centers and sizes.
				com.GetChild(Attr(r, "target")).sizeFollower = com;
			}
			foreach (XElement t in e.Elements("transition"))
			{
				List<KeyValuePair<string, float>> hooks = new List<KeyValuePair<string, float>>();
				foreach (XElement h in t.Elements("hook"))
				{
					hooks.Add(new KeyValuePair<string, float>(Attr(h, "label"), (float)ParseDouble(h, "time", 0)));
				}
				com.transitions.Add(new Transition(com, Attr(t, "name"), (float)ParseDouble(t, "duration", 0), hooks));
			}
			com.ConstructExtension(e);
			com.ConstructFromXML(new XML(e));
		}

		GObject CreateChild(XElement ce)
		{
			switch (ce.Name.LocalName)
			{
				case "graph":
					return new GGraph();
				case "image":
					return new GImage();
				case "text":
					return new GTextField();
				case "richtext":
					return new GRichTextField();
				case "input":
					return new GTextInput();
				case "loader":
					return UIObjectFactory.NewLoader();
				case "movieclip":
					return new GMovieClip();
				case "group":
					return new GGroup();
				case "list":
					return new GList();
				case "component":
					return CreateByRef(Attr(ce, "src"), Attr(ce, "pkg"));
				default:
					throw new InvalidOperationException("FairyGUI: unknown child type <" + ce.Name.LocalName + "> in " + name);
			}
		}

		void SetupBeforeAdd(GObject child, XElement ce)
		{
			string v = Attr(ce, "name");
			if (v != null)
			{
				child.name = v;
			}
			float[] f = Floats(ce, "xy");
			if (f != null)
			{
				child.SetXY(f[0], f[1]);
			}
			f = Floats(ce, "size");
			if (f != null)
			{
				child.SetSize(f[0], f[1]);
			}
			f = Floats(ce, "pivot");
			if (f != null)
			{
				child.SetPivot(f[0], f[1], Attr(ce, "anchor") == "true");
			}
			f = Floats(ce, "scale");
			if (f != null)
			{
				child.SetScale(f[0], f[1]);
			}
			child.alpha = (float)ParseDouble(ce, "alpha", child.alpha);
			child.rotation = (float)ParseDouble(ce, "rotation", child.rotation);
			if (Attr(ce, "visible") != null)
			{
				child.visible = Attr(ce, "visible") == "true";
			}
			if (Attr(ce, "touchable") != null)
			{
				child.touchable = Attr(ce, "touchable") == "true";
			}
			GTextField field = child as GTextField;
			if (field != null && Attr(ce, "fontSize") != null)
			{
				field.textFormat.size = (int)ParseDouble(ce, "fontSize", 12);
			}
			GList list = child as GList;
			v = Attr(ce, "defaultItem");
			if (list != null && !string.IsNullOrEmpty(v))
			{
				list.defaultItem = ResolveItem(v, null).url;
			}
		}

		void SetupAfterAdd(GComponent com, PackageItem item, GObject child, XElement ce)
		{
			string v = Attr(ce, "text") ?? Attr(ce, "title");
			if (v != null)
			{
				string translated;
				child.text = _strings.TryGetValue(item.id + "-" + child.name, out translated) ? translated : v;
			}
			v = Attr(ce, "icon");
			if (v != null)
			{
				child.icon = v;
			}
			v = Attr(ce, "url");
			if (v != null && child is GLoader)
			{
				((GLoader)child).url = v;
			}
			GButton button = child as GButton;
			if (button != null)
			{
				if (Attr(ce, "selected") != null)
				{
					button.selected = Attr(ce, "selected") == "true";
				}
				v = Attr(ce, "relatedController");
				if (v != null)
				{
					button.relatedController = GetController(com, v);
					button.relatedPageId = Attr(ce, "relatedPage");
					button.HandleControllerChanged(button.relatedController);
				}
			}
			GProgressBar bar = child as GProgressBar;
			if (bar != null)
			{
				bar.max = ParseDouble(ce, "max", bar.max);
				bar.value = ParseDouble(ce, "value", bar.value);
			}
			v = Attr(ce, "display");
			// Only one gear is read, from the display attribute: a controller and its page list.
			// FairyGUI also has gears for position, size, color, look and more.
			if (v != null)
			{
				string[] parts = v.Split(':');
				child.gearController = GetController(com, parts[0]);
				child.gearPages = parts.Length > 1 ? parts[1].Split(',') : new string[0];
			}
		}

		Controller GetController(GComponent com, string controllerName)
		{
			Controller c = com.GetController(controllerName);
			if (c == null)
			{
				throw new InvalidOperationException("FairyGUI: controller '" + controllerName + "' not found in " + com.name + " (" + name + ")");
			}
			return c;
		}

		static string Attr(XElement e, string attrName)
		{
			XAttribute a = e.Attribute(attrName);
			return a == null ? null : a.Value;
		}

		static float[] Floats(XElement e, string attrName)
		{
			string v = Attr(e, attrName);
			if (v == null)
			{
				return null;
			}
			string[] parts = v.Split(',');
			return new float[] { float.Parse(parts[0], CultureInfo.InvariantCulture), float.Parse(parts[1], CultureInfo.InvariantCulture) };
		}

		internal static double ParseDouble(XElement e, string attrName, double defaultValue)
		{
			string v = Attr(e, attrName);
			return v == null ? defaultValue : double.Parse(v, CultureInfo.InvariantCulture);
		}
	}

	// One component of a package view.
	internal class PackageItem
	{
		public UIPackage owner;
		public string id;
		public string name;
		public string extention;
		public XElement xml;

		public string url
		{
			get { return "ui://" + owner.id + id; }
		}
	}
}
