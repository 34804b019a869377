using UnityEngine;

/// <summary>
/// Platform behaviour depends on type: 1 is pushed, 2 moves to a target, 4 falls and 5 crumbles.
/// </summary>
public class MovingPlatformScript : MonoBehaviour
{
    //our platform's "type" variable
    public int type;

    /*looking to the right with a value of "true" is "positive" direction, looking to the left with a value of "false"
    is "negative" direction*/
    public bool PositiveDirection;

    public bool ReadyToCollapse;
    public int timer = 60;

    //our platforms' switching points; we don't use all of these for all platforms
    public float RightSwitchPoint;
    public float LeftSwitchPoint;
    public float UpSwitchPoint;
    public float DownSwitchPoint;

    //our platform's speed
    public float speed;

    //a variable that determines whether or not we want our platform to be paused
    public bool paused;

    //this is where we store an object to be manipulated by our platform for type 2 platforms
    public GameObject manipulatingObject;

    //this is where we store the sprite that's manipulated if the platform is moving
    public GameObject manipulatedSprite;

    //where we want a type 2 platform to go
    public Vector3 targetPos;

    //our platform's original position, if needed
    public Vector3 originalPos;

    //declaring our temporary variables to save resources
    Rigidbody2D rb2d;
    Collider2D coll2D;

    Animator anim;

    //called at the beginning of execution
    void Start()
    {
        coll2D = GetComponent<Collider2D>();

        switch (type)
        {
            // Only types 1 and 4 get a rigidbody, which the pause handling below freezes; types 2
            // and 5 are paused through the paused flag alone.
            default:
                break;
            case 1:
                rb2d = GetComponent<Rigidbody2D>();
                break;
            case 2:
                originalPos = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                break;
            case 4:
                rb2d = GetComponent<Rigidbody2D>();
                break;
            case 5:
                anim = GetComponent<Animator>();
                break;
        }
    }


    //called every frame
    void Update()
    {
        //checking to see if the pause button has been pressed and if the platform has a rigidbody or moves on its own
        if (Input.GetButtonDown("Pause") && (rb2d != null || type == 2 || type == 5))
        {
            //if it's not paused, pause it
            if (paused == false)
            {
                paused = true;

                //we're freezing the platform's movement in place
                if (rb2d != null) rb2d.constraints = RigidbodyConstraints2D.FreezeAll;
            }
            //this statement says that the platform only automatically unpauses if it's not a collapsing platform
            else if(type == 4)
            {
                paused = false;
                if (ReadyToCollapse){
                    rb2d.constraints = RigidbodyConstraints2D.None;
                }
            }
            else if(type != 0)
            {
                paused = false;
                if (rb2d != null) rb2d.constraints = RigidbodyConstraints2D.None;
            }
        }

        //if the platform is paused, and it's a dynamic platform, we don't want it to move
        if (paused == true && rb2d != null)
        {
            rb2d.constraints = RigidbodyConstraints2D.FreezeAll;
        }

        if (type == 2)
        {
            // A type 2 platform only moves toward its target while nothing is assigned to
            // manipulatingObject.
            if (paused == false && manipulatingObject == null)
            {
                // The 0.1-unit dead zone on each axis stops the platform jittering once it reaches
                // the target. The sprite only spins while the platform is moving right.
                if (transform.position.x < targetPos.x - 0.1f)
                {
                    transform.position += Vector3.right * Time.deltaTime * speed;

                    if (manipulatedSprite != null) manipulatedSprite.transform.Rotate(Vector3.forward, 50 * Time.deltaTime);
                }

                if (transform.position.x > targetPos.x + 0.1f) transform.position += Vector3.left * Time.deltaTime * speed;

                if (transform.position.y < targetPos.y - 0.1f) transform.position += Vector3.up * Time.deltaTime * speed;

                if (transform.position.y > targetPos.y + 0.1f) transform.position += Vector3.down * Time.deltaTime * speed;
            }
        }

        if (type == 5)
        {
            if (paused == false && ReadyToCollapse == true)
            {
                // The timer counts frames, not seconds, so the 60-frame default is longer or
                // shorter depending on frame rate.
                if (timer > 0)
                {
                    timer--;
                    return;
                }
                // The collapse animation starts and the collider is disabled, so characters fall
                // through.
                anim.enabled = true;
                coll2D.enabled = false;
            }
        }
    }


    //this function is used to determine behavior when a collision event is called
    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.CompareTag("Lloyd") || other.gameObject.CompareTag("Lura"))
        {
            if (type == 4 || type == 5)
            {
                ReadyToCollapse = true;
            }
        }
    }



    //this and the next function both update while an object is colliding with the game object
    void OnCollisionStay2D(Collision2D other)
    {
        if (other.gameObject.CompareTag("Lloyd") || other.gameObject.CompareTag("Lura"))
        {
            if(type == 1)
            {
                // Every frame a character stands on a type 1 platform, its velocity is reset to
                // full speed.
                rb2d.velocity = new Vector3(speed, 0, 0);
            }
        }

        if(other.gameObject.CompareTag("Hazard"))
        {
            Destroy(gameObject);
        }
    }

    //this function determines what happens when the collision event ends
    void OnCollisionExit2D(Collision2D other)
    {

        // This runs for any collider that stops touching the platform, and drops it to a tenth of
        // its speed.
        if (type == 1)
        {
            rb2d.velocity = new Vector3(speed * 0.1f, 0, 0);
        }

        if (other.gameObject.CompareTag("Lloyd") || other.gameObject.CompareTag("Lura") || other.gameObject.CompareTag("Player"))
        {
            //by removing the y-axis position freeze, we let the platform fall
            if (type == 4)
            {
                // Only the y freeze is removed, so any other constraints still apply while the
                // platform drops at 0.5 units per second.
                rb2d.constraints &= ~RigidbodyConstraints2D.FreezePositionY;
                rb2d.velocity = new Vector3(0, -0.5f, 0);
            }
        }
    }
}
