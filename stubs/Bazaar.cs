// Stand-in for the app store's in-app billing (BazaarPlugin). It reaches no store and answers unpaid:
// every purchase fails, unless a test's own call has set it to pay.
using System;

namespace BazaarPlugin
{
	public static class BazaarIAB
	{
		static bool pays;
		public static event Action<string> purchaseSucceeded;
		public static event Action<string> purchaseFailed;

		public static void setPaysForTest(bool value) { pays = value; }

		public static void purchaseProduct(string sku)
		{
			if (pays) purchaseSucceeded?.Invoke(sku);
			else purchaseFailed?.Invoke("purchase was not paid");
		}
	}
}
