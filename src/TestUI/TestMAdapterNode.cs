using FairyGUI;
using FairyGUI.Utils;

namespace TestUI
{
	/// <summary>
	/// The test window's panel: the action list and the version label (children bound by index).
	/// </summary>
	public class TestMAdapterNode : GComponent
	{
		public GList list;
		public GTextField versionLabel;
		public const string URL = "ui://szy81fhdqqb0h";

		public static TestMAdapterNode CreateInstance()
		{
			return (TestMAdapterNode)UIPackage.CreateObject("TestUI", "TestMAdapterNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			list = (GList)GetChildAt(0);
			versionLabel = (GTextField)GetChildAt(1);
		}
	}
}
