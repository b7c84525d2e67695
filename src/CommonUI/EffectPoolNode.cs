using FairyGUI;
using FairyGUI.Utils;

namespace CommonUI
{
	/// <summary>
	/// An effect played by file name (a Spine skeleton in its graph). Pooled: Reload plays one of
	/// its animations, it is done when that animation ends, and Stop hands it back to the pool.
	/// </summary>
	public class EffectPoolNode : GComponent
	{
		public IObjectPool objectPool;
		public string fileName;
		public bool isDone;

		public GGraph graph;

		public const string URL = "ui://qplaitbvnge3tah8";

		public void Reload(string animationName)
		{
			isDone = false;
			Spine.Unity.SkeletonAnimation effect = Spine.Unity.SkeletonAnimation_Init.getSkeletonAnimationGGraph(fileName, 1f, graph, false);
			float duration = effect.setAnimation(animationName, false, 0, 0f);
			Timers.inst.Add(duration, 1, OnPlayed);
		}

		private void OnPlayed(object param)
		{
			isDone = true;
		}

		/// <summary>
		/// Leaves isDone set: the locus node drops done nodes from its list after stopping them.
		/// </summary>
		public void Stop()
		{
			Timers.inst.Remove(OnPlayed);
			if (parent != null)
			{
				parent.RemoveChild(this);
			}
			objectPool.ReturnToPool(this);
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			graph = (GGraph)GetChildAt(0);
		}
	}
}
