using System;
using System.Globalization;
using System.Reflection;

/// <summary>
/// Conversions of loosely typed values (saved data, JSON, messages); also extension methods.
/// </summary>
public static class ObjectConvert
{
	/// <summary>
	/// The invariant text of obj; defaultValue (empty unless given) for null.
	/// </summary>
	public static string toString(this object obj, string defaultValue = "")
	{
		if (obj == null)
		{
			return defaultValue;
		}
		return Convert.ToString(obj, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Booleans as they are, numbers as non-zero, text "true"/"yes" or a non-zero number.
	/// </summary>
	public static bool toBool(this object obj, bool defaultValue = false)
	{
		if (obj == null)
		{
			return defaultValue;
		}
		if (obj is bool)
		{
			return (bool)obj;
		}
		string text = obj as string;
		if (text != null)
		{
			text = text.Trim().ToLowerInvariant();
			if (text == "true" || text == "yes")
			{
				return true;
			}
			return toDouble(text) != 0;
		}
		return toDouble(obj) != 0;
	}

	/// <summary>
	/// Numbers truncated toward zero; text parsed (0 when it is not a number).
	/// </summary>
	public static int toInt(this object obj)
	{
		return (int)toDouble(obj);
	}

	public static float toFloat(this object obj)
	{
		return (float)toDouble(obj);
	}

	internal static double toDouble(object obj)
	{
		if (obj == null)
		{
			return 0;
		}
		string text = obj as string;
		if (text != null)
		{
			double value;
			return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
		}
		if (obj is bool)
		{
			return (bool)obj ? 1 : 0;
		}
		return Convert.ToDouble(obj, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Null, or a Unity object that has been destroyed.
	/// </summary>
	public static bool isNull(object obj)
	{
		if (obj == null)
		{
			return true;
		}
		// Unity's == answers null for a destroyed object.
		UnityEngine.Object unityObject = obj as UnityEngine.Object;
		return !ReferenceEquals(unityObject, null) && unityObject == null;
	}

	/// <summary>
	/// Calls obj's instance method of that name (public or not) and returns its result.
	/// </summary>
	public static object invokeMethod(this object obj, string methodName, object[] parameters)
	{
		MethodInfo method = obj.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		return method.Invoke(obj, parameters);
	}
}
