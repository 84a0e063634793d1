using UnityEngine;

/// <summary>
/// Has no logic; AlarmAddHour with direction DECREASE lowers the hour.
/// </summary>
public class AlarmDecreaseHour : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
