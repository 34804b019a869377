using UnityEngine;


/// <summary>
/// Follows whichever character has owner 0, or with owner 2, with an offset that flips side. It
/// also drives three parallax layers from the camera's x.
/// </summary>
public class CameraController : MonoBehaviour
{
    /*
    these variables let us set our camera's "glide" speed, its minimum and maximum distances from 
    the player character/s
    */
    public float interpVelocity;
    public float minDistance;
    public float followDistance;

    //our player object, from which we decide the camera's target position and other things
    public GameObject Lloyd;
    public GameObject Lura;

    //our offset from the middle of the two characters; unfortunately, this value changes
    public Vector3 offset;

    //our temporary variable for target position
    Vector3 targetPos;

    //this type determines whether the camera is in free-roaming mode or follow mode
    public int type;


    LloydController lloydScript;
    LuraController luraScript;

    public GameObject LeftBarrier;
    public GameObject RightBarrier;

    public GameObject ParallaxOne;
    public GameObject ParallaxTwo;
    public GameObject ParallaxThree;

    public bool canMove = true;
    //called at the beginning of execution
    void Start()
    {

        targetPos = transform.position;
    }


    //if 0, it's default mode; if 1, it's free roaming mode, etc.
    void Update()
    {

        // In scene 16, Lura is picked up at line 6 and dropped again at line 13. Both the camera
        // and the HUD watch for line 6.
        if (GameVariables.scene == 16f && GameVariables.line == 6)
        {
            Lura = GameObject.Find("Lura");
        }

        if (GameVariables.scene == 16f && GameVariables.line == 13)
        {
            Lura = null;
        }

        if (type == 0)
        {
            if (Lloyd != null)
            {
                //temporarily declaring Lloyd as an object
                lloydScript = Lloyd.GetComponent<LloydController>();
            }


            //temporarily declaring Lura as an object
            if (Lura != null)
            {
                luraScript = Lura.GetComponent<LuraController>();
            }


            /*
            if the player moves to the left and the camera offset is on the right side of the player,
            we move it to the left so that it doesn't clip into the sprites
            */
            if (Input.GetAxis("Horizontal") < 0 && offset.x > 0)
            {
                // Negating the offset flips its side: 0.05 becomes -0.05.
                offset *= -1;
            }


            /*
            if the player moves to the right and the camera offset is on the left side of the player,
            we move it to the right so that it doesn't clip into the sprites
            */
            if (Input.GetAxis("Horizontal") > 0 && offset.x < 0)
            {
                offset *= -1;
            }

            //standard mode, wherein the camera focuses on only Lloyd or only Lura, depending on who's the controlled owner [real]
            if (Lloyd != null && lloydScript.owner == 0 && canMove == true)
            {
                // A zero offset could never be flipped by the checks above, so it is reset to a
                // small value here.
                if (offset.x == 0) offset = new Vector3(0.05f, 0, 0);

                Vector3 posNoZ = transform.position;
                posNoZ.z = Lloyd.transform.position.z;

                Vector3 targetDirection = Lloyd.transform.position - posNoZ;

                // Speed grows with distance: 5 units per second for each unit away. The Lerp then
                // covers a quarter of the remaining gap each frame.
                interpVelocity = targetDirection.magnitude * 5f;

                targetPos = transform.position + (targetDirection.normalized * interpVelocity * Time.deltaTime);

                transform.position = Vector3.Lerp(transform.position, targetPos + offset, 0.25f);
            }

            // If both characters had owner 0, both blocks would run and the camera would be pulled
            // twice in one frame.
            if (Lura != null && luraScript.owner == 0 && canMove == true)
            {
                if (offset.x == 0) offset = new Vector3(0.05f, 0, 0);
                
                Vector3 posNoZ = transform.position;
                posNoZ.z = Lura.transform.position.z;

                Vector3 targetDirection = Lura.transform.position - posNoZ;

                interpVelocity = targetDirection.magnitude * 5f;

                targetPos = transform.position + (targetDirection.normalized * interpVelocity * Time.deltaTime);

                transform.position = Vector3.Lerp(transform.position, targetPos + offset, 0.25f);
            }

            //specialty modes, wherein the camera focuses on only Lloyd or only Lura, depending on the condition
            if (Lloyd != null && lloydScript.owner == 2)
            {
                Vector3 posNoZ = transform.position;
                posNoZ.z = Lloyd.transform.position.z;

                Vector3 targetDirection = Lloyd.transform.position - posNoZ;

                interpVelocity = targetDirection.magnitude * 5f;

                targetPos = transform.position + (targetDirection.normalized * interpVelocity * Time.deltaTime);

                transform.position = Vector3.Lerp(transform.position, targetPos + offset, 0.25f);
            }

            if (Lura != null && luraScript.owner == 2)
            {
                Vector3 posNoZ = transform.position;
                posNoZ.z = Lura.transform.position.z;

                Vector3 targetDirection = Lura.transform.position - posNoZ;

                interpVelocity = targetDirection.magnitude * 5f;

                targetPos = transform.position + (targetDirection.normalized * interpVelocity * Time.deltaTime);

                transform.position = Vector3.Lerp(transform.position, targetPos + offset, 0.25f);
            }

            //if both characters are depowered [in satan's mansion intro]
            if (Lloyd != null && lloydScript.owner == 2 && Lura != null && luraScript.owner == 2)
            {
                // When both characters have owner 2, the offset is zeroed. Because of the check
                // above, it then stays zero from frame to frame.
                offset = new Vector3(0, 0, 0);
            }
        }


        if (type == 1)
        {
            /*
            same-ish as before except for this one might actually be set in stone; mostly for free-roam mode,
            where the camera's free to wander for certain objectives
            */

            if (Lloyd != null)
            {
                Vector3 posNoZ = transform.position;
                posNoZ.z = Lloyd.transform.position.z;

                Vector3 targetDirection = Lloyd.transform.position - posNoZ;

                interpVelocity = targetDirection.magnitude * 5f;

                targetPos = transform.position + (targetDirection.normalized * interpVelocity * Time.deltaTime);

                transform.position = Vector3.Lerp(transform.position, targetPos + offset, 0.25f);
            }

            // In free-roam mode with both characters present, Lura's pull runs last each frame.
            if (Lura != null)
            {
                Vector3 posNoZ = transform.position;
                posNoZ.z = Lura.transform.position.z;

                Vector3 targetDirection = Lura.transform.position - posNoZ;

                interpVelocity = targetDirection.magnitude * 5f;

                targetPos = transform.position + (targetDirection.normalized * interpVelocity * Time.deltaTime);

                transform.position = Vector3.Lerp(transform.position, targetPos + offset, 0.25f);
            }

            //used if the player character is flipped (flipX == true) and if the camera mode type is 1 while the owner is 0
            if (GameVariables.stageNum == -1 || GameVariables.stageNum == 9 || (GameVariables.stageNum >= 17 && GameVariables.stageNum <= 19))
            {
                // This reads Lloyd without a null check, so these stages need Lloyd to exist.
                if (Lloyd.GetComponent<SpriteRenderer>().flipX == true)
                {
                    offset = new Vector3(-0.05f, 0, 0);
                }
                else
                {
                    offset = new Vector3(0.05f, 0, 0);
                }
            }

            if (Lura != null && Lura == GameObject.Find("GymnastLura"))
            {
                if (Lura.GetComponent<SpriteRenderer>().flipX == true)
                {
                    offset = new Vector3(-0.05f, 0, 0);
                }
                else
                {
                    offset = new Vector3(0.05f, 0, 0);
                }
            }

        }

        if(ParallaxOne != null)
        {
            // Each layer moves at a fraction of the camera's x: 0.2, 0.4 and 0.6. For example,
            // with the camera at x = 10, the layers sit at -1, 1 and 3.
            ParallaxOne.transform.position = new Vector3(transform.position.x * 0.2f - 3, ParallaxOne.transform.position.y, 0);
        }

        if (ParallaxTwo != null)
        {
            ParallaxTwo.transform.position = new Vector3(transform.position.x * 0.4f - 3, ParallaxTwo.transform.position.y, 0);
        }

        if (ParallaxThree != null)
        {
            ParallaxThree.transform.position = new Vector3(transform.position.x * 0.6f - 3, ParallaxThree.transform.position.y, 0);
        }
    }
}
