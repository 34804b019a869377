/*
 * Drives a player-controlled 2D character. Update reads input and advances a small state machine
 * held in action: 0 free, 1 slashing, 2 dashing, -1 hurt, -2 dying. The collision callbacks set
 * the ground, wall and hazard flags that Update reads on the next frame. AnimationEnd, raised when
 * a clip finishes, returns action to 0 or moves it on toward death and a scene change. The owner
 * value gates all of this: 0 takes input, -1 is paused with animation, physics and collider
 * frozen, and a positive value only holds the idle pose while grounded. MP is spent on beams, air
 * dashes and dash-jumps, and a frame timer refills it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OctaviusController : MonoBehaviour
{
    public AudioSource saberFX, auraFX, voiceOne, voiceTwo;

    public float  range = 1.75f;
    public float runSpeed = 1f;
    public float jumpHeight = 3f;

    public float hpMax = 10f;
    public float hp = 10f;
    public float mpMax = 10f;
    public float mp = 10f;

    /// <summary>
    /// Frames until the next MP point. The first refill waits 150 frames and later ones 75, and the
    /// count stops while paused.
    /// </summary>
    public int rechargeTimer = 150;

    public float action;
    public float owner;
    public int charge;

    Rigidbody2D rb2d;
    Collider2D coll;
    SpriteRenderer sprite;
    Animator anim;
    public LayerMask groundLayers;
    public bool isGrounded;
    public bool RightWallPresent;
    public bool LeftWallPresent;
    public bool NextAnimationReady;

    public GameObject enemy;

    public GameObject Lura;
    public GameObject Lloyd;

    public BladeBeam beam;


    /// <summary>
    /// Grace counter for leaving the ground. Contact holds it at 6 and losing contact drops it to
    /// 5. Update then counts it down, so isGrounded turns false a few frames after the character
    /// leaves the ground.
    /// </summary>
    int GroundTimer = 6;

    // Use this for initialization
    void Start()
    {
        rb2d = GetComponent<Rigidbody2D>();
        sprite = GetComponent<SpriteRenderer>();
        anim = GetComponent<Animator>();
        coll = GetComponent<Collider2D>();
        sprite.flipX = false;
        NextAnimationReady = false;

        Lura = GameObject.Find("Lura");
        Lloyd = GameObject.Find("Lloyd");

        // Lloyd and Lura must both exist in the scene when Start runs, because their colliders are
        // read without a null check.
        Physics2D.IgnoreCollision(Lloyd.GetComponent<Collider2D>(), this.GetComponent<Collider2D>());
        Physics2D.IgnoreCollision(Lura.GetComponent<Collider2D>(), this.GetComponent<Collider2D>());
    }

    void AnimationEnd()
    {
        // Slash and dash end back in the free state. A hurt animation returns to free only while
        // HP remains; otherwise the death animation starts.
        if (action >= 0) { action = 0; }
        else if (action == -1)
        {
            if (hp > 0) { action = 0; }
            else
            {
                action = -2;
                anim.Play("OctaviusDie");
            }
        }
        else
        {
            // Reached only when the death animation ends. Stage numbers not listed below load no
            // new scene.
            Destroy(this.gameObject);
            switch (GameVariables.stageNum)
            {
                case (-1):
                    Initiate.Fade("NordaTutorial", Color.black, 2f);
                    break;
                case (9):
                    Initiate.Fade("GameOverScreen", Color.black, 2f);
                    break;
                case (17):
                    Initiate.Fade("TenboudaiTown", Color.black, 2f);
                    break;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {

        // MP recharges only while not paused. When the timer reaches zero, one point is added if
        // mp is below mpMax, and the timer restarts at 75.
        if (rechargeTimer > 0 && owner > -1)
        {
            rechargeTimer--;
        }
        else if (owner > -1)
        {
            if (mp < mpMax) { mp++; }
            rechargeTimer = 75;
        }

        if (isGrounded)
        {
            // Counts only after OnCollisionExit2D has lowered the timer below 6, and ground
            // contact resets it to 6. Example: an exit sets it to 5, five frames bring it to 0,
            // and the sixth frame clears isGrounded.
            if (GroundTimer > 0 && GroundTimer < 6)
            {
                GroundTimer--;
            } else if (GroundTimer == 0)
            {
                isGrounded = false;
            }
        }

        // A vertical speed between -1 and 1 leaves the current air animation playing.
        if (isGrounded == false && action == 0)
        {
            if (rb2d.velocity.y > 1f)
            {
                anim.Play("OctaviusJump");
            }
            if (rb2d.velocity.y < -1f)
            {
                anim.Play("OctaviusFall");
            }
        }
        if (owner > 0 && isGrounded == true)
        {
            anim.Play("OctaviusIdle");
        }
        // The freeze is reapplied every frame, so the body stays frozen even after unpausing
        // restores FreezeRotation.
        if (action == -2)
        {
            rb2d.constraints = RigidbodyConstraints2D.FreezeAll;
        }
        if (action == 0 && owner == 0)
        {
            // Resetting to 1 on the ground ends the speed of 3 that a dash leaves behind. Until
            // landing, air movement after a dash keeps that faster speed.
            if (isGrounded == true)
            {
                runSpeed = 1f;
            }

            if (Input.GetAxis("Horizontal") > 0 && !RightWallPresent)
            {
                transform.position += Vector3.right * Time.deltaTime * runSpeed;
                sprite.flipX = false;
                if (isGrounded)
                {
                    anim.Play("OctaviusWalk");
                }
            }
            if (Input.GetAxis("Horizontal") < 0 && !LeftWallPresent)
            {
                transform.position += Vector3.left * Time.deltaTime * runSpeed;
                sprite.flipX = true;
                if (isGrounded)
                {
                    anim.Play("OctaviusWalk");
                }
            }
            if (Input.GetAxis("Horizontal") == 0)
            {
                if (isGrounded)
                {
                    anim.Play("OctaviusIdle");
                }
            }
            if (Input.GetButtonDown("Jump"))
            {
                if (isGrounded == true)
                {
                    rb2d.velocity = new Vector3(0, jumpHeight, 0);
                }
            }
            // The slash always plays. The beam spawns, and costs one MP, only when MP is above
            // zero.
            if (Input.GetButtonDown("Attack"))
            {
                action = 1;
                saberFX.Play();
                if (isGrounded == true)
                {
                    anim.Play("OctaviusGroundSlash");
                }
                else
                {
                    anim.Play("OctaviusAirSlash");
                }
                if (mp > 0)
                {
                    Instantiate(beam, transform.position, transform.rotation);
                    mp--;
                }
            }
            // A ground dash is free. An air dash needs and costs one MP, and with none the press
            // does nothing.
            if (Input.GetButtonDown("Guard"))
            {
                if (isGrounded == true)
                {
                    action = 2;
                    anim.Play("OctaviusDash");
                } else if(mp > 0)
                {
                    action = 2;
                    mp--;
                    anim.Play("OctaviusDash");
                }
            }
        }
        if (action == 1 && owner == 0)
        {
            if (isGrounded == false)
            {
                if (Input.GetAxis("Horizontal") > 0 && !RightWallPresent)
                {
                    transform.position += Vector3.right * Time.deltaTime * runSpeed;
                }
                if (Input.GetAxis("Horizontal") < 0 && !LeftWallPresent)
                {
                    transform.position += Vector3.left * Time.deltaTime * runSpeed;
                }
            }
        }
        if (action == 2 && owner == 0)
        {
            // Velocity is zeroed every frame, so the dash holds its height while moving at speed 3
            // in the facing direction until AnimationEnd clears it.
            rb2d.velocity = new Vector3(0, 0, 0);
            runSpeed = 3f;
            if (sprite.flipX == false)
            {
                transform.position += Vector3.right * Time.deltaTime * runSpeed;
            }
            else
            {
                transform.position += Vector3.left * Time.deltaTime * runSpeed;
            }
            // Cancelling the dash into a jump needs more than one MP and costs two.
            if (Input.GetButtonDown("Jump") && mp > 1)
            {
                action = 0;
                mp -= 2;
                rb2d.velocity = new Vector3(0, jumpHeight, 0);
            }
        }
        // Only owner values 0 and -1 toggle here; positive owner values ignore Pause.
        if (Input.GetButtonDown("Pause"))
        {
            if (owner == 0)
            {
                owner = -1;
                anim.enabled = false;
                rb2d.constraints = RigidbodyConstraints2D.FreezeAll;
                coll.enabled = false;
            }
            else if (owner == -1)
            {
                owner = 0;
                anim.enabled = true;
                rb2d.constraints = RigidbodyConstraints2D.FreezeRotation;
                coll.enabled = true;
            }
        }
    }
    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.CompareTag("Ground"))
        {
            isGrounded = true;
            GroundTimer = 6;
        }
        if (other.gameObject.CompareTag("Wall"))
        {
            // The side is judged by comparing the wall object's x position with this object's.
            if (other.gameObject.transform.position.x > transform.position.x)
            {
                RightWallPresent = true;
            }
            else
            {
                LeftWallPresent = true;
            }
        }
        if (other.gameObject.CompareTag("Hazard"))
        {
            action = -1;
            // Entering a hazard hurts whatever the current action is. HP stops at zero, and the
            // knockback is half a jump.
            rb2d.velocity = new Vector3(0, jumpHeight / 2, 0);
            anim.Play("OctaviusHurt");
            if (hp > 0) { hp--; }
        }
        if (other.gameObject.CompareTag("Spring"))
        {
            // A spring launches the character at twice the jump velocity.
            rb2d.velocity = new Vector3(0, jumpHeight * 2, 0);
        }
    }

    void OnCollisionExit2D(Collision2D other)
    {
        if (other.gameObject.CompareTag("Ground"))
        {
            // Only a timer still at 6 is lowered, which starts the Update countdown. A lower value
            // is left to keep counting.
            if (GroundTimer > 5)
            {
                GroundTimer--;
            }
        }
        if (other.gameObject.CompareTag("Wall"))
        {
            // Leaving any wall clears both sides. A wall still being touched sets its side again
            // on its next OnCollisionStay2D.
            RightWallPresent = false;
            LeftWallPresent = false;
        }
    }

    void OnCollisionStay2D(Collision2D other)
    {
        if (other.gameObject.CompareTag("Ground"))
        {
            isGrounded = true;
            GroundTimer = 6;
        }
        if (other.gameObject.CompareTag("Wall"))
        {
            if (other.gameObject.transform.position.x > transform.position.x)
            {
                RightWallPresent = true;
            }
            else
            {
                LeftWallPresent = true;
            }
        }
        // Standing in a hazard hurts again only after the hurt animation has returned action to 0.
        // Damage therefore repeats once per hurt cycle until HP reaches zero.
        if (other.gameObject.CompareTag("Hazard") && hp > 0 && action == 0)
        {
            action = -1;
            rb2d.velocity = new Vector3(0, jumpHeight / 2, 0);
            anim.Play("OctaviusHurt");
            hp--;
        }
    }
}
