// Stand-in for the Soomla store: a billing stand-in that answers unpaid. A balance is 0 unless a
// test's own call gives the item, and BuyItem completes no purchase.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Soomla {
	public class CoreEvents : MonoBehaviour {
		void Awake() {
			DontDestroyOnLoad(gameObject);
		}
	}
}

namespace Soomla.Store {
	public class StoreEvents : MonoBehaviour {
		public static Action OnSoomlaStoreInitialized;
		public static Action<PurchasableVirtualItem, string> OnItemPurchased;

		void Awake() {
			DontDestroyOnLoad(gameObject);
		}
	}

	public interface IStoreAssets {
		int GetVersion();
		VirtualCurrency[] GetCurrencies();
		VirtualGood[] GetGoods();
		VirtualCurrencyPack[] GetCurrencyPacks();
		VirtualCategory[] GetCategories();
	}

	public class PurchaseWithMarket {
		public string ProductId;
		public double Price;
		public PurchaseWithMarket(string productId, double price) { ProductId = productId; Price = price; }
	}

	public class PurchasableVirtualItem {
		public string Name, Description, ItemId;
		public PurchaseWithMarket PurchaseType;
	}

	public class VirtualGood : PurchasableVirtualItem { }

	public class LifetimeVG : VirtualGood {
		public LifetimeVG(string name, string description, string itemId, PurchaseWithMarket purchaseType) {
			Name = name;
			Description = description;
			ItemId = itemId;
			PurchaseType = purchaseType;
		}
	}

	public class VirtualCurrency { }
	public class VirtualCurrencyPack { }
	public class VirtualCategory { }

	public static class StoreInfo {
		public static List<VirtualGood> Goods;
	}

	public static class SoomlaStore {
		public static void Initialize(IStoreAssets assets) {
			// Only the goods are read; the real store also registers currencies, packs and
			// categories.
			StoreInfo.Goods = new List<VirtualGood>(assets.GetGoods());
			Debug.Log("Soomla: store initialised with " + StoreInfo.Goods.Count + " goods");
			StoreEvents.OnSoomlaStoreInitialized?.Invoke();
		}
	}

	public static class StoreInventory {
		/// <summary>
		/// Balances are held in memory only; the real store keeps them on the device.
		/// </summary>
		static Dictionary<string, int> saldos = new Dictionary<string, int>();
		public static int GetItemBalance(string itemId) => saldos.TryGetValue(itemId, out int n) ? n : 0;
		// Only a test's own call gives an item.
		public static void GiveItem(string itemId, int cantidad) => saldos[itemId] = GetItemBalance(itemId) + cantidad;
		public static void BuyItem(string itemId) => Debug.Log("Soomla: market asked for " + itemId + ", unpaid, no purchase");
	}
}
