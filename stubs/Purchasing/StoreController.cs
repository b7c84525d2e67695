// Stand-in for Unity IAP (UnityEngine.Purchasing): the platform store's account. It answers
// "unpaid": nothing is bought unless a test's own call (SetPurchased) records a purchase.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	public class StoreController
	{
		public static readonly StoreController Instance = new StoreController();

		private readonly List<Product> _purchased = new List<Product>();

		/// <summary>
		/// The products this account has bought, each with its receipt.
		/// </summary>
		public Product[] all
		{
			get { return _purchased.ToArray(); }
		}

		/// <summary>
		/// Asks the store to deliver the account's purchases again; the callback gets whether the
		/// store answered (it always does here), after the delivered products are logged.
		/// </summary>
		public void RestoreTransactions(Action<bool> callback)
		{
			foreach (Product product in _purchased)
			{
				Debug.Log("store: restored " + product.id + " (" + product.transactionID + ")");
			}
			if (callback != null)
			{
				callback(true);
			}
		}

		/// <summary>
		/// Test entry point: the account's purchases become exactly these products (none = unpaid).
		/// </summary>
		public static void SetPurchased(params string[] productIds)
		{
			Instance._purchased.Clear();
			foreach (string id in productIds)
			{
				Instance._purchased.Add(new Product { id = id, transactionID = Guid.NewGuid().ToString("N") });
			}
		}
	}
}
