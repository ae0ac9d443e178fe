/*
 * Drives the store screen. It shows either the coin or the cash panel based on
 * Constants.CashSelected, listens to InAppHandler while enabled to refresh the balance labels and
 * hide ads, and starts purchases from the offer buttons.
 */
using UnityEngine;

public class InAppScreenHandler : MonoBehaviour {

	public TextMesh coinCurrency;
	public TextMesh cashCurrency;
	public GameObject CoinsPanel;
	public GameObject CashPanel;
	// Use this for initialization
	void Start () 
	{
		InAppHandler.initialize();
		reloadCash();
	}
	
	void OnEnable()
	{
		Debug.Log (Constants.CashSelected);
		// After this exactly one panel is active, chosen from the flag at the moment the screen is
		// enabled.
		if(Constants.CashSelected)
		{
			CashPanel.SetActive(true);
			CoinsPanel.SetActive(false);
		}else
		{
			CoinsPanel.SetActive(true);
			CashPanel.SetActive(false);
		}

		LeanTween.moveLocalY(gameObject,20f,1f).setEase(LeanTweenType.easeInBack);
		// Listeners are added here and removed in OnDisable, so a hidden store never updates its
		// labels.
		InAppHandler.AdStatusRecieved += AdStatus;
		InAppHandler.CashPurchased += updateCash;
	}

	void OnDisable()
	{
		InAppHandler.AdStatusRecieved -= AdStatus;
		InAppHandler.CashPurchased -= updateCash;
	}

	/// <summary>
	/// The amount is only printed. The labels are reread from Constants, so they show whatever
	/// balance the credit step stored.
	/// </summary>
	void updateCash(int c)
	{
		print("Coins bought" + c);
		reloadCash();
	}

	void reloadCash()
	{
		coinCurrency.text = "" +Constants.getPlayerCoins();
		cashCurrency.text = "" +Constants.getPlayerCash();
	}

	#region Listeners

	/// <summary>
	/// Only a true status acts: it persists the ad-free setting and hides the banner.
	/// </summary>
	void AdStatus(bool status)
	{
		print("Ad Status = " + status);
		if(status)
		{
			PreferenceManager.AdsRemoved = true;
			AdManager.hideAdmob();
		}
		
	}

	void Offer1Selected()
	{
		InAppHandler.Purchase_Cash1();
		SingeltonBase<GAManager>.Instance.LogDesignEvent("Level"+PreferenceManager.getLevelNumber().ToString()+":Store:Coins25");
	}

	void Offer2Selected()
	{
		InAppHandler.Purchase_Cash2();
		SingeltonBase<GAManager>.Instance.LogDesignEvent("Level"+PreferenceManager.getLevelNumber().ToString()+":Store:Coins75");
	}

	void Offer3Selected()
	{
		InAppHandler.Purchase_Cash3();
		SingeltonBase<GAManager>.Instance.LogDesignEvent("Level"+PreferenceManager.getLevelNumber().ToString()+":Store:Coins150");
	}

	void Offer4Selected()
	{
		InAppHandler.Purchase_Cash4();
		SingeltonBase<GAManager>.Instance.LogDesignEvent("Level"+PreferenceManager.getLevelNumber().ToString()+":Store:Coins275");
	}

	void Offer5Selected()
	{
		InAppHandler.Purchase_Cash5();
		SingeltonBase<GAManager>.Instance.LogDesignEvent("Level"+PreferenceManager.getLevelNumber().ToString()+":Store:Cash50000");
	}
	#endregion

	public void OnClosePressed()
	{
		LeanTween.moveLocalY(gameObject,500f,1f).setEase(LeanTweenType.easeSpring);
		// Deactivating runs OnDisable, which drops this screen's InAppHandler listeners.
		gameObject.SetActive(false);
		AdManager.showAdmob();
	}
}
