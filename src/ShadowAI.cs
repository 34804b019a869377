using UnityEngine;

/// <summary>
/// Shadow double that guards the stretch of x between 5.20 and 8.37, chases Lura inside it, dashes
/// when close, casts on contact and is destroyed after its last hurt animation.
/// </summary>
public class ShadowAI : MonoBehaviour
{
    // ShadowAI.cs

    // Defines if the animation of a enemy state
    public int action; /*
         -2 = Paused
         -1 = Hurt;
         0 = None;       
         1 = Dash;       
         2 = Spell;
    */

    public int hp = 15; // Enemy Health points
    public int timer = 45; // Defines the time that the sprite should remain in a given state

    /// <summary>
    /// Starts true, but Update sets it false as soon as Lura is below y 4 and left of x 8.
    /// </summary>
    public bool ready = true; // Will this enemy start operating?
    public bool isGrounded = true; // Is this enemy on the ground?

    /// <summary>
    /// Moves and dashes stop at these bounds, while knockback from hurt can still push the shadow
    /// past them.
    /// </summary>
    private float LeftTurningPoint = 5.20f; // Left Boundary defined for this boss to guard
    private float RightTurningPoint = 8.37f; // Right Boundary defined for this boss to guard

    public AudioSource voiceTwo;
    Animator anim;
    Collider2D coll;
    Rigidbody2D rb2d;
    SpriteRenderer sprite;
    public AudioSource auraFX, shootFX, shootTwoFX;

    public GameObject Lura;
    LuraController luraScript;
    SpriteRenderer luraSprite;
    Rigidbody2D luraRB2D;
    Animator luraAnim;

    public EnemyShot shot; // Reference to the shot thrown by this enemy

    public void HurtNoise()
    {
        voiceTwo.Play();
    }

    /// <summary>
    /// Receives animation event messages. FlipPoint toggles facing. AnimationEnd ends the current
    /// state.
    /// </summary>
    public void AlertObserver(string message)
    {
        if (message.Equals("FlipPoint"))
        {
            if (sprite.flipX)
            {
                sprite.flipX = false;
            }
            else
            {
                sprite.flipX = true;
            }
        }

        if (message.Equals("AnimationEnd"))
        {
            // A finished dash or spell goes back to idle without resetting the timer.
            if (action >= 0)
            {
                action = 0;
            }
            else
            {
                auraFX.Stop();

                // A paused state (-2) also falls through to destruction here, and so does a hurt
                // state once hp is 0 or less.
                if (action == -1 && hp > 0)
                {
                    action = 0;
                    timer = 45;
                    anim.Play("LuraJump");
                }
                else
                {
                    // Resets a shared dialogue or script line counter before the shadow is
                    // removed.
                    GameVariables.line = 0;
                    Destroy(gameObject);
                }
            }
        }
    }

    void Start()
    {
        anim = GetComponent<Animator>();
        coll = GetComponent<Collider2D>();
        rb2d = GetComponent<Rigidbody2D>();
        sprite = GetComponent<SpriteRenderer>();

        Lura = GameObject.Find("Lura");
        luraScript = Lura.GetComponent<LuraController>();
        luraSprite = Lura.GetComponent<SpriteRenderer>();
        luraAnim = Lura.GetComponent<Animator>();
        luraRB2D = Lura.GetComponent<Rigidbody2D>();
    }

    /// <summary>
    /// Needs Lura found in Start. Start dereferences her without a check, so the Lura checks here
    /// do not cover a missing object.
    /// </summary>
    void Update()
    {
        // Ignore collision when Lura is in her third action state. I know it is setting Ignored
        // True and False at the same time, but handling the timing to do it on the animation fires wasn't fun
        if (Lura && luraScript.action==3){
            // Lura passes through the shadow while her action is 3. This is toggled every frame
            // rather than from animation events.
            Physics2D.IgnoreCollision(Lura.GetComponent<Collider2D>(),GetComponent<Collider2D>());
        } else if (Lura){
	        Physics2D.IgnoreCollision(Lura.GetComponent<Collider2D>(),GetComponent<Collider2D>(),false);
        }

        // If animation is allowed to happen
        if (anim.enabled)
        {

            // Start chasing once Lura reaches the guarded ledge, stop when she leaves it
            if (ready == false && Lura.transform.position.x > 7 && Lura.transform.position.y > 5)
            {
                ready = true;
            }
            else if (Lura.transform.position.x < 8 && Lura.transform.position.y < 4)
            {
                ready = false;

                // Played every frame while Lura stays in the stop zone, so the idle clip restarts
                // repeatedly.
                anim.Play("LuraIdle");
            }

            // If boss is ready
            if (ready == true)
            {
                // Boss hurt action
                if (action == -1)
                {
                    // The hurt drift goes opposite the facing direction, at 1 unit per second.
                    if (sprite.flipX)
                    {
                        transform.position += Vector3.right * Time.deltaTime * 1;
                    }
                    else
                    {
                        transform.position += Vector3.left * Time.deltaTime * 1;
                    }
                }

                // Boss standard State
                if (action == 0)
                {
                    // Waits a timer before doing anything. 
                    if (timer > 0)
                    {
                        timer--;

                        // If Shadow Lura is in the left side of the Monster and the monster can move into the left
                        // without crossing the defined barrier, then move the monster into the left
                        if (Lura.transform.position.x < transform.position.x)
                        {
                            // When the shadow sits at a bound it stops but keeps its last facing.
                            if (transform.position.x > LeftTurningPoint)
                            {
                                transform.position += Vector3.left * Time.deltaTime * 1;
                                sprite.flipX = true;
                                if (isGrounded)
                                {
                                    anim.Play("LuraRun");
                                }
                            }
                        }

                        // If Shadow Lura is in the right side of the Monster and the monster can move into the right
                        // without crossing the defined barrier, then move the monster into the right
                        if (Lura.transform.position.x > transform.position.x)
                        {
                            if (transform.position.x < RightTurningPoint)
                            {
                                transform.position += Vector3.right * Time.deltaTime * 1;
                                sprite.flipX = false;
                                if (isGrounded)
                                {
                                    anim.Play("LuraRun");
                                }
                            }
                        }
                    }
                    // Check if the timer reached 0
                    else
                    {

                        // If is it close enough to player, attack
                        if (Lura.transform.position.x > transform.position.x - 2 &&
                            Lura.transform.position.x < transform.position.x + 2)
                        {

                            // Make sure it is not hitting a wall before attacking
                            if (transform.position.x > LeftTurningPoint + 0.5 &&
                                transform.position.x < RightTurningPoint - 0.5)
                            {
                                action = 1;
                                anim.Play("LuraDash");
                            }
                        }
                        timer = 45;

                    }
                }

                // Boss Attack State
                if (action == 1)
                {
                    // Dash into the right direction
                    if (Lura.transform.position.x > transform.position.x)
                    {
                        // The dash runs at 2 units per second until an AnimationEnd event ends it.
                        if (transform.position.x < RightTurningPoint)
                        {
                            sprite.flipX = false;
                            transform.position += Vector3.right * Time.deltaTime * 2;
                        }
                    }
                    // Dash into the left direction
                    if (Lura.transform.position.x < transform.position.x)
                    {
                        if (transform.position.x > LeftTurningPoint)
                        {
                            sprite.flipX = true;
                            transform.position += Vector3.left * Time.deltaTime * 2;
                        }
                    }
                }
            }
        }

    }

    void OnCollisionEnter2D(Collision2D other)
    {
        // Boss animation takes damage here
        if (other.gameObject.CompareTag("AttackLv1"))
        {
            hp--;

            action = -1;

            anim.Play("LuraHurt");
        }

        if (other.gameObject.CompareTag("AttackLv2"))
        {
            hp -= 2;

            action = -1;

            anim.Play("LuraHurt");
        }

        if (other.gameObject.CompareTag("AttackLv3"))
        {
            hp -= 4;

            action = -1;

            anim.Play("LuraHurt");
        }

        if (other.gameObject.CompareTag("AttackLv4"))
        {
            // AttackLv4 hits as hard as AttackLv3 but also destroys the projectile. Hp can go
            // below zero here.
            hp -= 4;

            action = -1;

            anim.Play("LuraHurt");

            Destroy(other.gameObject);
        }
    }

    void OnCollisionStay2D(Collision2D other)
    {
        // If touching the ground, allow animation
        if (other.gameObject.CompareTag("Ground"))
        {
            isGrounded = true;
        }

        if (other.gameObject.CompareTag("Lura"))
        {
            // Contact only hurts Lura while she is idle. Setting her to -1 stops this repeating on
            // every frame. A spell starts only if the shadow is idle too.
            if (luraScript.action == 0)
            {
                if (action == 0)
                {
                    action = 2;
                    anim.Play("LuraSpell");
                }

                if (luraScript.hp > 0)
                {
                    luraScript.hp--;
                }

                luraScript.action = -1;
                luraAnim.Play("LuraHurt");

                // Knockback pushes Lura away from the shadow and turns her to face it. When both
                // share the same x, neither branch runs.
                if (Lura.transform.position.x < transform.position.x)
                {
                    luraSprite.flipX = false;
                    luraRB2D.velocity = new Vector3(-1, 2, 0);
                }

                if (Lura.transform.position.x > transform.position.x)
                {
                    luraSprite.flipX = true;
                    luraRB2D.velocity = new Vector3(1, 2, 0);
                }
            }

            // Touching Lura while her action is 2 hurts the shadow once, as the hurt state holds
            // off the following steps. This is checked after the block above, which never leaves
            // her action at 2.
            if (luraScript.action == 2 && action != -1)
            {
                hp--;
                action = -1;
                anim.Play("LuraHurt");
            }
        }
    }

    /// <summary>
    /// Leaving any Ground collider clears the flag, even while another Ground contact is still
    /// held.
    /// </summary>
    void OnCollisionExit2D(Collision2D other)
    {
        if (other.gameObject.CompareTag("Ground"))
        {
            isGrounded = false;
        }
    }
}
