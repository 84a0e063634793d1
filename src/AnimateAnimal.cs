/*
 * Animates the spawned animal on click, but only when the purchase exists or the saved animal is
 * the free Goat.
 */
using UnityEngine;

public class AnimateAnimal : MonoBehaviour {
	private PurchasePRO p;
	void Awake()
	{
		p = PurchasePRO.GetInstance ();
	}
	public void ClickListener()
	{
		string name = AnimalManager.GetAnimalName ();
		if (p.IsPurchased () || name.Equals("Goat")) {
			Debug.Log ("Click pressed");
			AnimalController animalController = AnimalManager.GetAnimalController (); 
			animalController.Animate ();
		}
	}
}
