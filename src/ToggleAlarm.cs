/*
 * Button that toggles the shared Alarm on click and, every frame, shows the alarmOff sprite while
 * an alarm is set and alarmOn otherwise.
 */
using UnityEngine;
using VoxelBusters.NativePlugins;
using VoxelBusters.Utility;

[RequireComponent(typeof(UI2DSprite))]
public class ToggleAlarm : MonoBehaviour {

	public Sprite alarmOn;
	public Sprite alarmOff;
	public GameObject alarmNotification;
	private UI2DSprite sprite;
	private Alarm alarm;
	[SerializeField]
	[EnumMaskField(typeof(NotificationType))]
	private NotificationType m_notificationType;

	void Start () {

		alarm = Alarm.GetInstance();
		sprite = GetComponent<UI2DSprite>();
	}

	void Update () {
		if(alarm.HasAlarm) {
			sprite.sprite2D = alarmOff;
		} else {
			sprite.sprite2D = alarmOn;
		}
	}


	void OnClick () {
		Debug.Log("Toggle Alarm");
		
		// The inspector's type mask is registered on every click before toggling;
		// alarmNotification is only ever activated here, never hidden.
		alarm.RegisterNotificationTypes(m_notificationType);
		
		if(alarm.ToggleAlarm()) {
			alarmNotification.SetActive(true);
		}
	}
}
