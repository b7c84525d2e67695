// Stand-in for the Unity engine: AndroidJavaObject, answering java.util.Locale and java.util.TimeZone.
using System;
using System.Globalization;

namespace UnityEngine
{
	/// <summary>
	/// There is no Java VM here: java.util.Locale and java.util.TimeZone are answered from the
	/// machine's culture and time zone; any other class or method throws, as a missing one would.
	/// </summary>
	public class AndroidJavaObject : System.IDisposable
	{
		private readonly string _className;
		private readonly object _instance;

		internal AndroidJavaObject(string className, object instance)
		{
			_className = className;
			_instance = instance;
		}

		/// <summary>
		/// Empty here; the Unity class releases its reference to the Java object.
		/// </summary>
		public void Dispose()
		{
		}

		public ReturnType Call<ReturnType>(string methodName, params object[] args)
		{
			// args is ignored, so calls that differ only in arguments give the same answer; Unity
			// passes them to the Java method.
			return (ReturnType)Invoke(methodName, false);
		}

		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
		{
			return (ReturnType)Invoke(methodName, true);
		}

		internal static bool IsKnown(string className)
		{
			return className == "java.util.Locale" || className == "java.util.TimeZone";
		}

		private object Invoke(string methodName, bool isStatic)
		{
			if (isStatic && methodName == "getDefault")
			{
				object value = _className == "java.util.Locale" ? CultureInfo.CurrentCulture : (object)TimeZoneInfo.Local;
				return new AndroidJavaObject(_className, value);
			}
			if (!isStatic && _instance is CultureInfo culture)
			{
				string answer = LocaleMethod(culture, methodName);
				if (answer != null)
				{
					return answer;
				}
			}
			if (!isStatic && _instance is TimeZoneInfo zone)
			{
				switch (methodName)
				{
					case "getRawOffset":
						return (int)zone.BaseUtcOffset.TotalMilliseconds;
					case "getID":
						return zone.Id;
					case "getDisplayName":
						return zone.StandardName;
				}
			}
			throw new InvalidOperationException("java.lang.NoSuchMethodError: no " + (isStatic ? "static " : "") + "method " + methodName + " in " + _className);
		}

		/// <summary>A Locale method's answer for the culture ("" for the invariant culture), or null.</summary>
		private static string LocaleMethod(CultureInfo culture, string methodName)
		{
			bool none = string.IsNullOrEmpty(culture.Name);
			RegionInfo region = null;
			if (!none && !culture.IsNeutralCulture)
			{
				region = new RegionInfo(culture.Name);
			}
			CultureInfo language = none ? null : CultureInfo.GetCultureInfo(culture.TwoLetterISOLanguageName);
			switch (methodName)
			{
				case "getLanguage":
					return none ? "" : culture.TwoLetterISOLanguageName;
				case "getISO3Language":
					return none ? "" : culture.ThreeLetterISOLanguageName;
				case "getCountry":
					return region == null ? "" : region.TwoLetterISORegionName;
				case "getISO3Country":
					return region == null ? "" : region.ThreeLetterISORegionName;
				case "getDisplayLanguage":
					return none ? "" : language.NativeName;
				case "getDisplayCountry":
					return region == null ? "" : region.NativeName;
				case "getDisplayName":
					return none ? "" : culture.NativeName;
				case "toString":
					return none ? "" : culture.Name.Replace('-', '_');
			}
			return null;
		}
	}
}
