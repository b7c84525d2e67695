/*
 * Outer SettingUI component; its one bound child is the SettingAdapterNode, so the settings panel
 * is reached as adapterNode.mainNode.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace SettingUI
{
	public class SettingMainNode : GComponent
	{
		public SettingAdapterNode adapterNode;
		public const string URL = "ui://oo5yv8k9qqb0r";

		public SettingMainNode()
		{
		}

		public static SettingMainNode CreateInstance()
		{
			return (SettingMainNode)UIPackage.CreateObject("SettingUI", "SettingMainNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			adapterNode = (SettingAdapterNode)GetChildAt(0);
		}
	}
}
