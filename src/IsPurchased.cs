/*
 * Drives a button from the purchase state. Each frame it shows the enabled or disabled sprite and,
 * when makePurchase is set, turns the UIButton on or off to match. A click starts the purchase
 * while nothing is owned and makePurchase is set; otherwise it flips both assigned panels.
 */
using UnityEngine;

public class IsPurchased : MonoBehaviour {

  private PurchasePRO p;
  private bool _isPurchased;  
  public Sprite disabled;
  public Sprite enabled;
  public GameObject otherPanel;
  public GameObject menuPanel;
  public bool makePurchase;

  void Awake() {
    p = PurchasePRO.GetInstance ();
    _isPurchased = p.IsPurchased ();
  }

  void Update() {
    _isPurchased = p.IsPurchased ();

    if (_isPurchased) {
      GetComponent<UI2DSprite> ().sprite2D = enabled;
      if (makePurchase) {
        GetComponent<UIButton> ().enabled = true;
      }
    } else {
      GetComponent<UI2DSprite> ().sprite2D = disabled;
      if (makePurchase) {
        GetComponent<UIButton> ().enabled = false;
      }
    }
  }

  void OnClick() {
    Debug.Log ("Item Clicked");

    // _isPurchased holds the value read in the most recent Update, not a fresh query.
    if (!_isPurchased && makePurchase) {
      Debug.Log ("Item Not Purchased");
      p.MakePurchase ();
    } else {
      // Each panel is toggled on its own. For example, an active otherPanel and a hidden menuPanel
      // become hidden and shown.
      if (otherPanel != null) {
        otherPanel.SetActive (!otherPanel.activeSelf);
      }
      if (menuPanel != null) {
        menuPanel.SetActive (!menuPanel.activeSelf);
      }
    }
  }
}
