/*
 * Llama animations that are gated on the purchase. Animate picks one of four clips at random, and
 * the loop variant also sets IsLooping. Without the purchase, both do nothing.
 */
using UnityEngine;

public class LlamaController : AnimalController {

	private PurchasePRO p;
	void Awake()
	{
		p = PurchasePRO.GetInstance ();
	}
	private string[] animationList = new string[] {
				"Laugh",
				"Groan",
				"Scream",
				"Raspberries"
		};
	public override void Animate ()
	{
		if (p.IsPurchased ()) {
			string currentAnimation = animationList [Random.Range (0, animationList.Length)];
			animator.Play (currentAnimation);
		}
	}

	public override void Animate (bool loop)
	{
		if (p.IsPurchased ()) {
			animator.SetBool ("IsLooping", loop);
			if (loop) {
				Animate ();		
			}
		}
	}

	
}
