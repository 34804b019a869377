/*
 * Runs a weak projectile through phases: 0 while its forming animation plays, 1 moving at 2 units
 * per second in the direction Lura faced at spawn, -1 paused, and 2 dissipating. AlertObserver,
 * called with AnimationEnd when a clip finishes, starts flight after forming and destroys the
 * object after dissipation. Touching an enemy, wall or NPC starts dissipation.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class WeakBlast : MonoBehaviour
{
    public float power = 1f;

    Collider2D coll;
    SpriteRenderer sprite;
    Animator anim;

    /// <summary>
    /// Starts at 0, the forming phase, during which Update leaves the position unchanged.
    /// </summary>
    int phase;

    public GameObject Lura;
    public GameObject Lloyd;
    GameObject enemy;


    public void AlertObserver(string message)
    {
        if (message.Equals("AnimationEnd"))
        {
            // Lura is found again on each call, and a missing Lura makes the controller read fail.
            Lura = GameObject.Find("Lura");
            LuraController luraScript = Lura.GetComponent<LuraController>();
            if (phase == 0)
            {
                anim.Play("WeakBlast");
                // If Lura is paused when forming ends, the blast waits in phase -1 until the next
                // Pause press.
                if (luraScript.owner < 0)
                {
                    phase = -1;
                }
                else
                {
                    phase = 1;
                }
            }
            // Only a collision sets phase 2, so this destroys the blast at the end of its
            // dissipate clip.
            if (phase == 2)
            {
                DestroyGameObject();
            }
        }
    }

    void DestroyGameObject()
    {
        Destroy(this.gameObject);

    }
    void Start()
    {
        sprite = GetComponent<SpriteRenderer>();
        anim = GetComponent<Animator>();

        Lura = GameObject.Find("Lura");
        Lloyd = GameObject.Find("Lloyd");

        SpriteRenderer luraSprite = Lura.GetComponent<SpriteRenderer>();

        if (luraSprite.flipX == true)
        {
            sprite.flipX = true;
        }
        Physics2D.IgnoreCollision(Lura.GetComponent<Collider2D>(), this.GetComponent<Collider2D>());
        if (Lloyd != null)
        {
            Physics2D.IgnoreCollision(Lloyd.GetComponent<Collider2D>(), this.GetComponent<Collider2D>());
        }
    }

    void Update()
    {
        if (phase == 1 && sprite.flipX)
        {
            transform.position += Vector3.left * Time.deltaTime * 2f;
        }
        else if (phase == 1)
        {
            transform.position += Vector3.right * Time.deltaTime * 2f;
        }

        if (Input.GetButtonDown("Pause"))
        {
            // Forming and dissipating blasts are not affected by pause; a blast hit while paused
            // dissipates at the next press.
            if (phase == 1)
            {
                phase = -1;
                anim.enabled = false;
            }
            else if (phase == -1)
            {
                phase = 1;
                anim.enabled = true;
            }
            else if (phase == 2)
            {
                // Turns the animator back on if the blast was paused before the hit, so
                // dissipation can reach its end.
                anim.enabled = true;
            }
        }

    }

    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.CompareTag("Enemy"))
        {
            // A further contact replays the dissipate clip from the start and pushes back
            // destruction.
            phase = 2;
            anim.Play("WeakBlastDissipate");
        }

        if (other.gameObject.CompareTag("Wall"))
        {
            phase = 2;
            anim.Play("WeakBlastDissipate");
        }

        if (other.gameObject.CompareTag("NPC"))
        {
            phase = 2;
            anim.Play("WeakBlastDissipate");
        }
    }
}
