using System.Collections.Generic;

/// <summary>
/// A list whose ToArray is a property: a snapshot to iterate while the list changes.
/// </summary>
public class ExtendList<T> : List<T>
{
	public new T[] ToArray
	{
		get { return base.ToArray(); }
	}
}
