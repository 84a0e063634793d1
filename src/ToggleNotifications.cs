/*
 * Button that switches a daily notification on or off through the shared Notification object, and
 * picks its sprite every frame from whether one is set.
 */
using UnityEngine;
using System;
using VoxelBusters.NativePlugins;
using VoxelBusters.Utility;

public class ToggleNotifications : MonoBehaviour {

	private Notification notification;
	public Sprite alarmOn;
	public Sprite alarmOff;
	private UI2DSprite sprite;
	
	void Start() {

		notification = Notification.GetInstance();
		sprite = GetComponent<UI2DSprite>();
	}
	
	// Update is called once per frame
	void Update () {
		if(notification.HasNotification) {
			sprite.sprite2D = alarmOn;
		} else {
			sprite.sprite2D = alarmOff;
		}
	}
	
	public void OnClick () {
		notification.RegisterNotificationTypes();
		Debug.Log ("ActivateScheduleNotification");
		
		if(notification.HasNotification) {
			notification.DisableNotifications();
		} else {
			// Keeps tomorrow's date but fixes the time at 15:00, e.g. a click at 10:00 on the 3rd
			// schedules 15:00 on the 4th, repeating daily.
			var cur = DateTime.Now.AddHours(24.0f);
			var set = new DateTime(cur.Year, cur.Month, cur.Day, 15, 0, 0);
			notification.SetNotification(set, eNotificationRepeatInterval.DAY);
		}
			
	}
}
