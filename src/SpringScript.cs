/*
 * Plays SpringActivate when an object tagged Lloyd or Lura collides with it, and goes back to
 * SpringNormal when it gets the AnimationEnd message.
 */
using UnityEngine;

public class SpringScript : MonoBehaviour
{
    Animator anim;

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    public void AlertObserver(string message)
    {
        // Only the exact string AnimationEnd has an effect.
        if(message.Equals("AnimationEnd"))
        {
            anim.Play("SpringNormal");
        }
    }

    public void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.CompareTag("Lloyd") || other.gameObject.CompareTag("Lura"))
        {
            anim.Play("SpringActivate");
        }
    }

}
