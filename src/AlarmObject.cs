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
		if(alarm.AlarmTime==System.DateTime.Now)
		{
			Debug.Log("ALARM TRIGGERED");
			isAlarm = true;
            if(Application.loadedLevelName=="AnimalScene")
            {
                TriggerAlarm();
            }
            else
            {
                Application.LoadLevel("AnimalScene");
            }
		}
	}

	/// <summary>
	/// Fires once AnimalScene's listeners exist, then removes itself so it triggers once.
	/// </summary>
	void OnLevelWasLoaded(int level)
	{
		Debug.Log (Application.loadedLevelName);
		if(Application.loadedLevelName=="AnimalScene")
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
