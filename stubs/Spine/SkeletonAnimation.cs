// Stand-in for spine-unity: the component that plays a skeleton's animations on game time.
using UnityEngine;

namespace Spine.Unity
{
	/// <summary>
	/// Made from data with <c>SkeletonAnimation.NewSkeletonAnimationGameObject(data)</c> or
	/// <c>AddToGameObject(gameObject, data)</c>. Each frame it advances its AnimationState by
	/// Time.deltaTime * timeScale and poses its Skeleton. Nothing is drawn.
	/// </summary>
	public class SkeletonAnimation : MonoBehaviour
	{
		public float timeScale = 1f;

		public Skeleton Skeleton { get; private set; }

		public AnimationState AnimationState { get; private set; }

		public static SkeletonAnimation NewSkeletonAnimationGameObject(SkeletonData data)
		{
			return AddToGameObject(new GameObject(data.Name), data);
		}

		public static SkeletonAnimation AddToGameObject(GameObject gameObject, SkeletonData data)
		{
			SkeletonAnimation animation = gameObject.AddComponent<SkeletonAnimation>();
			animation.Initialize(data);
			return animation;
		}

		/// <summary>A new skeleton in its setup pose, with no animation playing.</summary>
		public void Initialize(SkeletonData data)
		{
			Skeleton = new Skeleton(data);
			AnimationState = new AnimationState(data);
		}

		protected void Update()
		{
			if (AnimationState == null)
			{
				return;
			}
			AnimationState.Update(Time.deltaTime * timeScale);
			AnimationState.Apply(Skeleton);
		}
	}
}
