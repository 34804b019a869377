/*
 * Runs a gymnastics stage for Lura. Update keeps a minute-and-second clock and reads input to
 * walk, jump and start scored tricks. The collision callbacks set the grounded and wall flags and
 * end or penalise tricks. The action field picks which input block runs, and AnimationEnd sets it
 * back to 0. owner gates input and the clock: 0 plays, -1 is the pause toggled by Pause, and 2
 * ends the run. Passing FinishLineX sets owner to 2 and adds a time bonus once; touching a Hazard
 * ends the run with no bonus.
 */
using UnityEngine;

public class GymnastLuraController : MonoBehaviour
{

    public float action = 0;  //0 = still; 1 = cartwheel into backflip; 2 = backflip;
                              //3 = frontflip; 4 =spin attack;
                              //	-1= down from failed front/back flip
    public float owner = 0; //0 to be free,-1 paused, 2 finished
    /// <summary>
    /// Seconds within the current minute. Once it passes 59 it resets to 0 and minuteTime goes up
    /// by one.
    /// </summary>
    public float gameTime;
    public int minuteTime;
    public int score = 0;
    public int minimumScore = 100;
    public int timeBonus = 0;
    public float FinishLineX = 0;
    Rigidbody2D rb2d;
    Collider2D coll;
    SpriteRenderer sprite;
    Animator anim;

    public LayerMask groundLayers;
    public bool isGrounded = false;
    public bool RightWallPresent = false;
    public bool LeftWallPresent = false;
    public float runSpeed = 1f;
    public float jumpHeight = 3f;
    /// <summary>
    /// After leaving the ground, isGrounded stays true for a few frames. Ground contact sets this
    /// to 6 and ground exit drops it to 5. Update then counts 5 down to 0 and clears isGrounded on
    /// the frame after that. Touching ground again resets it to 6.
    /// </summary>
    int GroundTimer = 6;

    // Start is called before the first frame update
    void Start()
    {
        rb2d = GetComponent<Rigidbody2D>();
        sprite = GetComponent<SpriteRenderer>();
        anim = GetComponent<Animator>();
        coll = GetComponent<Collider2D>();
        sprite.flipX = false;
        NextAnimationReady = false;
    }

    /// <summary>
    /// Every action returns to 0 here, but only a completed frontflip scores, adding 10. A
    /// frontflip that lands first is penalised in OnCollisionEnter2D instead.
    /// </summary>
    private void AnimationEnd()
    {
        if (action == 3)
        {   //when a frontflip is ended score++
            score += 10;
        }
        action = 0;
    }

    /// <summary>
    /// Example: finishing at minuteTime 0 and gameTime 25 gives 50, at gameTime 40 gives 45, at
    /// minuteTime 1 gives 30, and at 2 or more gives 15.
    /// </summary>
    private void TimeBonusCalculation()
    {
        if (minuteTime == 0)
        {
            if (gameTime < 30)
            {  //winning within 30 seconds
                timeBonus = 50;
            }
            else
            {
                timeBonus = 45;
            }
        }
        else if (minuteTime < 2)
        {
            timeBonus = 30;
        }
        else
        {
            timeBonus = 15;
        }
        score += timeBonus;
    }

    // Update is called once per frame
    void Update()
    {
        //SCORE+++++++++++++++++++++++++++++++++++++++++
        if (owner == 0)
        {
            // The clock only runs at owner 0, so pausing and finishing both stop it.
            gameTime += Time.deltaTime;
            if (gameTime > 60 - 1)
            {
                gameTime = 0;
                minuteTime++;
            }
        }
        // While airborne and not tricking, the vertical speed picks the animation. Speeds between
        // -1 and 1 keep whatever is already playing.
        if (!isGrounded && action == 0)
        {
            if (rb2d.velocity.y > 1)
            {
                anim.Play("GymLuraJump");
            }
            if (rb2d.velocity.y < -1)
            {
                anim.Play("GymLuraFall");
            }
        }
        if (isGrounded)
        {
            if (GroundTimer > 0 && GroundTimer < 6)
            {
                GroundTimer--;
            }
            else if (GroundTimer == 0)
            {
                isGrounded = false;
            }
        }
        // Setting owner to 2 before the bonus call makes this check fail on later frames, so the
        // bonus is added only once.
        if (transform.position.x > FinishLineX && owner == 0)
        {
            owner = 2;
            TimeBonusCalculation();
        }
        // Free movement needs no trick in progress and an unpaused, unfinished run. The wall flags
        // block steering into a wall.
        if (action == 0 && owner == 0)
        {
            if (Input.GetAxis("Horizontal") > 0 && !RightWallPresent)
            { //Moving Lura to the right
                transform.position += Vector3.right * Time.deltaTime * runSpeed;
                sprite.flipX = false;
                if (isGrounded)
                {
                    anim.Play("GymLuraWalk");
                }
            }
            if (Input.GetAxis("Horizontal") < 0 && !LeftWallPresent)
            { //Moving Lura to the left
                transform.position += Vector3.left * Time.deltaTime * runSpeed;
                sprite.flipX = true;
                if (isGrounded)
                {
                    anim.Play("GymLuraWalk");
                }
            }
            if (Input.GetAxis("Horizontal") == 0 && isGrounded)
            {
                anim.Play("GymLuraIdle");
            }
            if (Input.GetButtonDown("Jump") && isGrounded)
            { //Jumping within place
                rb2d.velocity = new Vector3(0, jumpHeight, 0);
            }
            // Guard on the ground starts a cartwheel only with a direction held. The action 1
            // block below then runs in this same frame.
            if (Input.GetButtonDown("Guard") && isGrounded && Input.GetAxis("Horizontal") != 0)
            { //Cartwhell commands with A + either left or right+++++++++++
                action = 1;
                score += 1;

                anim.Play("GymLuraCartwheel");
            }
            if (Input.GetButtonDown("Guard") && !isGrounded)
            { //Front flip with A, Lura cannot go left and right while doing so
                action = 3;
                anim.Play("GymLuraFrontFlip");
            }
            // This check still runs after a frontflip started this frame. Pressing Guard and
            // Attack together in the air therefore ends with action 4, the spin, and 2 points.
            if (Input.GetButtonDown("Attack") && !isGrounded)
            { //Spin attack while in the air
                action = 4;
                score += 2;
                anim.Play("GymLuraSpin");
            }
        }
        // A cartwheel sets runSpeed to 2 and drives in the facing direction with no wall check. A
        // wall hit or ground contact drops runSpeed back to 1.
        if (action == 1 && owner == 0)
        { //Cartwhell registration
            runSpeed = 2f;
            if (sprite.flipX)
            { //Left
                transform.position += Vector3.left * Time.deltaTime * runSpeed;
            }
            else
            { //Right
                transform.position += Vector3.right * Time.deltaTime * runSpeed;
            }
            if (Input.GetButtonDown("Jump"))
            {
                rb2d.velocity = new Vector3(0, jumpHeight, 0);
                // A backflip needs a neutral stick or a stick pointing away from the facing
                // direction. Example: flipX false with Horizontal -0.5 gives a backflip. Otherwise
                // the jump still happens, action returns to 0 and runSpeed stays 2 until landing.
                if (Input.GetAxis("Horizontal") == 0 || (!sprite.flipX && Input.GetAxis("Horizontal") < 0) || (sprite.flipX && Input.GetAxis("Horizontal") > 0))
                { //+2 pts for doing backflips
                    score += 2;
                    action = 2;
                    anim.Play("GymLuraBackflip");
                }
                else
                {
                    action = 0;
                }
            }
        }
        // Actions 2 to 4 can steer in the air at the current runSpeed, which is 2 after a
        // cartwheel. The down state -1 and the cartwheel cannot.
        if (action > 1 && action < 5 && owner == 0)
        { //Allows lura to move left or right within the air
            if (Input.GetAxis("Horizontal") > 0 && !RightWallPresent)
            { //Moving Lura to the right
                transform.position += Vector3.right * Time.deltaTime * runSpeed;
            }
            if (Input.GetAxis("Horizontal") < 0 && !LeftWallPresent)
            { //Moving Lura to the left
                transform.position += Vector3.left * Time.deltaTime * runSpeed;
            }
        }
        // Pause only switches between 0 and -1, so it does nothing once the run is finished.
        // Freezing all constraints and disabling the collider holds Lura still with no contacts.
        // Resuming restores rotation-only freezing.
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
            runSpeed = 1f;
            // Landing during a backflip or frontflip costs 5 points and plays the down state.
            // Landing during a spin (4) is not penalised.
            if (action > 1 && action < 4)
            {
                action = -1;
                score -= 5;
                anim.Play("GymLuraDown");
            }

        }
        if (other.gameObject.CompareTag("Hazard"))
        {
            // A hazard ends the run at once, and TimeBonusCalculation is never reached.
            owner = 2;
            if (GameVariables.scene == 20.1f || GameVariables.scene == 20.2f)
            {
                GameVariables.line = 8;
            }
        }
        if (other.gameObject.CompareTag("Wall"))
        {
            // The wall's side comes from comparing x positions.
            if (other.gameObject.transform.position.x > this.transform.position.x)
            {
                RightWallPresent = true;
            }
            else
            {
                LeftWallPresent = true;
            }
            // Hitting a wall cuts the cartwheel speed back to normal.
            if (runSpeed > 1)
            {
                runSpeed = 1;
            }
        }
        if (other.gameObject.CompareTag("Spring"))
        {
            // The launch sets vertical speed to twice jumpHeight and sets horizontal velocity to
            // zero.
            rb2d.velocity = new Vector3(0, jumpHeight * 2, 0);
        }
    }
    void OnCollisionStay2D(Collision2D other)
    {
        if (other.gameObject.CompareTag("Ground"))
        {
            // The speed is only reset when Lura rests on ground with exactly zero vertical
            // velocity.
            if (isGrounded && rb2d.velocity.y == 0)
            {
                runSpeed = 1f;
            }
        }
    }
    void OnCollisionExit2D(Collision2D other)
    {
        if (other.gameObject.CompareTag("Ground"))
        {
            // This moves the timer from 6 to 5, which starts the countdown in Update. Later exits
            // of the same contact leave it alone.
            if (GroundTimer > 5)
            {
                GroundTimer--;
            }
        }
        if (other.gameObject.CompareTag("Wall"))
        {
            // Leaving any wall clears both flags.
            RightWallPresent = false;
            LeftWallPresent = false;
        }
    }
    public bool NextAnimationReady;
}
