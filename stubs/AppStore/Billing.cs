// Stand-in for the App Store billing service. Its purchase sheet stays open for one second of game
// time, so it can be cancelled, then answers unpaid: a purchase fails and a restore finds nothing.
// Only a test's own call to setPaidForTest makes it answer paid.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace AppStore
{
	public class Product
	{
		public string productId;
		public string price;
	}

	public static class Billing
	{
		public static event Action<List<Product>> productsReceived;
		public static event Action<string> purchaseSucceeded;
		public static event Action<string, string> purchaseFailed;
		public static event Action<string> purchaseCancelled;
		public static event Action<List<string>> restoreFinished;

		/// <summary>The store's product configuration: product id and its price text.</summary>
		public static readonly Dictionary<string, string> catalogue = new Dictionary<string, string>();

		static bool paid;
		static readonly List<string> bought = new List<string>();
		static string pending;
		static float sheetOpenSeconds;
		const float SHEET_SECONDS = 1f;

		static Billing()
		{
			Engine.onUnload += () => { paid = false; bought.Clear(); pending = null; catalogue.Clear(); };
			Engine.onFrame += answer;
		}

		internal static void setPaidForTest(bool value) { paid = value; }

		public static void requestProducts(IEnumerable<string> productIds)
		{
			productsReceived?.Invoke(productIds.Where(catalogue.ContainsKey)
				.Select(id => new Product { productId = id, price = catalogue[id] }).ToList());
		}

		/// <summary>Opens the purchase sheet; the answer comes when it has been open a second.</summary>
		public static bool purchase(string productId)
		{
			if (pending != null) return false;
			pending = productId;
			sheetOpenSeconds = 0;
			return true;
		}

		public static bool cancel()
		{
			if (pending == null) return false;
			string id = pending;
			pending = null;
			purchaseCancelled?.Invoke(id);
			return true;
		}

		public static void restore()
		{
			restoreFinished?.Invoke(paid ? bought.ToList() : new List<string>());
		}

		static void answer()
		{
			if (pending == null) return;
			sheetOpenSeconds += Time.unscaledDeltaTime;
			if (sheetOpenSeconds < SHEET_SECONDS - 1e-4f) return;
			string id = pending;
			pending = null;
			if (paid && catalogue.ContainsKey(id))
			{
				bought.Add(id);
				purchaseSucceeded?.Invoke(id);
			}
			else purchaseFailed?.Invoke(id, "Payment not completed");
		}
	}
}
