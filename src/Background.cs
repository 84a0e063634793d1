using UnityEngine;

public class Background : MonoBehaviour {

	private UI2DSprite image;
	// Use this for initialization
	void Start () {
		image = GetComponent<UI2DSprite> ();	
	}
	
	// Update is called once per frame
	void Update () {
		MakeCover ();
	}

	/// <summary>
	/// Portrait images take screen width, others screen height; the other side is unchanged.
	/// </summary>
	private  void MakeCover() {
		int screenHeight = Screen.height;
		int screenWidth = Screen.width;
		int imageHeight = image.height;
		int imageWidth = image.width;
		if (imageHeight > imageWidth) {
			image.width=screenWidth;
		} else {
			image.height=screenHeight;
		}
		
	}
}
