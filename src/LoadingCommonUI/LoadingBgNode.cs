/*
 * Component whose child 0, a GLoader, is cached as bg after construction from the LoadingCommonUI
 * package.
 */
namespace LoadingCommonUI
{
	using FairyGUI;
	using FairyGUI.Utils;

	public partial class LoadingBgNode : GComponent
	{
		public GLoader bg;
		public const string URL = "ui://wo6ic6sipeaw10";

		public LoadingBgNode()
		{
		}
		
		public static LoadingBgNode CreateInstance()
		{
			// The cast depends on LoadingCommonUIBinder.BindAll having registered LoadingBgNode's URL.
			return (LoadingBgNode)UIPackage.CreateObject("LoadingCommonUI", "LoadingBgNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			// Children exist only after this call, so the GetChildAt below must follow it.
			base.ConstructFromXML(xml);

			bg = (GLoader)(this.GetChildAt(0));
		}
	}
}
