/*
 * A network loading indicator that appears at once but switches its controller to the showing
 * animation only after 0.5 seconds, so short waits never see it play.
 */
using System;
using FairyGUI;

namespace NetworkLoadingUI
{
	/// <summary>
	/// 网络加载节点
	/// </summary>
	public class NetworkLoadingNode : GComponent
	{
		private bool _show = false;

		/// <summary>
		/// Seconds between turning on and ShowAnimation.
		/// </summary>
		float _delay = 0.5f;

		public bool show
        {
            get{ return _show; }

			set{
                // Setting the current value again does nothing, so the timer is never added twice.
                if (_show == value)
                {
                    return;
                }

                // Turning off removes the pending timer so a late ShowAnimation cannot fire.
                // Turning on shows the hidden page and schedules one call after the delay.
                if (_show)
                {
                    //关闭 取消负计时器
                    Timers.inst.Remove(new TimerCallback(this.ShowAnimation));
                }
                else
                {
                    //打开 设置计时器
                    Timers.inst.Add(this._delay, 1, new TimerCallback(this.ShowAnimation));

                    //播放隐藏动画帧
                    this.HideAnimation();
                }

                _show = value;
                visible = _show;
			}
        }

		private void ShowAnimation(System.Object param)
        {
			this.status.selectedPage = "showAnimation";
		}
        private void HideAnimation()
        {
            this.status.selectedPage = "hideAnimation";
        }


		public Controller status;
		public GGraph background;
		public GMovieClip animation;
		public const string URL = "ui://q0j8thlf9s0s1";

        public NetworkLoadingNode()
        {
        }

		public override void ConstructFromResource()
		{
			 base.ConstructFromResource();
			 Awake();
		}

		public override void Dispose()
		{
			OnDestroy();
            base.Dispose();
		}

        // unity
        void Awake()
        {
        }

        void OnDestroy()
        {
            // A new delegate for the same instance and method compares equal, so this removes the
            // one added earlier.
            Timers.inst.Remove(new TimerCallback(this.ShowAnimation));
        }	

		// new 预置调用
		public static NetworkLoadingNode CreateInstance()
		{
			return (NetworkLoadingNode)UIPackage.CreateObject("NetworkLoadingUI", "NetworkLoadingNode");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			status = GetControllerAt(0);
			background = (GGraph)GetChildAt(0);
			animation = (GMovieClip)GetChildAt(1);
		}
	}





	
}
