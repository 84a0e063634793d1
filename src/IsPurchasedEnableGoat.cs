/*
 * Each frame, sets this object active when the purchase is owned or the animal saved under
 * ANIMAL_KEY is Goat, and inactive in every other case.
 */
using UnityEngine;

public class IsPurchasedEnableGoat : MonoBehaviour {

  private PurchasePRO p;
  private bool _isPurchased;

  void Awake() {
    p = PurchasePRO.GetInstance ();
    _isPurchased = p.IsPurchased ();
  }

  void Update() {
    string currentAnimal = PlayerPrefs.GetString("ANIMAL_KEY");
    _isPurchased = p.IsPurchased ();
    if (_isPurchased || currentAnimal == "Goat") {
      this.gameObject.SetActive (true);
    } else {
      this.gameObject.SetActive (false);
    }
  }
}
