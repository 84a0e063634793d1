/*
 * On click, toggles the panel if IsPurchased is true; otherwise it records animal_name in
 * AnimalManager and loads the scene named by sceneName.
 */
using UnityEngine;

public class ToggleGoatSelector : MonoBehaviour {

	public string sceneName;
	public GameObject panel;
	public string animal_name;
	
	private PurchasePRO p;

	void Awake() {
		p = PurchasePRO.GetInstance();
	}
	
	void OnClick () {
		if(p.IsPurchased()) {
			Debug.Log("Panel Toggle");
			panel.SetActive(!panel.activeSelf);
		} else {
			AnimalManager.SetAnimal(animal_name);
			Debug.Log("Load Scene Clicked");
			Application.LoadLevel (sceneName);
		}
	}
}
