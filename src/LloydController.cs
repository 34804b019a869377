/*
 * Runs one playable 2D character: it reads input, moves the transform directly, picks Animator
 * clips and sounds, and spends and regenerates MP. The float action works as a state machine.
 * Update branches on it every frame, animation events sent to AlertObserver return it to 0 or
 * advance the hurt and knockdown states, and the collision callbacks set the ground and wall flags
 * and enter the hurt state. owner decides who drives the character: 0 reads player input, 1
 * follows Lura as a CPU, and negative values freeze it. When hp reaches 0, both characters' owner
 * values are rewritten so control passes to Lura.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LloydController : MonoBehaviour
{
    /// <summary>
    /// Horizontal distance past which a bumper press pulls Lura onto this character's position.
    /// </summary>
    public float range = 1.75f;
    /// <summary>
    /// Base speed is 1. A wall jump raises it to 1.45 and a dodge to 1.5. It drops back to 1 on
    /// touching a wall, or when resting on ground in action 0 with zero vertical speed.
    /// </summary>
    public float runSpeed = 1f;
    /// <summary>
    /// Used as an upward velocity, not a height. Jumps set it directly, and other moves scale it by
    /// 0.25, 0.5, 0.75 or 2.
    /// </summary>
    public float jumpHeight = 3f;

    public AudioSource saberFX;
    public AudioSource auraFX;
    public AudioSource shootFX;
    public AudioSource voiceOne;
    public AudioSource voiceTwo;
    public AudioSource voiceThree;
    public AudioSource voiceFour;

    /// <summary>
    /// These initializers are overwritten in Start, so the scene always begins from the current
    /// GameVariables limits rather than inspector-serialized values.
    /// </summary>
    public float hpMax = GameVariables.MaxHP;
    public float hp = GameVariables.MaxHP;
    public float mpMax = GameVariables.MaxMP;
    public float mp = GameVariables.MaxMP;

    /// <summary>
    /// Frames between regeneration ticks. Update counts 150 down to 0 and adds 1 MP on the
    /// following frame, so one MP comes every 151 frames, whatever the frame rate.
    /// </summary>
    public int rechargeTimer = 150;

    /// <summary>
    /// Update and the callbacks also use 7 (rising spin slash), 8 (water kick hover), 9 (downward
    /// flip slash), -1 (hurt), -2 (knocked down) and -3 (recovering).
    /// </summary>
    public float action; //0 is passive, 1 is a jump, 2-4 are attacks, 5 a dodge, 6 is follow up attack

    /// <summary>
    /// Besides the commented values, the code here assigns -2 (paused CPU, or out of play after the
    /// hp takeover) and leaves owner 2 untouched by both pause and takeover.
    /// </summary>
    public float owner; //1 for lura, 0 for lloyd, -1 for true neutral
    /// <summary>
    /// Frames Attack has been held in action 0, capped at 30. Releasing at exactly 30 fires a
    /// charged move.
    /// </summary>
    public int charge;
    /// <summary>
    /// Ground grace counter. Contact sets it to 6, leaving the ground drops it to 5, and Update
    /// then counts 5 to 0 and clears isGrounded on the next frame. Jumps therefore stay possible
    /// for a few frames after walking off an edge.
    /// </summary>
    private int GroundTimer = 6;
    private Rigidbody2D rb2d;
    private Collider2D coll;
    private SpriteRenderer sprite;
    private Animator anim;
    public LayerMask groundLayers;
    public bool isGrounded;
    public bool RightWallPresent;
    public bool LeftWallPresent;
    /// <summary>
    /// Set by the EnableNextAnimation event and cleared at AnimationEnd; it gates the second ground
    /// slash.
    /// </summary>
    public bool NextAnimationReady;
    private GameObject WallPosition;
    private GameObject spring;
    public GameObject enemy;
    public GameObject Lura;
    /// <summary>
    /// Prefab spawned at this character's position when the charged ground attack fires.
    /// </summary>
    public BladeBeam beam;
    // Start is called before the first frame update
    void Start()
    {
        // These components are used without null checks, so the object must carry all four.
        rb2d = GetComponent<Rigidbody2D>();
        sprite = GetComponent<SpriteRenderer>();
        anim = GetComponent<Animator>();
        coll = GetComponent<Collider2D>();

        sprite.flipX = false;
        NextAnimationReady = false;
        // Lets the two characters pass through each other, so the CPU follower can stand on the
        // leader's spot.
        if(Lura)
        {
            Physics2D.IgnoreCollision(Lura.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        }

        hpMax = GameVariables.MaxHP;
        hp = GameVariables.MaxHP;
        mpMax = GameVariables.MaxMP;
        mp = GameVariables.MaxMP;
    }

    public void PlayGrunt()
    {
        voiceFour.Play();
    }
    //for animation
    public void AlertObserver(string message)
    {
        // Animation events arrive as exact strings. FlipPoint toggles the facing in the middle of
        // a clip.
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
            // A clip ending in any non-negative action except 8 returns to action 0. Idle or Jump
            // is forced only when action was above 0, so clips that end during action 0 keep
            // running as they are.
            if (action >= 0f && action != 8f)
            {
                if (action > 0f && isGrounded)
                {
                    anim.Play("LloydIdle");
                }
                else if (action > 0f)
                {
                    anim.Play("LloydJump");
                }
                action = 0f;
                NextAnimationReady = false;
            }
            else if (action < 0f)
            {
                charge = 0; //prevents charging while in the air hurt by an enemy
                // A hurt clip ending with hp left returns to air control. With hp at 0 it plays
                // the knockdown instead and moves to -2.
                if (action == -1f && hp > 0)
                {
                    action = 0f;
                    anim.Play("LloydJump");
                }
                else if (action == -1f) //knockdown
                {
                    action = -2f;
                    anim.Play("LloydKnockedDown");
                }
                // The end of the knockdown clip brings the down pose.
                else if (action == -2f) //next frame
                {
                    // action stays -2 here; Update moves it to -3 once the body is grounded.
                    anim.Play("LloydDown");
                }
                // -3 is set by Update when the recover clip starts, so the end of that clip gives
                // control back.
                if (action == -3f)
                {
                    action = 0f;
                }
            }
        }
        // This check runs on every event message, not only AnimationEnd. Each event during the
        // water kick drains 1 MP, and the kick ends on the first event with MP at 0. For example,
        // with mp 2, two events bring it to 0 and the third ends the hover.
        if(action == 8f)
        {
            if(mp > 0f)
            {
                mp--;
            }
            else
            {
                action = 0f;
            }
        }
        if (message.Equals("EnableNextAnimation"))
        {
            NextAnimationReady = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // MP regeneration runs in every state, including pause and knockdown.
        if (rechargeTimer > 0)
        {
            rechargeTimer--;
        }
        else
        {
            if(mp < mpMax)
            {
                mp++;
            }
            rechargeTimer = 150;
        }

        // Hurt knockback moves away from the facing direction: flipX true (facing left) pushes
        // right. Frozen owners are skipped.
        if (action == -1 && owner > -1)
        {
            if (sprite.flipX)
            {
                transform.position += Vector3.right * Time.deltaTime * runSpeed;
            }
            else
            {
                transform.position += Vector3.left * Time.deltaTime * runSpeed;
            }
        }
        if(action == -2)
        {
            // Recovery waits until the body lands; Update and AlertObserver can each run several
            // times before that happens.
            if(isGrounded && hp > 0)
            {
                anim.Play("LloydRecover");
                action = -3f;
            }
            // The takeover runs every frame while knocked down at 0 hp. If Lura is alive and her
            // owner is 0 or 1, she becomes the player (0) and this character becomes the follower
            // (1). If her owner is negative, she takes -1 and this character -2. With both at 0
            // hp, control goes to Initiate.Fade with GameOverScreen.
            if (hp == 0f && Lura)
            {
                LuraController luraScript = Lura.GetComponent<LuraController>();
                if(luraScript.hp > 0f)
                {
                    if(luraScript.owner > -1 && luraScript.owner != 2)
                    {
                        owner = 1;
                        luraScript.owner = 0;
                    }
                    else if(luraScript.owner != 2)
                    {
                        owner = -2f;
                        luraScript.owner = -1;
                    }
                }
                else
                {
                    Initiate.Fade("GameOverScreen", Color.black, 2f);
                }
            }
            else if(hp == 0f)
            {
                Initiate.Fade("GameOverScreen", Color.black, 2f);
            }
        }

        // Grace countdown: GroundTimer only moves here once it is below 6, which happens after
        // OnCollisionExit2D lowers it.
        if (isGrounded)
        {
            if(GroundTimer > 0 && GroundTimer < 6)
            {
                GroundTimer--;
            }
            else if(GroundTimer == 0)
            {
                isGrounded = false;
            }
            
        }
        // The airborne pose follows vertical speed. Speeds between -1 and 1 leave the current clip
        // playing.
        if(!isGrounded && action == 0)
        {
            if (rb2d.velocity.y > 1f)
            {
                anim.Play("LloydJump");
            }
            if (rb2d.velocity.y < -1f && rb2d.velocity.y > -3f)
            {
                anim.Play("LloydFall"); 
            }
            else if(rb2d.velocity.y < -3f)
            {
                anim.Play("LloydFall2");
            }
        }

        // Direct player control applies only in action 0 with owner 0.
        if (action == 0 && owner == 0)
        {
            if (Input.GetButton("Attack"))
            {
                // The aura sound starts when charge is already 1, which is the second held frame.
                // Thirty held frames reach the cap.
                if (GameVariables.AmusementParkCleared || GameVariables.NeptuneDefeated)
                {
                    if (charge == 1)
                    {
                        auraFX.Play();
                    }
                    if (charge < 30)
                    {
                        charge++;
                    }
                } //charging attack
            }
            // Movement writes the transform, not the velocity, and each side is blocked while
            // touching a wall on that side.
            if(Input.GetAxis("Horizontal") > 0 && !RightWallPresent)
            {
                transform.position += Vector3.right * Time.deltaTime * runSpeed;
                sprite.flipX = false;
                if (isGrounded)
                {
                    anim.Play("LloydRun");
                }
            }
            if (Input.GetAxis("Horizontal") < 0 && !LeftWallPresent)
            {
                transform.position += Vector3.left * Time.deltaTime * runSpeed;
                sprite.flipX = true;
                if (isGrounded)
                {
                    anim.Play("LloydRun");
                }
            }
            if(Input.GetAxis("Horizontal") == 0 && isGrounded)
            {
                anim.Play("LloydIdle");
            }
            // A ground jump needs contact or the grace window. In the air, Jump only works against
            // a wall, where it enters action 1, which pushes along the facing.
            if (Input.GetButtonDown("Jump") && isGrounded)
            {
                rb2d.velocity = new Vector3(0, jumpHeight, 0);
            }
            else if (Input.GetButtonDown("Jump"))
            {
                if(RightWallPresent)
                {
                    rb2d.velocity = new Vector3(0, jumpHeight, 0);
                    anim.Play("LloydWallJump");
                    action = 1;
                }
                if(LeftWallPresent)
                {
                    rb2d.velocity = new Vector3(0, jumpHeight, 0);
                    anim.Play("LloydWallJump");
                    action = 1;
                }
            }
            // Grounded and standing still gives slash 1 (action 2), and grounded while moving
            // gives the travelling spin slash (3). In the air, down with IceCapCleared gives the
            // plunge (9) at -3 vertical speed; otherwise it is the air flip slash (4).
            if (Input.GetButtonDown("Attack")) 
            {
                if(isGrounded)
                {
                    if (Input.GetAxis("Horizontal") == 0)
                    {
                        action = 2;
                        anim.Play("LloydGroundSlash1");
                        saberFX.Play();
                        voiceOne.Play();

                    }
                    else
                    {
                        action = 3;
                        anim.Play("LloydSpinSlash");
                        saberFX.Play();
                        voiceOne.Play();

                    }
                }
                else
                {
                    if (Input.GetAxis("Vertical") < 0f && GameVariables.IceCapCleared)
                    {
                        action = 9f;
                        rb2d.velocity = new Vector3(0, -3f, 0);
                        anim.Play("LloydFlipSlash");
                        saberFX.Play();
                        voiceTwo.Play();
                    }
                    else
                    {
                        action = 4;
                        anim.Play("LloydFlipSlash");
                        saberFX.Play();
                        voiceTwo.Play();

                    }
                    
                }
            }
            // The dodge needs a horizontal input, so it always travels in the facing set by this
            // frame's movement.
            if (Input.GetButtonDown("Guard") && (Input.GetAxis("Horizontal") != 0) && isGrounded)
            {
                action = 5;
                anim.Play("LloydDodgeForward");
            }
        }
        // The release check ignores action and runs for any non-frozen owner, but only if MP is
        // above 0. At full charge, a grounded release with AmusementParkCleared fires the beam for
        // 1 MP. Otherwise NeptuneDefeated gives the water kick, which spends its MP later in
        // AlertObserver. A release below 30 only stops the aura, and charge keeps its count for
        // the next hold.
        if (!Input.GetButton("Attack") && owner > -1f && mp > 0f)                 //flash slash
        {
            if(charge == 30 && isGrounded && GameVariables.AmusementParkCleared)
            {
                auraFX.Stop();
                action = 4;
                anim.Play("LloydFlipSlash");
                rb2d.velocity = new Vector3(0, 1f, 0);
                saberFX.Play();
                shootFX.Play();
                voiceThree.Play();
                Instantiate(beam, transform.position, transform.rotation);
                charge = 0;
                mp--;
            }
            else if(charge == 30 && GameVariables.NeptuneDefeated)
            {
                auraFX.Stop();
                action = 8;
                anim.Play("LloydWaterKick");
                voiceTwo.Play();
                rb2d.velocity = new Vector3(0, jumpHeight * 0.25f, 0);
                shootFX.Play();
                charge = 0;
            }
            else if(charge < 30)
            {
                auraFX.Stop();
            }
        }
        // Wall jump drift: this continues along the facing at 1.45 until falling faster than 1,
        // then action 0 restores normal control.
        if(action == 1 && owner > -1)
        {
            runSpeed = 1.45f;
            if(sprite.flipX)
            {
                transform.position += Vector3.left * Time.deltaTime * runSpeed;
            }
            else
            {
                transform.position += Vector3.right * Time.deltaTime * runSpeed;
            }
            if (rb2d.velocity.y < -1f)
            {
                action = 0f;
            }
        }
        // Every Attack press after the event restarts slash 2, because the flag clears only at
        // AnimationEnd.
        if(action == 2 && owner > -1f)
        {
            if (Input.GetButtonDown("Attack") && NextAnimationReady)
            {
                anim.Play("LloydGroundSlash2");
                saberFX.Play();
                voiceTwo.Play();
            }
        }
        if (action == 3 && owner > -1f)
        {
            if (sprite.flipX)
            {
                transform.position += Vector3.left * Time.deltaTime * runSpeed;
            }
            else
            {
                transform.position += Vector3.right * Time.deltaTime * runSpeed;
            }
        }
        // Air steering during the flip slash, for the player only. Jump turns it into the rising
        // spin (7) when ForestTempleCleared and MP is at least 2, since 2 is subtracted.
        if(action == 4 && owner == 0f)
        {
            if (Input.GetAxis("Horizontal") > 0)
            {
                transform.position += Vector3.right * Time.deltaTime * runSpeed;
            }
            if (Input.GetAxis("Horizontal") < 0)
            {
                transform.position += Vector3.left * Time.deltaTime * runSpeed;
            }
            if(Input.GetButtonDown("Jump") && GameVariables.ForestTempleCleared && mp > 1f)
            {
                rb2d.velocity = new Vector3(0, jumpHeight/2, 0);
                anim.Play("LloydSpinSlash");
                action = 7f;
                mp -= 2f;
            }
        }
        // The dodge runs forward at 1.5. Jump cancels it to action 0 and turns around. Attack with
        // MusytariDefeated and MP spends 1 for the dash slash (6), facing the held direction.
        if(action == 5 && owner > -1f)
        {
            runSpeed = 1.5f;
            if (sprite.flipX)
            {
                transform.position += Vector3.left * Time.deltaTime * runSpeed;
            }
            else
            {
                transform.position += Vector3.right * Time.deltaTime * runSpeed;
            }

            if (Input.GetButtonDown("Jump"))
            {
                rb2d.velocity = new Vector3(0, jumpHeight, 0);
                action = 0f;
                if (sprite.flipX)
                {
                    sprite.flipX = false;
                }
                else
                {
                    sprite.flipX = true;
                }
            }
            if (Input.GetButtonDown("Attack") && GameVariables.MusytariDefeated && mp > 0f)
            {
                //Flip towards the direction
                if (Input.GetAxis("Horizontal") > 0)
                {
                    sprite.flipX = false;
                }
                else if (Input.GetAxis("Horizontal") < 0)
                {
                    sprite.flipX = true;
                }

                action = 6;
                anim.Play("LloydFlipSlash");
                voiceTwo.Play();
                saberFX.Play();
                mp--;
            }
        }
        // Each Jump press in the dash slash resets the upward velocity, with no limit on repeats.
        if(action == 6 && owner > -1f)
        {
            if (sprite.flipX)
            {
                transform.position += Vector3.left * Time.deltaTime * runSpeed;
            }
            else
            {
                transform.position += Vector3.right * Time.deltaTime * runSpeed;
            }

            if (Input.GetButtonDown("Jump"))
            {
                rb2d.velocity = new Vector3(0, jumpHeight, 0);
            }
        }
        // While the vertical speed stays above -0.5, this rewrites it to jumpHeight/2, so the spin
        // keeps rising until its AnimationEnd returns action to 0. Only owner 0 steers, at 1.5
        // times runSpeed.
        if(action == 7 && owner > -1f)
        {
            if (rb2d.velocity.y > -0.5f)
            {
                rb2d.velocity = new Vector3(0, jumpHeight/2, 0);
            }

            if(owner == 0)
            {
                if (Input.GetAxis("Horizontal") > 0)
                {
                    transform.position += Vector3.right * Time.deltaTime * (runSpeed * 1.5f);
                }
                else if (Input.GetAxis("Horizontal") < 0)
                {
                    transform.position += Vector3.left * Time.deltaTime * (runSpeed * 1.5f);
                }
            }
        }
        // Downward speed is zeroed each frame, so the kick holds its height until AlertObserver
        // runs out of MP.
        if(action == 8f)
        {
            if (rb2d.velocity.y < 0f)
            {
                rb2d.velocity = new Vector3(0, 0, 0);
            }
            if (owner == 0)
            {
                if (Input.GetAxis("Horizontal") > 0)
                {
                    transform.position += Vector3.right * Time.deltaTime * (runSpeed * 1.5f);
                }
                else if (Input.GetAxis("Horizontal") < 0)
                {
                    transform.position += Vector3.left * Time.deltaTime * (runSpeed * 1.5f);
                }
            }
        }
        if(action == 9f && owner == 0)
        {
            if(Input.GetAxis("Horizontal") > 0)
            {
                transform.position += Vector3.right * Time.deltaTime * (runSpeed*1.5f);
            }
            else if(Input.GetAxis("Horizontal") < 0)
            {
                transform.position += Vector3.left * Time.deltaTime * (runSpeed*1.5f);
            }
        }

        // The CPU follows Lura with a dead zone of 0.31 on x. For example, with Lura at x = 2, it
        // walks right below 1.69 and left above 2.31. The idle pose uses the narrower 0.29 band as
        // well, and the first idle check also needs the player's stick to be at rest.
        if (action == 0 && owner == 1 && Lura) //CPU
        {
            LuraController luraScript = Lura.GetComponent<LuraController>();
            if(transform.position.x < luraScript.transform.position.x - 0.31f && !RightWallPresent)
            {
                transform.position += Vector3.right * Time.deltaTime * runSpeed;
                sprite.flipX = false;
                if (isGrounded)
                {
                    anim.Play("LloydRun");
                }
            }
            if (transform.position.x > luraScript.transform.position.x + 0.31f && !LeftWallPresent)
            {
                transform.position += Vector3.left * Time.deltaTime * runSpeed;
                sprite.flipX = true;
                if (isGrounded)
                {
                    anim.Play("LloydRun");
                }
            }
            if ((transform.position.x > luraScript.transform.position.x - 0.31f && transform.position.x < luraScript.transform.position.x + 0.31f)
                && (Input.GetAxis("Horizontal") == 0 && isGrounded))
            {
                anim.Play("LloydIdle");
            }
            if(transform.position.x >= luraScript.transform.position.x - 0.29f && transform.position.x <= luraScript.transform.position.x + 0.29f)
            {
                if (isGrounded)
                {
                    anim.Play("LloydIdle");
                }
            }
            // When more than 0.35 below Lura, the CPU jumps from the ground, or wall-jumps if it
            // is airborne against a wall.
            if (transform.position.y < luraScript.transform.position.y - 0.35f)
            {
                if (isGrounded)
                {
                    rb2d.velocity = new Vector3(0, jumpHeight, 0);
                }
                else
                {
                    if (RightWallPresent)
                    {
                        rb2d.velocity = new Vector3(0, jumpHeight, 0);
                        anim.Play("LloydWallJump");
                        action = 1;
                    }
                    if (LeftWallPresent)
                    {
                        rb2d.velocity = new Vector3(0, jumpHeight, 0);
                        anim.Play("LloydWallJump");
                        action = 1;
                    }
                }
            }
            // A wall blocks walking on that side, so a grounded CPU still out of range jumps to
            // get over it.
            if (LeftWallPresent || RightWallPresent)
            {
                if (isGrounded)
                {
                    if ((transform.position.x < luraScript.transform.position.x - 0.31f || transform.position.x > luraScript.transform.position.x + 0.31f))
                    {
                        rb2d.velocity = new Vector3(0, jumpHeight, 0);
                    }
                }
            }
        }
        // Despite the label, this teleports Lura onto this character rather than swapping control.
        // It happens only for the player, only while Lura is alive and beyond range on x, and it
        // costs her 1 hp. With range 1.75 and this character at x = 0, Lura at 2 is moved and Lura
        // at 1.5 is not.
        if((Input.GetButtonDown("Bumper1") || Input.GetButtonDown("Bumper2")) && Lura) //Swap to the other character
        {
            LuraController luraScript = Lura.GetComponent<LuraController>();
            if(owner == 0 && luraScript.hp > 0f)
            {
                if (Lura.transform.position.x < transform.position.x - range || Lura.transform.position.x > transform.position.x + range)
                {
                    Lura.transform.position = transform.position;
                    luraScript.hp--;
                }
            }
        }

        // Pause test
        if(Input.GetButtonDown("Pause"))
        {
            // Pausing maps 0 to -1 and 1 to -2. The second check sees the updated value, so a
            // single press cannot map twice.
            if(owner >= 0 && owner != 2)
            {
                if(owner == 0)
                {
                    owner = -1;
                }
                if(owner == 1)
                {
                    owner = -2;
                }
                
                //Stop doing animation
                anim.enabled = false;
                // Disabling the collider and freezing position keeps the frozen character from
                // being pushed or hit.
                coll.enabled = false;
                rb2d.constraints = RigidbodyConstraints2D.FreezePosition;
            }
            else if(owner != 2)
            {
                // Resuming maps -1 back to 0 and -2 back to 1, including a -2 set by the hp
                // takeover.
                if(owner == -1)
                {
                    owner = 0;
                }
                else if(owner == -2)
                {
                    owner = 1;
                }
                
                //Start animations again
                anim.enabled = true;
                coll.enabled = true;
                // Resuming always leaves rotation-only constraints, whatever they were before the
                // pause.
                rb2d.constraints = RigidbodyConstraints2D.FreezeRotation;
            }
            
        }
        
        
    }
    //ground/wall collision
    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.CompareTag("Ground"))
        {
            isGrounded = true;
            GroundTimer = 6;
        }
        if (other.gameObject.CompareTag("Wall"))
        {
            // The side is decided by comparing centers on x, so a wide wall whose center lies past
            // this character counts as the far side.
            if(other.gameObject.transform.position.x > transform.position.x)
            {
                RightWallPresent = true;
            }
            else
            {
                LeftWallPresent = true;
            }
            if(runSpeed > 1f)
            {
                runSpeed = 1f;
            }
        }
        // The plunge bounces off any collision, whatever its tag. action stays 9, so it keeps
        // bouncing until its clip ends.
        if (action == 9f)
        {
            rb2d.velocity = new Vector3(0, jumpHeight * 0.75f, 0);
        }
        if (other.gameObject.CompareTag("Spring"))
        {
            rb2d.velocity = new Vector3(0, jumpHeight * 2, 0);        }
    }

    private void OnCollisionExit2D(Collision2D other)
    {
        if (other.gameObject.CompareTag("Ground"))
        {
            // Only the first exit from a full timer of 6 starts the countdown. Later exits do not
            // shorten it further.
            if (GroundTimer > 5)
            {
                GroundTimer--;
            }
        }
        if (other.gameObject.CompareTag("Wall"))
        {
            // Both sides clear even if another wall is still touching; OnCollisionStay2D sets the
            // right one again on the next physics step.
            RightWallPresent = false;
            LeftWallPresent = false;
        }
    }

    private void OnCollisionStay2D(Collision2D other)
    {
        if(other.gameObject.CompareTag("Ground"))
        {
            isGrounded = true;
            GroundTimer = 6;
            // The speed boosts from the wall jump and dodge are dropped here once the character is
            // idle on the ground.
            if(action == 0f && rb2d.velocity.y == 0)
            {
                runSpeed = 1f;
            }
        }
        if (other.gameObject.CompareTag("Wall"))
        {
            if (other.gameObject.transform.position.x > transform.position.x)
            {
                RightWallPresent = true;
            }
            else
            {
                LeftWallPresent = true; ;
            }
        }
        // action is -1 during the hurt clip, so standing on a hazard cannot hit again until that
        // clip ends. For example, hp 3 becomes 2 with an upward speed of jumpHeight/2 (1.5 at the
        // default). hp never drops below 0.
        if (other.gameObject.CompareTag("Hazard") && action >= 0)
        {
            action = -1;
            rb2d.velocity = new Vector3(0, jumpHeight/2, 0);
            anim.Play("LloydHurt");
            if(hp > 0)
            {
                hp--;
            }
            
        }
    }
}
