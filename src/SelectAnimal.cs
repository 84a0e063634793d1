/*
 * On click, passes the configured animal name to AnimalManager.SetAnimal.
 */
using UnityEngine;

public class SelectAnimal : MonoBehaviour {
	
	public string animal_name;

	void OnClick () {
		AnimalManager.SetAnimal (animal_name);
	}
	
}
