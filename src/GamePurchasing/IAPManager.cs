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
		/// A restore is needed when the store holds a receipt for something this account bought.
		/// </summary>
		public bool NeedRestoreButton()
		{
			foreach (Product product in StoreController.Instance.all)
			{
				if (product.hasReceipt)
				{
					return true;
				}
			}
			return false;
		}

		public void RestorePurchasedProducts(Action<bool> callback)
		{
			StoreController.Instance.RestoreTransactions((bool success) =>
			{
				Debug.Log("RestorePurchasedProducts " + success);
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
