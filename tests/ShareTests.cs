/*
 * Checks that the Facebook share and invite taps print their links and hide Loading, and that
 * texting friends prints the SMS body.
 */
using Xunit;

public class ShareTests : AppTest {

	[Fact]
	public void FacebookShareSendsTheLinkAndImageAndEndsLoading () {
		string sent = Printed ("tap Share");
		Assert.Contains ("link https://video.example/goat", sent);
		Assert.Contains ("image https://images.example/goat.jpg", sent);
		Assert.False (Shown ("Loading"));
	}

	[Fact]
	public void FacebookInviteSendsTheAppLinkAndEndsLoading () {
		Assert.Contains ("link https://invite.example/app-link", Printed ("tap Invite"));
		Assert.False (Shown ("Loading"));
	}

	[Fact]
	public void TextFriendsSendsTheSMSBody () {
		Assert.Contains ("SMS body holds text message", Printed ("tap Text"));
	}
}
