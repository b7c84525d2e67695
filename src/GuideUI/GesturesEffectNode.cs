/*
 * GuideUI component that caches its aniStatus controller, child image iconNode and first
 * transition after base construction; GesturesMainNode holds it as effectNode.
 */
namespace GuideUI
{
	using FairyGUI;
	using FairyGUI.Utils;

	public partial class GesturesEffectNode : GComponent
	{
		public Controller aniStatus;
		public GImage iconNode;
		public Transition ani;
		public const string URL = "ui://8zd6mgzzc30cs";

		public GesturesEffectNode()
		{
		}
		
		public static GesturesEffectNode CreateInstance()
		{
			return (GesturesEffectNode)UIPackage.CreateObject("GuideUI", "GesturesEffectNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			aniStatus = base.GetControllerAt(0);
			iconNode = (GImage)(this.GetChildAt(0));
			// Throws if the item has no transition at index 0.
			ani = base.GetTransitionAt(0);
		}
	}
}
