// Stand-in for the OpenIAB billing plug-in (OnePF): connecting always works, the inventory lists SKU details
// for the SKUs asked about (no store is reached, so the price shown is the SKU itself), and every purchase is
// answered unpaid (failed) unless a test sets OpenIAB.isPaidForTests. It makes no key and no receipt.
using System;
using System.Collections.Generic;

namespace OnePF
{
	public class SkuDetails
	{
		public string Sku { get; private set; }
		public string Price { get; private set; }

		internal SkuDetails(string sku)
		{
			Sku = sku;
			Price = sku;
		}
	}

	public class Inventory
	{
		internal readonly Dictionary<string, SkuDetails> skuDetails = new Dictionary<string, SkuDetails>();

		/// <summary>
		/// Null for a SKU that was not asked about.
		/// </summary>
		public SkuDetails GetSkuDetails(string sku)
		{
			SkuDetails details;
			skuDetails.TryGetValue(sku, out details);
			return details;
		}
	}

	public class Purchase
	{
		public string Sku { get; private set; }
		public string DeveloperPayload { get; private set; }

		internal Purchase(string sku, string developerPayload)
		{
			Sku = sku;
			DeveloperPayload = developerPayload;
		}
	}

	public static class OpenIAB
	{
		/// <summary>
		/// For tests only: true answers purchases paid. Nothing in the game or the player sets it.
		/// </summary>
		public static bool isPaidForTests = false;

		/// <summary>
		/// SKUs bought and not consumed; buying one again fails.
		/// </summary>
		static readonly HashSet<string> owned = new HashSet<string>();

		public static void init(Action onBillingSupported)
		{
			onBillingSupported();
		}

		public static void queryInventory(string[] skus, Action<Inventory> onSucceeded)
		{
			var inventory = new Inventory();
			foreach (var sku in skus)
				inventory.skuDetails[sku] = new SkuDetails(sku);
			onSucceeded(inventory);
		}

		public static void purchaseProduct(string sku, string developerPayload, Action<Purchase> onSucceeded, Action<string> onFailed)
		{
			if (!isPaidForTests)
			{
				onFailed("The purchase was cancelled: nothing was paid.");
				return;
			}
			if (!owned.Add(sku))
			{
				onFailed("The item is already owned.");
				return;
			}
			onSucceeded(new Purchase(sku, developerPayload));
		}

		public static void consumeProduct(Purchase purchase)
		{
			owned.Remove(purchase.Sku);
		}
	}
}
