using UnityEngine;

public class AlarmTime : MonoBehaviour {

	private Alarm alarm;
	private UILabel label;
	/// <summary>
	/// DateTime format; in English cultures 19:05 shows as 7:05 PM.
	/// </summary>
	public string format = "h:mm tt";
	// Use this for initialization
	void Start () {
		alarm = Alarm.GetInstance ();
		label = GetComponent<UILabel> ();
	}
	
	// Update is called once per frame
	void Update () {
		label.text = alarm.AlarmTime.ToString (format);
	}
}
