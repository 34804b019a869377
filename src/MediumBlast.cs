/*
 * A projectile that faces the way Lura faces, plays its opening clip, then flies sideways until it
 * hits an enemy, wall or NPC, when it plays a dissipate clip and removes itself. The phase field
 * drives this: 0 is spawning, 1 is moving, -1 is paused and 2 is dissipating. Animation events
 * call AlertObserver to move phases forward, collisions set phase 2, and the Pause button swaps
 * between 1 and -1.
 */
using UnityEngine;

public class MediumBlast : MonoBehaviour
{
    public float power = 2f;
    private Collider2D coll;
    private SpriteRenderer sprite;
    private Animator anim;
    private int phase;

    public GameObject Lura;
    public GameObject Lloyd;
    private GameObject enemy;

    public void AlertObserver(string message)
    {
        if (message.Equals("AnimationEnd"))
        {
            // It's ugly, but it works.
            Lura = GameObject.Find("Lura");
            LuraController luraScript = Lura.GetComponent<LuraController>();
            // The first AnimationEnd starts the moving clip, and if Lura's owner is negative
            // (paused) the blast waits in phase -1 until the next Pause press.
            if (phase == 0)
            {
                anim.Play("MediumBlast");
                if (luraScript.owner < 0)
                {
                    phase = -1;
                }
                else
                {
                    phase = 1;
                }
            }
            // Phase 2 is set only by a collision, which also starts the dissipate clip, so this
            // end event removes the blast.
            if (phase == 2)
            {
                DestroyGameObject();
            }
        }
    }

    private void DestroyGameObject()
    {
        Destroy(gameObject);
    }

    void Start()
    {
        sprite = GetComponent<SpriteRenderer>();
        anim = GetComponent<Animator>();
        Lura = GameObject.Find("Lura");
        Lloyd = GameObject.Find("Lloyd");
        SpriteRenderer luraSprite = Lura.GetComponent<SpriteRenderer>();

        // The blast faces the same way as Lura.
        if (luraSprite.flipX)
        {
            sprite.flipX = true;
        }
        // The blast spawns on Lura's position, so her collider is ignored to keep the two from
        // colliding.
        Physics2D.IgnoreCollision(Lura.GetComponent<Collider2D>(), GetComponent<Collider2D>());

        if (Lloyd)
        {
            Physics2D.IgnoreCollision(Lloyd.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Only phase 1 moves, at a fixed 2 units per second, so a spawning or paused blast stays
        // put.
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
            // Pause toggles between 1 and -1 only; a blast still spawning or dissipating is not
            // frozen, and one hit while paused dissipates at the next press.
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
                anim.enabled = true;
            }
        }
    }

    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.CompareTag("Enemy"))
        {
            phase = 2;
            anim.Play("MediumBlastDissipate");
        }
        if (other.gameObject.CompareTag("Wall"))
        {
            phase = 2;
            anim.Play("MediumBlastDissipate");
        }
        if (other.gameObject.CompareTag("NPC"))
        {
            phase = 2;
            anim.Play("WeakBlastDissipate");
        }
    }
}
