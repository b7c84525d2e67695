/*
 * Wraps the NPC dialog's show-in and show-out transitions and tracks the shown state, so each
 * transition plays only on a real change.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace GuideUI
{
	/// <summary>
	/// NPC对话节点
	/// </summary>
	public class NpcDialogNode : GComponent
	{
		/// <summary>
		/// Set when show-in starts; cleared by show-out and by ResetView.
		/// </summary>
		private bool _isShowIn = false;
		
		public Controller aniStatus;
		public NPCTextNode npcTextNode;
		public GGraph npcSaNode;
		public Transition showInAni;
		public Transition showOutAni;
		public const string URL = "ui://8zd6mgzzjzdjw";

		public NpcDialogNode()
        {

        }

		public override void ConstructFromResource()
		{
			base.ConstructFromResource();
			Awake();
		}

		public override void Dispose()
		{
			OnDestroy();

			base.Dispose();
		}

		void Awake()
        {
			// Page 1 is the starting page, restored again by ResetView.
			aniStatus.selectedIndex = 1;

			// Batching is recalculated every frame while these transitions play.
			showInAni.invalidateBatchingEveryFrame = true;
			showOutAni.invalidateBatchingEveryFrame = true;
		}

		public void ResetView()
        {
			showInAni.Stop();
			showOutAni.Stop();
			aniStatus.selectedIndex = 1;
			_isShowIn = false;

		}

		public void PlayShowInAni(PlayCompleteCallback onComplete)
        {
			// When already shown, onComplete runs at once, so callers get their callback either
			// way; PlayShowOutAni mirrors this when the dialog is hidden.
			if (_isShowIn)
            {
				onComplete();
				return;
            }

			_isShowIn = true;
			showInAni.Play(onComplete);
        }

		public void PlayShowOutAni(PlayCompleteCallback onComplete)
        {
			if (!_isShowIn)
            {
                onComplete();
				return;
            }
			_isShowIn = false;
			showOutAni.Play(onComplete);
		}

        void OnDestroy()
        {
        }

        public static NpcDialogNode CreateInstance()
		{
			return (NpcDialogNode)UIPackage.CreateObject("GuideUI", "NpcDialogNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller 0 and transitions 0 and 1 must match the package layout.
			aniStatus = GetControllerAt(0);
			npcTextNode = (NPCTextNode)GetChildAt(0);
			npcSaNode = (GGraph)GetChildAt(1);
			showInAni = GetTransitionAt(0);
			showOutAni = GetTransitionAt(1);
		}
	}





	
}
