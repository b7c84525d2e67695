/*
 * Progress bar type from CommonUI that exposes its background image and gem icon after the base
 * bar has been built.
 */
namespace CommonUI
{
	using FairyGUI;
	using FairyGUI.Utils;

	public partial class CollectBarNode : GProgressBar
	{
		public GImage barBg;
		public GImage gemIcon;
		public const string URL = "ui://qplaitbvvhr8tadiyo";

		public CollectBarNode()
		{
		}
		
		public static CollectBarNode CreateInstance()
		{
			return (CollectBarNode)UIPackage.CreateObject("CommonUI", "CollectBarNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			barBg = (GImage)(this.GetChildAt(0));
			// Index 2 is read directly; child 1 gets no field here.
			gemIcon = (GImage)(this.GetChildAt(2));
		}
	}
}
