using UnityEngine;

public class AlarmObject : MonoBehaviour {
    public delegate void AlarmDelegate();
    public static event AlarmDelegate alarmDelegate;
	private Alarm alarm;
	private bool isAlarm=false;
	// Use this for initialization
	void Start () {
		// Survives scene loads so OnLevelWasLoaded can fire the alarm in AnimalScene.
		DontDestroyOnLoad (this.gameObject);
		alarm = Alarm.GetInstance ();
	}
	void Update()
	{
		// Rings once: the alarm is disarmed as it rings.
		if(alarm.HasAlarm && alarm.AlarmTime<=System.DateTime.Now)
		{
			Debug.Log("ALARM TRIGGERED");
			alarm.ToggleAlarm(false);
            if(Application.loadedLevelName=="AnimalScene")
            {
                TriggerAlarm();
            }
            else
            {
                isAlarm = true;
                Application.LoadLevel("AnimalScene");
            }
		}
	}

	/// <summary>
	/// When the alarm loaded AnimalScene, fires once its listeners exist, then removes itself.
	/// </summary>
	void OnLevelWasLoaded(int level)
	{
		Debug.Log (Application.loadedLevelName);
		if(isAlarm && Application.loadedLevelName=="AnimalScene")
		{
			TriggerAlarm();
			Destroy(this.gameObject);
		}
	}

	private void TriggerAlarm() {
        if (alarmDelegate != null)
        {
			alarmDelegate();
		}
	}
}
