/*
 * On click, adds five minutes to the alarm, enables it and calls Animate(false).
 */
using UnityEngine;

public class SnoozeAlarm : MonoBehaviour {

	void OnClick () {		
		Alarm alarm = Alarm.GetInstance ();
		alarm.AddMinutes (5);
		alarm.ToggleAlarm (true);
		AnimalManager.GetAnimalController ().Animate (false);
	}
}
