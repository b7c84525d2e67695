using System;
using System.Globalization;
using System.Numerics;
using System.Security.Cryptography;
using System.Text;

public static class StringConvert
{
	/// <summary>
	/// The SHA-1 of the UTF-8 text, as 40 lower-case hex digits.
	/// </summary>
	public static string SHA1(string value)
	{
		byte[] hash = System.Security.Cryptography.SHA1.HashData(Encoding.UTF8.GetBytes(value));
		return Convert.ToHexString(hash).ToLowerInvariant();
	}

	public static int GetUTF8Length(string value)
	{
		return Encoding.UTF8.GetByteCount(value);
	}

	public static bool equals(string a, string b)
	{
		return string.Equals(a, b, StringComparison.Ordinal);
	}

	private static readonly string[] _units = { "", "K", "M", "B", "T" };

	/// <summary>
	/// A whole number for display: below 10000 as it is, otherwise at most three digits before
	/// the point with a unit: K, M, B, T, then aa, ab, ... az, ba, ... (1234567 gives "1.23M").
	/// </summary>
	public static string toMPString(this string value)
	{
		BigInteger number;
		if (!BigInteger.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number) || BigInteger.Abs(number) < 10000)
		{
			return value;
		}

		int unit = 0;
		BigInteger scaled = BigInteger.Abs(number) * 100;
		while (scaled >= 100000)
		{
			scaled /= 1000;
			unit++;
		}
		string digits = ((double)scaled / 100).ToString("0.##", CultureInfo.InvariantCulture);
		return (number.Sign < 0 ? "-" : "") + digits + unitName(unit);
	}

	private static string unitName(int unit)
	{
		if (unit < _units.Length)
		{
			return _units[unit];
		}
		int letters = unit - _units.Length;
		return string.Concat((char)('a' + letters / 26 % 26), (char)('a' + letters % 26));
	}
}
