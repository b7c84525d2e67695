// Stand-in for FairyGUI: one property tween of a GObject on game time (quad-out easing).
namespace FairyGUI
{
	public class GTweener
	{
		internal enum Prop { XY, Y, Scale, Size, Alpha }

		internal readonly GObject target;
		readonly Prop _prop;
		readonly float _startA, _startB, _endA, _endB, _duration;
		float _delay, _elapsed;
		GTweenCallback1 _onComplete;
		internal bool killed;

		internal GTweener(GObject target, Prop prop, float startA, float startB, float endA, float endB, float duration)
		{
			this.target = target;
			_prop = prop;
			_startA = startA;
			_startB = startB;
			_endA = endA;
			_endB = endB;
			_duration = duration;
		}

		public GTweener SetDelay(float value)
		{
			_delay = value;
			return this;
		}

		public GTweener OnComplete(GTweenCallback1 callback)
		{
			_onComplete = callback;
			return this;
		}

		// Returns true when finished.
		internal bool Update(float dt)
		{
			if (killed || target.isDisposed)
			{
				return true;
			}
			if (_delay > 0)
			{
				_delay -= dt;
				if (_delay > 0)
				{
					return false;
				}
				dt = -_delay;
				_delay = 0;
			}
			_elapsed += dt;
			float t = _duration <= 0 || _elapsed >= _duration ? 1 : _elapsed / _duration;
			float e = -t * (t - 2);
			float a = _startA + (_endA - _startA) * e;
			float b = _startB + (_endB - _startB) * e;
			switch (_prop)
			{
				case Prop.XY:
					target.SetXY(a, b);
					break;
				case Prop.Y:
					target.y = a;
					break;
				case Prop.Scale:
					target.SetScale(a, b);
					break;
				case Prop.Size:
					target.SetSize(a, b);
					break;
				case Prop.Alpha:
					target.alpha = a;
					break;
			}
			if (t < 1)
			{
				return false;
			}
			killed = true;
			if (_onComplete != null)
			{
				_onComplete(this);
			}
			return true;
		}
	}
}
