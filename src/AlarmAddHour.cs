/*
 * Routes a button click to the shared Alarm. HOUR and MINUTE raise or lower that field according
 * to direction.
 */
using UnityEngine;

public class AlarmAddHour : MonoBehaviour {
	public enum Direction {
		INCREASE,
		DECREASE
	}

	public enum AlarmSegment {
		HOUR,MINUTE,TIME
	}

	public AlarmSegment segment;
	public Direction direction;

	public Alarm alarm;
	// Use this for initialization
	void Start () {
		alarm=Alarm.GetInstance();
	}

	void OnClick() {
		Debug.Log("Time Change");
		if(segment==AlarmSegment.HOUR)
		{
			if(direction==Direction.INCREASE)
			{
				alarm.AddHour();
			}
			else
			{
				alarm.DecreaseHour();
			}
		}
		else if(segment==AlarmSegment.MINUTE)
		{
			if(direction==Direction.INCREASE)
			{
				alarm.AddMinute();
			}
			else
			{
				alarm.DecreaseMinute();
			}
		}
		else
		{
			// TIME lands here and ignores direction.
			alarm.ChangeSegment();
		}
	}
}
