/*
 * Gives typed access to the LoadingUI adapter component: CreateInstance creates it from its
 * package, then ConstructFromXML binds a background loader, two text labels, a group and an
 * animation transition.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace LoadingUI
{
	public class LoadingAdapterNode : GComponent
	{
		public GLoader bg;
		public GTextField versionLabel;
		public GTextField userIdLabel;
		public GGroup idGroup;
		public Transition ani;
		public const string URL = "ui://qzw832sig7oo0";

		public LoadingAdapterNode()
		{
		}

		public static LoadingAdapterNode CreateInstance()
		{
			return (LoadingAdapterNode)UIPackage.CreateObject("LoadingUI", "LoadingAdapterNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			bg = (GLoader)GetChildAt(0);
			versionLabel = (GTextField)GetChildAt(1);
			userIdLabel = (GTextField)GetChildAt(2);
			idGroup = (GGroup)GetChildAt(3);
			// Transitions are indexed separately from children, so index 0 here is the first
			// transition, not child 0.
			ani = GetTransitionAt(0);
		}
	}
}
