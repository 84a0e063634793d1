/*
 * On click, opens the native SMS share view through the plugin, prefilled with the inspector-set
 * body and recipient list. The mail, image, share sheet and URL fields are further inspector
 * settings, and the share result is passed to FinishedSharing.
 */
using UnityEngine;
using VoxelBusters.Utility;
using VoxelBusters.NativePlugins;

public class TextFriends : MonoBehaviour
{
	[SerializeField]
	private	string[]								m_smsRecipients;
	[SerializeField]
	private	string[]								m_mailToRecipients;
	[SerializeField]
	private	string[]								m_mailCCRecipients;
	[SerializeField]
	private	string[]								m_mailBCCRecipients;
	
	[Tooltip("This demo consideres image relative to Application.persistentDataPath")]
	[SerializeField]
	private	string									m_shareImageRelativePath;
	
	[Header("Message Sharing Properties")]
	[SerializeField]
	private	string									m_smsBody = "SMS body holds text message that needs to be sent to recipients";
	
	[Header("Mail Sharing Properties")]
	[SerializeField]
	private	string									m_mailSubject = "Demo Mail";
	[SerializeField]
	private	string									m_plainMailBody  = "This is plain text mail.";
	[SerializeField]
	private	string									m_htmlMailBody  = "<html><body><h1>Hello</h1></body></html>";
	
	[Header("Share Sheet Properties")]
	[SerializeField]
	private eShareOptions[]							m_excludedOptions = new eShareOptions[0];

	[Header("Share Properties ")]
	[SerializeField]
	private	string 									m_shareMessage = "share message";
	[SerializeField]
	private string 									m_shareURL = "http://www.google.com";

	void OnClick () {		
		SendTextMessage ();
	}


	#region MESSAGE SHARING METHODS
	
	private void	SendTextMessage ()
	{
		// A new composer is built on every click, so changes to m_smsBody or m_smsRecipients take
		// effect on the next send.
		MessageShareComposer _composer    = new MessageShareComposer();
		_composer.Body                  = m_smsBody;
		_composer.ToRecipients			= m_smsRecipients;
		// The outcome of the share view is delivered to FinishedSharing as an eShareResult.
		NPBinding.Sharing.ShowView(_composer, FinishedSharing);	
	}

	#endregion
	#region SHARING CALLBACK METHODS	
	
	private void FinishedSharing (eShareResult _result)
	{
		
	}

	#endregion
}
