// Stand-in for the OpenIAB in-app billing plug-in and its app store: a billing service these
// machines cannot reach. It answers unpaid; only a test's own call sets it to pay.
using System;

namespace OnePF
{
	public class Purchase
	{
		public string Sku { get; internal set; }
	}

	public static class OpenIABEventManager
	{
		public static event Action<Purchase> purchaseSucceededEvent;
		public static event Action<string> purchaseFailedEvent;

		internal static void Answer (string sku, bool paid)
		{
			if (paid)
				purchaseSucceededEvent?.Invoke (new Purchase { Sku = sku });
			else
				purchaseFailedEvent?.Invoke ("Purchase of " + sku + " was not paid");
		}
	}

	public static class OpenIAB
	{
		private static bool paying;

		/// <summary>For tests only: makes the store answer paid (true) or unpaid (false).</summary>
		public static void SetPayingForTests (bool pays)
		{
			paying = pays;
		}

		public static void purchaseProduct (string sku)
		{
			OpenIABEventManager.Answer (sku, paying);
		}
	}
}
