/*
 * Runs a boss that wakes when a hero comes near on the x axis. After each 60-frame wait it jumps
 * toward a controlled hero or, when that hero is within 0.25 units horizontally, slashes and
 * spawns a Shot. Start caches both heroes by name together with their controllers and animators,
 * so later code assumes they exist. action holds the state (0 idle, 1 jump, 2 slash, -1 hurt, -2
 * dying). Update starts moves, the collision callbacks apply damage and landings, and AnimationEnd
 * returns to idle or carries the death through to the level clear fade.
 */
using UnityEngine;
using UnityEngine.Scripting;

public class NeptuneAI : MonoBehaviour
{

    /// <summary>
    /// A field named enabled hides the inherited Behaviour.enabled, so setting it leaves the
    /// component running; Update reads it as the woken flag.
    /// </summary>
    public bool enabled;
    public int action;
    /// <summary>
    /// Frames left to wait in idle before the next move.
    /// </summary>
    public int timer = 30;
    public int hp = 15;

    private Rigidbody2D rb2d;
    private Animator anim;
    private SpriteRenderer sprite;
    private Collider2D coll2D;

    public GameObject Lloyd;
    public GameObject Lura;
    
    private LloydController lloydScript;
    private LuraController luraScript;

    private Animator lloydAnim;
    private Animator luraAnim;

    public MachineScript Shot;

    // Start is called before the first frame update
    void Start()
    {
        rb2d = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
        sprite = GetComponent<SpriteRenderer>();
        coll2D = GetComponent<Collider2D>();
        Lloyd = GameObject.Find("Lloyd");
        Lura = GameObject.Find("Lura");

        GameVariables.stageNum = 6;

        lloydScript = Lloyd.GetComponent<LloydController>();
        luraScript = Lura.GetComponent<LuraController>();

        lloydAnim = Lloyd.GetComponent<Animator>();
        luraAnim = Lura.GetComponent<Animator>();


        
    }

    /// <summary>
    /// The checks run in sequence. A finished slash (action 2) sets a 60-frame wait before idling.
    /// A finished jump plays the jump slash without changing action, which repeats on each ending
    /// until a landing sets action 0. After a hurt, the boss idles with a 60-frame wait if hp
    /// remains; otherwise it starts dying with its collider off. The end of that death animation
    /// sets the defeated flag and removes the boss.
    /// </summary>
    void AnimationEnd()
    {
        if (action == 0 || action > 1)  {
            if(action != 0)
            {
                timer = 60;
            }
            
            action = 0;
            anim.Play("NeptuneIdle");
        }
        if (action == 1)
        {
            anim.Play("NeptuneJumpSlash");
        }
        if(action == -1 && hp > 0)
        {
            action = 0;
            timer = 60;
            anim.Play("NeptuneIdle");
            
        }else if(action == -1)
        {
            action = -2;
            anim.Play("NeptuneDie");
            coll2D.enabled = false;
            
        }
        else if (action == -2)
        {
            GameVariables.NeptuneDefeated = true;
            // Destroy takes effect at the end of the frame, so the fade call below still runs.
            Destroy(gameObject);
            Initiate.Fade("LevelClearScreen", Color.black, 2.0f);



            
        }
    }
    private void Update()
    {
        if (Lloyd)
        {
            if (lloydScript.action == 5)
            {
                Physics2D.IgnoreCollision(Lloyd.GetComponent<Collider2D>(), this.gameObject.GetComponent<Collider2D>());
            }
            else
            {
                Physics2D.IgnoreCollision(Lloyd.GetComponent<Collider2D>(), this.gameObject.GetComponent<Collider2D>(), false);
            }

            if (enabled == false)
            {
                // Wakes once either hero's x passes the boss's x minus 2.051, with a 60-frame wait
                // before the first move.
                if (Lloyd.transform.position.x > transform.position.x - 2.051f || Lura.transform.position.x > transform.position.x - 2.051f)
                {

                    enabled = true;
                    timer = 60;

                }
            }
        }
        if (Lura)
        {
            if (luraScript.action == 3)
            {
                Physics2D.IgnoreCollision(Lura.GetComponent<Collider2D>(), this.gameObject.GetComponent<Collider2D>());
            }
            else
            {
                Physics2D.IgnoreCollision(Lura.GetComponent<Collider2D>(), this.gameObject.GetComponent<Collider2D>(), false);
            }
        }

        if (enabled == true) {

            if (action == 0)
            {
                // timer is not reset when a move starts; it stays 0 until a landing or
                // AnimationEnd sets it to 60. A frame with no hero at owner 0 simply retries on
                // the next frame.
                if (timer > 0)
                {
                    timer--;
                }else
                {
                    //Jump towards Player
                    if (lloydScript.owner == 0)
                    {
                        // Outside the 0.25 band the boss jumps toward the hero with velocity 1 on
                        // x and 3 on y; inside it, the boss slashes in place.
                        if (Lloyd.transform.position.x < transform.position.x - 0.25f
                            || Lloyd.transform.position.x > transform.position.x + 0.25f)
                        {
                            if (Lloyd.transform.position.x > transform.position.x)
                            {
                                rb2d.velocity = new Vector3(1, 3, 0);
                                sprite.flipX = false;
                                anim.Play("NeptuneJump");
                                action = 1;
                            }
                            else if (Lloyd.transform.position.x < transform.position.x)
                            {
                                rb2d.velocity = new Vector3(-1, 3, 0);
                                sprite.flipX = true;
                                anim.Play("NeptuneJump");
                                action = 1;
                            }



                        }
                        else
                        {
                            action = 2;
                            anim.Play("NeptuneSlash");
                            Instantiate(Shot, transform.position, transform.rotation);
                        }
                            
                    }
                    
                    // The Lura block runs right after Lloyd's without checking action. With both
                    // at owner 0, her choice of velocity, facing and animation wins, and each
                    // slash branch spawns its own Shot.
                    if (luraScript.owner == 0)
                    {
                        if (Lura.transform.position.x < transform.position.x - 0.25f
                            || Lura.transform.position.x > transform.position.x + 0.25f)
                        {
                            if (Lura.transform.position.x > transform.position.x)
                            {
                                rb2d.velocity = new Vector3(1, 3, 0);
                                sprite.flipX = false;
                                anim.Play("NeptuneJump");
                                action = 1;
                            }
                            else if (Lura.transform.position.x < transform.position.x)
                            {
                                rb2d.velocity = new Vector3(-1, 3, 0);
                                sprite.flipX = true;
                                anim.Play("NeptuneJump");
                                action = 1;
                            }
                        }
                        else
                        {
                            action = 2;
                            anim.Play("NeptuneSlash");
                            Instantiate(Shot, transform.position, transform.rotation);
                        }

                    }

                    

                    

                }
                
            }
            
        }

                               
    }

    void OnCollisionEnter2D(Collision2D other)
    {
        
        // Touching an idle Lloyd or Lura while the boss is idle stabs that hero for one hp, never
        // below 0. action stays 0, so NeptuneStab ends back in idle through AnimationEnd.
        if (other.gameObject.tag == "Lloyd" && action == 0)
        {


            if (lloydScript.action == 0)
            {
                lloydScript.action = -1;
                lloydAnim.Play("LloydHurt");
                anim.Play("NeptuneStab");
                if (lloydScript.hp > 0)
                {
                    lloydScript.hp--;

                }
                


                
            }
        }

        if(other.gameObject.tag == "Lura" && action == 0)
        {

            if (luraScript.action == 0)
            {
                luraScript.action = -1;
                luraAnim.Play("LuraHurt");
                anim.Play("NeptuneStab");
                if (luraScript.hp > 0)
                {
                    luraScript.hp--;

                }
                
            }
        }
            
        // Each landing resets the 60-frame wait and ends a jump.
        if (other.gameObject.tag == "Ground")
        {
            timer = 60;
            if (action == 1)
            {
                anim.Play("NeptuneIdle");
                action = 0;
            }

        }
        // A boss with no hp left stays in its hurt or die state instead of escaping.
        if (other.gameObject.tag == "Hazard" && hp > 0)
        {
            action = 1;
            anim.Play("NeptuneJump");
            // The boss is placed at y -0.89 and launched upward at 8 toward x 22.35: leftward when
            // it is right of that line, rightward otherwise.
            transform.position = new Vector3(transform.position.x, -0.89f, 0f);
            if (transform.position.x > 22.35f)
            {
                sprite.flipX = true;
                rb2d.velocity = new Vector3(-1, 8, 0);
            }
            else
            {
                
                sprite.flipX = false;
                rb2d.velocity = new Vector3(1, 8, 0);
            }

        }
        // AttackLv1 only plays the slash animation and removes no hp. Lv2, Lv3 and Lv4 remove 1, 2
        // and 3, so Lv4 from 15 leaves 12.
        if (other.gameObject.tag == "AttackLv1")
        {
            anim.Play("NeptuneSlash");

        }

        if (other.gameObject.tag == "AttackLv2")
        {
           
            

            hp--;
            action = -1;
            anim.Play("NeptuneHurt");

        }
        if (other.gameObject.tag == "AttackLv3")
        {
            

           

            hp -= 2;
            action = -1;
            anim.Play("NeptuneHurt");

        }
        if (other.gameObject.tag == "AttackLv4")
        {
            
           
            hp -= 3;
            action = -1;
            anim.Play("NeptuneHurt");

        }


    }
    private void OnCollisionStay2D(Collision2D other)
    {
        if (other.gameObject.tag == "Lloyd")
        {
            // Stay runs on every physics step of contact. Setting action to -1 stops a second hit
            // until AnimationEnd restores idle, and the upward velocity of 1 gives a small hop.
            if (lloydScript.action > 0 && action > -1 && hp > 0)
            {
                hp--;
                action = -1;
                rb2d.velocity = new Vector3(0, 1, 0);
                anim.Play("NeptuneHurt");
            }
            if (action == 1 && lloydScript.action == 0)
            {
                lloydScript.action = -1;
                lloydAnim.Play("LloydHurt");
                if(lloydScript.hp > 0)
                    {
                        lloydScript.hp--;
                    
                    }
            }


        }

        // Contact with Lura hurts her only while the boss is jumping, and this method never lets
        // her contact damage the boss.
        if(other.gameObject.tag == "Lura" && action == 1 && luraScript.action == 0)
        {
            luraScript.action = -1;
            luraAnim.Play("LuraHurt");
            if (luraScript.hp > 0)
            {
                luraScript.hp--;

            }
        }
        
        

       

    }
}
