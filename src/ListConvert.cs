using System.Collections.Generic;

public static class ListConvert
{
	/// <summary>
	/// The item at index, or the type's default when index is outside the list.
	/// </summary>
	public static T objectValue<T>(this List<T> list, int index)
	{
		return list != null && index >= 0 && index < list.Count ? list[index] : default(T);
	}
}
