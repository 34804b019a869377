using UnityEngine;


/// <summary>
/// One script for several machines, chosen by type. Type 1 launches an object and ends the stage;
/// types 4 and 5 walk sideways and push things.
/// </summary>
public class MachineScript : MonoBehaviour
{

    /*
    these are various variables that we want to control; some are used by some objects and not others, but they're all
    here for ease of use
    */
    public int type;//this determines the type of object we're dealing with here
    //1 = Boom Box one

    //this variable determines whether or not the machine is active
    public bool active;

    //this is the object we want to effect
    public GameObject affectedObject;


    //private variables are like those I use for the player
    Collider2D coll;

    //we need to apply the color change of one object to another for some of these, so...
    GameObject sourceObject;
    SpriteRenderer sourceSprite;
    SpriteRenderer sprite;

    GameObject Lloyd;
    GameObject Lura;

    //called at the beginning of execution
    void Start()
    {
        coll = GetComponent<Collider2D>();
        sprite = GetComponent<SpriteRenderer>();

        if(type == 1)
        {
            // Type 1 finds its targets by object name, so it needs objects named exactly
            // "Kamehameha", "Lloyd" and "Lura" in the scene.
            affectedObject = GameObject.Find("Kamehameha");
            Lloyd = GameObject.Find("Lloyd");
            Lura = GameObject.Find("Lura");
        }

        if(type == 5)
        {
            Lloyd = GameObject.Find("Lloyd");
            Lura = GameObject.Find("Lura");

            // Type 5 starts off facing the same way as Lura.
            sourceSprite = Lura.GetComponent<SpriteRenderer>();
            sprite.flipX = sourceSprite.flipX;
        }
    }



    //the function that's called when certain animations end
    void AnimationEnd()
    {
        //in this case we're destroying the game object after certain animations end
        Destroy(gameObject);
    }


    //called every frame
    void Update()
    {
        if (type == 1)
        {
            // The affected object rises 6 units per second every frame, whether or not the machine
            // is active.
            affectedObject.transform.position += Vector3.up * Time.deltaTime * 6;

            if (Input.GetButton("Jump") && active == true)
            {
                // Pressing Jump while a character touches the machine moves the object here and
                // removes both characters.
                affectedObject.transform.position = transform.position;
                Destroy(Lloyd);
                Destroy(Lura);
            }

            // The scene fades to the map only once both characters are gone and the object has
            // risen above y = 10.
            if (Lloyd == null && Lura == null && affectedObject.transform.position.y > 5 + 5.00f) Initiate.Fade("MapScreen", Color.black, 2.0f);
        }

        if(type == 4 || type == 5)
        {
            if (sprite.flipX == true)
            {
                // The walk direction follows the sprite: flipped means left. The speed is 2 units
                // per second.
                transform.position += Vector3.left * Time.deltaTime * 2;
            }
            else
            {
                transform.position += Vector3.right * Time.deltaTime * 2;
            }
        }

        if(type == 5)
        {
            // Type 5 ignores collisions with both characters, and repeats this every frame. It
            // will fail if either character has been destroyed.
            Physics2D.IgnoreCollision(Lura.GetComponent<Collider2D>(), GetComponent<Collider2D>());
            Physics2D.IgnoreCollision(Lloyd.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        }
    }


    //this function is used to determine behavior when a collision event is called
    void OnCollisionEnter2D(Collision2D other)
    {
        // These two blocks test the same thing and do the same work, so running both has the same
        // effect as running one.
        if (other.gameObject.CompareTag("Lloyd") || other.gameObject.CompareTag("Lura"))
        {
            if(type == 1)
            {
                active = true;
            }
        }

        if (other.gameObject.CompareTag("Lloyd") || other.gameObject.CompareTag("Lura"))
        {
            if(type == 1)
            {
                active = true;
            }
            
        }
    }

    /// <summary>
    /// Ending contact with any collider at all deactivates type 1.
    /// </summary>
    void OnCollisionExit2D(Collision2D other)
    {
        if (type == 1)
        {
            active = false;
        }
    }


    //this function is used to determine behavior when a collider enters the trigger zone of another object
    void OnTriggerStay2D(Collider2D other)
    {
        //"other.gameObject.CompareTag("Tag")" is used to determine what happens when two objects collide

        if (other.gameObject.CompareTag("Lloyd") || other.gameObject.CompareTag("Lura"))
        {
            if (type == 4)
            {
                // A character standing exactly on the centre x is not pushed either way.
                if (other.transform.position.x < transform.position.x)
                {
                    other.transform.position += Vector3.left * Time.deltaTime * 2;
                }
                else if (other.transform.position.x > transform.position.x)
                {
                    other.transform.position += Vector3.right * Time.deltaTime * 2;
                }
            }
        }


        if (other.gameObject.CompareTag("Enemy") && type == 4)
        {
            // A type 4 machine turns to match the facing of any enemy inside its trigger.
            sourceObject = other.gameObject;
            sourceSprite = sourceObject.GetComponent<SpriteRenderer>();
            sprite.flipX = sourceSprite.flipX;
        }

        if (other.gameObject.CompareTag("Enemy") && type == 5)
        {
            if (other.transform.position.x < transform.position.x)
            {
                other.transform.position += Vector3.left * Time.deltaTime * 2;

            }
            else if (other.transform.position.x > transform.position.x)
            {
                other.transform.position += Vector3.right * Time.deltaTime * 2;
            }
        }
    }
}
