/*
 * Checks the two states of the PRO gate, comparing the Pro button's art and enabled flag, the
 * upgrade banner, the goat badges and the Restore button. Buying or restoring unlocks PRO only
 * after PayInStore has marked it bought in the stub store.
 */
using UnityEngine;
using Xunit;

public class ProTests : AppTest {

	static bool Pro {
		get { return PurchasePRO.GetInstance ().IsPurchased (); }
	}

	static void AssertLocked () {
		Assert.False (Pro);
		Assert.Equal ("pro_locked", Art ("Pro"));
		Assert.False (Find ("Pro").GetComponent<UIButton> ().enabled);
		Assert.True (Shown ("UpgradeBanner"));
		Assert.True (Shown ("Restore"));
	}

	static void AssertUnlocked () {
		Assert.True (Pro);
		Assert.Equal ("pro", Art ("Pro"));
		Assert.True (Find ("Pro").GetComponent<UIButton> ().enabled);
		Assert.False (Shown ("UpgradeBanner"));
		Assert.False (Shown ("GoatBadge"));
		Assert.True (Shown ("GoatOrPro"));
		Assert.False (Shown ("Restore"));
	}

	[Fact]
	public void UnpaidPurchaseAndRestoreLeavePROLocked () {
		Assert.True (Shown ("GoatBadge"));
		// With nothing bought, both the purchase and the restore fail.
		Run ("tap Pro", "tap Restore");
		AssertLocked ();
		Choose ("Horse");
		Run ("tap BuyPro");
		Assert.True (Shown ("ProPanel"));
		Assert.False (Shown ("GoatBadge"));
		Assert.False (Shown ("GoatOrPro"));
		AssertLocked ();
	}

	[Fact]
	public void BuyingPROUnlocksTheGates () {
		Choose ("Horse");
		PayInStore ();
		Run ("tap BuyPro");
		Assert.False (Shown ("ProPanel"));
		Choose ("Goat");
		AssertUnlocked ();
		// The app is expected to persist the purchase as the string "true".
		Assert.Equal ("true", PlayerPrefs.GetString ("IsPurchased"));
	}

	[Fact]
	public void RestoringFindsPROOnlyWhenBought () {
		Run ("tap Restore");
		AssertLocked ();
		PayInStore ();
		Run ("tap Restore");
		AssertUnlocked ();
	}
}
