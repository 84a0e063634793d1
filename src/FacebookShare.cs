/*
 * Shares a fixed video link with a title, text and image through Facebook. loading is shown until
 * the callback hides it; neither method checks it for null, so it must be assigned.
 */
using UnityEngine;
using Facebook.Unity;
using System;
public class FacebookShare : MonoBehaviour {
	public GameObject loading;
	public string video = "https://video.example/goat";
	public string image = "https://images.example/goat.jpg";
	public void OnClick()
	{
		loading.SetActive (true);
		FB.ShareLink(new Uri(video), "Totes My Goat", "You've totes been sent a screaming goat. If you don't have it already, go download Totes My Goat on Android or iOS! Because everyone needs a goat in their pocket.", new Uri (image) , HandleResult);
	}

	protected void HandleResult(IResult result)
	{
		loading.SetActive (false);
	}
}
