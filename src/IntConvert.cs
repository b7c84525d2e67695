using System;

public static class IntConvert
{
	private static readonly Random _random = new Random();

	/// <summary>
	/// A random draw in 1..count (0 when count is not positive): Common.CountWeight subtracts
	/// weights from it until it reaches 0, so a weight of 0 is never picked.
	/// </summary>
	public static int toCCRandomIndex(int count)
	{
		return count > 0 ? _random.Next(count) + 1 : 0;
	}
}
