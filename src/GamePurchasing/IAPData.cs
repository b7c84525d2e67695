using UnityEngine.Purchasing;

namespace GamePurchasing
{
	/// <summary>
	/// One purchase as the tracking calls report it.
	/// </summary>
	public class IAPData
	{
		public string storeProductID;
		public string transactionID;
		public decimal price;
		public string currency;
		public Result isFreeTrial;
	}
}
