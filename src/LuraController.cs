using UnityEngine;

public class LuraController : MonoBehaviour
{
    public float range = 1.75f;
    public float runSpeed = 1f;
    public float jumpHeight = 3;

    // These audio sources include the FX when Lura is active and fires weapons.
    public AudioSource auraFX;
    public AudioSource shootFX;
    public AudioSource shootTwoFX;
    public AudioSource voiceOne;
    public AudioSource voiceTwo;

    // The action conditions are defined such that 0 is normal action, 1 or 1.5 is the firing
    // of a series of blasts (1.5 in reverse sprite order), 2 is bracing, 3 or 4 is dashing
    // (4 being able to steer vertically), -1 is hurt, -2 is down and -3 is recovering.
    //
    // The owner conditions are defined such that 0 is controlled by the player, 1 is
    // following Lloyd, -1 and -2 are those two states paused, and 2 fires blasts on its own.
    public float action;
    public float owner;

    // The charge refers to how many frames have elapsed since Lura began
    // charging.
    public float charge;

    // The Health Points and Magic Points are who's they say they are.
    public float hpMax = GameVariables.MaxHP;
    public float hp = GameVariables.MaxHP;
    public float mpMax = GameVariables.MaxMP;
    public float mp = GameVariables.MaxMP;

    // rechargeTimer controls the MP recharge, which is slow and ponderous.
    public int rechargeTimer = 150;

    private Rigidbody2D rb2d;
    private Collider2D coll;
    private SpriteRenderer sprite;
    private Animator anim;
    public LayerMask groundLayers;
    public bool isGrounded;

    // The GroundTimer field was made to give the isGrounded boolean a 0.1 second
    // grace period when transitioning between surfaces.
    private int GroundTimer = 6;

    public bool RightWallPresent;
    public bool LeftWallPresent;
    public bool NextAnimationReady;

    private GameObject WallPosition;

    public GameObject enemy;

    private GameObject spring;

    // Lloyd is a object of Lloyd.
    public GameObject Lloyd;

    // The prefabs for Lura's attacks.
    public WeakBlast weak;
    public MediumBlast medium;
    public StrongBlast strong;
    public PierceShot pierce;
    public MachineScript water;

    void Start()
    {
        rb2d = GetComponent<Rigidbody2D>();
        sprite = GetComponent<SpriteRenderer>();
        anim = GetComponent<Animator>();
        coll = GetComponent<Collider2D>();
        sprite.flipX = false;
        NextAnimationReady = false;
        if (Lloyd)
        {
            // Lura and Lloyd never collide with each other, so following, dashing and teleporting
            // Lloyd onto her position cannot push either one.
            Physics2D.IgnoreCollision(Lloyd.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        }
        hpMax = GameVariables.MaxHP;
        hp = GameVariables.MaxHP;
        mpMax = GameVariables.MaxMP + 2;
        // Both maxima are raised two above the shared MaxMP, so Lura starts with more magic than
        // the global value; mp and mpMax must stay equal here so she begins full.
        mp = GameVariables.MaxMP + 2;
    }

    public void HurtNoise()
    {
        voiceTwo.Play();
    }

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
            // Non-negative actions (normal, firing, bracing, dashing) all return to 0 at the end
            // of their animation, except a blast series fired with owner 2; negative ones walk the
            // hurt, down and recovering chain instead.
            if (action >= 0 && !(owner == 2 && (action == 1 || action == 1.5)))
            {
                action = 0;
                NextAnimationReady = false;
            }
            else
            {
                charge = 0f;
                auraFX.Stop();
                // Hurt with HP left goes straight back to normal play; hurt at zero HP becomes
                // down (-2), whose first clip ends in the second down clip.
                if (action == -1f && hp > 0f)
                {
                    action = 0f;
                    anim.Play("LuraJump");
                }
                else if (action == -1f)
                {
                    action = -2f;
                    anim.Play("LuraDown1");
                }
                else if (action == -2f)
                {
                    anim.Play("LuraDown2");
                }
                // The end of the recovery animation returns control; recovery itself is started
                // from Update once she lands with HP.
                if (action == -3f)
                {
                    action = 0f;
                }
            }
            // Only reached when action was not reset above, so with owner 2 the blast series keeps
            // alternating between 1 and 1.5 until MP runs out and FireBlast ends it.
            if (action == 1 || action == 1.5)
            {
                if (owner == 2)
                {
                    FireBlast();
                    if (action == 1)
                    {
                        action = 1.5f;
                    }
                    else if (action == 1.5f)
                    {
                        action = 1;
                    }
                }
            }
            // On stage 11 a downed Lura with owner 2 gets straight back up instead of staying
            // down.
            if (action == -2f && owner == 2f && GameVariables.stageNum == 11)
            {
                action = 0;
                anim.Play("LuraIdle");
            }
        }
        if (message.Equals("EnableNextAnimation"))
        {
            NextAnimationReady = true;
        }
    }

    /// <summary>
    /// Fires one strong blast per call while MP lasts; at 0 MP it ends the series by returning to
    /// normal action and idle.
    /// </summary>
    public void FireBlast()
    {
        if (mp > 0)
        {
            Instantiate(strong, transform.position, transform.rotation);
            // The clip is chosen by the current action before AlertObserver flips it, so 1.5 plays
            // shot 1 and 1 plays shot 2.
            if (action == 1.5f)
            {
                anim.Play("LuraGroundShoot1");
            }
            else
            {
                anim.Play("LuraGroundShoot2");
            }
            mp--;
        }
        else
        {
            action = 0;
            anim.Play("LuraIdle");
        }
    }

    void Update()
    {
        // Over time, Lura recovers one MP every 150 frames or so.
        if (rechargeTimer > 0)
        {
            rechargeTimer--;
        }
        else
        {
            if (mp < mpMax)
            {
                mp++;
            }
            rechargeTimer = 150;
        }
        // The aura sound starts only on the first charged frame, so holding Attack does not
        // restart it every frame.
        if (charge == 1f)
        {
            auraFX.Play();
        }
        if (isGrounded)
        {
            // A value of 6 means contact is still held; the exit handler drops it to 5, then this
            // counts 5 to 0 over five frames before grounding ends, giving the grace period.
            if (GroundTimer > 0 && GroundTimer < 6)
            {
                GroundTimer--;
            }
            else if (GroundTimer == 0)
            {
                isGrounded = false;
            }
        }
        if (Input.GetButtonDown("Switch") && Lloyd)
        {
            LloydController lloydScript = Lloyd.GetComponent<LloydController>();
            // Swapping needs both characters alive; a paused (negative) or autonomous owner never
            // matches either branch.
            if (lloydScript.hp > 0f && hp > 0f)
            {
                if (owner == 0f)
                {
                    owner = 1f;
                    action = 0f;
                    lloydScript.owner = 0f;
                }
                else if (owner == 1f)
                {
                    owner = 0f;
                    lloydScript.owner = 1f;
                    lloydScript.action = 0f;
                }
            }
        }
        // A hurt Lura is knocked back opposite to the way she faces, unless she is paused.
        if (action == -1f && owner > -1)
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
        if (action == -2f)
        {
            if (isGrounded && hp > 0f)
            {
                anim.Play("LuraRecover");
                action = -3;
            }
            // At zero HP with a living Lloyd, control passes to him; if he is paused the pair
            // moves to the paused follow and paused player states so unpausing keeps the swap.
            if (hp == 0f && Lloyd)
            {
                LloydController lloydScript = Lloyd.GetComponent<LloydController>();
                if (lloydScript.hp > 0f)
                {
                    if (lloydScript.owner > -1f && lloydScript.owner != 2f)
                    {
                        owner = 1f;
                        lloydScript.owner = 0f;
                    }
                    else
                    {
                        if (lloydScript.owner != 2f)
                        {
                            owner = -2f;
                            lloydScript.owner = -1f;
                        }
                    }
                }
                else
                {
                    // With both down the game ends; this runs every frame while action is -2, so
                    // the fade is requested repeatedly.
                    Initiate.Fade("GameOverScreen", Color.black, 2f);
                }
            }
            else if (hp == 0f)
            {
                Initiate.Fade("GameOverScreen", Color.black, 2f);
            }
        }

        // Simplistic form of Lura's aerial animations.
        if (!isGrounded && action == 0)
        {
            if (rb2d.velocity.y > 1f)
            {
                anim.Play("LuraJump");
            }
            if (rb2d.velocity.y < -1f)
            {
                anim.Play("LuraFall");
            }
        }

        // Player input is only read in normal action; charge counts held frames up to 30.
        if (action == 0f && owner == 0f)
        {
            if (Input.GetButton("Attack") && charge < 30f)
            {
                charge++;
            }

            // This lets Lura walk right or left, or jump, and attack.
            if (Input.GetAxis("Horizontal") > 0 && !RightWallPresent)
            {
                transform.position += Vector3.right * Time.deltaTime * runSpeed;
                sprite.flipX = false;
                if (isGrounded)
                {
                    // Stand and run right.
                    anim.Play("LuraRun");
                }
            }

            if (Input.GetAxis("Horizontal") < 0 && !LeftWallPresent)
            {
                transform.position += Vector3.left * Time.deltaTime * runSpeed;
                sprite.flipX = true;
                if (isGrounded)
                {
                    // Stand and run left.
                    anim.Play("LuraRun");
                }
            }

            if (Input.GetAxis("Horizontal") == 0 && isGrounded)
            {
                // Stand.
                anim.Play("LuraIdle");
            }

            if (Input.GetButtonDown("Jump") && isGrounded)
            {
                // Lura's jump is set to a physical value and not a position increment.
                rb2d.velocity = new Vector3(0, jumpHeight, 0);
            }

            // A tap fires a weak blast at once and costs one MP; charged shots are decided on
            // release below.
            if (Input.GetButtonDown("Attack") && mp > 0)
            {
                mp--;
                action = 1;
                Instantiate(weak, transform.position, transform.rotation);
                shootFX.Play();
                voiceOne.Play();
                if (isGrounded)
                {
                    // This plays the shooting animation when the attack button was
                    // pressed.
                    anim.Play("LuraGroundShoot1");
                }
                else
                {
                    // This plays the shooting animation mid-air.
                    anim.Play("LuraAirShoot");
                }
            }

            // Runs every frame the button is up, so a charge of 15 or less is kept rather than
            // cleared, and the aura is stopped repeatedly.
            if (!Input.GetButton("Attack") && mp > 0 && owner > -1 && owner != 2)
            {
                // This one is called when the Attack key is released.
                auraFX.Stop();
                if (charge > 15f && charge < 30f)
                {
                    // Medium charged attack.
                    action = 1;
                    Instantiate(medium, transform.position, transform.rotation);
                    charge = 0;
                    shootFX.Play();
                    voiceOne.Play();
                    if (isGrounded)
                    {
                        // This plays the shooting animation when the attack button was
                        // pressed.
                        anim.Play("LuraGroundShoot1");
                    }
                    else
                    {
                        // This plays the shooting animation mid-air.
                        anim.Play("LuraAirShoot");
                    }
                    mp--;
                }

                // The pierce shot needs no horizontal input and takes priority; the water shot
                // needs down while grounded. One MP is spent even when mp reaches 0 inside and
                // nothing is fired.
                if (charge == 30f)
                {
                    // Fully charged attack.
                    action = 1;
                    if (mp > 0)
                    {
                        if (GameVariables.MusytariDefeated && Input.GetAxis("Horizontal") == 0)
                        {
                            Instantiate(pierce, transform.position, transform.rotation);
                        }
                        else if (GameVariables.NeptuneDefeated && Input.GetAxis("Vertical") < 0 && isGrounded)
                        {
                            Instantiate(water, transform.position, transform.rotation);
                        }
                        else
                        {
                            Instantiate(strong, transform.position, transform.rotation);
                        }
                    }
                    charge = 0;
                    mp--;
                    if (isGrounded)
                    {
                        // This plays the shooting animation when the attack button was
                        // pressed.
                        anim.Play("LuraGroundShoot1");
                    }
                    else
                    {
                        // This plays the shooting animation mid-air.
                        anim.Play("LuraAirShoot");
                    }
                    shootTwoFX.Play();
                    voiceOne.Play();
                }
            }

            // Special moves as unlocked.
            if (Input.GetButtonDown("Guard") && charge > 29f && mp > 3 && GameVariables.IceCapCleared)
            {
                mp -= 4;
                charge = 0f;
                action = 4;
                anim.Play("LuraDash");
            }
            else if (Input.GetButtonDown("Guard") && isGrounded)
            {
                action = 2;
                anim.Play("LuraSpell");
            }
            else if (Input.GetButtonDown("Guard") && GameVariables.AmusementParkCleared && mp > 0)
            {
                action = 3;
                mp--;
                anim.Play("LuraDash");
            }
        }

        // This fires a second shot of the same type if the
        // attack button is pressed while in the attack stance.
        if (action == 1f && owner > -1 && mp > 0 && Input.GetButtonDown("Attack") && NextAnimationReady)
        {
            anim.Play("LuraGroundShoot2");
            Instantiate(weak, transform.position, transform.rotation);
            shootFX.Play();
            voiceOne.Play();
            mp--;
        }

        // Lura's dash moves her at high speed; the ForestTempleCleared skill
        // lets her jump out of it in mid-air.
        if (action == 3f && owner > -1)
        {
            // Dashing doubles runSpeed; it is only set back to 1 by a wall or by standing still on
            // the ground, so speed can carry over after the dash.
            runSpeed = 2f;
            // Cancelling downward velocity keeps a dash level; upward velocity is left alone.
            if (rb2d.velocity.y < 0)
            {
                rb2d.velocity = new Vector3(0, 0, 0);
            }
            if (!sprite.flipX)
            {
                transform.position += Vector3.right * Time.deltaTime * runSpeed;
            }
            else
            {
                transform.position += Vector3.left * Time.deltaTime * runSpeed;
            }
            if (Input.GetButtonDown("Jump"))
            {
                if (isGrounded)
                {
                    rb2d.velocity = new Vector3(0, jumpHeight, 0);
                    action = 0;
                }
                else if (GameVariables.ForestTempleCleared && mp > 0)
                {
                    rb2d.velocity = new Vector3(0, jumpHeight, 0);
                    runSpeed = 2f;
                    action = 0;
                    mp--;
                }
            }
        }

        // Lura's IceCapCleared skill allows her to move at a constant but
        // faster rate and able to steer up and down.
        if (action == 4f && owner > -1)
        {
            // Vertical steering adds a fixed 1 unit per second on top of the 3 units per second
            // forward motion.
            runSpeed = 3f;
            if (rb2d.velocity.y < 0)
            {
                rb2d.velocity = new Vector3(0, 0, 0);
            }
            if (!sprite.flipX)
            {
                transform.position += Vector3.right * Time.deltaTime * runSpeed;
            }
            else
            {
                transform.position += Vector3.left * Time.deltaTime * runSpeed;
            }
            if (Input.GetAxis("Vertical") > 0)
            {
                transform.position += Vector3.up * Time.deltaTime * 1f;
            }
            if (Input.GetAxis("Vertical") < 0)
            {
                transform.position += Vector3.down * Time.deltaTime * 1f;
            }
        }
        if (action == 2f && owner > -1)
        {
            // This lets Lura dash out of bracing in either direction.
            if (Input.GetAxis("Horizontal") > 0 && owner == 0)
            {
                sprite.flipX = false;
                action = 3;
                anim.Play("LuraDash");
            }

            if (Input.GetAxis("Horizontal") < 0 && owner == 0)
            {
                sprite.flipX = true;
                action = 3;
                anim.Play("LuraDash");
            }

            if (Input.GetButtonDown("Guard") && owner == 1 && Lloyd)
            {
                LloydController lloydScript = Lloyd.GetComponent<LloydController>();
                // When following, a Guard press dashes toward Lloyd if he is more than 0.6 away;
                // otherwise the dash keeps the current facing.
                if (transform.position.x < lloydScript.transform.position.x - 0.6 && !RightWallPresent)
                {
                    sprite.flipX = false;
                }
                if (transform.position.x > lloydScript.transform.position.x + 0.6 && !LeftWallPresent)
                {
                    sprite.flipX = true;
                }
                action = 3;
                anim.Play("LuraDash");
            }

            if (Input.GetButtonDown("Jump") && isGrounded && owner == 0)
            {
                // Lets Lura jump out of bracing.
                rb2d.velocity = new Vector3(0, jumpHeight * 1.25f, 0);
                action = 0;
            }

            // Lets Lura interrupt her pause with a fresh shot.
            if (Input.GetButtonDown("Attack") && mp > 0)
            {
                mp--;
                action = 1;
                Instantiate(weak, transform.position, transform.rotation);
                if (isGrounded)
                {
                    // This plays the shooting animation when the attack button was
                    // pressed.
                    anim.Play("LuraGroundShoot1");
                }
                else
                {
                    // This plays the shooting animation mid-air.
                    anim.Play("LuraAirShoot");
                }
                shootFX.Play();
                voiceOne.Play();
            }
        }

        // Lura follows Lloyd.
        if (action == 0f && owner == 1 && Lloyd)
        {
            LloydController lloydScript = Lloyd.GetComponent<LloydController>();
            // Lura runs to Lloyd's location until within a range.
            if (transform.position.x < lloydScript.transform.position.x - 0.31 && !RightWallPresent)
            {
                transform.position += Vector3.right * Time.deltaTime * runSpeed;
                sprite.flipX = false;
                if (isGrounded)
                {
                    // Stand and run right.
                    anim.Play("LuraRun");
                }
            }

            if (transform.position.x > lloydScript.transform.position.x + 0.31 && !LeftWallPresent)
            {
                transform.position += Vector3.left * Time.deltaTime * runSpeed;
                sprite.flipX = true;
                if (isGrounded)
                {
                    // Stand and run left.
                    anim.Play("LuraRun");
                }
            }

            // When Lura is too far away from Lloyd, she dashes to him.
            // In mid-air the AmusementParkCleared skill is used to close the distance.
            if (transform.position.x < lloydScript.transform.position.x - 0.6 && !RightWallPresent)
            {
                sprite.flipX = false;
                if (isGrounded)
                {
                    action = 3;
                    anim.Play("LuraDash");
                }
                else if (GameVariables.AmusementParkCleared && mp > 0 && rb2d.velocity.y < -2f)
                {
                    action = 3;
                    mp--;
                    anim.Play("LuraDash");
                }
            }

            if (transform.position.x > lloydScript.transform.position.x + 0.6 && !LeftWallPresent)
            {
                sprite.flipX = true;
                if (isGrounded)
                {
                    action = 3;
                    anim.Play("LuraDash");
                }
                else if (GameVariables.AmusementParkCleared && mp > 0 && rb2d.velocity.y < -2f)
                {
                    action = 3;
                    mp--;
                    anim.Play("LuraDash");
                }
            }

            if (transform.position.x > lloydScript.transform.position.x - 0.31 && transform.position.x < lloydScript.transform.position.x + 0.31 && Input.GetAxis("Horizontal") == 0 && isGrounded)
            {
                // Stand.
                anim.Play("LuraIdle");
            }

            // This 0.29 band sits inside the 0.31 band above but ignores player input, so a
            // follower standing near Lloyd always idles.
            if (transform.position.x >= lloydScript.transform.position.x - 0.29 && transform.position.x <= lloydScript.transform.position.x + 0.29 && isGrounded)
            {
                anim.Play("LuraIdle");
            }

            // These make Lura jump to keep up with Lloyd and to get past walls.
            if (transform.position.y < lloydScript.transform.position.y - 0.35 && isGrounded)
            {
                rb2d.velocity = new Vector3(0, jumpHeight, 0);
            }

            if (LeftWallPresent || RightWallPresent)
            {
                if (isGrounded)
                {
                    if (transform.position.x < lloydScript.transform.position.x - 0.31 || transform.position.x > lloydScript.transform.position.x + 0.31)
                    {
                        rb2d.velocity = new Vector3(0, jumpHeight, 0);
                    }
                }
            }

            // Lura braces when Lloyd's action is 5.
            if (lloydScript.action == 5f)
            {
                action = 2;
                anim.Play("LuraSpell");
            }
        }

        // Lloyd can be moved to Lura's location at the cost of one HP.
        if ((Input.GetButtonDown("Bumper1") || Input.GetButtonDown("Bumper2")) && Lloyd)
        {
            LloydController lloydScript = Lloyd.GetComponent<LloydController>();
            // Only while Lura is player-controlled and Lloyd is alive, and only if he is more than
            // range (1.75) away horizontally; each warp costs him one HP and can bring it to 0.
            if (owner == 0f && lloydScript.hp > 0)
            {
                if (Lloyd.transform.position.x < transform.position.x - range || Lloyd.transform.position.x > transform.position.x + range)
                {
                    // This helps in case Lloyd becomes stuck another way.
                    Lloyd.transform.position = transform.position;
                    lloydScript.hp--;
                }
            }
        }

        // The pause function.
        // Put the game on pause.
        if (Input.GetButtonDown("Pause"))
        {
            // Owner 2 cannot pause: it falls into the else branch, which changes no owner but
            // re-enables animation, collision and physics.
            if (owner >= 0 && owner != 2)
            {
                if (owner == 0f)
                {
                    owner = -1;
                }
                // Not reached from 0 because 0 became -1 first; the two ifs only work as written
                // since -1 matches neither.
                if (owner == 1f)
                {
                    owner = -2;
                }
                anim.enabled = false;
                coll.enabled = false;
                // Freezing position while disabling the collider keeps gravity from moving her
                // while paused; unpausing restores only the rotation lock.
                rb2d.constraints = RigidbodyConstraints2D.FreezePosition;
            }
            else
            {
                if (owner == -1f)
                {
                    owner = 0;
                }
                else if (owner == -2f)
                {
                    owner = 1;
                }
                anim.enabled = true;
                coll.enabled = true;
                rb2d.constraints = RigidbodyConstraints2D.FreezeRotation;
            }
        }
    }

    private void OnCollisionEnter2D(Collision2D other)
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
            // Hitting a wall ends any dash speed boost.
            if (runSpeed > 1)
            {
                runSpeed = 1;
            }
        }
        if (other.gameObject.CompareTag("Spring"))
        {
            // Springs launch at twice the normal jump speed.
            rb2d.velocity = new Vector3(0, jumpHeight * 2, 0);
        }
    }

    private void OnCollisionExit2D(Collision2D other)
    {
        // Only the first exit from 6 to 5 happens here; Update counts the rest so that ground
        // contact regained within the grace period resets it to 6.
        if (other.gameObject.CompareTag("Ground") && GroundTimer > 5)
        {
            GroundTimer--;
        }
        if (other.gameObject.CompareTag("Wall"))
        {
            // Leaving any wall clears both sides; a wall still touched is set again by
            // OnCollisionStay2D.
            RightWallPresent = false;
            LeftWallPresent = false;
        }
    }

    private void OnCollisionStay2D(Collision2D other)
    {
        if (other.gameObject.CompareTag("Ground"))
        {
            isGrounded = true;
            GroundTimer = 6;
            if (action == 0f && rb2d.velocity.y == 0)
            {
                runSpeed = 1;
            }
        }
        if (other.gameObject.CompareTag("Wall"))
        {
            if(other.gameObject.transform.position.x > transform.position.x)
            {
                RightWallPresent = true;
            }
            else
            {
                LeftWallPresent = true;
            }
        }
        // Hazards only hurt in non-negative actions, giving invulnerability until the hurt chain
        // ends; HP stops at 0 so the down checks for exactly 0 hold.
        if (other.gameObject.CompareTag("Hazard") && action >= 0)
        {
            action = -1;
            rb2d.velocity = new Vector3(0, jumpHeight / 2, 0);
            anim.Play("LuraHurt");
            voiceTwo.Play();
            if (hp > 0)
            {
                hp--;
            }
        }
    }
}
