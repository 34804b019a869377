/*
 * Fires a horizontal beam from one character. In Start it takes Lloyd as its source, or Octavius
 * when Lloyd is missing or has owner 2, and faces the way the source faces. Each frame it ignores
 * collisions with the source and Lura and slides 1 unit per second while its animator runs.
 * AnimationEnd destroys it.
 */
using UnityEngine;

public class BladeBeam :MonoBehaviour {
	SpriteRenderer sprite;
	Animator anim;
	void Start () {
		sprite = GetComponent<SpriteRenderer> ();
		anim = GetComponent<Animator> ();
		Source=GameObject.Find("Lloyd");
		if (Source) {
			// A Lloyd whose owner is 2 gives up the source role to Octavius.
			if (Source.GetComponent<LloydController>().owner==2) {
				Source = GameObject.Find ("Octavius");
			}
		} else {
			Source = GameObject.Find ("Octavius");
		}
		Lura=GameObject.Find("Lura");
		SpriteRenderer sourceSprite = Source.GetComponent<SpriteRenderer> ();
		if (!sourceSprite.flipX) {
			sprite.flipX = false;
		}
		if (sourceSprite.flipX) {
			sprite.flipX = true;
		}
	}
	public GameObject Source;
	public GameObject Lura;
	public void AnimationEnd(){
		Destroy (gameObject);
	}
	void Update(){
		if (Lura) {
			Physics2D.IgnoreCollision(Lura.GetComponent<Collider2D> (), GetComponent<Collider2D> ());
		}
		Physics2D.IgnoreCollision(Source.GetComponent<Collider2D>(), GetComponent<Collider2D> ()); //the blade beam does not make contact with its source
		// The animator's enabled state works as the pause flag, so the Pause toggle below also
		// stops the beam from moving.
		if (anim.enabled&&sprite.flipX) {
			this.transform.position += Vector3.left * Time.deltaTime * 1f;
		}else if (anim.enabled) {
			this.transform.position += Vector3.right * Time.deltaTime * 1f;
		}
		if(Input.GetButtonDown("Pause")){
			if (anim.enabled) {
				anim.enabled = false;
			} else {
				anim.enabled = true;
			}
		}
	}
}
