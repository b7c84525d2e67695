using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Textures of images cached on disk (avatars and share images under ImageCache), made once per
/// file. No pixels are decoded: art is blank in this build.
/// </summary>
public class CacheUtils
{
	private Dictionary<string, Texture2D> _textures = new Dictionary<string, Texture2D>();

	/// <summary>
	/// The texture of the cached file at url (a full path, or a name under ImageCache); null when
	/// no such file exists.
	/// </summary>
	public Texture2D AddImageTexture(string url)
	{
		if (string.IsNullOrEmpty(url))
		{
			return null;
		}
		Texture2D texture;
		if (_textures.TryGetValue(url, out texture))
		{
			return texture;
		}
		string path = Path.IsPathRooted(url) ? url : Path.Combine(Application.persistentDataPath, "ImageCache", url);
		if (!File.Exists(path))
		{
			return null;
		}
		texture = new Texture2D(1, 1, TextureFormat.ARGB32, false);
		_textures[url] = texture;
		return texture;
	}
}
