/*
 * Every frame, sets this object's sprite to selected when its animal name exactly matches the
 * current animal, and to notSelected otherwise.
 */
using UnityEngine;

public class IsAnimalSelected : MonoBehaviour {

  public Sprite notSelected;
  public Sprite selected;
  public string animal;

  private UI2DSprite component;

  void Start() {
    component = GetComponent<UI2DSprite> ();
  }

  void Update () {
    if (animal.Equals (AnimalManager.GetAnimalName())) {
      component.sprite2D = selected;
    
    } else {
      component.sprite2D = notSelected;
    }
  }
}
