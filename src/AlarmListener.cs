/*
 * Shows or hides a panel whenever AlarmObject raises its alarm event. It unsubscribes in OnDestroy
 * so that a destroyed listener is never invoked.
 */
using UnityEngine;

public class AlarmListener : MonoBehaviour {

	public enum ACTION {
		HIDE,SHOW
	}

	public ACTION action;

	public GameObject panel;

	void Awake() {
		AlarmObject.alarmDelegate+=alarmListener;
	}

	void OnDestroy() {
		AlarmObject.alarmDelegate -= alarmListener;
	}

	private void alarmListener() {
		switch(action) {
		case ACTION.HIDE:
			panel.SetActive(false);
			break;
		case ACTION.SHOW:
			panel.SetActive(true);
			break;
		}
	}
}
