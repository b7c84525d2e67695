/*
 * Rating popup from the RateUI package. A star selector defaults to the top choice, and its button
 * sends low ratings to a feedback alert that can open a mail draft and high ones to the store
 * review page, then closes the popup at once.
 */
using CommonUI;
using FairyGUI;
using RateUI;
using UnityEngine;
using GamePurchasing;

public class RateWindow : PopupWindow<RateMainNode>
{
	private BaseUISource _uiSource;
	public RateWindow()
	{
		_uiSource = new BaseUISource(true, new string[] { "RateUI" });
		this.AddUISource(_uiSource);
		this.PackageName = "RateUI";
		this.ResourceName = "RateMainNode";
	}

	public override void Dispose()
	{
		_uiSource.RemovePackage();
		base.Dispose();
	}

	protected override void OnInit()
	{
		base.OnInit();
		// Index 4 becomes rating 5 once rateBtnEvent adds one.
		this.mainNode.adapterNode.mainNode.status.selectedIndex = 4;
		this.mainNode.adapterNode.mainNode.rateBtn.onClick.Add(rateBtnEvent);

	}
	
	private void rateBtnEvent()
    {
		var rating = this.mainNode.adapterNode.mainNode.status.selectedIndex + 1;
		// Indices 0–2 give ratings 1–3 and the feedback alert. Indices 3–4 give 4–5, and an
		// unselected index −1 gives 0, and both of these open the review URL.
		if(rating < 4 && rating > 0)
        {
			string rateFeedbackTitle = Common.LocalizedStringForKey("rateFeedbackTitle", true);
			string rateFeedbackContent = Common.LocalizedStringForKey("rateFeedbackContent", true);
			string okTitle = Common.LocalizedStringForKey("OkTitle", true);
			SimpleAlertWindow feedbackAlert = new SimpleAlertWindow(rateFeedbackTitle, rateFeedbackContent, SimpleAlertWindowType.ConfirmBtn, gotoFeedback, null, okTitle);
			PopupManager.Instance.ShowWindow(feedbackAlert);
		}else
        {
			Application.OpenURL(CommonConfig.GetReviewUrl());
		}
		CloseAndDispose();
	}

	private void gotoFeedback()
    {
		string subject = string.Format(Common.LocalizedStringForKey("{0} feedback", true), Common.LocalizedStringForKey("AppName", true));
		string body = string.Format("");
		string footer = string.Format(Common.LocalizedStringForKey("version:{0}", true), Application.version);
		IAPManager.Instance.SendMail(subject, body, footer, Common.LocalizedStringForKey("OkTitle", true), Common.LocalizedStringForKey("CancelTitle", true), Common.LocalizedStringForKey("OkTitle", true));
	}
}
