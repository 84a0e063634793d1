using UnityEngine;

public class SnoozeAlarm : MonoBehaviour {

	void OnClick () {		
		Alarm a = Alarm.GetInstance ();
		a.AddMinutes (5);
		a.ToggleAlarm (true);
		AnimalManager.GetAnimalController ().Animate (false);
	}
}
