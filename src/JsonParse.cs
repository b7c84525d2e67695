using System.Collections.Generic;
using System.Text.Json;

/// <summary>
/// JSON text to and from plain values: objects become Dictionary&lt;string, object&gt;, arrays
/// List&lt;object&gt;, numbers long (whole) or double, then string, bool and null.
/// </summary>
public static class JsonParse
{
	private static readonly JsonSerializerOptions _options = new JsonSerializerOptions()
	{
		IncludeFields = true,
		Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
	};

	public static string SerializeObject(object value)
	{
		if (value == null)
		{
			return "null";
		}
		return JsonSerializer.Serialize(value, value.GetType(), _options);
	}

	/// <summary>
	/// T object, Dictionary&lt;string, object&gt; or List&lt;object&gt; give the plain values above;
	/// any other T is read by System.Text.Json.
	/// </summary>
	public static T DeserializeObject<T>(string value)
	{
		if (typeof(T) == typeof(object) || typeof(T) == typeof(Dictionary<string, object>) || typeof(T) == typeof(List<object>))
		{
			using (JsonDocument document = JsonDocument.Parse(value))
			{
				return (T)ToPlain(document.RootElement);
			}
		}
		return JsonSerializer.Deserialize<T>(value, _options);
	}

	private static object ToPlain(JsonElement element)
	{
		switch (element.ValueKind)
		{
			case JsonValueKind.Object:
				Dictionary<string, object> dictionary = new Dictionary<string, object>();
				foreach (JsonProperty property in element.EnumerateObject())
				{
					dictionary[property.Name] = ToPlain(property.Value);
				}
				return dictionary;
			case JsonValueKind.Array:
				List<object> list = new List<object>();
				foreach (JsonElement item in element.EnumerateArray())
				{
					list.Add(ToPlain(item));
				}
				return list;
			case JsonValueKind.String:
				return element.GetString();
			case JsonValueKind.Number:
				long whole;
				if (element.TryGetInt64(out whole))
				{
					return whole;
				}
				return element.GetDouble();
			case JsonValueKind.True:
				return true;
			case JsonValueKind.False:
				return false;
			default:
				return null;
		}
	}
}
