using FairyGUI;
using FairyGUI.Utils;

namespace CommonUI
{
	/// <summary>
	/// The count that rises from a collected product ("+120" beside its icon). Pooled: Reload
	/// starts it, it is done when its rise transition ends, and Stop hands it back to the pool.
	/// </summary>
	public class IncomeCountNode : GComponent
	{
		/// <summary>
		/// Each product of one collect starts rising this much later than the one before it.
		/// </summary>
		private const float indexDelay = 0.2f;

		public IObjectPool objectPool;
		public bool isAdd;
		public bool isDone;

		public GLoader iconNode;
		public GTextField countLabel;
		public Transition rise;

		public const string URL = "ui://qplaitbvnge3tah7";

		public void Reload(ObjectKeyCount product, int index, float scale, int mantoId)
		{
			isDone = false;
			ObjectConfig config = ConfigHandler<ObjectDataHandler>.Instance.GetObjectConfig(product.Key);
			iconNode.url = config == null ? null : config.FullUrl;
			countLabel.text = (isAdd ? "+" : "-") + product.Count.ToString("0").toMPString();
			SetScale(scale, scale);
			rise.Play(1, index * indexDelay, () =>
			{
				isDone = true;
			});
		}

		/// <summary>
		/// Leaves isDone set: the locus node drops done nodes from its list after stopping them.
		/// </summary>
		public void Stop()
		{
			rise.Stop();
			if (parent != null)
			{
				parent.RemoveChild(this);
			}
			objectPool.ReturnToPool(this);
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			iconNode = (GLoader)GetChildAt(0);
			countLabel = (GTextField)GetChildAt(1);
			rise = GetTransitionAt(0);
		}
	}
}
