/*
 * Drives an enemy that, once ready is true, walks toward Octavius each frame, counts a frame timer
 * down, and then casts from range or slashes up close. The action field is the shared state.
 * Update steers and attacks only while it is 0, attacks and hits set it to nonzero values, and
 * AnimationEnd sets it back to 0. Collision callbacks trade damage and knockback with Lloyd, Lura
 * and Octavius through the controllers, animators and rigidbodies that Start caches after finding
 * those objects by name.
 */
using UnityEngine;

public class ScholzAI : MonoBehaviour
{
    // Defines if the animation of a enemy state
    public int action; /*
         -2 = Paused
         -1 = Hurt;
         0 = None;       
         1 = Cast (Stab);       
         2 = Slash;
    */

    public int timer = 30; // Defines the time that the sprite should remain in a given state
    public int hp = 10; // Enemy Health points

    public bool ready; // Will this enemy start operating?

    /// <summary>
    /// ColliderControl keeps only one of these two enabled, chosen by the sprite's facing.
    /// </summary>
    public Collider2D colRight;
    public Collider2D colLeft; // Used as hit box references

    SpriteRenderer sprite;
    Rigidbody2D rb2d;
    Animator anim;

    public EnemyShot shot; // Reference to the shot thrown by this enemy

    public GameObject Lura;
    public GameObject Lloyd;
    public GameObject Octavius;

    private LloydController lloydScript;
    private LuraController luraScript;
    private OctaviusController octaviusScript;

    private Animator lloydAnim;
    private Animator luraAnim;
    private Animator octavAnim;

    private Rigidbody2D lloydRB2D;
    private Rigidbody2D luraRB2D;
    private Rigidbody2D octavRB2D;

    void Start()
    {
        Lura = GameObject.Find("Lura");
        Lloyd = GameObject.Find("Lloyd");
        Octavius = GameObject.Find("Octavius");

        rb2d = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
        sprite = GetComponent<SpriteRenderer>();

        // Each character's components are fetched only if an object with that name exists.
        // Otherwise its cached references stay null.
        if (Lura)
        {
            luraScript = Lura.GetComponent<LuraController>();
            luraAnim = Lura.GetComponent<Animator>();
            luraRB2D = Lura.GetComponent<Rigidbody2D>();
        }
        if (Lloyd)
        {
            lloydScript = Lloyd.GetComponent<LloydController>();
            lloydRB2D = Lloyd.GetComponent<Rigidbody2D>();
            lloydAnim = Lloyd.GetComponent<Animator>();
        }
        if (Octavius)
        {
            octaviusScript = Octavius.GetComponent<OctaviusController>();
            octavRB2D = Octavius.GetComponent<Rigidbody2D>();
            octavAnim = Octavius.GetComponent<Animator>();
        }
    }

    void AnimationEnd()
    {
        if (action == 1)
        {
            // The cast hits only within 1.5 units on either side, exclusive. For example, with
            // Scholz at x=4, Octavius must be between 2.5 and 5.5. This path knocks him back but
            // does not lower his hp.
            if (Octavius.transform.position.x < transform.position.x + 1.5f &&
                Octavius.transform.position.x > transform.position.x - 1.5f)
            {
                octavAnim.Play("OctaviusHurt");

                octaviusScript.action = -1;

                if (sprite.flipX)
                {
                    // When flipX is true, Scholz faces left, so Octavius is pushed left at 3 and
                    // up at 2.
                    octavRB2D.velocity = new Vector3(-3, 2, 0);
                }
                else
                {
                    octavRB2D.velocity = new Vector3(3, 2, 0);
                }
            }
        }

        // Runs after every branch, so whatever action just finished, the enemy returns to the idle
        // state that Update acts on.
        action = 0;
    }

    void Update()
    {
        ColliderControl();

        // Both branches test the same button press. The else makes each press either pause or
        // resume, never both. While paused, the animator is off and action is -2, which blocks the
        // idle logic.
        if (Input.GetButtonDown("Pause") && anim.enabled && ready == true)
        {
            anim.enabled = false;
            action = -2;
        }
        else if (Input.GetButtonDown("Pause") && ready == true)
        {
            anim.enabled = true;
            action = 0;
        }

        if (ready == true)
        {
            // These calls repeat every frame, so Lloyd and Lura never collide with either hit box.
            Physics2D.IgnoreCollision(Lloyd.GetComponent<Collider2D>(), colLeft);
            Physics2D.IgnoreCollision(Lura.GetComponent<Collider2D>(), colLeft);
            Physics2D.IgnoreCollision(Lloyd.GetComponent<Collider2D>(), colRight);
            Physics2D.IgnoreCollision(Lura.GetComponent<Collider2D>(), colRight);

            // While Octavius's action is 2, he passes through the hit boxes. In any other state,
            // collision is turned back on.
            if (octaviusScript.action == 2)
            {
                Physics2D.IgnoreCollision(Octavius.GetComponent<Collider2D>(), colLeft);
                Physics2D.IgnoreCollision(Octavius.GetComponent<Collider2D>(), colRight);
            }
            else
            {
                Physics2D.IgnoreCollision(Octavius.GetComponent<Collider2D>(), colLeft, false);
                Physics2D.IgnoreCollision(Octavius.GetComponent<Collider2D>(), colRight, false);
            }

            // Command this enemy to do something
            if (action == 0)
            {
                // The 0.1 unit dead zone stops left and right flip-flopping when the two x
                // positions nearly match. Movement is 1 unit per second.
                if (Octavius.transform.position.x > transform.position.x + 0.1f)
                    {
                        transform.position += Vector3.right * Time.deltaTime * 1;
                        sprite.flipX = false;
                        anim.Play("ScholzWalk");
                    }
                    else if (Octavius.transform.position.x < transform.position.x - 0.1f)
                    {
                        transform.position += Vector3.left * Time.deltaTime * 1;
                        sprite.flipX = true;
                        anim.Play("ScholzWalk");
                    }

                // Wait until the next attack
                if (timer > 0)
                {
                    // Walking still happens on frames where the timer is counting down.
                    timer--;
                }
                else
                {
                    // See if octavius is close
                    if (Octavius.transform.position.x > transform.position.x + 1 ||
                    Octavius.transform.position.x < transform.position.x - 1)
                    {
                        // Attack from far away. 
                        action = 1;
                        // Farther than 1 unit away means a cast. For example, with Scholz at x=0,
                        // Octavius at 1.2 triggers a cast and at 0.8 triggers a slash. Either
                        // choice resets the wait to 60 frames.
                        timer = 60;

                        anim.Play("ScholzCast");
                    }
                    else
                    {
                        // Attack close with his sword
                        action = 2;
                        timer = 60;

                        anim.Play("ScholzSlash");
                    }
                }
            }
        }
    }

    void ColliderControl()
    {
        // When flipX is true, colRight is enabled. Otherwise colLeft is.
        if (sprite.flipX)
        {
            colRight.enabled = true;
            colLeft.enabled = false;
        }
        else
        {
            colRight.enabled = false;
            colLeft.enabled = true;
        }
    }

    void OnCollisionEnter2D(Collision2D other)
    {
        // Damage other party members
        if (other.gameObject.CompareTag("Lloyd"))
        {
            anim.Play("ScholzSlash");

            lloydAnim.Play("LloydHurt");
            // Lloyd is thrown by runSpeed times -3 horizontally, whichever side he touches from,
            // and upward by half his jumpHeight.
            lloydRB2D.velocity = new Vector3(lloydScript.runSpeed * -3, lloydScript.jumpHeight * 0.5f, 0);
        }
        if (other.gameObject.CompareTag("Lura"))
        {
            anim.Play("ScholzStab");

            // Touching Lura sets her hp straight to zero rather than lowering it by one.
            luraScript.hp = 0;

            luraAnim.Play("LuraHurt");
            luraScript.action = -1;
        }

        // Take damage from Octavius
        if (other.gameObject.CompareTag("AttackLv3"))
        {
            // Damage is taken only while hp is above zero and Lura's action is negative. The
            // recoil is 1 unit per second opposite to the way Scholz faces.
            if (hp > 0 && luraScript.action < 0)
            {
                hp--;

                action = -1;
                anim.Play("ScholzHurt");

                if (sprite.flipX)
                {
                    rb2d.velocity = new Vector3(1, 0, 0);
                }
                else
                {
                    rb2d.velocity = new Vector3(-1, 0, 0);
                }
            }
        }
    }

    void OnCollisionStay2D(Collision2D other)
    {
        // This runs on every physics step of contact. Setting Octavius's action to -1 stops the
        // blocks below from repeating damage until his action becomes 0 again.
        if (other.gameObject.CompareTag("Player"))
        {

            // Damages Octavius if touching
            if (action == 0 && octaviusScript.action == 0)
            {
                anim.Play("ScholzStab");

                if (octaviusScript.hp > 0)
                {
                    octaviusScript.hp -= 1;

                    octavAnim.Play("OctaviusHurt");
                    octaviusScript.action = -1;
                }

                // Knockback is applied even when Octavius's hp is already zero.
                if (sprite.flipX)
                {
                    octavRB2D.velocity = new Vector3(-3, 2, 0);
                }
                else
                {
                    octavRB2D.velocity = new Vector3(3, 2, 0);
                }
            }

            if (action == 2 && octaviusScript.action == 0)
            {
                if (octaviusScript.hp > 0)
                {
                    octaviusScript.hp -= 1;

                    octavAnim.Play("OctaviusHurt");
                    octaviusScript.action = -1;
                }

                if (sprite.flipX)
                {
                    octavRB2D.velocity = new Vector3(-3, 2, 0);
                }
                else
                {
                    octavRB2D.velocity = new Vector3(3, 2, 0);
                }
            }

            // The order of these blocks matters. When both are idle, the first block sets
            // Octavius's action to -1, so this one cannot fire. Scholz is hurt only while idle and
            // Octavius's action is positive, and he is pushed 3 units per second away from his
            // facing.
            if (action == 0 && octaviusScript.action > 0 && hp > 0)
            {
                hp--;

                action = -1;
                anim.Play("ScholzHurt");

                if (sprite.flipX)
                {
                    rb2d.velocity = new Vector3(3, 0, 0);
                }
                else
                {
                    rb2d.velocity = new Vector3(-3, 0, 0);
                }
            }
        }
    }
}
