// Stand-in for DOTween (DG.Tweening): the behaviour that advances the tweens each frame.
using UnityEngine;

namespace DG.Tweening
{
	public class DOTweenComponent : MonoBehaviour
	{
		protected void Update()
		{
			DOTween.Update(Time.deltaTime);
		}

		protected void OnDestroy()
		{
			if (DOTween.component == this)
			{
				DOTween.component = null;
			}
		}
	}
}
