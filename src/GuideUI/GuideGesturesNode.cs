/*
 * Shows a guide hand gesture. The direction methods record a GesturesType and rotate gesturesNode,
 * PlayAnimation starts its transition on a long loop, and a hook inside that transition restarts
 * the effect child. PlayStopAni halts every animation, including the effect on layerNode when one
 * is set.
 */
using UnityEngine;
using FairyGUI;

namespace GuideUI
{
	public class GuideGesturesNode : GComponent
	{
		private bool _hadGestures;
		
		/// <summary>
		/// The setter also shows or hides the whole gesture.
		/// </summary>
		public bool HadGestures
		{
			get
			{
				return _hadGestures;
			}
			set
			{
				_hadGestures = value;
				gesturesNode.visible = _hadGestures;
			}
		}
		
		private bool _hadEffect;
		
		public bool HadEffect
		{
			get
			{
				return _hadEffect;
			}
			// The setter also shows or hides the gesture's effect child, and MoveEffectEvent reads
			// this flag.
			set
			{
				_hadEffect = value;
				gesturesNode.effectNode.visible = _hadEffect;
			}
		}

		public GesturesType gesturesType;
		
		public GuideNodeLayer layerNode;
		
		public GesturesMainNode gesturesNode;
		
		public const string URL = "ui://8zd6mgzzqu4x0";
		
		public GuideGesturesNode()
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
		
		private void Awake()
		{
			// The transition calls DoEffectEvent when it reaches the doEffectEvent label;
			// gesturesNode is bound in ConstructFromXML before Awake runs.
			this.gesturesNode.ani.SetHook("doEffectEvent", new TransitionHook(DoEffectEvent));
		}
		
		private void OnDestroy()
		{
			
		}

		/// <summary>
		/// Stopped state: the gesture controller is at page 0 and the effect controllers are at
		/// page 1.
		/// </summary>
		public void PlayStopAni()
		{
			gesturesNode.ani.Stop();
			gesturesNode.aniStatus.selectedIndex = 0;;
			gesturesNode.effectNode.ani.Stop();
			gesturesNode.effectNode.aniStatus.selectedIndex = 1;;
			if (layerNode != null)
			{
				layerNode.gestureEffectNode.ani.Stop();
				layerNode.gestureEffectNode.aniStatus.selectedIndex = 1;;
			}
		}
		
		public void PlayAnimation()
		{
			gesturesNode.ani.Stop();
			gesturesNode.aniStatus.selectedIndex = 0;
			// Plays 999999 times with no delay and no completion callback.
			gesturesNode.ani.Play(999999, 0, null);
		}
		
		private void DoEffectEvent()
		{
			gesturesNode.effectNode.ani.Stop();
			gesturesNode.effectNode.aniStatus.selectedIndex = 1;;
			gesturesNode.effectNode.ani.Play();
		}

		/// <summary>
		/// Plays the layer effect only when a layer is set and the gesture's own effect is off.
		/// </summary>
		public void MoveEffectEvent()
		{
			if (layerNode != null)
			{
				if (!HadEffect)
				{
					layerNode.gestureEffectNode.ani.Stop();
					layerNode.gestureEffectNode.aniStatus.selectedIndex = 1;;
					layerNode.gestureEffectNode.ani.Play();
				}
			}
		}

		/// <summary>
		/// The direction methods only rotate and record; PlayAnimation starts the motion. Rotation
		/// 0 is Top, 90 Right, 180 Down, -90 Left and -45 LeftOblique.
		/// </summary>
		public void PlayLeftAnimation()
		{
			gesturesType = GesturesType.Left;
			gesturesNode.rotation = -90;
		}
		
		public void PlayLeftObliqueAnimation()
		{
			gesturesType = GesturesType.LeftOblique;
			gesturesNode.rotation = -45;
		}
		
		public void PlayRightAnimation()
		{
			gesturesType = GesturesType.Right;
			gesturesNode.rotation = 90;
		}
		
		public void PlayTopAnimation()
		{
			gesturesType = GesturesType.Top;
			gesturesNode.rotation = 0;
		}
		
		public void PlayDownAnimation()
		{
			gesturesType = GesturesType.Down;
			gesturesNode.rotation = 180;
		}

		public static new GuideGesturesNode CreateInstance()
		{
			return (GuideGesturesNode)UIPackage.CreateObject("GuideUI", "GuideGesturesNode");
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			// Only child 1 is bound; layerNode is not set here, and the methods touch it only when
			// it is non-null.
			gesturesNode = (GesturesMainNode)this.GetChildAt(1);
		}
	}
}

/// <summary>
/// String names for the gesture directions.
/// </summary>
public class GesturesTypeString
{
	public const string Left = "left";
	public const string Right = "right";
	public const string Top = "top";
	public const string Down = "down";
	public const string LeftOblique = "leftOblique";
}
