/*
 * Base component whose subclasses implement Animate with the Animator fetched at Start; it also
 * plays sound clips at the object's position.
 */
using UnityEngine;

public abstract class AnimalController : MonoBehaviour {
    protected Animator animator;

    private void Start() {
        animator = GetComponent<Animator>();
    }

    public abstract void Animate();

    public abstract void Animate(bool loop);

    public void playSound(AudioClip clip) {
        AudioSource.PlayClipAtPoint(clip, transform.position);
    }

    public void setBackground() {

    }
}
