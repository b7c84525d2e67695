// Stand-in for the Unity engine: TextAsset, a text or binary file loaded by Resources.
using System.Text;

namespace UnityEngine
{
	public class TextAsset : UnityEngine.Object
	{
		private readonly byte[] _bytes;

		internal TextAsset(byte[] bytes)
		{
			_bytes = bytes;
		}

		public byte[] bytes
		{
			get { return _bytes; }
		}

		public string text
		{
			get { return Encoding.UTF8.GetString(_bytes); }
		}
	}
}
