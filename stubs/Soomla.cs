// Stand-in for the Soomla store (in-app billing): the types SoomlaFoo and SoomlaTest use. It answers
// unpaid: nothing here completes a purchase; only a test's own call fires a purchase event.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Soomla.Store {

	public interface IStoreAssets {
		int GetVersion();
		VirtualCurrency[] GetCurrencies();
		VirtualCurrencyPack[] GetCurrencyPacks();
		VirtualCategory[] GetCategories();
		VirtualGood[] GetGoods();
	}

	public class VirtualCurrency { }
	public class VirtualCurrencyPack { }
	public class VirtualCategory { }

	public class MarketItem {
		public enum Consumable { CONSUMABLE }
		/// <summary>
		/// Ignores its product id, kind and price, which Soomla's MarketItem keeps for the billing
		/// service.
		/// </summary>
		public MarketItem(string productId, Consumable consumable, double price) { }
	}

	public class PurchaseWithMarket {
		public PurchaseWithMarket(MarketItem marketItem) { }
	}

	public class PurchasableVirtualItem {
		public string ItemId;
		/// <summary>
		/// Keeps only the item id. The name, description and way of payment are dropped.
		/// </summary>
		public PurchasableVirtualItem(string name, string description, string itemId, PurchaseWithMarket purchaseType) { ItemId = itemId; }
	}

	public class VirtualGood : PurchasableVirtualItem {
		public VirtualGood(string name, string description, string itemId, PurchaseWithMarket purchaseType) : base(name, description, itemId, purchaseType) { }
	}

	public class LifetimeVG : VirtualGood {
		public LifetimeVG(string name, string description, string itemId, PurchaseWithMarket purchaseType) : base(name, description, itemId, purchaseType) { }
	}

	public class SingleUseVG : VirtualGood {
		public SingleUseVG(string name, string description, string itemId, PurchaseWithMarket purchaseType) : base(name, description, itemId, purchaseType) { }
	}

	public static class SoomlaStore {
		static VirtualGood[] goods = new VirtualGood[0];
		/// <summary>
		/// Only stores the goods and logs their count. Nothing connects to a billing service, as
		/// Soomla's Initialize does.
		/// </summary>
		public static void Initialize(IStoreAssets assets) {
			goods = assets.GetGoods();
			Debug.Log("SoomlaStore initialized with " + goods.Length + " goods");
		}
	}

	public static class StoreEvents {
		public static Action<PurchasableVirtualItem> OnMarketPurchaseStarted;
		public static Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase;
		public static Action<PurchasableVirtualItem> OnItemPurchaseStarted;
		public static Action<PurchasableVirtualItem, string> OnItemPurchased;
		public static Action<string> OnUnexpectedErrorInStore;
	}
}
