/*
 * Initializes the Soomla store from the product IDs set on this component and subscribes handlers
 * to its purchase events. Completed market purchases are matched by their position in purchaseIDs:
 * position 0 turns off ads, and positions 1 to 4 add 200, 300, 500 or 1000 straight to the stored
 * "Balacne" value. The other handlers only log and append to storeLog. SoomlaTest supplies the
 * store assets as one virtual good per ID, with no currencies, packs or categories.
 */
using UnityEngine;
using Soomla.Store;
using System.Collections.Generic;
using Soomla;
using UnityEngine.UI;

public class SoomlaFoo : MonoBehaviour {
	
	/// <summary>
	/// Order matters: OnMarketPurchase compares against indexes 0 to 4 in turn, so the array needs
	/// at least five entries.
	/// </summary>
	public string[] purchaseIDs;
	
	
	/// <summary>
	/// Grows by concatenation with no separator between events.
	/// </summary>
	string storeLog = "<nothing>";
	
	// Use this for initialization
	void Start () {
		
		Debug.Log("Initialize Soomla Foo Purchase Items No-"+purchaseIDs.Length);
		
		SoomlaStore.Initialize(new SoomlaTest(purchaseIDs));
		
		StoreEvents.OnMarketPurchaseStarted += OnMarketPurchaseStarted;
		
		StoreEvents.OnMarketPurchase += OnMarketPurchase;
		
		StoreEvents.OnItemPurchaseStarted += OnItemPurchaseStarted;
		
		StoreEvents.OnItemPurchased += OnItemPurchased;
		
		StoreEvents.OnUnexpectedErrorInStore += OnUnexpectedErrorInStore;
		
		
		
	}
	
	public void OnMarketPurchaseStarted(PurchasableVirtualItem pvi) {
		
		UnityEngine.Debug.Log("OnMarketPurchaseStarted: " + pvi.ItemId);
		
		storeLog += "OnMarketPurchaseStarted: " + pvi.ItemId;
		
	}
	
	
	
	public void OnItemPurchaseStarted(PurchasableVirtualItem pvi) {
		
		UnityEngine.Debug.Log("OnItemPurchaseStarted: " + pvi.ItemId);
		
		storeLog += "OnItemPurchaseStarted: " + pvi.ItemId;
		
	}
	
	
	
	public void OnMarketPurchase(PurchasableVirtualItem pvi, string item, Dictionary<string, string> parameters) {
		
		UnityEngine.Debug.Log("OnMarketPurchase: " + pvi.ItemId);
		
		if(pvi.ItemId==purchaseIDs[0])
		{
			remove_ads();
			UnityEngine.Debug.Log("Test Purchased Successfully !");
		}
		else if (pvi.ItemId==purchaseIDs[1])
		{
			// Credits go to PlayerPrefs, not GameManager.BalanceAmount; the selection screens pick
			// them up when their Start reloads the key.
			PlayerPrefs.SetInt("Balacne",(PlayerPrefs.GetInt("Balacne")+200));
			UnityEngine.Debug.Log("Test Purchased Successfully !");
		}
		else if(pvi.ItemId==purchaseIDs[2])
		{
			PlayerPrefs.SetInt("Balacne",(PlayerPrefs.GetInt("Balacne")+300));
			UnityEngine.Debug.Log("Test Purchased Successfully !");
		}
		else if(pvi.ItemId==purchaseIDs[3])
		{
			PlayerPrefs.SetInt("Balacne",(PlayerPrefs.GetInt("Balacne")+500));
			UnityEngine.Debug.Log("Test Purchased Successfully !");
		}
		else if(pvi.ItemId==purchaseIDs[4])
		{
			PlayerPrefs.SetInt("Balacne",(PlayerPrefs.GetInt("Balacne")+1000));	
			UnityEngine.Debug.Log("Test Purchased Successfully !");
		
		}
		
		storeLog += "OnMarketPurchase: " + pvi.ItemId;
	}
	
	
	public void OnItemPurchased(PurchasableVirtualItem pvi, string item) {
		
		UnityEngine.Debug.Log("OnItemPurchased: " + pvi.ItemId);
		
		storeLog += "OnItemPurchased: " + pvi.ItemId;
		
	}
	
	
	public void OnStoreControllerInitialized() {
		
		Debug.Log("OnStoreControllerInitialized");
		
		storeLog += "OnStoreControllerInitialized";
		
	}
	
	public void OnUnexpectedErrorInStore(string err) {
		
		UnityEngine.Debug.Log("OnUnexpectedErrorInStore" + err);
		
		storeLog += "OnUnexpectedErrorInStore" + err;
		
	}
	
	/// <summary>
	/// Hides the banner and sets the flag only once; later calls find the flag true and do nothing.
	/// Both selection screens read this flag in Start.
	/// </summary>
	public void remove_ads()
	{
		
		if(!PlayerPrefsX.GetBool("camelracing_unlock_remove_ads")){
		
		GSSdk.Instance.HideBanner();
			PlayerPrefsX.SetBool("camelracing_unlock_remove_ads",true);
		}
		
		}
	
	
	
	}
	

namespace Soomla{
public class SoomlaTest : IStoreAssets {

	
/// <summary>
/// Static and replaced each time the constructor runs, so GetGoods returns the goods from the
/// latest construction.
/// </summary>
public static VirtualGood[] goods;
	
	
public SoomlaTest(string[] purchases){
		
		
		goods=new VirtualGood[purchases.Length];
		
		for(int i=0;i<purchases.Length;i++)
		{
			
			
			
			// IDs containing "remove_ads" become lifetime goods and all others single-use goods,
			// each bought through a market item whose ID equals the good's own ID.
			if(purchases[i].Contains("remove_ads"))
			{
				
				goods[i]= new LifetimeVG("No Ads","Test purchase of MANAGED item.",purchases[i],new PurchaseWithMarket(new MarketItem(purchases[i], MarketItem.Consumable.CONSUMABLE, 0.99)));
			
			}
			
			else
			{
		
		
		goods[i]= new SingleUseVG("No Ads","Test purchase of MANAGED item.",purchases[i],new PurchaseWithMarket(new MarketItem(purchases[i], MarketItem.Consumable.CONSUMABLE, 0.99))); 
			}
			Debug.Log("purchaseID:"+purchases[i]);
		}
		
		Debug.Log("Constructor Ends ..!");
		
		Debug.Log("Soomla Test Num of Purchase items in Goods Array- "+goods.Length);
		
	}

	/// <summary>
	/// The asset version is fixed at 0, and the currency, pack and category getters each return a
	/// new empty array.
	/// </summary>
	public int GetVersion() { return 0;} 

	public VirtualCurrency[] GetCurrencies() { return new VirtualCurrency[0];}

	public VirtualCurrencyPack[] GetCurrencyPacks() { return new VirtualCurrencyPack[0];}

	public VirtualCategory[] GetCategories() { return new VirtualCategory[0];}

	public VirtualGood[] GetGoods() {
		
		Debug.Log("Get Goods call !");
		return goods;
		}

}

}
