// Stand-in for Unity IAP (UnityEngine.Purchasing): a product the store has sold to this account.

namespace UnityEngine.Purchasing
{
	public class Product
	{
		public string id;
		public string transactionID;

		public bool hasReceipt
		{
			get { return !string.IsNullOrEmpty(transactionID); }
		}
	}
}
