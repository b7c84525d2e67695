/*
 * Runs the tutorial overlay: a background mask and a touch mask whose cut-out windows frame a
 * target, a pointing gesture with an effect node, and an NPC dialog. These are bound by child
 * index in ConstructFromXML before Awake runs. Awake starts in Block mode and hooks the touch
 * mask, so taps post notifications instead of reaching the game below. SetBackgroundVisible clears
 * windows and gesture state, and PointToTarget then frames an area and places the gesture through
 * GetTargetXY, which reads guideGesture.gesturesType.
 */
using System;
using FairyGUI;
using DG.Tweening;
using UnityEngine;
using FairyGUI.Utils;
using GameLib.NotificationCenter;

namespace GuideUI
{
	/// <summary>
	/// 引导节点
	/// </summary>
	public class GuideNodeLayer : GComponent
	{

        public string PackageName;
        public string ResourceName;
        /// <summary>
        /// Read by the capture-phase touch handler: Block stops the touch at the mask and posts a
        /// notification, and any other value lets it pass on.
        /// </summary>
        public GuideNodeLayerTouchStatus TouchStatus;

		/// <summary>
		/// The five child nodes are assigned by ConstructFromXML from children 0 to 4 in this
		/// order, so reordering children in the UI package breaks those casts.
		/// </summary>
		public GuideBgMaskNode bgGuideNode;
		public GuideMaskNode touchGuideNode;
		public GuideGesturesNode guideGesture;
		public GesturesEffectNode gestureEffectNode;
		public NpcDialogNode npcDialogNode;

		public const string URL = "ui://8zd6mgzzqu4x5";

		public GuideNodeLayer()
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

		void Awake()
        {

            TouchStatus = GuideNodeLayerTouchStatus.Block;
            guideGesture.layerNode = this;

            touchGuideNode.onClick.Add(TouchMaskEvent);
            // A capture-phase handler runs on the way down, before handlers on the mask's
            // children, so it can stop the touch there.
            touchGuideNode.onTouchBegin.AddCapture(TouchMaskEventCapture);
        }

        void OnDestroy()
        {
        }

        void TouchMaskEvent()
        {
            Common.Log("TouchMaskEvent");
            NotificationCenter.Default.Post("TouchGuideLayerMaskNotification", null, this, false);
        }

        void TouchMaskEventCapture(EventContext context)
        {
            Common.Log("TouchMaskEventCapture");
            if (TouchStatus == GuideNodeLayerTouchStatus.Block)
            {
                Common.Log("TouchMaskEventCapture Block");
                // Stopping propagation keeps this touch-begin from going further, and the
                // notification tells listeners a touch was blocked.
                context.StopPropagation();
                NotificationCenter.Default.Post("GuideStepInTouchBlockButtonNotification", null, this, false);
            }

        }

		//npc通用函数
		public NpcDialogNode GetNpcDialogNode()
        {
			return npcDialogNode;
        }

		public void ReloadNPCDialogText(string text, string location ,bool hasInput = false)
        {
            npcDialogNode.visible = true;


			npcDialogNode.npcTextNode.npcLabel.visible = !hasInput;

			string dialogText = Common.LocalizedStringForKey(text, true);

			// Each icon-dictionary key found in the text is replaced at every occurrence:
			// <USERNAME> becomes the restaurant name, and other keys become their value as a
			// string. With restaurant name Bistro, 'Hi <USERNAME>!' becomes 'Hi Bistro!'.
			foreach(var keyValuePair in DataHandler<GuideDataHandler>.Instance.IconDictionary)
            {
				if(dialogText.IndexOf(keyValuePair.Key) > -1 && keyValuePair.Key == "<USERNAME>")
                {
					
					dialogText = dialogText.Replace(keyValuePair.Key, DataHandler<UserBaseDataHandler>.Instance.GameBaseUserData.restaurantName);

					continue;
				}
				else if(dialogText.IndexOf(keyValuePair.Key) > -1)
				{
					dialogText = dialogText.Replace(keyValuePair.Key, ObjectConvert.toString(keyValuePair.Value, null));

					continue;
				}
            }

			npcDialogNode.npcTextNode.npcLabel.text = dialogText;
		}

		public void NPCDialogAnimationPrepare(string location)
        {
            
		}

        /// <summary>
        /// Plays the direction animation matching type. An unmatched type plays none, but the flags
        /// are still set, the effect node is hidden and the general gesture animation starts.
        /// </summary>
        public void PlayGesturesNode(string type = GesturesTypeString.Left, bool hadGestures = true, bool hadEffect = false)
        {
            if(type == GesturesTypeString.Left)
            {
                guideGesture.PlayLeftAnimation();
            }
            else if(type == GesturesTypeString.Right)
            {
                guideGesture.PlayRightAnimation();
            }
            else if (type == GesturesTypeString.Top)
            {
                guideGesture.PlayTopAnimation();
            }
            else if (type == GesturesTypeString.Down)
            {
                guideGesture.PlayDownAnimation();
            }
            else if (type == GesturesTypeString.LeftOblique)
            {
                guideGesture.PlayLeftObliqueAnimation();
            }
            guideGesture.HadGestures = hadGestures;
            guideGesture.HadEffect = hadEffect;
            gestureEffectNode.visible = false;
            RunGuideGestureAnimation();
        }

		public void PointToTarget(GObject targetObj, GObject areaObj, GObject bgAreaObj, bool hadAni)
        {
			// A null target leaves the layer unchanged; areaObj and bgAreaObj must not be null,
			// and bgAreaObj needs a parent.
			if (targetObj == null)
			{
				return;
			}

			
			guideGesture.xy = GetTargetXY(targetObj);
			// The effect node sits half the gesture's size up and left of the gesture point: a
			// gesture at (100,200) with size (80,60) puts it at (60,170).
			gestureEffectNode.xy = guideGesture.xy - (guideGesture.size * 0.5f);
			float xOffset = 0f;
			float yOffset = 0f;
			// With the pivot used as anchor, the offsets shift from the pivot back toward the
			// top-left: width 200 and pivotX 0.5 give xOffset -100.
			if (areaObj.pivotAsAnchor)
            {
                xOffset = areaObj.width * -areaObj.pivotX;
                yOffset = areaObj.height * -areaObj.pivotY;
            }

			// The area rect goes from its parent's space (its own when it has none) to root space,
			// then into touchGuideNode's space, so the cut-out matches the area on screen.
			Rect rect = Rect.zero;
			if (areaObj.parent == null)
            {
                rect = areaObj.TransformRect(new Rect(areaObj.x, areaObj.y, areaObj.actualWidth, areaObj.actualHeight), GRoot.inst);
			}
			else
            {
                rect = areaObj.parent.TransformRect(new Rect(areaObj.x, areaObj.y, areaObj.actualWidth, areaObj.actualHeight), GRoot.inst);
            }

			rect = GRoot.inst.TransformRect(rect, touchGuideNode);


			GObject window = touchGuideNode.window;
			window.size = rect.size;
			window.xy = new Vector2(rect.position.x + xOffset, rect.position.y + yOffset); ;

			// bgWindowPos is the area's centre in bgGuideNode space when its pivot is not an
			// anchor, and otherwise the area's pivot point.
			Vector2 bgWindowPos = bgAreaObj.parent.TransformPoint(bgAreaObj.xy, bgGuideNode);
            if (!bgAreaObj.pivotAsAnchor)
            {
				bgWindowPos += bgAreaObj.size * 0.5f;

			}

			if (!hadAni)
            {
                GObject node = bgGuideNode.window;
				node.size = bgAreaObj.size;
				node.xy = bgWindowPos;
			}
			else
            {
				// Animated case: the window starts as a square of the background node's height,
				// centred on it (1920x1920 at (540,960) on a 1080x1920 node). It then moves and
				// resizes to the area over one second; the touch mask is shown on completion.
				GObject node = bgGuideNode.window;
				touchGuideNode.window.touchable = true;//Hack:防止当前包裹背景时被遮罩拿到事件
				node.size = new Vector2(bgGuideNode.size.y, bgGuideNode.size.y);
				node.xy = new Vector2(bgGuideNode.size.x / 2, bgGuideNode.size.y / 2);
				node.TweenMove(bgWindowPos, 1.0f);
				node.TweenResize(bgAreaObj.size, 1.0f).OnComplete((GTweener tweener) => {
					touchGuideNode.visible = true;
					touchGuideNode.window.touchable = false;//由于window不显示,这里需要让window的touch失效
				});
			}
		}

		/// <summary>
		/// Returns the layer to an empty state: shown and touchable, touch mask transparent but
		/// hit-testable, dialog reset and hidden, both windows collapsed, and gesture flags, effect
		/// and running actions cleared.
		/// </summary>
		public void SetBackgroundVisible()
        {
			base.visible = true;
			base.touchable = true;
			npcDialogNode.ResetView();
			touchGuideNode.alpha = 0f;
			touchGuideNode.visible = true;
			touchGuideNode.touchable = true;
			npcDialogNode.visible = false;
			touchGuideNode.window.size = Vector2.zero;
			touchGuideNode.window.xy = Vector2.zero;
			bgGuideNode.window.size = Vector2.zero;
			guideGesture.gesturesNode.rotation = 0;
			guideGesture.HadEffect = false;
			guideGesture.HadGestures = false;
			gestureEffectNode.visible = false;
            guideGesture.PlayStopAni();
			FairyGUIAction.stopAllActions(this.guideGesture, false);

            FairyGUIAction.stopAllActions(bgGuideNode.window, false);
        }

		public void PlayShowInAnimation(PlayCompleteCallback onComplete)
        {
			npcDialogNode.PlayShowInAni(onComplete);
		}

		public void PlayShowOutAnimation(string location,PlayCompleteCallback onComplete)
        {
			npcDialogNode.PlayShowOutAni(onComplete);
		}

		#region 新引导动画实现

		/// <summary>
		/// Picks a point relative to the target's top-left as fractions of its size per gesture
		/// type: Top (0.5,0.5), Down (-0.5,-1), Right (-1.5,0), Left (1.2,0.5). It then maps the
		/// point through root space into this layer. Left on a 100x40 unanchored target gives local
		/// (120,20), and any other type returns (0,0).
		/// </summary>
		public Vector2 GetTargetXY(GObject targetObj)
        {
			Vector2 resultXY = Vector2.zero;
			if (guideGesture.gesturesType == GesturesType.Top) // Top
			{
				float xOffset = targetObj.width * 0.5f;
				float yOffset = targetObj.height * 0.5f;
				if (targetObj.pivotAsAnchor)
				{
					xOffset -= targetObj.pivotX * targetObj.width;
					yOffset -= targetObj.pivotY * targetObj.height;
				}

				resultXY = new Vector2(xOffset, yOffset);
				resultXY = targetObj.TransformPoint(resultXY, GRoot.inst);
				resultXY = GRoot.inst.TransformPoint(resultXY, this);
			}
			else if (guideGesture.gesturesType == GesturesType.Down) // Down
			{
				float xOffset = targetObj.width * -0.5f;
				float yOffset = targetObj.height * -1f;
				if (targetObj.pivotAsAnchor)
				{
					xOffset -= targetObj.pivotX * targetObj.width;
					yOffset -= targetObj.pivotY * targetObj.height;
				}
				resultXY = new Vector2(xOffset, yOffset);
				resultXY = targetObj.TransformPoint(resultXY, GRoot.inst);
				resultXY = GRoot.inst.TransformPoint(resultXY, this);
			}
			else if (guideGesture.gesturesType == GesturesType.Right) // Right
			{
				float xOffset = targetObj.width * -1.5f;
				float yOffset = targetObj.height * 0f;
				if (targetObj.pivotAsAnchor)
				{
					xOffset -= targetObj.pivotX * targetObj.width;
					yOffset -= targetObj.pivotY * targetObj.height;
				}
				resultXY = new Vector2(xOffset, yOffset);
				resultXY = targetObj.TransformPoint(resultXY, GRoot.inst);
				resultXY = GRoot.inst.TransformPoint(resultXY, this);
			}
			else if (guideGesture.gesturesType == GesturesType.Left) // Left
			{
				float xOffset = targetObj.width * 1.2f;
				float yOffset = targetObj.height * 0.5f;
				if (targetObj.pivotAsAnchor)
				{
					xOffset -= targetObj.pivotX * targetObj.width;
					yOffset -= targetObj.pivotY * targetObj.height;
				}
				resultXY = new Vector2(xOffset, yOffset);
				resultXY = targetObj.TransformPoint(resultXY, GRoot.inst);
				resultXY = GRoot.inst.TransformPoint(resultXY, this);
			}
			return resultXY;
		}

		/// <summary>
		/// Loops the gesture from where it stands to the target point: each 1.5-second move is
		/// followed by a jump back to the start and another MoveEffectEvent call. SetLoops(-1)
		/// repeats without end; SetBackgroundVisible calls stopAllActions on the same gesture node.
		/// </summary>
		public void RunMoveAnimation(GObject targetObj)
        {

			Vector2 destinationXY = GetTargetXY(targetObj);
			Vector2 originXY = guideGesture.xy;

			gestureEffectNode.visible = true;
            guideGesture.HadEffect = false;
			guideGesture.gesturesNode.ani.Stop();
			guideGesture.gesturesNode.aniStatus.selectedIndex = 0;
			this.guideGesture.MoveEffectEvent();

			var sequence = FairyGUIAction.CreateSequence(this.guideGesture, true);
            sequence.Append(GObjectConvert.DoTweenMove(this.guideGesture, destinationXY, 1.5f, true));

			sequence.AppendCallback(
				()=> {
                    this.guideGesture.xy = originXY;
					this.guideGesture.MoveEffectEvent();
				}
			);
			sequence.SetLoops(-1);
		}

		public void RunGuideGestureAnimation()
        {
			guideGesture.PlayAnimation();
		}
        #endregion

        public static GuideNodeLayer CreateInstance()
		{
			return (GuideNodeLayer)UIPackage.CreateObject("GuideUI", "GuideNodeLayer");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			bgGuideNode = (GuideBgMaskNode)GetChildAt(0);
			touchGuideNode = (GuideMaskNode)GetChildAt(1);
			guideGesture = (GuideGesturesNode)GetChildAt(2);
			gestureEffectNode = (GesturesEffectNode)GetChildAt(3);
			npcDialogNode = (NpcDialogNode)GetChildAt(4);
		}
	}





	
}
