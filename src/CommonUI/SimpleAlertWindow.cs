/*
 * An alert popup with OK only, OK plus cancel, or no buttons, chosen by SimpleAlertWindowType.
 * Constructors only record settings through updateView, and OnInit later binds them to the node,
 * so content changed after OnInit needs SetViewContent. Confirm and cancel clicks close the window
 * unless the matching stay flag is set, then run their handler. Each handler is cleared after it
 * runs, so it fires once. Closing through CloseWindowDoEvent also runs any pending cancel handler.
 */
namespace CommonUI
{
	using DG.Tweening;
	using CommonUI;
	using GameLib.NotificationCenter;
	using UnityEngine;
	using FairyGUI;
	using System;

    public class SimpleAlertWindow : PopupWindow<AlertNode>
    {
		public AlertConfirmButton ConfirmButton
		{
			get { return mainNode.adapterNode.contentNode.confirmButton; }
		}

		public AlertCancelButton CancelButton
		{
			get { return mainNode.adapterNode.contentNode.cancelButton; }
		}

        private string _title;
        private string _content = String.Empty;
		private string _okBtnTitle;
        private SimpleAlertWindowType _type;

        /// <summary>
        /// When true, the matching button runs its handler but leaves the window open.
        /// </summary>
        public bool stayAfterCancelEvent = false;
        public bool stayAfterConfirmEvent = false;

        public event AlertWindowOkEvent _okEvent;
        public event AlertWindowOkEvent _cancelEvent;
        
        public SimpleAlertWindow(string title, string content) : base()
        {
            this.updateView(title, content, SimpleAlertWindowType.OnlyOkBtn);
            this._okEvent = null;
            this._cancelEvent = null;
        }

        public SimpleAlertWindow(string title, string content, AlertWindowOkEvent okEvent = null) : base()
        {
            this.updateView(title, content, SimpleAlertWindowType.OnlyOkBtn);
            this._okEvent = okEvent;
            this._cancelEvent = null;
        }

        /// <summary>
        /// Unlike the two-argument and three-argument overloads, this one shows both the confirm
        /// and the cancel buttons.
        /// </summary>
        public SimpleAlertWindow(string title, string content, AlertWindowOkEvent okEvent = null, AlertWindowOkEvent cancelEvent = null) : base()
        {
            this.updateView(title, content, SimpleAlertWindowType.ConfirmBtn);
            this._okEvent = okEvent;
            this._cancelEvent = cancelEvent;
        }

        /// <summary>
        /// This is the only overload that lets the caller set the button layout and a custom OK
        /// label. A null label keeps the resource's default title.
        /// </summary>
        public SimpleAlertWindow(string title, string content, SimpleAlertWindowType type = SimpleAlertWindowType.OnlyOkBtn, AlertWindowOkEvent okEvent = null, AlertWindowOkEvent cancelEvent = null, string okBtnTitle = null)
        {
            this.updateView(title, content, type, okBtnTitle);
            this._okEvent = okEvent;
            this._cancelEvent = cancelEvent;
        }

        private void updateView(string title, string content, SimpleAlertWindowType type, string okBtnTitle = null)
        {
            this.PackageName = "CommonUI";
            this.ResourceName = "AlertNode";
            this._title = title;
            this._content = content;
            this._type = type;
			this._okBtnTitle = okBtnTitle;
		}

        public override void CloseWindowDoEvent(OnRemovedFromStageEvent removedFromStageEvent = null)
        {
            base.CloseWindowDoEvent(removedFromStageEvent);
            // Runs after the base close, so a cancel handler that has not already fired runs
            // whenever the window closes this way.
            this.DoCancelEvent();
        }

		public override void Dispose()
		{
			base.Dispose();
		}

		protected override void OnInit()
		{
			base.OnInit();

			mainNode.adapterNode.contentNode.confirmButton.status.selectedPage = "ok";
			mainNode.adapterNode.contentNode.confirmButton.onClick.Add(this.OkEvent);
			mainNode.adapterNode.contentNode.cancelButton.onClick.Add(this.CancelEvent);
			mainNode.adapterNode.contentNode.closeButton.onClick.Add(this.OkEvent);

			// Any type other than OnlyOkBtn and ConfirmBtn selects the noBtn page.
			if (this._type == SimpleAlertWindowType.OnlyOkBtn)
			{
				mainNode.adapterNode.contentNode.status.selectedPage = "onlyOkBtn";
			}
			else
			{
				if (this._type == SimpleAlertWindowType.ConfirmBtn)
				{
					mainNode.adapterNode.contentNode.status.selectedPage = "confirmBtn";
				}
				else
				{
					mainNode.adapterNode.contentNode.status.selectedPage = "noBtn";
				}
			}

			// A null title or content shows as empty text rather than the resource's text.
			mainNode.adapterNode.contentNode.background.text = this._title == null ? String.Empty : this._title;
			mainNode.adapterNode.contentNode.contentLabel.text = this._content == null ? String.Empty : this._content;

			if (this._okBtnTitle != null)
			{
				mainNode.adapterNode.contentNode.confirmButton.title = this._okBtnTitle;
			}
		}

		public void SetViewContent(string content)
		{
            this._content = content;
			// Writes to mainNode's label, so it relies on the node having been built. Null content
			// only updates the field.
			if (this._content != null)
			{
				mainNode.adapterNode.contentNode.contentLabel.text = this._content;
			}
		}

		private void OkEvent()
		{
			if (!this.stayAfterConfirmEvent)
			{
				this.CloseBtnEvent();
			}
			if (this._okEvent != null)
			{
				this._okEvent();
				this._okEvent = null;
			}
		}

		private void CancelEvent()
		{
			if (!this.stayAfterCancelEvent)
			{
				this.CloseBtnEvent();
			}
			this.DoCancelEvent();
		}

		private void DoCancelEvent()
		{
			if (this._cancelEvent != null)
			{
				this._cancelEvent.Invoke();
				this._cancelEvent = null;
			}
		}
	}
}
