// Stand-in for FairyGUI: a window. Show adds it to GRoot; the first time it joins the stage its
// UI sources load, then OnInit runs once; each time it is shown DoShowAnimation runs (OnShown by
// default). Hide runs DoHideAnimation (HideImmediately by default); leaving the stage runs OnHide.
using System.Collections.Generic;

namespace FairyGUI
{
	public class Window : GComponent
	{
		GComponent _contentPane;
		bool _modal, _inited, _loading;
		readonly List<IUISource> _uiSources = new List<IUISource>();

		public Window()
		{
			onAddedToStage.Add(OnAddedToStageInternal);
			onRemovedFromStage.Add(OnRemovedFromStageInternal);
		}

		public GComponent contentPane
		{
			get { return _contentPane; }
			set
			{
				if (_contentPane == value)
				{
					return;
				}
				if (_contentPane != null)
				{
					RemoveChild(_contentPane);
				}
				_contentPane = value;
				if (value != null)
				{
					AddChild(value);
					SetSize(value.width, value.height);
				}
			}
		}

		public bool modal
		{
			get { return _modal; }
			set
			{
				_modal = value;
				if (parent is GRoot)
				{
					((GRoot)parent).AdjustModalLayer();
				}
			}
		}

		public bool isShowing
		{
			get { return parent != null; }
		}

		public void AddUISource(IUISource source)
		{
			_uiSources.Add(source);
		}

		public void Show()
		{
			GRoot.inst.ShowWindow(this);
		}

		public void Hide()
		{
			if (isShowing)
			{
				DoHideAnimation();
			}
		}

		public void HideImmediately()
		{
			root.HideWindowImmediately(this);
		}

		public void BringToFront()
		{
			root.BringToFront(this);
		}

		void OnAddedToStageInternal()
		{
			if (!_inited)
			{
				Init();
			}
			else
			{
				DoShowAnimation();
			}
		}

		void OnRemovedFromStageInternal()
		{
			OnHide();
		}

		// Loads the UI sources that are not loaded yet, then initializes once.
		void Init()
		{
			if (_inited || _loading)
			{
				return;
			}
			_loading = true;
			foreach (IUISource source in _uiSources.ToArray())
			{
				if (!source.loaded)
				{
					source.Load(UILoadComplete);
				}
			}
			UILoadComplete();
		}

		void UILoadComplete()
		{
			if (!_loading || _uiSources.Exists(s => !s.loaded))
			{
				return;
			}
			_loading = false;
			_inited = true;
			OnInit();
			if (isShowing)
			{
				DoShowAnimation();
			}
		}

		protected virtual void OnInit()
		{
		}

		protected virtual void OnShown()
		{
		}

		protected virtual void OnHide()
		{
		}

		protected virtual void DoShowAnimation()
		{
			OnShown();
		}

		protected virtual void DoHideAnimation()
		{
			HideImmediately();
		}

		public override void Dispose()
		{
			base.Dispose();
		}
	}
}
