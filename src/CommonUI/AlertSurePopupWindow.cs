/*
 * A one-button alert popup. The constructor stores the title, the content and a localized button
 * label, and OnInit copies them into the node's controls and hooks the button. A click closes the
 * window before running the OK handler.
 */
namespace CommonUI
{
    using DG.Tweening;
    using CommonUI;
    using GameLib.NotificationCenter;
    using UnityEngine;
    using FairyGUI;

    public class AlertSurePopupWindow : PopupWindow<AlertSurePopupNode>
    {
        public event AlertWindowOkEvent _okEvent;

        private string _title;
        private string _content;
        private string _btnText;
        public AlertConfirmButton ConfirmButton;
        private bool _showCloseBtn;

        public AlertSurePopupWindow(string title, string content, string btnText="sure", bool showCloseBtn=true, AlertWindowOkEvent okEvent = null) : base()
        {
            PackageName = "CommonUI";
            this.ResourceName = "AlertSurePopupNode";
            this._title = title;
            this._content = content;
            this._btnText = Common.LocalizedStringForKey(btnText, true);
            this._showCloseBtn = showCloseBtn;
            this._okEvent += okEvent;
		}

		public override void Dispose()
		{
			base.Dispose();
		}
        
		protected override void OnInit()
		{
			base.OnInit();

			ConfirmButton = mainNode.adapterNode.confirmButton;
			ConfirmButton.title = _btnText;
			ConfirmButton.status.selectedPage = "sure";
			ConfirmButton.onClick.Add(this.SureEvent);

			// A null title or content leaves whatever text the UI resource already holds.
			if (_title != null)
			{
                mainNode.adapterNode.background.text = _title;
            }

			if (_content != null)
			{
				mainNode.adapterNode.contentLabel.text = _content;
			}
		}

		private void SureEvent()
		{
            this.CloseBtnEvent();
            // The handler runs at most once: it is cleared after the first call, so a second click
            // only closes the window.
            if (this._okEvent != null)
            {
                this._okEvent();
                this._okEvent = null;
            }
		}
	}
}
