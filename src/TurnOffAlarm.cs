/*
 * On click, switches the shared alarm off and stops the current animal controller's animation.
 */
using UnityEngine;
using VoxelBusters.NativePlugins;
using VoxelBusters.Utility;

public class TurnOffAlarm : MonoBehaviour {

	void OnClick () {

		Alarm alarm = Alarm.GetInstance();
		alarm.ToggleAlarm(false);
		AnimalManager.GetAnimalController().Animate(false);

	}
}
