/*
 * Deactivates this object as soon as PurchasePRO reports the purchase. Awake only reads the state,
 * and Update acts on it.
 */
using UnityEngine;

public class IsPurchasedDisable : MonoBehaviour {

  private PurchasePRO p;
  private bool _isPurchased;

  void Awake() {
    p = PurchasePRO.GetInstance ();
    _isPurchased = p.IsPurchased ();
  }

  void Update() {
    _isPurchased = p.IsPurchased ();
    if (_isPurchased) {
      this.gameObject.SetActive (false);
    }
  }
}
