/*
 * Shows this object only on the first wake ever; every later wake finds FIRST_STAR and deactivates
 * it.
 */
using UnityEngine;

public class FirstOnly : MonoBehaviour {


	// Use this for initialization
	void Awake () {
		if (PlayerPrefs.HasKey ("FIRST_STAR")) {
			this.gameObject.SetActive(false);
		}
		PlayerPrefs.SetInt("FIRST_STAR",1);
	}
	
}
