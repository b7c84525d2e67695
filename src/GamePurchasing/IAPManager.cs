using System;
using UnityEngine;
using UnityEngine.Purchasing;

namespace GamePurchasing
{
	/// <summary>
	/// The game's side of the app store: restoring what the account bought, and the support mail.
	/// </summary>
	public class IAPManager
	{
		private static IAPManager _instance;

		public static IAPManager Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new IAPManager();
				}
				return _instance;
			}
		}

		/// <summary>
		/// The game's subscription on the app store.
		/// </summary>
		public const string SubscriptionProductId = "subscription";

		/// <summary>
		/// A restore is needed when the store holds a receipt for the subscription.
		/// </summary>
		public bool NeedRestoreButton()
		{
			return StoreAccount.HasReceipt(SubscriptionProductId);
		}

		public void RestorePurchasedProducts(Action<bool> callback)
		{
			StoreAccount.RestoreTransactions((bool success) =>
			{
				Debug.Log("RestorePurchasedProducts " + success + ", subscribed: " + StoreAccount.IsSubscribed(SubscriptionProductId));
				if (callback != null)
				{
					callback(success);
				}
			});
		}

		/// <summary>
		/// Hands the mail (the footer below the body) to the platform's mail composer.
		/// </summary>
		public void SendMail(string subject, string body, string footer, string okTitle, string cancelTitle, string title)
		{
			MailComposer.Compose(subject, body + "\n\n" + footer, okTitle, cancelTitle, title);
		}
	}
}
