/*
 * Runs a charged projectile through phases: 0 while forming, 1 flying at 2 units per second the
 * way Lura faced at spawn, -1 paused, and 2 dissipating. AlertObserver, called with AnimationEnd
 * when a clip finishes, moves forming on to flight and destroys the blast once dissipation ends.
 * Contact with an enemy, wall or NPC starts dissipation.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StrongBlast : MonoBehaviour
{
    public float power = 4f;

    Collider2D coll;
    SpriteRenderer sprite;
    Animator anim;

    /// <summary>
    /// Defaults to 0, the forming phase, in which Update does not move the blast.
    /// </summary>
    int phase;

    public GameObject Lura;
    public GameObject Lloyd;
    GameObject enemy;


    public void AlertObserver(string message)
    {
        if (message.Equals("AnimationEnd"))
        {
            // Lura is looked up again on every call and must still exist, or reading her
            // controller fails.
            Lura = GameObject.Find("Lura");
            LuraController luraScript = Lura.GetComponent<LuraController>();
            if (phase == 0)
            {
                anim.Play("StrongBlast");
                // A blast that finishes forming while Lura is paused starts in phase -1, so the
                // next Pause press sends it flying.
                if (luraScript.owner < 0)
                {
                    phase = -1;
                }
                else
                {
                    phase = 1;
                }
            }
            // Phase 2 is set only by a collision, so this runs when the dissipate animation ends.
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
            // Pause toggles only in flight or while paused; forming and dissipating blasts ignore
            // it, but a blast hit while paused dissipates at the next press.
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
                // Re-enables an animator left off by pausing, so the dissipate clip can finish and
                // trigger destruction.
                anim.enabled = true;
            }
        }

    }

    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.CompareTag("Enemy"))
        {
            // Each new contact restarts the dissipate animation, which delays destruction.
            phase = 2;
            anim.Play("StrongBlastDissipate");
        }

        if (other.gameObject.CompareTag("Wall"))
        {
            phase = 2;
            anim.Play("StrongBlastDissipate");
        }

        if (other.gameObject.CompareTag("NPC"))
        {
            phase = 2;
            anim.Play("StrongBlastDissipate");
        }
    }
}
