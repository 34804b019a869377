using UnityEngine;

public class MusicListener : MonoBehaviour
{
    //variables to hold our music
    public AudioSource musicOne;
    public AudioSource musicTwo;

    //this is a type for deciding what type of thing we're doing with our music listener
    public int type;

    //a few extraneous variables
    public bool condition;

    public bool paused;

    //the game objects for our character(s)
    public GameObject Lloyd;
    public GameObject Lura;

    public float TriggerX;


    // Start is called before the first frame update
    void Start()
    {

        if (musicOne != null)
        {
            musicOne.Play();
        }
    }

    // Update is called once per frame
    void Update()
    {

        //this type (0) is for the Temple's music; if the player comes within a certain distance, the first song cuts and the second plays
        if (type == 0)
        {

            if (Lloyd != null && Lura != null)
            {
                LloydController LloydScript = Lloyd.GetComponent<LloydController>();
                LuraController LuraScript = Lura.GetComponent<LuraController>();

                // Because && binds tighter than ||, Lloyd crossing TriggerX ignores the condition
                // flag, so musicOne.Stop() runs again every frame he is past it.
                if (Lloyd.transform.position.x > TriggerX || Lura.transform.position.x > TriggerX && condition == false)
                {
                    musicOne.Stop();

                    // The second song starts only once, and not while either character has owner
                    // 2.
                    if(LloydScript.owner != 2 && LuraScript.owner != 2 && condition == false)
                    {
                        musicTwo.Play();
                        condition = true;
                    }
                }
            }
        }

        //this is the same as our other pausing code scripts
        if (Input.GetButtonDown("Pause"))
        {

            if (paused == false)
            {
                paused = true;
                // Pausing halves the volume instead of stopping the music; a source that is not
                // assigned is skipped, as in Start.
                if (musicOne != null) musicOne.volume = 0.5f;
                if (musicTwo != null) musicTwo.volume = 0.5f;
            }
            else
            {
                paused = false;
                if (musicOne != null) musicOne.volume = 1f;
                if (musicTwo != null) musicTwo.volume = 1f;
            }
        }
    }
}
