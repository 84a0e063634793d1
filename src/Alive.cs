/*
 * Plays random idle animations. Action fires a Wink or Chewing trigger and then reschedules itself
 * after 2 to 14 seconds.
 */
using UnityEngine;

public class Alive : MonoBehaviour {

	public Animator animalController;

	// Use this for initialization
	void Start () {
		Invoke ("Action", Random.Range (2, 15));
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private void Action() {
		// The integer Range excludes its maximum, so this yields only 0 or 1.
		switch (Random.Range (0,2)) {
			case 0:
				Wink();
			break;
			case 1:
				Chewing();
			break;
		}
		Invoke ("Action", Random.Range (2, 15));
	}
	
	private void Wink() {
		animalController.SetTrigger ("Wink");
	}

	private void Chewing() {
		animalController.SetTrigger ("Chewing");
	}
}
