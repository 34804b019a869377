/*
 * Runs a boss that waits until Lloyd or Lura comes close on the x axis. It then alternates between
 * idling while turning toward the heroes and dashing at them, taking damage from attacks and from
 * some hero contacts. Update re-finds both heroes by tag every frame and needs both to exist; it
 * handles activation, collision ignoring, knockback, the idle and dash timers and the pause
 * toggle. action holds the state (0 idle, 1 dash, -1 hurt, -2 dying), and AnimationEnd moves
 * between states. owner is 0 before activation and 1 after, with -1 and -2 as their paused forms.
 */
using UnityEngine;
using UnityEngine.Scripting;

public class MusytariAI : MonoBehaviour
{
    public float hp = 15;
    public float action;
    public float timer = 30;
    public float owner;
    public float runSpeed = 3;

    private Collider2D coll;
    private SpriteRenderer sprite;
    private Animator anim;
    private Rigidbody2D rb2d;

    public GameObject Lloyd;
    public GameObject Lura;
    public GameObject Attack;

    public AudioSource spark;

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        sprite = GetComponent<SpriteRenderer>();
        coll = GetComponent<Collider2D>();
        rb2d = GetComponent<Rigidbody2D>();
    }

    /// <summary>
    /// While hp is above 0, any ending other than death returns the boss to idle; at 0 or lower, it
    /// starts the death animation instead. The ending seen at action -2 freezes the animator, sets
    /// the defeated flag and fades to LevelClearScreen.
    /// </summary>
    public void AnimationEnd()
    {

        if(action != -2)
        {
            if (hp > 0)
            {
                action = 0;
                anim.Play("MusytariIdle");
            }
            else
            {
                action = -2;
                anim.Play("MusytariDie");
            }
            
        }
        else
        {
            anim.enabled = false;
            GameVariables.MusytariDefeated = true;
            Initiate.Fade("LevelClearScreen", Color.black, 2.0f);
        }
        

    }

    // Update is called once per frame
    void Update()
    {

        Lloyd = GameObject.FindWithTag("Lloyd");
        LloydController lloydScript = Lloyd.GetComponent<LloydController>();
        Lura = GameObject.FindWithTag("Lura");
        LuraController luraScript = Lura.GetComponent<LuraController>();

        //Check for Lloyd/Lura position
        if (Lloyd.transform.position.x > transform.position.x-0.25f || Lura.transform.position.x > transform.position.x - 0.25f)
        {
            // Activation fires once either hero's x exceeds the boss's x minus 0.25, and only from
            // owner 0, so a paused boss cannot activate. It sets a 120-frame wait before the first
            // dash.
            if (owner == 0)
            {
                owner = 1;
                timer = 120;
                
            }
        }

        // Heroes pass through during their special actions (Lloyd 5, Lura 3) and for good once the
        // boss is dying; each else branch restores contact on every frame that is not the case.
        if (lloydScript.action == 5  || action == -2)
        {
            Physics2D.IgnoreCollision(Lloyd.GetComponent<Collider2D>(), this.gameObject.GetComponent<Collider2D>());
        }
        else
        {
            Physics2D.IgnoreCollision(Lloyd.GetComponent<Collider2D>(), this.gameObject.GetComponent<Collider2D>(), false);
        }

        if (luraScript.action == 3 || action == -2)
        {
            Physics2D.IgnoreCollision(Lura.GetComponent<Collider2D>(), this.gameObject.GetComponent<Collider2D>());
        }
        else
        {
            Physics2D.IgnoreCollision(Lura.GetComponent<Collider2D>(), this.gameObject.GetComponent<Collider2D>(), false);
        }

        
        // Paused owners are negative, so the knockback stops while paused.
        if (action == -1 && owner >= 0)
        {

            // Knockback moves away from the facing side at half runSpeed: flipX true means it
            // faces left, so it slides right.
            if (sprite.flipX){
                transform.position += Vector3.right * Time.deltaTime * runSpeed/2;
                
            }
            else {
                transform.position += Vector3.left * Time.deltaTime * runSpeed/2;
                       
            }
            

        }
        // Counting and dashing need owner 1 and a running animator, and pausing turns the animator
        // off.
        if(owner == 1 && anim.enabled == true)
        {

            // The idle timer counts Update frames. Lura's facing check runs after Lloyd's, so when
            // both have owner 0 Lura decides the direction.
            if (action == 0 && timer > 0)
            {
                timer--;

                //Check for Lloyd/Lura position
                if (lloydScript.owner == 0)
                {
                    if (Lloyd.transform.position.x < transform.position.x)
                    {
                        sprite.flipX = true;
                    }
                    else
                    {
                        sprite.flipX = false;
                    }

                }
                if (luraScript.owner == 0)
                {
                    if (Lura.transform.position.x < transform.position.x)
                    {
                        sprite.flipX = true;
                    }
                    else
                    {
                        sprite.flipX = false;
                    }

                }

                spark.Stop();
            }
            else if(action == 0)
            {
                // Random.Range with int arguments excludes the upper bound, so this returns 1 and
                // every idle that runs out here starts a dash.
                action = Random.Range(1, 2);
                if (action == 1)
                {
                    timer = 30;
                    //Dashing Code
                    anim.Play("MusytariDash");
                    spark.Play();
                }
            }

            // The dash step also runs in the frame the dash starts. Each hero with owner 0 pulls
            // the boss toward itself at runSpeed unless that hero is in its pass-through action,
            // and with both controlled the two steps add up or cancel.
            if (action == 1)
            {
                //Check for Lloyd/Lura position
                if (lloydScript.owner == 0)
                {
                    if (Lloyd.transform.position.x < transform.position.x && lloydScript.action != 5)
                    {
                        transform.position += Vector3.left * Time.deltaTime * runSpeed;

                    }
                    else if(lloydScript.action != 5)
                    {
                        transform.position += Vector3.right * Time.deltaTime * runSpeed;
                    }

                }
                if (luraScript.owner == 0)
                {
                    if (Lura.transform.position.x < transform.position.x && luraScript.action != 3)
                    {
                        transform.position += Vector3.left * Time.deltaTime * runSpeed;

                    }
                    else if (luraScript.action != 3) {
                        transform.position += Vector3.right * Time.deltaTime * runSpeed;
                    }

                }
                // A dash lasts about 30 frames, after which the boss idles for 90 frames before
                // the next one.
                if (timer > 0)
                {
                    timer--;
                }else
                {
                    action = 0;
                    timer = 90;
                    anim.Play("MusytariIdle");
                }
            }

            

        }

        // Pause toggles only when neither hero's owner is 2. owner 0 and 1 map to -1 and -2 so
        // that resuming can tell whether the boss had been activated: -1 resumes to 0 and any
        // other negative value to 1.
        if (Input.GetButtonDown("Pause") && lloydScript.owner!= 2 && luraScript.owner != 2)
        {
            if (owner >= 0)
            {
                if(owner == 0)
                {
                    owner = -1;
                }
                else
                {
                    owner = -2;
                }
                anim.enabled = false;
                coll.enabled = false;
                rb2d.constraints = RigidbodyConstraints2D.FreezeAll;
            }
            else
            {
                if(owner == -1)
                {
                    owner = 0;
                }
                else
                {
                    owner = 1;
                }
                anim.enabled = true;
                coll.enabled = true;
                rb2d.constraints = RigidbodyConstraints2D.FreezeRotation;
            }

        }
        


        
    }
    public void OnCollisionStay2D(Collision2D other)
    {
        if (other.gameObject.tag == "Lloyd")
        {
            Lloyd = GameObject.FindWithTag("Lloyd");
            LloydController lloydScript = Lloyd.GetComponent<LloydController>();
            Animator lloydAnim = Lloyd.GetComponent<Animator>();

            // A dashing boss hurts an idle Lloyd by one hp, never below 0; setting his action to
            // -1 stops this from repeating on every stay step.
            if (lloydScript.action == 0 && action == 1)
            {
                if (lloydScript.hp > 0)
                {
                    lloydScript.hp--;

                }
                lloydScript.action = -1;
                lloydAnim.Play("LloydHurt");
            }

            // Lloyd in a positive action hurts an idle boss, and action -1 then blocks further
            // hits until AnimationEnd returns it to 0.
            if (lloydScript.action > 0 && action == 0)
            {
                hp--;
                action = -1;
                anim.Play("MusytariHurt");
                Debug.Log(hp);
            }

            if (action == -2)
            {
                Physics2D.IgnoreCollision(Lloyd.GetComponent<Collider2D>(), this.gameObject.GetComponent<Collider2D>());
            }
        }
        if (other.gameObject.tag == "Lura")
        {
            Lura = GameObject.FindWithTag("Lura");
            LuraController luraScript = Lura.GetComponent<LuraController>();
            Animator luraAnim = Lura.GetComponent<Animator>();

            if (luraScript.action == 0 && action == 1)
            {
                if (luraScript.hp > 0)
                {
                    luraScript.hp--;

                }
                luraScript.action = -1;
                luraAnim.Play("LuraHurt");
            }
            // Lura damages the boss through contact only while it dashes and her action is 2; an
            // idle Lura is hurt instead by the check above.
            if (action == 1 && luraScript.action == 2)
            {
                hp--;
                action = -1;
                anim.Play("MusytariHurt");
            }

            if (action == -2)
            {
                Physics2D.IgnoreCollision(Lura.GetComponent<Collider2D>(), this.gameObject.GetComponent<Collider2D>());
            }
        }
    }
    /// <summary>
    /// Attack hits count once on entry. AttackLv1, 2 and 3 remove 1, 2 and 3 hp, so Lv3 from 15
    /// leaves 12. hp may go below 0, and AnimationEnd's hp &gt; 0 test then chooses death.
    /// </summary>
    public void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "AttackLv1")
        {
            Attack = GameObject.FindWithTag("AttackLv1");
            hp--;
            action = -1;
            anim.Play("MusytariHurt");
            Debug.Log(hp);

        }

        if (other.gameObject.tag == "AttackLv2")
        {
            Attack = GameObject.FindWithTag("AttackLv2");

            hp -= 2;
            action = -1;
            anim.Play("MusytariHurt");
            Debug.Log(hp);

        }
        if (other.gameObject.tag == "AttackLv3")
        {
            Attack = GameObject.FindWithTag("AttackLv3");

            hp -= 3;
            action = -1;
            anim.Play("MusytariHurt");
            Debug.Log(hp);

        }


    }
}
