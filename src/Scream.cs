/*
 * Clicking plays the scream animation and a random assigned clip, then clears the Scream flag half
 * a second before the clip ends.
 */
using UnityEngine;
using System.Collections;

public class Scream : MonoBehaviour {

	public Animator animalController;
	public AudioSource audio;
	public AudioClip[] screams;

	public void ClickListener(){
		Debug.Log ("Click pressed");
		animalController.SetBool ("Scream", true);
		animalController.SetTrigger ("ScreamStart");
		if (screams.GetLength (0) > 0) {
			// Integer Random.Range excludes its maximum, so the index stays inside the array.
			audio.clip = screams[Random.Range(0, screams.GetLength(0))];
			StartCoroutine(PlaySound());
		}
	}

	private IEnumerator PlaySound()
	{		
		audio.PlayOneShot (audio.clip);
		yield return new WaitForSeconds (audio.clip.length - 0.5f);
		animalController.SetBool ("Scream", false);
	}


}
