/*
 * Drives a stationary shooting enemy. It finds the heroes by tag once and watches for a hero
 * inside a square box around itself; while one is there, it faces that hero and fires bursts of
 * three EnemyShot copies. Update works in a fixed order each frame: collision ignoring, the pause
 * toggle, the awareness check, then facing and the firing countdown. owner is 0 while running and
 * -1 while paused. action is 0 while alive and -1 once a collision starts the death animation,
 * after which AnimationEnd removes the object.
 */
using UnityEngine;
using UnityEngine.Scripting;

public class MPEnemyAI : MonoBehaviour
{
    /// <summary>
    /// Counts Update frames, not seconds, until the next shot: 90 between bursts and 5 between the
    /// shots of a burst.
    /// </summary>
    public int rechargeTimer = 90;
    public float range = 0.75f;

    private Rigidbody2D rb2d;
    private Collider2D coll;
    private SpriteRenderer sprite;
    private Animator anim;


    public GameObject Lloyd;
    public GameObject Lura;
    public GameObject Octavius;
    public GameObject Attack;
    

    private LloydController lloydScript;
    private LuraController luraScript;
    private OctaviusController octaviusScript;

    public int owner;
    public int action;
    /// <summary>
    /// Shots fired in the current burst, from 0 to 3.
    /// </summary>
    public int limit;

    public bool aware;


    public EnemyShot shot;
    public AudioSource shotSFX;

    // Start is called before the first frame update
    void Start()
    {
        coll = GetComponent<Collider2D>();
        rb2d = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
        sprite = GetComponent<SpriteRenderer>();

        Lloyd = GameObject.FindWithTag("Lloyd");
        Lura = GameObject.FindWithTag("Lura");
        Octavius = GameObject.FindWithTag("Player");

        // A hero may be missing from the scene, so its controller is fetched only when the tag
        // lookup found it; later code tests the GameObject before using the script.
        if (Lloyd)
        {
            lloydScript = Lloyd.GetComponent<LloydController>();
        }

        if (Lura)
        {
            luraScript = Lura.GetComponent<LuraController>();
        }

        if (Octavius)
        {
            octaviusScript = Octavius.GetComponent<OctaviusController>();
        }

        shotSFX = GetComponent<AudioSource>();
    }

    /// <summary>
    /// Only when action is -1 does an animation ending remove the turret; any other ending changes
    /// nothing.
    /// </summary>
    public void AnimationEnd()
    {
        if (action == -1)
        {
            //Animation for death;
            DestroyGameObject();
        }

    }

    void DestroyGameObject()
    {
        Destroy(this.gameObject);

    }
    // Update is called once per frame
    // A hero is in range when it stands within range of the turret on both axes.
    bool InRange(GameObject hero)
    {
        // Bounds are strict. With range 0.75 and the turret at (2, 1), a hero needs x between 1.25
        // and 2.75 and y between 0.25 and 1.75, exclusive, so one standing at x = 2.75 is out.
        return hero.transform.position.x > transform.position.x - range && hero.transform.position.x < transform.position.x + range
            && hero.transform.position.y > transform.position.y - range && hero.transform.position.y < transform.position.y + range;
    }

    void Update()
    {
        //Ignore collisions on Blood Spawn
        if (Lloyd && lloydScript.action == 5)
        {
            // Lloyd passes through the turret while in action 5, and the else branch restores
            // contact on each frame he is not. The Lura (action 3) and Octavius (action 2) pairs
            // below work the same way.
            Physics2D.IgnoreCollision(Lloyd.GetComponent<Collider2D>(), this.gameObject.GetComponent<Collider2D>());
        }
        else if (Lloyd) {
            Physics2D.IgnoreCollision(Lloyd.GetComponent<Collider2D>(), this.gameObject.GetComponent<Collider2D>(), false);
        }

        if (Lura && luraScript.action == 3)
        {
            Physics2D.IgnoreCollision(Lura.GetComponent<Collider2D>(), this.gameObject.GetComponent<Collider2D>());
        }
        else if (Lura)
        {
            Physics2D.IgnoreCollision(Lura.GetComponent<Collider2D>(), this.gameObject.GetComponent<Collider2D>(), false);
        }

        if (Octavius && octaviusScript.action == 2)
        {
            Physics2D.IgnoreCollision(Octavius.GetComponent<Collider2D>(), this.gameObject.GetComponent<Collider2D>());
        }
        else if (Octavius) { 
            Physics2D.IgnoreCollision(Octavius.GetComponent<Collider2D>(), this.gameObject.GetComponent<Collider2D>(), false);
        }


        if (Input.GetButtonDown("Pause"))
        {
            // The toggle works only when Lloyd or Lura exists and that hero's owner is not 2, so
            // with only Octavius present the pause key does nothing here.
            if ((Lloyd && lloydScript.owner != 2) || (Lura && luraScript.owner != 2))
            {
                // Any owner other than 0 is resumed, not only -1. Pausing turns off the animator
                // and collider and freezes the body in place.
                if (owner == 0)
                {
                    owner = -1;
                    anim.enabled = false;
                    coll.enabled = false;
                    rb2d.constraints = RigidbodyConstraints2D.FreezeAll;
                }
                else
                {
                    owner = 0;
                    anim.enabled = true;
                    coll.enabled = true;
                    rb2d.constraints = RigidbodyConstraints2D.FreezeRotation;
                }

            }



        }
        
        // Awareness is recomputed only while alive. Lloyd and Lura count only when their owner is
        // 0, and Octavius is checked only when neither of them exists, with no owner test.
        if (action == 0)
        {
            if (Lloyd || Lura)
            {
                if (Lloyd && InRange(Lloyd) && lloydScript.owner == 0)
                {
                    aware = true;

                }
                else if (Lura && InRange(Lura) && luraScript.owner == 0)
                {
                    aware = true;

                }
                else
                {
                    aware = false;
                    anim.Play("MPIdle");
                }
            }
            else if(Octavius) {
                if (InRange(Octavius))
                {

                    aware = true;
                }
                else
                {
                    aware = false;
                    anim.Play("MPIdle");
                }
            }
        }
        

        if (aware)
        {
            if(action == 0 && owner != -1)
            {
                // MPShoot is replayed each frame while firing is allowed. Facing prefers Lloyd
                // when controlled and in range, then Lura whenever controlled even if out of
                // range, then Octavius. A 0.1 band around the turret's x leaves flipX unchanged,
                // so a hero almost directly above or below does not make it flicker.
                anim.Play("MPShoot");

                //Turning Code
                if (Lloyd && lloydScript.owner == 0 && InRange(Lloyd))
                {
                    if (Lloyd.transform.position.x < transform.position.x - 0.1f)
                    {
                        sprite.flipX = true;
                    }
                    if (Lloyd.transform.position.x > transform.position.x + 0.1f)
                    {
                        sprite.flipX = false;

                    }
                }
                else if (Lura && luraScript.owner == 0)
                {
                    if (Lura.transform.position.x < transform.position.x - 0.1f)
                    {
                        sprite.flipX = true;
                    }
                    if (Lura.transform.position.x > transform.position.x + 0.1f)
                    {
                        sprite.flipX = false;

                    }
                }
                else if (Octavius)
                {
                    if (Octavius.transform.position.x < transform.position.x - 0.1f)
                    {
                        sprite.flipX = true;
                    }
                    if (Octavius.transform.position.x > transform.position.x + 0.1f)
                    {
                        sprite.flipX = false;

                    }
                }


                


                // Traced from rechargeTimer 90: it counts down to 0, fires shot 1 and sets 5, then
                // fires shots 2 and 3 the same way. At limit 3 the next zero resets the timer to
                // 90 and limit to 0. The countdown runs only while firing is allowed, so it holds
                // its value while the turret is unaware or paused.
                if (rechargeTimer > 0)
                {
                    rechargeTimer--;
                }else if(limit < 3)
                {
                    limit++;
                    shotSFX.Play();
                    rechargeTimer = 5;
                    //Shoot Code
                    if (!sprite.flipX)
                    {
                        // The shot spawns 0.25 units out on the side the sprite faces (flipX true
                        // means left), at z 0 and with the turret's rotation.
                        Instantiate(shot, new Vector3(transform.position.x + 0.25f, transform.position.y, 0f), transform.rotation);
                    }
                    else
                    {
                        Instantiate(shot, new Vector3(transform.position.x - 0.25f, transform.position.y, 0f), transform.rotation);
                    }
                }
                else
                {
                    rechargeTimer = 90;
                    limit = 0;
                }
                
                
                
            }

            
        }

    }

public void OnCollisionStay2D(Collision2D other)
    {

        if (other.gameObject.tag == "Lloyd")
        {

            Lloyd = GameObject.FindWithTag("Lloyd");
            LloydController c = Lloyd.GetComponent<LloydController>();

            // Lloyd, or Octavius below, in a positive action kills a living turret on contact;
            // setting action to -1 keeps this branch from firing again on later stay steps.
            if (c.action > 0 && action == 0)
            {
                action = -1;
                anim.Play("MPDie");



            }
        }
        else if (other.gameObject.tag == "Player")
        {

            Octavius = GameObject.FindWithTag("Player");
            OctaviusController c = Octavius.GetComponent<OctaviusController>();

            if (c.action > 0 && action == 0)
            {
                action = -1;
                anim.Play("MPDie");
            }
        }

        // Any of the four attack tags kills it whatever its current action, and the removal then
        // finishes through AnimationEnd.
        if (other.gameObject.tag == "AttackLv1" || other.gameObject.tag == "AttackLv2" || other.gameObject.tag == "AttackLv3" || other.gameObject.tag == "AttackLv4")
        {
            action = -1;
            anim.Play("MPDie");
        }

    }
}
