// Stand-in for FairyGUI: the stage. Its engine object (a MonoBehaviour on a DontDestroyOnLoad
// GameObject) advances FairyGUI's time each frame: timers, tweens, transitions, OnUpdate.
using UnityEngine;

namespace FairyGUI
{
	public class Stage : Container
	{
		static Stage _inst;
		static bool _engineMade;
		GObject _focus;

		internal bool soundEnabled = true;

		public static Stage inst
		{
			get
			{
				if (_inst == null)
				{
					_inst = new Stage();
					EnsureEngine();
				}
				return _inst;
			}
		}

		public float soundVolume { get; set; } = 1;

		internal void SetFocus(GObject obj)
		{
			if (_focus == obj)
			{
				return;
			}
			GObject old = _focus;
			_focus = obj;
			if (old != null && !old.isDisposed)
			{
				old.onFocusOut.Call();
			}
		}

		internal void ForgetFocus(GObject obj)
		{
			if (_focus == obj)
			{
				_focus = null;
			}
		}

		// A touch elsewhere takes the focus away.
		internal void BeforeTap(GObject target)
		{
			if (_focus != null && !_focus.IsSelfOrAncestorOf(target))
			{
				SetFocus(null);
			}
		}

		internal static void EnsureEngine()
		{
			if (_engineMade)
			{
				return;
			}
			_engineMade = true;
			GameObject go = new GameObject("Stage");
			go.AddComponent<StageEngine>();
			Object.DontDestroyOnLoad(go);
		}

		internal static void Tick(float dt)
		{
			Timers.inst.Update(dt);
			GTween.Update(dt);
			Transition.UpdateAll(dt);
			GRoot.inst.UpdateTree();
		}
	}

	internal sealed class StageEngine : MonoBehaviour
	{
		void Update()
		{
			Stage.Tick(Time.deltaTime);
		}
	}
}
