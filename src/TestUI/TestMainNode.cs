/*
 * A test screen with one adapter child bound at index 0 from XML, plus a class holding the
 * CopyUserId notification name.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace TestUI
{
	public class TestMainNode : GComponent
	{
		public TestMAdapterNode adapterNode;
		public const string URL = "ui://szy81fhdqqb0f";

		public TestMainNode()
        {
			
		}

		public override void ConstructFromResource()
		{
			base.ConstructFromResource();
		}

		// new 预置调用
		public static TestMainNode CreateInstance()
		{
			return (TestMainNode)UIPackage.CreateObject("TestUI", "TestMainNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// The cast requires child 0 to be a TestMAdapterNode.
			adapterNode = (TestMAdapterNode)GetChildAt(0);
		}
	}

	public class TestNotification{
		public const string CopyUserId = "CopyUserId";
	}


}
