using FairyGUI;

/// <summary>
/// A pool of UI nodes by URL; pooled nodes hand themselves back through it when they finish.
/// </summary>
public interface IObjectPool
{
	GObject GetFromPool(string url);
	void ReturnToPool(GObject obj);
}
