/*
 * Fits the EducationNode child to the screen. ReloadView sizes this component to the root size,
 * and on iPhone X layouts it shrinks and shifts the child to clear the top and bottom insets.
 */
using UnityEngine;
using FairyGUI;

namespace EducationUI
{
	public class EducationAdapterNode : GComponent
	{
		public GComponent bgNode;
		public EducationNode adapterNode;

		public const string URL = "ui://i5c3g3ls7xqrtadiwy";

		public EducationAdapterNode()
		{
			
		}

		public override void ConstructFromResource()
		{
			base.ConstructFromResource();
			
			Awake();
		}

		public override void Dispose()
		{
			base.Dispose();
		}

		private void Awake()
		{
			// ReloadView uses adapterNode, which ConstructFromXML binds from child 1.
			ReloadView();
		}

		public void ReloadView()
		{
			var gRootWidthHeight = Global.Instance.GRootWH;
			if (Global.Instance.isIPhoneX)
			{
				this.size = gRootWidthHeight;
				// For example, a 2000-high root with a top height of 100 and a bottom height of 70
				// gives a child 1830 high placed at y 100.
				adapterNode.SetSize(gRootWidthHeight.x, gRootWidthHeight.y - ScreenParams.IphoneXTopHeight - ScreenParams.IphoneXBottomHeight);
				adapterNode.xy = new Vector2(0, ScreenParams.IphoneXTopHeight);
			}
			else
			{
				this.size = gRootWidthHeight;
				adapterNode.size = gRootWidthHeight;
				adapterNode.xy = new Vector2(0, 0);
			}
		}

		public static new EducationAdapterNode CreateInstance()
		{
			return (EducationAdapterNode)UIPackage.CreateObject("EducationUI", "EducationAdapterNode");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			bgNode = (GComponent)this.GetChildAt(0);
			adapterNode = (EducationNode)this.GetChildAt(1);
		}
	}
}
