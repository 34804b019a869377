/*
 * Drives a boss that stays inactive until either player character passes x = 27.46073. It then
 * alternates between counting down an idle timer and jumping or dashing toward whichever character
 * has owner 0. The integer action field is the shared state: 0 idle, 1 punching, 2 dashing, -1
 * hurt, -2 dying. Update reads it to move the body, OnCollisionStay2D changes it on contact, and
 * AnimationEnd returns it to 0 or advances the death sequence. Contact writes directly into the
 * character controllers' hp, action, runSpeed and body velocity.
 */
using UnityEngine;

public class JegsentAI : MonoBehaviour
{
    /// <summary>
    /// Starting hit points. Contact hits stop at 0, but the attack tags subtract with no floor, so
    /// hp can go negative; AnimationEnd treats any value at or below 0 as dead.
    /// </summary>
    public int hp = 15;
    public int action;
    /// <summary>
    /// Counts Update calls rather than seconds, so the idle wait depends on frame rate. The first
    /// wait is 30 frames; every later one is 60, set after each decision.
    /// </summary>
    public int timer = 30;
    public float GaleRange = 1.5f;
    /// <summary>
    /// ready latches true and is never cleared. grounded goes false when a jump starts and true
    /// again while touching Ground, and the decision branch in Update waits for it.
    /// </summary>
    public bool ready, grounded = true;
    private SpriteRenderer sprite;
    private Rigidbody2D rb2d;
    private Collider2D coll;
    private Animator anim;
    private GameObject Lloyd;
    private GameObject Lura;

    private LloydController lloydScript;
    private LuraController luraScript;
    private Animator lloydAnim;
    private Animator luraAnim;
    private Rigidbody2D lloydRB2D;
    private Rigidbody2D luraRB2D;
    private GameObject Attack;
    /// <summary>
    /// Both Lloyd and Lura must exist with those tags when Start runs, since every later method
    /// dereferences the cached components without a null check.
    /// </summary>
    void Start()
    {
        Lloyd = GameObject.FindWithTag("Lloyd");
        Lura = GameObject.FindWithTag("Lura");
        sprite = GetComponent<SpriteRenderer>();
        rb2d = GetComponent<Rigidbody2D>();
        coll = GetComponent<Collider2D>();
        anim = GetComponent<Animator>();

        lloydScript = Lloyd.GetComponent<LloydController>();
        lloydRB2D = Lloyd.GetComponent<Rigidbody2D>();
        lloydAnim = Lloyd.GetComponent<Animator>();

        luraScript = Lura.GetComponent<LuraController>();
        luraRB2D = Lura.GetComponent<Rigidbody2D>();
        luraAnim = Lura.GetComponent<Animator>();
    }
    /// <summary>
    /// A three-stage sequence. While hp is above 0, the boss returns to idle. The first call with
    /// hp at or below 0 switches to action -2 and plays JegsentDie. The next call sets the level
    /// flag, destroys the boss and fades to the clear screen. Example: hp 1 hit by AttackLv2
    /// becomes -1 with action -1; the end of the hurt animation starts dying, and the end of the
    /// die animation clears the level.
    /// </summary>
    void AnimationEnd()
    {
        if(hp > 0 && action != -2){
            action = 0;
            anim.Play("JegsentIdle");
        }
        else if(action != -2)
        {
            action = -2;
            anim.Play("JegsentDie");
        }
        else
        {
            GameVariables.IceCapCleared = true;
            Destroy(this.gameObject);
            Initiate.Fade("LevelClearScreen", Color.black, 2.0f);
        }

    }
    void Update()
    {
        // Once either character crosses the trigger x, the fight stays active even if they walk
        // back.
        if(Lloyd.transform.position.x > 27.46073f || Lura.transform.position.x > 27.46073f){
            if(ready == false){
                ready = true;
            }
        }

        if(ready){

            // While hurt, the boss slides backward at 1 unit per second. A left-facing sprite
            // (flipX true) moves right.
            if(action == -1){
                if(sprite.flipX == true){
                    transform.position += Vector3.right * Time.deltaTime * 1.0f;
                }else{
                    transform.position += Vector3.left * Time.deltaTime * 1.0f;
                }
            }
            // A dash moves forward at 1.5 units per second until an animation end resets action.
            if(action == 2){
                if(sprite.flipX == true){
                    transform.position += Vector3.left * Time.deltaTime * 1.5f;
                }else{
                    transform.position += Vector3.right * Time.deltaTime * 1.5f;
                }
            }

            // Evaluated every frame, so collisions with a character are ignored only while that
            // character is in the listed action and are restored as soon as it leaves it.
            if(lloydScript.action == 5){
                Physics2D.IgnoreCollision(Lloyd.GetComponent<Collider2D>(), GetComponent<Collider2D>());
            }else{
                Physics2D.IgnoreCollision(Lloyd.GetComponent<Collider2D>(), GetComponent<Collider2D>(), false);
            }
            if(luraScript.action == 3){
                Physics2D.IgnoreCollision(Lura.GetComponent<Collider2D>(), GetComponent<Collider2D>());
            }else{
                Physics2D.IgnoreCollision(Lura.GetComponent<Collider2D>(), GetComponent<Collider2D>(), false);
            }

            if(action == 0 && timer > 0 && grounded == true){
                    timer -= 1;
            }
            else if((action == 0) && grounded == true){
                if (lloydScript.owner == 0){
                    // Distance bands: more than 1 unit away jumps, between 0.5 and 1 dashes,
                    // within 0.5 does nothing. Example: boss at 30, Lloyd at 28.8 is below 29, so
                    // it jumps left at (-3, 2). Lloyd at 29.3 dashes instead. A jump keeps action
                    // at 0, but grounded false holds the timer until landing.
                    if (Lloyd.transform.position.x < (transform.position.x - 0.5f)){
                        if (Lloyd.transform.position.x < (transform.position.x - 1f)){
                            rb2d.velocity = new Vector3 (-3f, 2f, 0);
                            anim.Play("JegsentJump");
                            sprite.flipX = true;
                            grounded = false;
                        }else{
                            action = 2;
                            sprite.flipX = true;
                            anim.Play("JegsentDash");
                        }
                    }
                    if (Lloyd.transform.position.x > (transform.position.x + 0.5f)){
                        if (Lloyd.transform.position.x > (transform.position.x + 1f)){
                            rb2d.velocity = new Vector3 (3f, 5f, 0);
                            anim.Play("JegsentJump");
                            sprite.flipX = false;
                            grounded = false;
                        }else{
                            action = 2;
                            sprite.flipX = false;
                            anim.Play("JegsentDash");
                        }
                    }
                    // Reset even when the target is within 0.5, so a close target still costs a
                    // full 60-frame wait.
                    timer = 60;
                }
                if (luraScript.owner == 0){
                    if (Lura.transform.position.x < (transform.position.x - 0.5f)){
                        if (Lura.transform.position.x < (transform.position.x - 1f)){
                            rb2d.velocity = new Vector3 (-3f, 2f, 0);
                            anim.Play("JegsentJump");
                            sprite.flipX = true;
                            grounded = false;
                        }else{
                            action = 2;
                            sprite.flipX = true;
                            anim.Play("JegsentDash");
                        }
                    }
                    if (Lura.transform.position.x > (transform.position.x + 0.5f)){
                        if (Lura.transform.position.x > (transform.position.x + 1f)){
                            rb2d.velocity = new Vector3 (3f, 5f, 0);
                            anim.Play("JegsentJump");
                            sprite.flipX = false;
                            grounded = false;
                        }else{
                            action = 2;
                            sprite.flipX = false;
                            anim.Play("JegsentDash");
                        }
                    }
                    timer = 60;
                }
            }

        }
    }

    /// <summary>
    /// Runs on every physics step while touching, so each hit below sets the victim's action to -1
    /// to keep it from repeating on the next step.
    /// </summary>
    void OnCollisionStay2D(Collision2D other){
        
        if (other.gameObject.tag == "Ground"){
            grounded = true;
        }

        if (other.gameObject.tag == "Lloyd"){
            // A punch needs both sides idle. Setting action to 1 here also stops the check below
            // it from hurting the boss in the same step.
            if(action == 0 && lloydScript.action == 0){
                action = 1;
                anim.Play("JegsentPunch");
                lloydAnim.Play("LloydHurt");
                if (lloydScript.hp > 0){
                    lloydScript.hp -= 1;
                }
                lloydScript.action = -1;
                lloydScript.runSpeed = 5f;
                lloydRB2D.velocity = new Vector3 (0, lloydScript.jumpHeight * 0.5f, 0);
            }
            // A Lloyd action above 0 hurts the boss only while the boss is idle, and this loss
            // stops at 0.
            if(lloydScript.action > 0 && action == 0){
                action = -1;
                anim.Play("JegsentHurt");
                if (hp > 0){
                    hp--;
                }
            }
            // A dash damages on contact while the character is not yet hurt. Each hit sets the
            // character's action to -1, so it counts once, and its hp never drops below 0.
            if (action == 2 && lloydScript.action != -1){
                lloydAnim.Play("LloydHurt");
                if (lloydScript.hp > 0){
                    lloydScript.hp -= 1;
                }
                lloydScript.action = -1;
                lloydScript.runSpeed = 5f;
                lloydRB2D.velocity = new Vector3 (0, lloydScript.jumpHeight * 0.5f, 0);
            }
        }

        if (other.gameObject.tag == "Lura"){
            if(action == 0 && luraScript.action == 0){
                action = 1;
                anim.Play("JegsentPunch");
                luraAnim.Play("LuraHurt");
                if (luraScript.hp > 0){
                    luraScript.hp -= 1;
                }
                luraScript.action = -1;
                luraScript.runSpeed = 5f;
                luraRB2D.velocity = new Vector3 (0, luraScript.jumpHeight * 0.5f, 0);
            }
            if (action == 2 && luraScript.action != -1){
                luraAnim.Play("LuraHurt");
                if (luraScript.hp > 0){
                    luraScript.hp -= 1;
                }
                luraScript.action = -1;
                luraScript.runSpeed = 5f;
                luraRB2D.velocity = new Vector3 (0, luraScript.jumpHeight * 0.5f, 0);
            }
        }

        // Attack hits count only while idle, so a hit landing during a punch, dash or hurt state
        // does nothing. Damage is 1, 2 or 4. AttackLv4 goes straight to dying, so the next
        // AnimationEnd clears the level.
        if (other.gameObject.tag == "AttackLv1" && action == 0){
            Attack = GameObject.FindWithTag("AttackLv1");
            hp -= 1;
            action = -1;
            anim.Play("JegsentHurt");
        
        }
        if (other.gameObject.tag == "AttackLv2" && action == 0){
            Attack = GameObject.FindWithTag("AttackLv2");
            hp -= 2;
            action = -1;
            anim.Play("JegsentHurt");
        
        }
        if (other.gameObject.tag == "AttackLv3" && action == 0){
            Attack = GameObject.FindWithTag("AttackLv3");
            hp -= 4;
            action = -1;
            anim.Play("JegsentHurt");
        
        }
        if (other.gameObject.tag == "AttackLv4" && action == 0){
            Attack = GameObject.FindWithTag("AttackLv4");
            hp = 0;
            action = -2;
            anim.Play("JegsentDie");

        }
    }
    
    



}
