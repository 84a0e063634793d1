/*
 * Eases the camera toward target values that other code sets. Start seeds those targets with the
 * current pose, so nothing moves at first.
 */
using UnityEngine;

public class CameraLerp : MonoBehaviour {

	public Vector3 position;
	public Quaternion rotation;
	public Camera camera;
	public float fieldOfView;

	// Use this for initialization
	void Start () {
		camera = GetComponent<Camera>();
		fieldOfView = camera.fieldOfView;
		position = transform.position;
		rotation = transform.rotation;
	}
	
	// Update is called once per frame
	void Update () {
		// Each frame covers 30% of the remaining gap, so the speed depends on frame rate.
		camera.fieldOfView = Mathf.Lerp(camera.fieldOfView,fieldOfView,0.3f);
		transform.position=Vector3.Lerp(transform.position,position,0.3f);
		transform.rotation =Quaternion.Lerp(transform.rotation,rotation,0.3f);
	}

}
