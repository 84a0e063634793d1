using UnityEngine;

[RequireComponent(typeof(UI2DSprite))]
public class AlarmFade : MonoBehaviour {

	public Sprite alarmFadeOn;
	public Sprite alarmFadeOff;
	public UI2DSprite sprite;
	private Alarm alarm;
	// Use this for initialization
	void Start () {
		alarm = Alarm.GetInstance ();
	}
	
	// Update is called once per frame
	void Update () {
		if(alarm.HasFade)
		{
			sprite.sprite2D = alarmFadeOn;
		}
		else
		{
			sprite.sprite2D = alarmFadeOff;
		}
	}

	void OnClick() {
		Debug.Log ("Toggle Alarm Fade");
		alarm.ToggleFade ();
	}
}
