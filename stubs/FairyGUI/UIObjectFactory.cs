// Stand-in for FairyGUI: which class to build for a package item or a loader.
using System;
using System.Collections.Generic;

namespace FairyGUI
{
	public class UIObjectFactory
	{
		static readonly Dictionary<string, Type> _extensions = new Dictionary<string, Type>();
		static Type _loaderType;

		public static void SetPackageItemExtension(string url, Type type)
		{
			_extensions[url] = type;
		}

		public static void SetLoaderExtension(Type type)
		{
			_loaderType = type;
		}

		// The class registered for the item's URL, else the base class of its extention.
		internal static GComponent NewObject(PackageItem item)
		{
			Type type;
			if (_extensions.TryGetValue(item.url, out type))
			{
				return (GComponent)Activator.CreateInstance(type);
			}
			switch (item.extention)
			{
				case null:
				case "":
					return new GComponent();
				case "Button":
					return new GButton();
				case "Label":
					return new GLabel();
				case "ComboBox":
					return new GComboBox();
				case "ProgressBar":
					return new GProgressBar();
				default:
					throw new InvalidOperationException("FairyGUI: unknown extention '" + item.extention + "' of " + item.name);
			}
		}

		internal static GLoader NewLoader()
		{
			return _loaderType == null ? new GLoader() : (GLoader)Activator.CreateInstance(_loaderType);
		}
	}
}
