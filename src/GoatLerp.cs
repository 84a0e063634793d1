using UnityEngine;

public class GoatLerp : MonoBehaviour {

	public Vector3 position;

	// Use this for initialization
	void Start () {
		position = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		// Each frame closes 30% of the gap to the target that Faint or Action sets.
		transform.position=Vector3.Lerp(transform.position,position,0.3f);
	}
}
