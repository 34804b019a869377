/*
 * Runs a two-choice game-over menu. Each frame the horizontal axis picks between retrying the
 * stage and returning to the map, and any of four action buttons fades to the chosen scene, with
 * GameVariables.stageNum picking the stage scene. OnGUI draws both options and a cursor beside the
 * selected one, reading the same willRetry flag that Update sets.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameOverScript : MonoBehaviour
{
    public GameObject Lloyd;
    public GameObject Lura;

    //Int variables
    public int timer = 10; //How long to wait
    public int priorStage; //What is the previous stage?

    //Bool Variables
    public bool willRetry = true; //Whether or not to retry

    //String variables
    public string TextOne = "RETRY MISSION";
    public string TextTwo = "RETURN TO MAP"; 

    public GUIStyle style; //style of the text
    public Texture2D cursor; //the sprite to show we're pointing at something

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Language 1 swaps both labels for the alternative-language text on every frame, and
        // nothing here sets the English text back.
        if(GameVariables.language == 1)
        {
            TextOne = "再試行する";
            TextTwo = "地図に帰る";
        }

        //Change the cursor depending on player input
        if (Input.GetAxis("Horizontal") > 0)
        {
            // A positive axis value selects the map and a negative one selects retry. A centred
            // axis keeps the current choice, so the selection stays after the stick is released.
            willRetry = false;
        }

        if (Input.GetAxis("Horizontal") < 0)
        {
            willRetry = true;
        }

        //Respond to player input. If retrying, restart the level. otherwise, go to the map screen
        if (Input.GetButtonDown("Jump") || Input.GetButtonDown("Attack") || Input.GetButtonDown("Guard") || Input.GetButtonDown("Switch"))
        {
            // The map can only be chosen below stage 9 and outside stage 5. In those stages,
            // choosing the map falls into the else branch, which acts only when retrying, so the
            // press does nothing.
            if (willRetry == false && GameVariables.stageNum != 5 && GameVariables.stageNum < 9)
            {
                Initiate.Fade("MapScreen", Color.black, 2.0f);
            }
            else
            {
                if (willRetry == true)
                {
                    // Each stage number maps to a scene name. Stage 8 and any number outside the
                    // listed cases have no entry, so retrying there starts no fade.
                    switch (GameVariables.stageNum)
                    {
                        case 1:
                            Initiate.Fade("ThunderMountain", Color.black, 2.0f);
                            break;
                        case 2:
                            Initiate.Fade("ResearchIsland", Color.black, 2.0f);
                            break;
                        case 3:
                            Initiate.Fade("ForbiddenTemple", Color.black, 2.0f);
                            break;
                        case 4:
                            Initiate.Fade("NordaTownPark", Color.black, 2.0f);
                            break;
                        case 5:
                            Initiate.Fade("University", Color.black, 2.0f);
                            break;
                        case 6:
                            Initiate.Fade("SouthernRiver", Color.black, 2.0f);
                            break;
                        case 7:
                            Initiate.Fade("IceCap", Color.black, 2.0f);
                            break;
                        case 9:
                            Initiate.Fade("Moon", Color.black, 2.0f);
                            break;
                        case 10:
                            Initiate.Fade("FinalStage1", Color.black, 2.0f);
                            break;
                        case 11:
                            Initiate.Fade("FinalStage2", Color.black, 2.0f);
                            break;
                        case 12:
                            Initiate.Fade("FinalStage3", Color.black, 2.0f);
                            break;
                    }
                }
            }
        }
    }

    void OnGUI()
    {
        GUI.skin.label = style;
        GUI.Label(new Rect(0, 0, 180, 20), TextOne);
        GUI.Label(new Rect(525, 0, 180, 20), TextTwo);
        // The cursor is drawn at six times its texture size, so a 16x16 texture fills a 96x96
        // rect. It sits left of whichever option willRetry selects.
        if(willRetry == true)
        {
            GUI.Label(new Rect(-125, 0, cursor.width * 6, cursor.height * 6), cursor);
        }
        else
        {
            GUI.Label(new Rect(400, 0, cursor.width * 6, cursor.height * 6), cursor);
        }
    }
}
