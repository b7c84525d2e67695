// Stand-in for FairyGUI: a panel component that puts a package component on GRoot.
using UnityEngine;

namespace FairyGUI
{
	public class UIPanel : MonoBehaviour
	{
		public string packageName;
		public string componentName;

		public GComponent ui { get; private set; }

		public void CreateUI()
		{
			if (ui != null)
			{
				ui.Dispose();
				ui = null;
			}
			ui = UIPackage.CreateObject(packageName, componentName) as GComponent;
			if (ui != null)
			{
				GRoot.inst.AddChild(ui);
			}
		}

		void OnDestroy()
		{
			if (ui != null)
			{
				ui.Dispose();
				ui = null;
			}
		}
	}
}
