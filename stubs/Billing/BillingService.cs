// Stand-in for Google Play billing. It lists the products the game gives it with their price
// strings and answers every purchase unpaid: no money can be taken here. Only a test's own call to
// PayNextPurchase lets one purchase go through.
using System;
using System.Collections.Generic;

namespace Billing
{
	public static class BillingService
	{
		static readonly Dictionary<string, string> catalog = new Dictionary<string, string>();
		static bool payNext;
		/// <summary>Every purchase asked for, with its answer, oldest first.</summary>
		public static readonly List<string> purchases = new List<string>();

		public static void AddProduct(string productId, string price) { catalog[productId] = price; }
		/// <summary>The price string the store lists for a product, or null for one it does not sell.</summary>
		public static string Price(string productId) { catalog.TryGetValue(productId, out string p); return p; }

		/// <summary>Asks for a purchase; done is told whether it was paid.</summary>
		public static void Purchase(string productId, Action<bool> done)
		{
			bool paid = payNext && catalog.ContainsKey(productId);
			payNext = false;
			purchases.Add(productId + (paid ? " paid" : " unpaid"));
			done(paid);
		}

		/// <summary>For tests only: the next purchase is paid.</summary>
		public static void PayNextPurchase() { payNext = true; }
	}
}
