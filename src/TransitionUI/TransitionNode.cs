using FairyGUI;
using FairyGUI.Utils;

namespace TransitionUI
{
	/// <summary>
	/// Content of TransitionWindow: a full-screen background that fades in and out.
	/// </summary>
	public class TransitionNode : GComponent
	{
		public GObject bg;

		public const string URL = "ui://t5rnsi0ntn0";

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
			bg = GetChildAt(0);
		}
	}
}
