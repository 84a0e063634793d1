/*
 * Goat variant in which every animation needs the purchase. Action moves the goat and the main
 * camera between the poses captured in Awake and the end pose set in the inspector. GoatLerp and
 * CameraLerp then ease toward those targets, so the change is gradual rather than instant.
 */
using UnityEngine;

public class SSGoatController : AnimalController {
	
	private const string TOUCH_COUNTER = "GOAT_TOUCHES";
	
	private CameraLerp mainCamera;
	private Vector3 cameraStart;
	private Quaternion cameraStartRotation;
	public Vector3 cameraEnd;
	public Vector3 cameraEndRotation;
	
	private GoatLerp goat;
	private Vector3 goatStart;
	public Vector3 goatEnd;
	private PurchasePRO p;
	public float startFOV=9.5f;
	public float endFOV=13f;
	
	
	private string[] animationList = new string[] {
		"Alert"
	};

	void Awake ()
	{
		p = PurchasePRO.GetInstance ();
		Camera camera = Camera.main;
		mainCamera=camera.GetComponent<CameraLerp>();
		cameraStart=camera.transform.position;
		cameraStartRotation=camera.transform.rotation;
		
		goat = GetComponent<GoatLerp> ();
		goatStart = goat.transform.position;
	}
	
	public override void Animate ()
	{
		if (p.IsPurchased ()) {
			// With a single entry, the random pick always yields Alert.
			string currentAnimation = animationList [Random.Range (0, animationList.Length)];
			animator.Play (currentAnimation);
		}
	}
	
	public override void Animate (bool loop)
	{
		if(p.IsPurchased ())
		{
			animator.SetBool("IsLooping",loop);
			if (loop) {
				// Only true starts a clip.
				Animate();		
			}
		}
	}
	
	public void DoAction() {
		Action(true);
	}
	
	public void UndoAction() {
		Action (false);
	}
	
	public void Action(bool isFainting)
	{
		// true applies the end pose, where the default endFOV of 13 widens the starting 9.5. false
		// restores the poses captured in Awake along with startFOV.
		if (isFainting) {
			goat.position=goatEnd;
			mainCamera.position=cameraEnd;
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
