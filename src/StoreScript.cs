/*
 * Turns store purchases into coins. Start hooks the billing events and OnDestroy unhooks them. A
 * success maps the product code to a coin amount, which is saved and shown; an unknown code adds
 * 0. A failure only logs and shows a dialog.
 */
using BazaarPlugin;
using UnityEngine;

/// <summary>
/// Hears the store's answer to a coin pack purchase (bItmOne to bItmfour) and credits the coins.
/// </summary>
public class StoreScript : MonoBehaviour
{
	private GameManagerScript gm;

	void Start()
	{
		gm = GetComponent<GameManagerScript>();
		BazaarIAB.purchaseSucceeded += purchaseSucceeded;
		BazaarIAB.purchaseFailed += purchaseFailed;
	}

	void OnDestroy()
	{
		BazaarIAB.purchaseSucceeded -= purchaseSucceeded;
		BazaarIAB.purchaseFailed -= purchaseFailed;
	}

	private void purchaseSucceeded(string sku)
	{
		int coins = 0;
		switch (sku)
		{
			case "Mrshd_1_pk": coins = 300; break;
			case "Mrshd_2_pk": coins = 800; break;
			case "Mrshd_3_pk": coins = 2000; break;
			case "Mrshd_4_pk": coins = 5000; break;
		}
		gm.SaveCc(coins, sku);
		gm.UpdateCc();
		gm.showDialog(" +" + coins + " سکه اضافه شد", true);
	}

	private void purchaseFailed(string message)
	{
		Debug.Log("purchase failed: " + message);
		gm.showDialog("خرید انجام نشد", true);
	}
}
