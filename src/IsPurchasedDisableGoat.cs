/*
 * Keeps this object only while nothing is purchased and the animal saved in PlayerPrefs under
 * ANIMAL_KEY is Goat. In any other case it deactivates the object.
 */
using UnityEngine;

public class IsPurchasedDisableGoat : MonoBehaviour {

  private PurchasePRO p;
  private bool _isPurchased;

  void Awake() {
    p = PurchasePRO.GetInstance ();
    _isPurchased = p.IsPurchased ();
  }

  void Update() {
    string currentAnimal = PlayerPrefs.GetString("ANIMAL_KEY");
    _isPurchased = p.IsPurchased ();
    if (_isPurchased || currentAnimal != "Goat") {
      this.gameObject.SetActive (false);
    }
  }
}
