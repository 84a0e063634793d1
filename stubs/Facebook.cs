// Stand-in for the Facebook SDK for Unity (Facebook.Unity). No Facebook service is reached from
// here: Init succeeds at once, and share and invite print what would be sent and call back with
// a cancelled result.
using System;
using UnityEngine;

namespace Facebook.Unity {
	public delegate void InitDelegate ();

	public delegate void HideUnityDelegate (bool isUnityShown);

	public delegate void FacebookDelegate<T> (T result) where T : IResult;

	public interface IResult {
		bool Cancelled { get; }
	}

	public interface IShareResult : IResult {
	}

	public interface IAppInviteResult : IResult {
	}

	internal class CancelledResult : IShareResult, IAppInviteResult {
		public bool Cancelled {
			get { return true; }
		}
	}

	public static class FB {
		public static bool IsInitialized { get; internal set; }

		public static void Init (InitDelegate onInitComplete, HideUnityDelegate onHideUnity = null) {
			IsInitialized = true;
			onInitComplete ();
		}

		public static void ActivateApp () {
			Debug.Log ("Facebook: app activated");
		}

		public static void ShareLink (Uri contentURL = null, string contentTitle = "", string contentDescription = "", Uri photoURL = null, FacebookDelegate<IShareResult> callback = null) {
			Debug.Log ("Facebook share: link " + contentURL + ", title \"" + contentTitle + "\", text \"" + contentDescription + "\", image " + photoURL);
			if (callback != null) {
				callback (new CancelledResult ());
			}
		}

		public static class Mobile {
			public static void AppInvite (Uri appLinkUrl, Uri previewImageUrl = null, FacebookDelegate<IAppInviteResult> callback = null) {
				Debug.Log ("Facebook invite: link " + appLinkUrl + ", image " + (previewImageUrl == null ? "none" : previewImageUrl.ToString ()));
				if (callback != null) {
					callback (new CancelledResult ());
				}
			}
		}
	}
}
