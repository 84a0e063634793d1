using UnityEngine;

/// <summary>
/// Has no logic; AlarmAddHour with segment MINUTE changes minutes.
/// </summary>
public class AlarmAddMinute : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
