/*
 * On click, rereads the stored purchase flag from the shared PurchasePRO and starts a purchase
 * only when that flag is unset.
 */
using UnityEngine;

public class Purchase : MonoBehaviour {
	
	private PurchasePRO p;
	private bool _isPurchased;

	void Awake(){
		p = PurchasePRO.GetInstance();
		_isPurchased = p.IsPurchased();
	}

	void OnClick () {
		_isPurchased = p.IsPurchased();
		Debug.Log ("Item Clicked");
		if (!_isPurchased) {
			Debug.Log("Item Not Purchased");
			p.MakePurchase();
		}
	}
}
