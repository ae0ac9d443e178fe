/*
 * Wraps Google Play billing through the Prime31 GoogleIAB plugin. Static Purchase_ methods start a
 * purchase, and while enabled the instance listens for the plugin's events. Each completed or
 * already-owned purchase goes to the game server with its signature through
 * verifyReceiptForAndroid. Only a Success reply reaches updateDataOnInAppSuccess, which consumes
 * the product, credits gold or cash through ServerPreference and raises the static events that
 * screens subscribe to. Inventory queries fill Constants.InApp_PriceList with store prices and
 * also replay owned purchases through the same verification path, so restored or interrupted
 * purchases are granted the same way as new ones.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Prime31;
using System.Linq;

public class InAppHandler : MonoBehaviour
{
	//===========================Constants for InApp Items=================
	//Constanst to check whether to query
	public static bool ShouldQueryInventory = false;
	
	//Non Consumables
	public const string InAppID_AdRemoval = "tsb.noads";
	
	//Coins
	public const string InAppID_Coins1 = "srgems1"; public const int Coins1 = 15;
	public const string InAppID_Coins2 = "srgems2"; public const int Coins2 = 40;
	public const string InAppID_Coins3 = "srgems3"; public const int Coins3 = 80;
	public const string InAppID_Coins4 = "srgems4"; public const int Coins4 = 160;
	public const string InAppID_Coins5 = "srgems5"; public const int Coins5 = 250;
	public const string InAppID_Coins6 = "srgems6"; public const int Coins6 = 450;
	public const string InAppID_Coins7 = "srgems7"; public const int Coins7 = 700;
	public const string InAppID_Coins8 = "srgems8"; public const int Coins8 = 1000;

	//Cash
	public const string InAppID_Cash1 = "srgold1";  public const int Cash1 = 2070;
	public const string InAppID_Cash2 = "srgold2";  public const int Cash2 = 5520;
	public const string InAppID_Cash3 = "srgold3";  public const int Cash3 = 11040;
	public const string InAppID_Cash4 = "srgold4";  public const int Cash4 = 22080;
	public const string InAppID_Cash5 = "srgold5";  public const int Cash5 = 34500;
	public const string InAppID_Cash6 = "srgold6";  public const int Cash6 = 62100;
	public const string InAppID_Cash7 = "srgold7";  public const int Cash7 = 96600;
	public const string InAppID_Cash8 = "srgold8";  public const int Cash8 = 138000;
	//===========================Constants End=================
	
	private bool doneInit;
	private bool shownOnce;

	/// <summary>
	/// Static, so the flag is shared by every instance and survives scene loads. It is set when ad
	/// removal is verified and checked before a failed inventory query is reported.
	/// </summary>
	public static bool areAdsDisabled = false;

	/// <summary>
	/// Events with an empty default delegate can be invoked without checking for subscribers.
	/// InAppCompleted and InAppCanceled are reset after firing, so their listeners hear only one
	/// outcome and must subscribe again for the next purchase.
	/// </summary>
	public static event System.Action<bool> AdStatusRecieved = delegate { };
	public static event System.Action<int> CashPurchased = delegate { };
	public static event System.Action InAppCanceled = delegate { };
	public static event System.Action InAppCompleted = delegate { };
	/// <summary>
	/// Unlike the events above, these two start null, so any code raising them must check for
	/// subscribers first.
	/// </summary>
	public static event System.Action ContinuePurchased;
	public static event System.Action AirstrikePurchased;

	public void Start()
	{
		// Keeping the object across scene loads keeps the billing listeners attached for purchases
		// that finish after a scene change.
		DontDestroyOnLoad(this);
		initialize();
	}

	/// <summary>
	/// Process-wide guard, so the plugin is initialized once even though both this handler and
	/// InAppScreenHandler call initialize.
	/// </summary>
	static bool initialized = false;

	public static void initialize()
	{
		if(!initialized)
		{
			//android Intialize
			string key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
			GoogleIAB.init(key);

			initialized = true;
		}else
		{
		}
	}


	/// <summary>
	/// Each subscription is paired with a removal in OnDisable, so a disabled or destroyed handler
	/// leaves no callbacks on the static plugin events.
	/// </summary>
	void OnEnable()
	{
		// Listen to all impartant events
		GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		GoogleIABManager.purchaseCompleteAwaitingVerificationEvent += purchaseCompleteAwaitingVerificationEvent;
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
	}

	void AdStatus(bool status)
	{
		print("Ad Status = " + status);
	}
	void OnDisable()
	{
		// Remove all event handlers
		GoogleIABManager.billingSupportedEvent -= billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent -= billingNotSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
		GoogleIABManager.purchaseCompleteAwaitingVerificationEvent -= purchaseCompleteAwaitingVerificationEvent;
		GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
	}

	#region Android Code

	void OnDestroy()
	{
	}

	void itemDataRequestFailedEvent()
	{
	}
	
	
	void purchaseUpdatesRequestFailedEvent()
	{
	}
	
	
	void onSdkAvailableEvent( bool isTestMode )
	{
	}
	
	
	void onGetUserIdResponseEvent( string userId )
	{
	}


	/// <summary>
	/// Billing support triggers the first inventory query. The list holds the sixteen coin and cash
	/// IDs, so prices and pending purchases are fetched for those packs.
	/// </summary>
	private void billingSupportedEvent()
	{
		ShouldQueryInventory = true;
		GoogleIAB.queryInventory(new string[]
		{InAppID_Coins1,InAppID_Coins2,InAppID_Coins3,InAppID_Coins4,InAppID_Coins5,InAppID_Coins6,
			InAppID_Coins7,InAppID_Coins8,InAppID_Cash1,InAppID_Cash2,InAppID_Cash3,InAppID_Cash4,
			InAppID_Cash5,InAppID_Cash6,InAppID_Cash7,InAppID_Cash8});
	}


	private void billingNotSupportedEvent(string error)
	{
	}

	private void purchaseSucceededEvent(GooglePurchase purchase)
	{
	}

	/// <summary>
	/// Stores each returned SKU's display price under its product ID, overwriting older entries.
	/// Then every owned purchase is sent back through server verification, so a consumable bought
	/// earlier but not yet consumed is granted and consumed here. Empty lists leave the price table
	/// unchanged.
	/// </summary>
	private void queryInventorySucceededEvent(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
	{
        for (int i = 0; i < skus.Count; i++)
		{
			Constants.InApp_PriceList[skus[i].productId] = skus[i].price;
		}
		Prime31.Utils.logObject(purchases);
		Prime31.Utils.logObject(skus);

		for (int i = 0; i < purchases.Count; i++)
		{
            GooglePurchase temp = purchases[i];
			verifyReceiptForAndroid(temp.originalJson,temp.signature);
		}

		if(!areAdsDisabled)
		{
		}
	}


    void queryInventoryFailedEvent(string error)
	{
		// Reports ads as still enabled, so listeners receive an ad state even when ownership could
		// not be read.
		if(!areAdsDisabled)
		{
			AdStatusRecieved.Invoke(false);
		}
	}

	/// <summary>
	/// The plugin supplies the raw purchase JSON and its signature. Nothing is credited on this
	/// event; crediting waits for the server check.
	/// </summary>
	private void purchaseCompleteAwaitingVerificationEvent(string purchaseData, string signature)
	{
		verifyReceiptForAndroid(purchaseData,signature);
	}

	/// <summary>
	/// The server reply carries the SKU to grant, so the item credited comes from the verified
	/// response, not from the request. Any non-Success code is only logged and grants nothing.
	/// </summary>
	public void verifyReceiptForAndroid(string purchaseData, string signature)
	{
		ServerCallHandler.VerifyInappPurchase(this,purchaseData,signature,(ServerConstants.ResponceStatusCodes code,string msg,string sku)=>{
			switch(code)
			{
			case ServerConstants.ResponceStatusCodes.Success:
				ServerCallHandler.PrintMessageInLog("Verification Success: " + msg);
				updateDataOnInAppSuccess(sku);
				break;
			default:
				ServerCallHandler.PrintMessageInLog("Verification Failed: " + msg);
				break;
			}
		});
	}

	/// <summary>
	/// Completion listeners fire and are cleared before the SKU is matched against each known ID,
	/// and an unknown SKU grants nothing. Each consumable is consumed before it is credited so the
	/// store allows buying it again. Ad removal instead sets the static flag and logs a design
	/// event tagged with the current level, for example Level5:RemoveAds:Success.
	/// </summary>
	void updateDataOnInAppSuccess(string purchase)
	{
		int mLevel = PreferenceManager.getLevelNumber();
		string levelString = mLevel.ToString();
		InAppCompleted.Invoke();
		InAppCompleted = delegate{};

       
		if (purchase.Equals(InAppID_AdRemoval))
		{
			AdStatusRecieved.Invoke(true);
			areAdsDisabled=true;
			SingeltonBase<GAManager>.Instance.LogDesignEvent("Level"+levelString+":RemoveAds:Success");
		}
		//Coins
		else if (purchase.Equals(InAppID_Coins1))
		{
            GoogleIAB.consumeProduct(InAppID_Coins1);
            ServerPreference.AddGold(Coins1);
            CashPurchased.Invoke(Coins1);
        }
        else if (purchase.Equals(InAppID_Coins2))
		{
            GoogleIAB.consumeProduct(InAppID_Coins2);
            ServerPreference.AddGold(Coins2);
            CashPurchased.Invoke(Coins2);
        }
        else if (purchase.Equals(InAppID_Coins3))
		{
            GoogleIAB.consumeProduct(InAppID_Coins3);
            ServerPreference.AddGold(Coins3);
            CashPurchased.Invoke(Coins3);
        }
        else if (purchase.Equals(InAppID_Coins4))
		{
            GoogleIAB.consumeProduct(InAppID_Coins4);
            ServerPreference.AddGold(Coins4);
            CashPurchased.Invoke(Coins4);
        }

        else if (purchase.Equals(InAppID_Coins5))
		{
            GoogleIAB.consumeProduct(InAppID_Coins5);
            ServerPreference.AddGold(Coins5);
            CashPurchased.Invoke(Coins5);
        }

        else if (purchase.Equals(InAppID_Coins6))
		{
            GoogleIAB.consumeProduct(InAppID_Coins6);
            ServerPreference.AddGold(Coins6);
            CashPurchased.Invoke(Coins6);
        }

        else if (purchase.Equals(InAppID_Coins7))
		{
            GoogleIAB.consumeProduct(InAppID_Coins7);
            ServerPreference.AddGold(Coins7);
            CashPurchased.Invoke(Coins7);
        }
        else if (purchase.Equals(InAppID_Coins8))
		{
            GoogleIAB.consumeProduct(InAppID_Coins8);
            ServerPreference.AddGold(Coins8);
            CashPurchased.Invoke(Coins8);
        }

		//Cash
		else if (purchase.Equals(InAppID_Cash1))
        {
            GoogleIAB.consumeProduct(InAppID_Cash1);
            ServerPreference.AddCash(Cash1);
            CashPurchased.Invoke(Cash1);
        }

        else if (purchase.Equals(InAppID_Cash2))
		{
            GoogleIAB.consumeProduct(InAppID_Cash2);
            ServerPreference.AddCash(Cash2);
            CashPurchased.Invoke(Cash2);
        }
        else if (purchase.Equals(InAppID_Cash3))
		{
            GoogleIAB.consumeProduct(InAppID_Cash3);
            ServerPreference.AddCash(Cash3);
            CashPurchased.Invoke(Cash3);
        }
        else if (purchase.Equals(InAppID_Cash4))
		{
            GoogleIAB.consumeProduct(InAppID_Cash4);
            ServerPreference.AddCash(Cash4);
            CashPurchased.Invoke(Cash4);
        }

        else if (purchase.Equals(InAppID_Cash5))
		{
            GoogleIAB.consumeProduct(InAppID_Cash5);
            ServerPreference.AddCash(Cash5);
            CashPurchased.Invoke(Cash5);
        }

        else if (purchase.Equals(InAppID_Cash6))
		{
            GoogleIAB.consumeProduct(InAppID_Cash6);
            ServerPreference.AddCash(Cash6);
            CashPurchased.Invoke(Cash6);
        }

        else if (purchase.Equals(InAppID_Cash7))
		{
            GoogleIAB.consumeProduct(InAppID_Cash7);
            ServerPreference.AddCash(Cash7);
            CashPurchased.Invoke(Cash7);
        }
        else if (purchase.Equals(InAppID_Cash8))
		{
            GoogleIAB.consumeProduct(InAppID_Cash8);
            ServerPreference.AddCash(Cash8);
            CashPurchased.Invoke(Cash8);
        }
	}

	/// <summary>
	/// An already-owned error means the store still holds this product. Rather than reporting a
	/// cancel, the code queries inventory again, which routes that purchase through verification
	/// and grants it. Any other failure fires the cancel listeners once and then clears them.
	/// </summary>
	private void purchaseFailedEvent(string error, int errorCode)
	{
		if(error.Contains("Item Already Owned"))
		{
			GoogleIAB.queryInventory(new string[]{
				InAppID_AdRemoval,	
				InAppID_Coins1,InAppID_Coins2,InAppID_Coins3,InAppID_Coins4,InAppID_Coins5,
				InAppID_Coins6,InAppID_Coins7,InAppID_Coins8,InAppID_Cash1,InAppID_Cash2,InAppID_Cash3,InAppID_Cash4,
				InAppID_Cash5,InAppID_Cash6,InAppID_Cash7,InAppID_Cash8
			});
		}else
		{
			InAppCanceled.Invoke();
			InAppCanceled = delegate {};
		}
	}

    void consumePurchaseSucceededEvent(GooglePurchase purchase)
    {
    }


    void consumePurchaseFailedEvent(string error)
    {
    }
	#endregion


	#region Purchase Methods

	/// <summary>
	/// These methods only start the store flow. The result arrives later through the plugin events
	/// handled above.
	/// </summary>
	public static void Purchase_AdRemoval()
	{
		GoogleIAB.purchaseProduct(InAppID_AdRemoval);
	}

	//Cash
	public static void Purchase_Cash1()
	{
		GoogleIAB.purchaseProduct(InAppID_Cash1);
	}

	public static void Purchase_Cash2()
	{
		GoogleIAB.purchaseProduct(InAppID_Cash2);
	}

	public static void Purchase_Cash3()
	{
		GoogleIAB.purchaseProduct(InAppID_Cash3);
	}

	public static void Purchase_Cash4()
	{
		GoogleIAB.purchaseProduct(InAppID_Cash4);
	}

	public static void Purchase_Cash5()
	{
		GoogleIAB.purchaseProduct(InAppID_Cash5);
	}

	public static void Purchase_Cash6()
	{
		GoogleIAB.purchaseProduct(InAppID_Cash6);
	}

	public static void Purchase_Cash7()
	{
		GoogleIAB.purchaseProduct(InAppID_Cash7);
	}

	public static void Purchase_Cash8()
	{
		GoogleIAB.purchaseProduct(InAppID_Cash8);
	}

	//Coins
	public static void Purchase_Coins1()
	{
		GoogleIAB.purchaseProduct(InAppID_Coins1);
	}

	public static void Purchase_Coins2()
	{
		GoogleIAB.purchaseProduct(InAppID_Coins2);
	}
	public static void Purchase_Coins3()
	{
		GoogleIAB.purchaseProduct(InAppID_Coins3);
	}
	public static void Purchase_Coins4()
	{
		GoogleIAB.purchaseProduct(InAppID_Coins4);
	}
	public static void Purchase_Coins5()
	{
		GoogleIAB.purchaseProduct(InAppID_Coins5);
	}

	public static void Purchase_Coins6()
	{
		GoogleIAB.purchaseProduct(InAppID_Coins6);
	}

	public static void Purchase_Coins7()
	{
		GoogleIAB.purchaseProduct(InAppID_Coins7);
	}

	public static void Purchase_Coins8()
	{
		GoogleIAB.purchaseProduct(InAppID_Coins8);
	}

	#endregion



	/// <summary>
	/// Unlike the billing-supported query, this list includes the ad removal ID, so an owned ad
	/// removal is verified again and restores the ad-free state.
	/// </summary>
	public static void RestorePurchases()
	{
		GoogleIAB.queryInventory(new string[]
		{InAppID_AdRemoval,InAppID_Coins1,InAppID_Coins2,InAppID_Coins3,InAppID_Coins4,InAppID_Coins5,InAppID_Coins6,
			InAppID_Coins7,InAppID_Coins8,InAppID_Cash1,InAppID_Cash2,InAppID_Cash3,InAppID_Cash4,
			InAppID_Cash5,InAppID_Cash6,InAppID_Cash7,InAppID_Cash8});
	}

	/// <summary>
	/// Credits nothing itself. It only sets the ad flag or reports amounts, and it matches just the
	/// first four coin and cash packs.
	/// </summary>
	private void purchaseSuccessfulEvent_iOS(string productID)
	{

		if( productID.Equals(InAppID_AdRemoval))
		{
			AdStatusRecieved.Invoke(true);
			areAdsDisabled=true;
		}else if (productID.Equals(InAppID_Coins1))
		{
			CashPurchased.Invoke(Coins1);
		}else if (productID.Equals(InAppID_Coins2))
		{
			CashPurchased.Invoke(Coins2);
		}
		else if(productID.Equals(InAppID_Coins3))
		{
			CashPurchased.Invoke(Coins3);
		}
		else if(productID.Equals(InAppID_Coins4))
		{
			CashPurchased.Invoke(Coins4);
		}
		else if (productID.Equals(InAppID_Cash1))
		{
			CashPurchased.Invoke(Cash1);
		}else if (productID.Equals(InAppID_Cash2))
		{
			CashPurchased.Invoke(Cash2);
		}
		else if(productID.Equals(InAppID_Cash3))
		{
			CashPurchased.Invoke(Cash3);
		}
		else if(productID.Equals(InAppID_Cash4))
		{
			CashPurchased.Invoke(Cash4);
		}
	}


	 private void purchaseFailureEvent_iOS(string productID)
	{
	}
}
