/*
 * Keeps one persistent store object that starts Soomla with Assets and keeps ControlNivel.no_ads
 * in step with the no-ads purchase. Start subscribes to the init and purchase events before
 * Initialize, then checks the owned balance. ComprarAds starts a purchase only while no_ads is
 * false.
 */
using UnityEngine;
using Soomla;
using Soomla.Store;
using System.Collections.Generic;


public class Store : MonoBehaviour {
	static Store instance;
	public static List<VirtualGood> items;
	// Use this for initialization

	void Awake() {
		
		
		if (instance == null) {
			instance = this;
			DontDestroyOnLoad (this.gameObject);
		} else {
			Destroy (this.gameObject);
		}
		
		
		
	}

	void Start () {

		StoreEvents.OnSoomlaStoreInitialized += OnSoomlaStoreInitialized;
		StoreEvents.OnItemPurchased += OnItemPurchased;
		SoomlaStore.Initialize( new Assets() );

		
		CheckBuy ();

	}

	void CheckBuy(){

		if (StoreInventory.GetItemBalance (Assets.NO_ADS_LTVG.ItemId) >= 1) {

			ControlNivel.no_ads = true;
		}
	}


	public void OnSoomlaStoreInitialized() {
		
	
		items = StoreInfo.Goods;
	}

	public void OnItemPurchased(PurchasableVirtualItem pvi, string payload) {

				// Any purchased item sets no_ads, since the catalog holds only the no-ads good.
				ControlNivel.no_ads = true;

	}
		

	public void ComprarAds(){
		Debug.Log ("Comprar ads!");

		if (!ControlNivel.no_ads) {
			StoreInventory.BuyItem (Assets.NO_ADS_LTVG.ItemId);
		}
	}
}
