/*
 * Sends a Facebook mobile app invite for a fixed link. The optional loading object is shown until
 * HandleResult hides it, whatever the result.
 */
using UnityEngine;
using Facebook.Unity;
using System;
public class FacebookInvite : MonoBehaviour {
	public GameObject loading;

	public void OnClick()
	{
		if (loading != null) {
			loading.SetActive(true);		
		}

		var appLinkUrl = new Uri("https://invite.example/app-link");
		FacebookDelegate<IAppInviteResult> callback = HandleResult;
		FB.Mobile.AppInvite(appLinkUrl, null,callback );
	}

	protected void HandleResult(IResult result)
	{
		if (loading != null) {
			loading.SetActive(false);		
		}
	}
}
