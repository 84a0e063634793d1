/*
 * Fetches the Notification instance once at start and ignores the result.
 */
using UnityEngine;

public class InitNotification : MonoBehaviour {

  void Start () {
    Notification.GetInstance();
  }
}
