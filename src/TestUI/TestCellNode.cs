using FairyGUI;

namespace TestUI
{
	/// <summary>
	/// One cell of the test list: a button whose title names the action it runs.
	/// </summary>
	public class TestCellNode : GButton
	{
		public const string URL = "ui://szy81fhdqqb0i";

		public static TestCellNode CreateInstance()
		{
			return (TestCellNode)UIPackage.CreateObject("TestUI", "TestCellNode");
		}
	}
}
