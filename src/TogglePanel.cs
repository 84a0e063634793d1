/*
 * Flips the assigned panel's active state on each click.
 */
using UnityEngine;

public class TogglePanel : MonoBehaviour {

	public GameObject panel;
	
	void OnClick () {
		Debug.Log("Clicked Menu");
		panel.SetActive(!panel.activeSelf);
	}
}
