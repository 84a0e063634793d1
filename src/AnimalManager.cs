/*
 * Spawns the saved animal prefab and exposes it through statics. The name lives in PlayerPrefs
 * under ANIMAL_KEY, and "Goat" is written as the default on first run. Any animal other than Goat
 * opens the purchase panel unless PurchasePRO reports a purchase. While this component is enabled,
 * an alarm makes the animal loop its animation.
 */
using UnityEngine;

public class AnimalManager : MonoBehaviour {

	public const string ANIMAL_KEY = "ANIMAL_KEY";
	public static GameObject animal;
	private PurchasePRO p;
	public  GameObject puchaseProPanel;
	// Use this for initialization
	void Start () {
		string choice = "Goat";
		if(PlayerPrefs.HasKey(ANIMAL_KEY))
		{
			choice=PlayerPrefs.GetString(ANIMAL_KEY);
		}
		else
		{
			PlayerPrefs.SetString(ANIMAL_KEY,choice);
		}
		// The stored name is the Resources path, so every key value needs a matching prefab.
		animal=Instantiate(Resources.Load(choice, typeof(GameObject))) as GameObject;
		p = PurchasePRO.GetInstance ();
		if (!p.IsPurchased () && !choice.Equals ("Goat")) {
			puchaseProPanel.SetActive(true);
		}
	}

	void OnEnable() {
        AlarmObject.alarmDelegate += alarmListener;
	}

	void OnDisable() {
        AlarmObject.alarmDelegate -= alarmListener;
	}
	private void alarmListener() {
		AnimalManager.GetAnimalController ().Animate (true);
	}

	public static void SetAnimal( string current_animal){
		PlayerPrefs.SetString (ANIMAL_KEY, current_animal);	
	}
	public static string GetAnimalName() {
		return PlayerPrefs.GetString (ANIMAL_KEY);
	}
	public static GameObject GetAnimal() {
		return animal;
	}

	public static AnimalController GetAnimalController(){
		// Relies on Start having already spawned the animal.
		return animal.GetComponent<AnimalController>();
	}
	public static string GetAnimalType() {
		return PlayerPrefs.GetString (ANIMAL_KEY);
	}
}
