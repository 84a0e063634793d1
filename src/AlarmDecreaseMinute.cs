using UnityEngine;

/// <summary>
/// Has no logic; AlarmAddHour with MINUTE and DECREASE lowers minutes.
/// </summary>
public class AlarmDecreaseMinute : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
