// Stand-in for the Unity engine: WWW, reading a local URL at once: a file:// URL, or a
// jar:file://<archive>!/<entry> URL (an entry of a zip archive such as an Android apk). A URL that
// cannot be read gives an empty text, as Unity's WWW does.
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	public class WWW
	{
		public WWW(string url)
		{
			text = string.Empty;
			try
			{
				if (url.StartsWith("jar:file://"))
				{
					string archive = url.Substring("jar:file://".Length);
					int separator = archive.IndexOf("!/");
					using (ZipArchive zip = ZipFile.OpenRead(archive.Substring(0, separator)))
					using (StreamReader reader = new StreamReader(zip.GetEntry(archive.Substring(separator + 2)).Open()))
					{
						text = reader.ReadToEnd();
					}
				}
				else
				{
					text = File.ReadAllText(new Uri(url).LocalPath);
				}
			}
			catch (Exception)
			{
			}
		}

		public bool isDone
		{
			get { return true; }
		}

		public string text { get; private set; }
	}
}
