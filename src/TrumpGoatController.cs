/*
 * Tap and faint behaviour like the plain goat's. Its touch counter uses the same GOAT_TOUCHES key,
 * so counts carry across both goats. Awake captures the start poses of the goat and the main
 * camera, and Faint swaps between those and the inspector's end pose through their lerp
 * components.
 */
using UnityEngine;

public class TrumpGoatController : AnimalController {

	private const string TOUCH_COUNTER = "GOAT_TOUCHES";

	private CameraLerp mainCamera;
	private Vector3 cameraStart;
	private Quaternion cameraStartRotation;
	public Vector3 cameraEnd;
	public Vector3 cameraEndRotation;

	private GoatLerp goat;
	private Vector3 goatStart;
	public Vector3 goatEnd;


	public float startFOV=9.5f;
	public float endFOV=13f;


	private string[] animationList = new string[] {
				"Bah1",
				"Bah2",
				"Scream"
		};
	void Awake ()
	{
		Camera camera = Camera.main;
		mainCamera=camera.GetComponent<CameraLerp>();
		cameraStart=camera.transform.position;
		cameraStartRotation=camera.transform.rotation;

		goat = GetComponent<GoatLerp> ();
		goatStart = goat.transform.position;
	}

	public override void Animate ()
	{
		int count = 0;
		if(PlayerPrefs.HasKey(TOUCH_COUNTER))
		{
			count=PlayerPrefs.GetInt(TOUCH_COUNTER);
		}

		string currentAnimation = animationList [Random.Range (0, animationList.Length)];
		// A stored count of 0 forces Fall, as do 50, 100 and so on; these are the 1st, 51st and
		// 101st counted taps.
		if (count % 50 == 0) {
			currentAnimation = "Fall";		
		
		}
		// Taps during Fall are skipped and not counted.
		if(!animator.GetCurrentAnimatorClipInfo(0)[0].clip.name.Equals("Fall"))
		{
			PlayerPrefs.SetInt(TOUCH_COUNTER,count+=1);
			animator.Play (currentAnimation);
		}
	}

	public override void Animate (bool loop)
	{
		// Only true also starts a clip.
		animator.SetBool("IsLooping",loop);
		if (loop) {
			Animate();		
		}
	}

	public void DoFaint() {
		Faint(true);
	}

	public void UnFaint() {
		Faint (false);
	}

	public void Faint(bool isFainting)
	{
		if (isFainting) {
			goat.position=goatEnd;
			mainCamera.position=cameraEnd;
			// Converts the inspector's Euler angles, in degrees, to a quaternion.
			mainCamera.rotation=Quaternion.Euler(cameraEndRotation);
			mainCamera.fieldOfView=endFOV;
		} else {
			goat.position = goatStart;
			mainCamera.position=cameraStart;
			mainCamera.rotation=cameraStartRotation;
			mainCamera.fieldOfView=startFOV;

		}
	}
	
}
