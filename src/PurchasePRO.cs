/*
 * Keeps one persistent billing object that requests the configured products in Start and records
 * purchase state in PlayerPrefs. GetInstance returns the registered instance, or instantiates the
 * "ProPurchase" resource prefab and takes its component. Purchases go to the native billing plugin
 * for the first configured product only. Results come back through the transaction event
 * registered in OnEnable. That handler writes the flag, product identifier and receipt to
 * PlayerPrefs, and IsPurchased reads them back.
 */
using UnityEngine;
using VoxelBusters.Utility;
using System;
using VoxelBusters.NativePlugins;

public class PurchasePRO : MonoBehaviour
{
	private const string PURCHASED_KEY = "IsPurchased";
	private const string PURCHASE_ID_KEY = "PurchaseIdentifier";
	private const string TRANSACTION_ID_KEY = "TransactionIdentifier";

	private static PurchasePRO instance;

	private int m_productIter = 0;
	private BillingProduct[] m_products;

	private bool _didCheckPurchases = false;
	public bool _isPurchased = false;
	public bool testPurchased = false;



	void Start ()
	{
		instance = this;
		DontDestroyOnLoad(gameObject);
		m_products = NPSettings.Billing.Products;
		RequestBillingProducts (m_products);
	}

	void OnEnable ()
	{
		// Register for events.
		Billing.DidFinishProductsRequestEvent += DidFinishProductsRequestEvent;
		Billing.DidReceiveTransactionInfoEvent += DidReceiveTransactionInfoEvent;
	}	

	void OnDisable ()
	{
		// Deregister events.
		Billing.DidFinishProductsRequestEvent -= DidFinishProductsRequestEvent;
		Billing.DidReceiveTransactionInfoEvent -= DidReceiveTransactionInfoEvent;
	}

	public static PurchasePRO GetInstance()
	{
		if (instance == null) {
						// Start has not run on the new object yet, so instance is set here from
						// the component; a second call before Start then gets this same object
						// instead of creating another.
						GameObject go = Instantiate (Resources.Load ("ProPurchase")) as GameObject;
						instance = go.GetComponent<PurchasePRO> ();
				}
		return instance;
	}

	public bool IsPurchased ()
	{
		// Defaults to not purchased when the key was never written; any stored value other than
		// exactly "true" also counts as not purchased.
		string purchasedString = "false";
		if (PlayerPrefs.HasKey(PURCHASED_KEY)) {
			purchasedString = PlayerPrefs.GetString (PURCHASED_KEY);
		}
		_isPurchased = (purchasedString == "true");
		return _isPurchased;
	}

	public void MakePurchase ()
	{
		Debug.Log ("Enter Make Purchase");
		// Only the first entry of the configured product list is ever bought; with an empty list
		// nothing is sent.
		if (m_products.Length > 0) {
			BillingProduct _product = m_products [0];
			Debug.Log ("Purchasing: " + _product.ProductIdentifier);
			BuyProduct (_product.ProductIdentifier);
		}
	}
	
	public void RestorePurchases()
	{
		Debug.Log ("Enter Restore Purchase");
		// An empty product list skips the restore, although the plugin call restores all completed
		// transactions.
		if (m_products.Length > 0) {
			RestoreCompletedTransactions();
		}
	}

	private void RequestBillingProducts (BillingProduct[] _products)
	{
		Debug.Log ("Requesting Products");
		NPBinding.Billing.RequestForBillingProducts (_products);
	}

	private void RestoreCompletedTransactions ()
	{
		// Call NPBinding API
		NPBinding.Billing.RestoreCompletedTransactions ();
	}

	private void BuyProduct (string _productIdentifier)
	{
		// Call NPBinding API
		NPBinding.Billing.BuyProduct (_productIdentifier);
	}

	private bool IsProductPurchased (string _productIdentifier)
	{
		// Call NPBinding API
		return NPBinding.Billing.IsProductPurchased (_productIdentifier);
	}

	#region BILLING CALLBACK METHODS

	private void DidFinishProductsRequestEvent (BillingProduct[] _regProductsList, string _error)
	{
		Debug.Log ("Finished Requesting Products");
		if (_regProductsList != null) {
		}
	}
	
	private void DidReceiveTransactionInfoEvent (BillingTransaction[] _transactionList, string _error)
	{
		Debug.Log (string.Format ("Billing transaction finished. Error = {0}.", _error.GetPrintableString ()));
		if (_transactionList != null) {
			// Each transaction whose state name is PURCHASED or RESTORED marks the item owned and
			// stores its product identifier and receipt.
			foreach (BillingTransaction _transaction in _transactionList) {
				//CHECK IF THE TRANSACTION STATE EQUALS PURCHASED OR RESTORED
				if(_transaction.TransactionState.ToString().Equals("PURCHASED") || _transaction.TransactionState.ToString().Equals("RESTORED")) {
					Debug.Log("Purchase completed");
					PlayerPrefs.SetString(PURCHASED_KEY, "true");
					PlayerPrefs.SetString(PURCHASE_ID_KEY, _transaction.ProductIdentifier);
					PlayerPrefs.SetString(TRANSACTION_ID_KEY, _transaction.TransactionReceipt);
					_isPurchased = true;
				}
				//OUTPUT TO CONSOLE
				Debug.Log ("Product Identifier = " + _transaction.ProductIdentifier);
				Debug.Log ("Transaction State = " + _transaction.TransactionState);
				Debug.Log ("Verification State = " + _transaction.VerificationState);
				Debug.Log ("Transaction Date[UTC] = " + _transaction.TransactionDateUTC);
				Debug.Log ("Transaction Date[Local] = " + _transaction.TransactionDateLocal);
				Debug.Log ("Transaction Identifier = " + _transaction.TransactionIdentifier);
				Debug.Log ("Transaction Receipt = " + _transaction.TransactionReceipt);
				Debug.Log ("Error = " + _transaction.Error.GetPrintableString ());
			}	
		}
		// After the loop, the plugin's own record for the first product sets the final flag, so a
		// "true" written above becomes "false" if the plugin reports that product as not
		// purchased.
		if (m_products.Length > 0) {
			BillingProduct _prod = m_products[0];
			_isPurchased = IsProductPurchased(_prod.ProductIdentifier);
			PlayerPrefs.SetString(PURCHASED_KEY, (_isPurchased?"true":"false"));
			Debug.Log (string.Format ("Has been purchased? {0}", _isPurchased));
		}
	}
	
	#endregion
}
