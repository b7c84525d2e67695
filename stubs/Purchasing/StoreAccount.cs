// Stand-in for Unity IAP (UnityEngine.Purchasing): the app store's record of what this user bought.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	/// <summary>
	/// Nothing is bought on this machine: every product answers unpaid unless a test's own call to
	/// <see cref="SetPurchased"/> says otherwise.
	/// </summary>
	public static class StoreAccount
	{
		private static readonly HashSet<string> _purchased = new HashSet<string>();

		/// <summary>Whether the store holds a receipt (a purchase or live subscription) for the product.</summary>
		public static bool HasReceipt(string productId)
		{
			return _purchased.Contains(productId);
		}

		/// <summary>Result.True while the product is a live subscription of this user.</summary>
		public static Result IsSubscribed(string productId)
		{
			return HasReceipt(productId) ? Result.True : Result.False;
		}

		/// <summary>
		/// Asks the store to restore earlier purchases; the callback gets whether the restore ran
		/// (true: it ran; restored products answer HasReceipt). Called on this call's frame.
		/// </summary>
		public static void RestoreTransactions(Action<bool> callback)
		{
			Debug.Log("Purchasing: restore transactions (" + _purchased.Count + " product(s) on record)");
			if (callback != null)
			{
				callback(true);
			}
		}

		/// <summary>For tests only: records or removes a purchase of the product.</summary>
		public static void SetPurchased(string productId, bool purchased)
		{
			if (purchased)
			{
				_purchased.Add(productId);
			}
			else
			{
				_purchased.Remove(productId);
			}
		}
	}
}
