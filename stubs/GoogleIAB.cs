// Stands in for the Google Play billing plug-in. Billing is not rebuilt: every purchase answers
// unpaid and nothing is granted.
using UnityEngine;

public class GoogleIAB {
	public static void purchaseProduct(string sku) {
		Debug.Log("GoogleIAB: " + sku + " was asked for and not bought");
	}
}
