using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Draws one third-height strip of the backing texture per character, with labels on top, in IMGUI.
/// </summary>
public class HUDScript : MonoBehaviour
{

    //allows for the display to be turned off
    public bool HUDEnabled = true;

    //the game objects for our character(s), duh
    public GameObject Lloyd;
    public GameObject Lura;
    public GameObject Octavius;
    public GameObject Motorboat;

    //our GUI's style
    public GUIStyle style;

    public Texture2D textureToDisplay;


    //called every frame
    void Update()
    {
        // This pick-up of Lura must match the one in CameraController so both show the same
        // character.
        if (GameVariables.scene == 16f && GameVariables.line == 6)
        {
            Lura = GameObject.Find("Lura");
        }
    }


    //a GUI function
    void OnGUI()
    {
        /*
        for this one part especially, it's important to have the displays properly ordered;
        if the code instead ran backwards, then the effects of the textures would stack and potentially blink
        because both backings would display at the same time due to the order in which they were flipped off;
        to fix that, they're flipped ON in reverse order because the last thing that's displayed is in the foreground
        */

        GUI.skin.label = style;
        GUI.depth = -1;
        if (Lloyd != null && HUDEnabled == true)
        {
            LloydController LloydScript = Lloyd.GetComponent<LloydController>();
            //00:00:0.66f - bottom third
            //00:00:0.00f - top third

            GUI.DrawTextureWithTexCoords(new Rect(0, 0, textureToDisplay.width, textureToDisplay.height / 3), textureToDisplay, new Rect(0.0f, 0.66f, 1.0f, 0.33f), true);

            GUI.Label(new Rect(10, 15, 100, 20), ("HP: " + LloydScript.hp + "/" + LloydScript.hpMax));
            GUI.Label(new Rect(10, 30, 100, 20), ("MP: " + LloydScript.mp + "/" + LloydScript.mpMax));
        }

        if (Lura != null && HUDEnabled == true)
        {

            LuraController LuraScript = Lura.GetComponent<LuraController>();
            //00:00:0.33f - top two thirds

            if (Lloyd != null)
            {
                //00:00:0.33f - top two thirds
                GUI.DrawTextureWithTexCoords(new Rect(0, 0 + 75, textureToDisplay.width, textureToDisplay.height / 3), textureToDisplay, new Rect(0.0f, 0.33f, 1.0f, 0.33f), true);
                GUI.Label(new Rect(10, 85, 100, 20), ("HP: " + LuraScript.hp + "/" + LuraScript.hpMax));
                GUI.Label(new Rect(10, 100, 100, 20), ("MP: " + LuraScript.mp + "/" + LuraScript.mpMax));
            }
            else
            {
                //00:00:0.33f - top two thirds
                GUI.DrawTextureWithTexCoords(new Rect(0, 0, textureToDisplay.width, textureToDisplay.height / 3), textureToDisplay, new Rect(0.0f, 0.33f, 1.0f, 0.33f), true);
                // The object name decides whether Lura shows health and magic or the gymnast timer
                // and score.
                if(Lura == GameObject.Find("Lura"))
                {
                    GUI.Label(new Rect(10, 15, 100, 20), ("HP: " + LuraScript.hp + "/" + LuraScript.hpMax));
                    GUI.Label(new Rect(10, 30, 100, 20), ("MP: " + LuraScript.mp + "/" + LuraScript.mpMax));
                }
                else if(Lura == GameObject.Find("GymnastLura"))
                {
                    GymnastLuraController GymnastLuraScript = Lura.GetComponent<GymnastLuraController>();

                    GUI.Label(new Rect(10, 15, 100, 20), ("TIME: " + GymnastLuraScript.minuteTime + ":" + GymnastLuraScript.gameTime.ToString("F0")));
                    GUI.Label(new Rect(10, 30, 100, 20), (GymnastLuraScript.score + "/" + GymnastLuraScript.minimumScore + " PTS."));
                }
            }
        }

        if (Octavius != null && HUDEnabled == true)
        {
            OctaviusController OctaviusScript = Octavius.GetComponent<OctaviusController>();

            // Octavius is only shown when neither of the two main characters exists.
            if (Lloyd == null && Lura == null)
            {
                //00:00:0 - top only
                GUI.DrawTextureWithTexCoords(new Rect(0, 0, textureToDisplay.width, textureToDisplay.height / 3), textureToDisplay, new Rect(0.0f, 0.0f, 1.0f, 0.33f), true);


                GUI.Label(new Rect(10, 15, 100, 20), ("HP: " + OctaviusScript.hp + "/" + OctaviusScript.hpMax));
                GUI.Label(new Rect(10, 30, 100, 20), ("MP: " + OctaviusScript.mp + "/" + OctaviusScript.mpMax));
            }
        }

        // The boat's panel ignores HUDEnabled and always shows a fixed maximum of 3.
        if (Motorboat != null)
        {
            JetSkiScript motorboatScript = Motorboat.GetComponent<JetSkiScript>();

            GUI.DrawTextureWithTexCoords(new Rect(0, 0, textureToDisplay.width, textureToDisplay.height / 3), textureToDisplay, new Rect(0.0f, 0.66f, 1.0f, 0.33f), true);

            GUI.Label(new Rect(10, 15, 100, 20), ("HP: " + motorboatScript.hp + "/3"));
        }
    }
}
