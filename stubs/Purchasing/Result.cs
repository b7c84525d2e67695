// Stand-in for Unity IAP (UnityEngine.Purchasing): a yes/no/unknown answer about a product.
namespace UnityEngine.Purchasing
{
	/// <summary>False comes first so that an unset value means "no".</summary>
	public enum Result
	{
		False,
		True,
		Unsupported
	}
}
