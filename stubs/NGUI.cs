// Stand-in for NGUI (Tasharen's UI kit for Unity): the widgets that the scripts use. NGUI sends
// OnClick to every component of the object that is tapped; the example's "tap" does that.
using UnityEngine;

public class UI2DSprite : MonoBehaviour {
	public Sprite sprite2D;
	public float alpha = 1f;
	public int width;
	public int height;
}

public class UILabel : MonoBehaviour {
	public string text = "";
}

public class UIButton : MonoBehaviour {
}
