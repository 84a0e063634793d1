/*
 * Chooses the background material from the saved animal. SSGoat and TrumpGoat get oval_office, any
 * other non-Goat animal gets material, and Goat keeps the renderer's own.
 */
using UnityEngine;

public class BackgroundManager : MonoBehaviour {
	private const string ANIMAL_KEY = "ANIMAL_KEY";

	public Material material;
	public Material oval_office;
	// Use this for initialization
	void Start () {
		string choice = "Goat";
		if(PlayerPrefs.HasKey(ANIMAL_KEY))
		{
			choice=PlayerPrefs.GetString(ANIMAL_KEY);
		}
		else
		{
			// Stores the default so later reads find it.
			PlayerPrefs.SetString(ANIMAL_KEY,choice);
		}

		Renderer renderer = GetComponent<Renderer> ();
		if (choice.Equals ("SSGoat") || choice.Equals("TrumpGoat")) {
			renderer.material=oval_office;
		}else if(!choice.Equals ("Goat")) {
			renderer.material=material;
		}
	}
}
