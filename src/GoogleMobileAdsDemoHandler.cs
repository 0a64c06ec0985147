using UnityEngine;
using GoogleMobileAds.Api;

public class GoogleMobileAdsDemoHandler : IInAppPurchaseHandler // deriving from IInAppPurchaseHandler
{
	/// <summary>
	/// Only this SKU passes IsValidPurchase; any other string, or null, returns false.
	/// </summary>
	private readonly string[] validSkus = {"android.test.purchased"}; // creating our own keys
	  
	  public void OnInAppPurchaseFinished(IInAppPurchaseResult result) // method from interface IInAppPurchaseHandler
	  {
		// The purchase is finished before the success message is set.
		result.FinishPurchase(); // finish purchase method
		GoogleMobileAdsDemoScript.OutputMessage = "Purchase Succeeded! Credit user here."; // outputting message
	  }

	  public bool IsValidPurchase(string sku) // method from interface IInAppPurchaseHandler
	  {
		foreach (string validSku in validSkus) // cheking if sku is valid
		{
		  if (sku == validSku)
			return true; // if true
		}
		return false; // else false
	  }
 
	  public string AndroidPublicKey 
	  {
		get
		{
		  // Always null; no Android key is supplied.
		  return null; // setting the public key for android
		}
	  }
}
