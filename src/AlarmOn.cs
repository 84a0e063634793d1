using UnityEngine;

public class AlarmOn : MonoBehaviour {

	private UI2DSprite sprite;
	private Alarm alarm;
	// Use this for initialization
	void Start () {
		alarm = Alarm.GetInstance ();
		sprite = GetComponent<UI2DSprite> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Alpha hides the icon without disabling it, so Update keeps running.
		if (alarm.HasAlarm) {
			sprite.alpha = 1f;
		}
		else
		{
			sprite.alpha = 0f;
		}
	}
}
