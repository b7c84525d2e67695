namespace ShopProductUI
{
	/// <summary>
	/// The panel between ShopProductAdapterNode and its cells.
	/// </summary>
	public class ShopProductNode : FairyGUI.GComponent
	{
	}
}
