// Stand-in for Voxel Busters Native Plugins (billing, sharing and local notifications on the
// phone). Billing answers unpaid: a purchase fails and a restore finds nothing, unless a test's
// own call has marked the product as bought. The products come from BillingProducts.txt beside
// the program, one identifier a line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

namespace VoxelBusters.Utility {
	public static class StringExtensions {
		public static string GetPrintableString (this string value) {
			return value ?? "NULL";
		}
	}

	public class EnumMaskFieldAttribute : Attribute {
		public EnumMaskFieldAttribute (Type targetType) {
		}
	}

	public class GUIScrollView {
	}
}

namespace VoxelBusters.NativePlugins {
	public static class NPSettings {
		public static BillingSettings Billing { get; } = new BillingSettings ();
	}

	public class BillingSettings {
		public BillingProduct[] Products { get; } = File.ReadAllLines (Path.Combine (AppContext.BaseDirectory, "BillingProducts.txt"))
			.Select (l => l.Trim ()).Where (l => l.Length > 0)
			.Select (id => new BillingProduct { ProductIdentifier = id }).ToArray ();
	}

	public class BillingProduct {
		public string ProductIdentifier { get; internal set; }
	}

	public enum eBillingTransactionState {
		PURCHASED,
		FAILED,
		RESTORED
	}

	public enum eBillingTransactionVerificationState {
		NOT_CHECKED
	}

	public class BillingTransaction {
		public string ProductIdentifier { get; internal set; }
		public eBillingTransactionState TransactionState { get; internal set; }
		public eBillingTransactionVerificationState VerificationState { get; internal set; }
		public DateTime TransactionDateUTC { get; internal set; }
		public DateTime TransactionDateLocal { get; internal set; }
		public string TransactionIdentifier { get; internal set; }
		public string TransactionReceipt { get; internal set; }
		public string Error { get; internal set; }
	}

	public class Billing {
		public delegate void RequestForBillingProductsCompletion (BillingProduct[] _regProductsList, string _error);

		public delegate void BillingTransactionCompletion (BillingTransaction[] _transactionList, string _error);

		public static event RequestForBillingProductsCompletion DidFinishProductsRequestEvent;
		public static event BillingTransactionCompletion DidReceiveTransactionInfoEvent;

		private readonly HashSet<string> bought = new HashSet<string> ();
		private int transactions;

		/// <summary>
		/// For tests only: the store now holds the product as bought.
		/// </summary>
		internal void MarkBought (string productIdentifier) {
			bought.Add (productIdentifier);
		}

		/// <summary>
		/// The plugin asks the store for the products. This stub hands the same array straight back
		/// with no error, in the same call.
		/// </summary>
		public void RequestForBillingProducts (BillingProduct[] products) {
			if (DidFinishProductsRequestEvent != null) {
				DidFinishProductsRequestEvent (products, null);
			}
		}

		/// <summary>
		/// The plugin runs the store's payment flow. This stub decides at once from the bought set
		/// and raises DidReceiveTransactionInfoEvent before returning.
		/// </summary>
		public void BuyProduct (string productIdentifier) {
			bool paid = IsProductPurchased (productIdentifier);
			Answer (new[] { Transaction (productIdentifier, paid ? eBillingTransactionState.PURCHASED : eBillingTransactionState.FAILED) }, paid ? null : "Payment not made");
		}

		public void RestoreCompletedTransactions () {
			Answer (bought.Select (id => Transaction (id, eBillingTransactionState.RESTORED)).ToArray (), null);
		}

		public bool IsProductPurchased (string productIdentifier) {
			return bought.Contains (productIdentifier);
		}

		private BillingTransaction Transaction (string productIdentifier, eBillingTransactionState state) {
			bool failed = state == eBillingTransactionState.FAILED;
			return new BillingTransaction {
				ProductIdentifier = productIdentifier,
				TransactionState = state,
				TransactionDateUTC = DateTime.UtcNow,
				TransactionDateLocal = DateTime.Now,
				TransactionIdentifier = failed ? null : "T" + ++transactions,
				TransactionReceipt = failed ? null : "receipt-" + transactions,
				Error = failed ? "Payment not made" : null
			};
		}

		private void Answer (BillingTransaction[] transactionList, string error) {
			if (DidReceiveTransactionInfoEvent != null) {
				DidReceiveTransactionInfoEvent (transactionList, error);
			}
		}
	}

	public enum eShareResult {
		CLOSED
	}

	public enum eShareOptions {
		MESSAGE
	}

	public delegate void SharingCompletion (eShareResult _result);

	public class MessageShareComposer {
		public string Body;
		public string[] ToRecipients;
	}

	public class Sharing {
		/// <summary>
		/// The plugin opens the phone's share view and reports how the user left it. This stub only
		/// logs the recipients and body, then reports CLOSED at once.
		/// </summary>
		public void ShowView (MessageShareComposer composer, SharingCompletion onCompletion) {
			Debug.Log ("SMS to " + (composer.ToRecipients == null || composer.ToRecipients.Length == 0 ? "(recipients chosen on the phone)" : string.Join (", ", composer.ToRecipients)) + ": " + composer.Body);
			onCompletion (eShareResult.CLOSED);
		}
	}

	[Flags]
	public enum NotificationType {
		None = 0,
		Badge = 1,
		Sound = 2,
		Alert = 4
	}

	public enum eNotificationRepeatInterval {
		NONE,
		DAY
	}

	public class CrossPlatformNotification {
		public string AlertBody;
		public DateTime FireDate;
		public eNotificationRepeatInterval RepeatInterval;
	}

	public class NotificationService {
		private int count;

		/// <summary>
		/// The phone's scheduled local notifications by id; the example's look shows them.
		/// </summary>
		public SortedDictionary<string, CrossPlatformNotification> Scheduled { get; } = new SortedDictionary<string, CrossPlatformNotification> ();

		public void RegisterNotificationTypes (NotificationType notificationTypes) {
			Debug.Log ("Notification types registered: " + notificationTypes);
		}

		public string ScheduleLocalNotification (CrossPlatformNotification notification) {
			string id = (++count).ToString ();
			Scheduled[id] = notification;
			return id;
		}

		public void CancelLocalNotification (string notificationID) {
			Scheduled.Remove (notificationID);
		}
	}

	public static class NPBinding {
		public static Billing Billing { get; private set; }
		public static Sharing Sharing { get; private set; }
		public static NotificationService NotificationService { get; private set; }

		static NPBinding () {
			Reset ();
		}

		internal static void Reset () {
			Billing = new Billing ();
			Sharing = new Sharing ();
			NotificationService = new NotificationService ();
		}
	}

	public class AddressBookContact {
	}

	public class Leaderboard {
	}

	public enum eLeaderboardTimeScope {
		ALL_TIME
	}
}

namespace VoxelBusters.NativePlugins.Demo {
	public class NPDisabledFeatureDemo : MonoBehaviour {
	}
}
