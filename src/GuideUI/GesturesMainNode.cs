/*
 * Component that caches a controller, a nested GesturesEffectNode, an image and its first
 * transition; child 0 is not bound, so the child fields start at index 1.
 */
namespace GuideUI
{
	using FairyGUI;
	using FairyGUI.Utils;

	public partial class GesturesMainNode : GComponent
	{
		public Controller aniStatus;
		public GesturesEffectNode effectNode;
		public GImage gestureIcon;
		public Transition ani;
		public const string URL = "ui://8zd6mgzzqu4x4";

		public GesturesMainNode()
		{
		}
		
		public static GesturesMainNode CreateInstance()
		{
			return (GesturesMainNode)UIPackage.CreateObject("GuideUI", "GesturesMainNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			aniStatus = base.GetControllerAt(0);
			// This cast needs GesturesEffectNode's URL to be registered by GuideUIBinder.BindAll
			// before creation.
			effectNode = (GesturesEffectNode)(this.GetChildAt(1));
			gestureIcon = (GImage)(this.GetChildAt(2));
			ani = base.GetTransitionAt(0);
		}
	}
}
