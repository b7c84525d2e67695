/*
 * Treats floats with magnitude under 1e-6, such as 5e-7, as zero.
 */
using System;

public static class FloatConvert
{
	public static bool isZero(float value)
	{
		return Math.Abs(value) < 1e-6f;
	}
}
