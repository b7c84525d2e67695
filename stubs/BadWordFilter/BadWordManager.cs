// Stand-in for the Crosstales Bad Word Filter: checks text against a list of bad words.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace Crosstales.BWF.Manager
{
	/// <summary>
	/// The words come from res/badwords.json beside the program (a JSON array of strings), read on
	/// first use; without that file the list is empty.
	/// </summary>
	public class BadWordManager
	{
		private static List<string> _words;

		/// <summary>Whether the text holds any listed word, ignoring case.</summary>
		public static bool Contains(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return false;
			}
			foreach (string word in Words)
			{
				if (word.Length > 0 && text.IndexOf(word, StringComparison.OrdinalIgnoreCase) >= 0)
				{
					return true;
				}
			}
			return false;
		}

		private static List<string> Words
		{
			get
			{
				if (_words == null)
				{
					string path = Path.Combine(AppContext.BaseDirectory, "res", "badwords.json");
					_words = File.Exists(path)
						? JsonSerializer.Deserialize<List<string>>(File.ReadAllText(path)) ?? new List<string>()
						: new List<string>();
				}
				return _words;
			}
		}
	}
}
