using UnityEngine;


public class DoorScript : MonoBehaviour
{
    //this script is currently only used by the doors in the Library lobby and the Lecture halls to prevent the player from passing through the doors incorrectly (if they are open)

    /*
    this variable is used for when the player is entering the door they just exited; the reason this variable is set
    to 30 by default is to solve a bug where the player might get stuck closing and immediately opening the door
    */
    public int unlockTimer = 30;

    //the game objects for our character(s), duh
    public GameObject Lloyd;
    public GameObject Lura;

    //declaring our temporary variables to save resources
    Collider2D coll;
    Animator anim;

    //our controllable "type" variable
    public int type;
    //if set to anything other than 0, the door will not ever close

    //called at the beginning of execution
    void Start()
    {

        anim = GetComponent<Animator>();
        coll = GetComponent<Collider2D>();

        //"anim.Play(frameName)" is used to play a specific animation when a game object is created
        anim.Play("DoorClosed");

    }


    //called every frame
    void Update()
    {
        //this code is here to run tests for the physically-connected characters teleporting mechanic
        Lloyd = GameObject.FindWithTag("Lloyd");
        LloydController LloydScript = Lloyd.GetComponent<LloydController>();//getting access to Lloyd's movement script; can't "take" them directly
        Lura = GameObject.FindWithTag("Lura");
        LuraController LuraScript = Lura.GetComponent<LuraController>();

        //the countdown if/when a large space gets created on a teleport, we wait until it hits zero and the character/s clear the door before closing it again
        if (unlockTimer > 0 && coll.enabled == false) unlockTimer--;

        /*
        a very important if statement meant to prevent the doors from being able to close behind our character; the 0.05f
        can be adjusted to be smaller or larger as we please, but it's a balancing thing more than a necessity
        */
        if (LuraScript.transform.position.x > this.transform.position.x + 0.05f || LloydScript.transform.position.x > this.transform.position.x + 0.05)
        {
            // The timer only counts down while the collider is off, so a door closes at least 30
            // frames after it opened, and only once a character is more than 0.05 units past its
            // centre.
            if (unlockTimer == 0 && type == 0)
            {
                anim.Play("DoorClosed");
                coll.enabled = true;
                // The 30-frame delay is re-armed for the next time the door opens.
                unlockTimer = 30;
            }
        }
    }


    //this function is used to determine behavior when a collision event is called
    public void OnCollisionEnter2D(Collision2D other)
    {
        // The door only opens for a character approaching from its left. The check uses the stored
        // reference, which may be stale until Update has run, because the lookup comes after it.
        if (other.gameObject.CompareTag("Lloyd") && Lloyd.transform.position.x < transform.position.x)
        {
            Lloyd = GameObject.FindWithTag("Lloyd");
            LloydController LloydScript = Lloyd.GetComponent<LloydController>();

            //used to play a specific animation
            anim.Play("DoorOpen");

            //disables the door's ability to impede the player's movement
            coll.enabled = false;

            //I don't remember what this does; seems to work when I use this; DO NOT REMOVE
            LloydScript.RightWallPresent = false;
        }

        if (other.gameObject.CompareTag("Lura") && Lura.transform.position.x < transform.position.x)
        {
            Lura = GameObject.FindWithTag("Lura");
            LuraController LuraScript = Lura.GetComponent<LuraController>();

            anim.Play("DoorOpen");
            coll.enabled = false;
            LuraScript.RightWallPresent = false;
        }

        // Objects tagged "Player" open the door from either side and have no wall flag to reset.
        if (other.gameObject.CompareTag("Player"))
        {
            anim.Play("DoorOpen");
            coll.enabled = false;

        }
    }

    /// <summary>
    /// Leaving contact with the door clears the same wall flag. It does this even if the door
    /// stayed closed.
    /// </summary>
    public void OnCollisionExit2D(Collision2D other)
    {
        //this is unfortunately stuff that I basically just needed to do to get the lura and lloyd teleporting character mechanic to work
        if (other.gameObject.CompareTag("Lloyd"))
        {
            Lloyd = GameObject.FindWithTag("Lloyd");
            LloydController LloydScript = Lloyd.GetComponent<LloydController>();

            LloydScript.RightWallPresent = false;
        }

        if (other.gameObject.CompareTag("Lura"))
        {
            Lura = GameObject.FindWithTag("Lura");
            LuraController LuraScript = Lura.GetComponent<LuraController>();

            LuraScript.RightWallPresent = false;
        }
    }
}
