using FairyGUI;

namespace TestUI
{
	/// <summary>
	/// Registers the test window's classes for their package items.
	/// </summary>
	public class TestUIBinder
	{
		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension(TestMainNode.URL, typeof(TestMainNode));
			UIObjectFactory.SetPackageItemExtension(TestNode.URL, typeof(TestNode));
			UIObjectFactory.SetPackageItemExtension(TestMAdapterNode.URL, typeof(TestMAdapterNode));
			UIObjectFactory.SetPackageItemExtension(TestCellNode.URL, typeof(TestCellNode));
		}
	}
}
