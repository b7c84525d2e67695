using System;

public static class IntConvert
{
	private static readonly Random _random = new Random();

	/// <summary>
	/// A random index in 0..count-1 (0 when count is not positive).
	/// </summary>
	public static int toCCRandomIndex(int count)
	{
		return count > 0 ? _random.Next(count) : 0;
	}
}
