/*
 * Initializes the Facebook SDK and then loads sceneName from the callback. If the SDK is already
 * initialized, it only activates the app and loads nothing.
 */
using UnityEngine;
using Facebook.Unity;
public class FacebookInit : MonoBehaviour {

	public string sceneName;
	void Awake() {
		if (!FB.IsInitialized)
		{
			FB.Init(InitCallback, OnHideUnity);
		}
		else
		{
			FB.ActivateApp();
		}
	}

	private void InitCallback ()
	{
		if (FB.IsInitialized)
		{
			FB.ActivateApp();
		}
		else
		{
			Debug.Log("Failed to Initialize the Facebook SDK");
		}

		// This also runs when initialization failed.
		Application.LoadLevel(sceneName);

	}
	
	private void OnHideUnity (bool isGameShown)
	{
		if (!isGameShown)
		{
			// Pauses the game while the SDK hides it.
			Time.timeScale = 0;
		}
		else
		{
			Time.timeScale = 1;
		}
	}
}
