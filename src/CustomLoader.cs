/*
 * A FairyGUI loader that reads external URLs as textures, first from Resources and then from
 * CacheUtils' image cache, and reports failure when both return null.
 */
using UnityEngine;
using FairyGUI;

public class CustomLoader : GLoader
{
    public CustomLoader()
    {

    }

    override protected void LoadExternal()
    {
        Texture2D tex = (Texture2D)Resources.Load(this.url, typeof(Texture2D));
        if (tex != null)
        {
            onExternalLoadSuccess(new NTexture(tex));
        }
        else
        {
            tex = SingletonData<CacheUtils>.Instance.AddImageTexture(url);
            if (tex != null)
            {
                onExternalLoadSuccess(new NTexture(tex));
            }
            else
            {
                onExternalLoadFailed();
            }
        }
    }

    /// <summary>
    /// Empty, so the loader never releases textures it loaded.
    /// </summary>
    override protected void FreeExternal(NTexture texture)
    {
    }
}
