/*
 * Shows a restore button only while nothing is purchased. A click then asks PurchasePRO to restore
 * earlier purchases.
 */
using UnityEngine;

public class IsRestored : MonoBehaviour {

  PurchasePRO p;
  private bool _isPurchased;
  
  void Awake() {
    p = PurchasePRO.GetInstance ();
    _isPurchased = p.IsPurchased ();
  }

  void Update() {
    _isPurchased = p.IsPurchased ();

    if (_isPurchased) {
      Debug.Log ("Is Purchased");
      this.gameObject.SetActive (false);
    } else {
      this.gameObject.SetActive (true);
    }
  }

  void OnClick() {
    Debug.Log ("Item Clicked");

    // A click made after ownership is known does nothing.
    if (!_isPurchased) {
      Debug.Log ("Item Not Purchased");
      p.RestorePurchases ();
    }
  }
}
