// Stand-in for FairyGUI: a loader. A "ui://" url names a package item (art is blank); any other
// url is loaded through LoadExternal, which subclasses (see UIObjectFactory.SetLoaderExtension)
// override.
using UnityEngine;

namespace FairyGUI
{
	public class GLoader : GObject
	{
		string _url;
		NTexture _externalTexture;

		public string url
		{
			get { return _url; }
			set
			{
				if (_url == value)
				{
					return;
				}
				ClearContent();
				_url = value;
				if (!string.IsNullOrEmpty(_url) && !_url.StartsWith("ui://"))
				{
					LoadExternal();
				}
			}
		}

		public override string icon
		{
			get { return url; }
			set { url = value; }
		}

		protected virtual void LoadExternal()
		{
			Texture2D tex = Resources.Load(url, typeof(Texture2D)) as Texture2D;
			if (tex != null)
			{
				onExternalLoadSuccess(new NTexture(tex));
			}
			else
			{
				onExternalLoadFailed();
			}
		}

		protected virtual void FreeExternal(NTexture texture)
		{
		}

		protected void onExternalLoadSuccess(NTexture texture)
		{
			_externalTexture = texture;
		}

		protected void onExternalLoadFailed()
		{
			_externalTexture = null;
		}

		void ClearContent()
		{
			if (_externalTexture != null)
			{
				NTexture old = _externalTexture;
				_externalTexture = null;
				FreeExternal(old);
			}
		}

		public override void Dispose()
		{
			if (!isDisposed)
			{
				ClearContent();
			}
			base.Dispose();
		}
	}
}
