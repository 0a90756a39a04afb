/*
 * Describes the catalog that Store passes to SoomlaStore.Initialize. It holds no currencies, packs
 * or categories, and one lifetime good bought through a market product for 0.99. Store reads
 * NO_ADS_LTVG.ItemId both to check the balance and to buy it.
 */
using UnityEngine;
using Soomla;
using Soomla.Store;


public class Assets : IStoreAssets
{

	public const string NO_ADS_LIFETIME_PRODUCT_ID = "no_ads_product";

	public static VirtualGood NO_ADS_LTVG = new LifetimeVG (
		"No Ads","No More Ads!", "no_ads",
		new PurchaseWithMarket(NO_ADS_LIFETIME_PRODUCT_ID, 0.99));




	public int GetVersion() {
		return 1;
	}

	public VirtualCurrency[] GetCurrencies() {
		return new VirtualCurrency[]{
		};
	}

	public VirtualGood[] GetGoods() {
		return new VirtualGood[]{
			NO_ADS_LTVG

		};
	}

	public VirtualCurrencyPack[] GetCurrencyPacks() {
		return new VirtualCurrencyPack[]{
		};
	}

	public VirtualCategory[] GetCategories() {
		return new VirtualCategory[]{
		};
	}
}
