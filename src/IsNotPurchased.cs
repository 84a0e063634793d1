/*
 * Hides this object once PurchasePRO reports the purchase or the current animal is Goat. Awake
 * checks at once and Update repeats the check. A deactivated object stops updating, so the hiding
 * is one-way.
 */
using UnityEngine;

public class IsNotPurchased : MonoBehaviour {

  private PurchasePRO p;
  private bool _isPurchased;

  void Awake() {
    p = PurchasePRO.GetInstance ();
    _isPurchased = p.IsPurchased ();
    string currentAnimal = AnimalManager.GetAnimalName ();

    if (_isPurchased || currentAnimal.Equals("Goat")) {
      this.gameObject.SetActive (false);
    }
  }

  void Update() {
    _isPurchased = p.IsPurchased ();
    string currentAnimal = AnimalManager.GetAnimalName ();

    if (_isPurchased || currentAnimal.Equals("Goat")) {
      this.gameObject.SetActive(false);
    }
  }
}
