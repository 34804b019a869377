using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Video;

/// <summary>
/// Plays a story movie with timed subtitles; movieID 1 is the ending that leads to the castle,
/// movieID 2 ends in a credits roll.
/// </summary>
public class MovieScript : MonoBehaviour
{
    //Ints, Bools
    public int movieID;

    //Floats and Doubles
    public double currentTime;
    public double endTime;

    //The style for our text
    public GUIStyle DiaStyle;

    //Video Player
    public VideoPlayer videoPlayer;

    //Credits Roll
    bool readyForCredits;
    public Text creditsRoles;
    public Text creditsNames;
    RectTransform textTransA;
    RectTransform textTransB;

    //Texture to dspkay
    public Texture2D textureToDisplay;

    public string lineText = "Hello World!";

    // Start is called before the first frame update
    void Start()
    {
        GameObject camera = GameObject.Find("Main Camera");
        //If the movie has finished playing, run this method
        //This is used to start the game and to set some variables for menu navigation
        videoPlayer.loopPointReached += VideoEnd;

        // Only the credits movie uses the credit texts, so other movies may leave creditsRoles and
        // creditsNames unset.
        if (movieID == 2)
        {
            textTransA = creditsRoles.GetComponent<RectTransform>();
            textTransB = creditsNames.GetComponent<RectTransform>();
        }
    }

    // Update is called once per frame
    void Update()
    {
        //If we press enter or the pause button, the video will skip
        if ((Input.GetButtonDown("Jump") || Input.GetButtonDown("Pause")) && !readyForCredits)
        {
            // Skipping calls the same handler as the natural end, so a skip and a finished video
            // lead to the same next step.
            VideoEnd(videoPlayer);
        }
        //After the video has ended, roll the credits; the press that skipped the video does
        //not skip them too
        else if (readyForCredits)
        {
            //Change two separate transforms for the list of names
            textTransA.anchoredPosition = new Vector2(textTransA.anchoredPosition.x, textTransA.anchoredPosition.y + 1);
            // Moves both columns one unit per frame, so the scroll speed follows the frame rate;
            // at 60 fps it rises 60 units a second.
            textTransB.anchoredPosition = new Vector2(textTransB.anchoredPosition.x, textTransB.anchoredPosition.y + 1);

            //When the end of the credits are reached, bring the player to the title screen
            if(textTransA.anchoredPosition.y > 946.0f)
            {
                Initiate.Fade("TitleScreen", Color.black, 2.0f);
            }

            if (Input.GetButtonDown("Jump") || Input.GetButtonDown("Pause"))
            {
                Initiate.Fade("TitleScreen", Color.black, 2.0f);
            }
        }

        //Deltatime
        currentTime += Time.deltaTime;

        //If we are japanese, change the text to japanese
        if (GameVariables.language == 0)
        {
            EnglishSubtitles();
        }
        else
        {
            JapaneseSubtitles();
        }
    }

    void EnglishSubtitles()
    {
        // Cleared every frame so that no line shows in the gaps between windows, which also hides
        // the backing texture in OnGUI.
        lineText = "";

        //If the play is 1, set the ending subtitles to the right section
        if (movieID == 1)
        {
            // Each window uses strict bounds on both ends, so at an exact boundary such as 34.2
            // neither neighbouring line shows for that frame.
            if(currentTime > 12 && currentTime < 15.94)
            {
                lineText = "So, Lura... What are you going to do when we get home?";
            }

            if(currentTime > 16 && currentTime < 19)
            {
                lineText = "Well... Truth be told, I really don't know.";
            }

            if (currentTime > 19 && currentTime < 21.5f)
            {
                lineText = "I mean, there's a lotta catching up to do.";
            }

            // The \r\n puts a line break inside the subtitle box.
            if (currentTime > 22 && currentTime < 29)
            {
                lineText = "Yeah. Well, maybe after we check up on your mom and Octavius, I'll\r\ngo back to Norda and help out with reconstruction.";
            }

            if (currentTime > 29 && currentTime < 31)
            {
                lineText = "Yeah, just keep telling yourself that.";
            }

            if (currentTime > 31 && currentTime < 34.2)
            {
                lineText = "Got your special girl some sorta engagement gift?";
            }

            if (currentTime > 34.2 && currentTime < 37)
            {
                lineText = "What the hell?! We haven't even kissed yet!";
            }

            if (currentTime > 37 && currentTime < 41)
            {
                lineText = "Hey! There's the planet! I'll go wake the others up!";
            }
        }

        //If the play is 2, set the credits subtitles to the right section
        if(movieID == 2)
        {
            if (currentTime > 3.3 && currentTime < 6)
            {
                lineText = "Lloyd Zaru, you saved our family once again.";
            }

            if (currentTime > 6 && currentTime < 9)
            {
                lineText = "As thanks, I hereby dub you the Knight of Earth.";
            }

            if (currentTime > 9 && currentTime < 10.47f)
            {
                lineText = "Thank you, your majesty.";
            }

            if (currentTime > 11.3 && currentTime < 16.3f)
            {
                lineText = "But I couldn't have beaten Kronos alone. Lura deserves\r\nmost of the credit here.";
            }
            if (currentTime > 16.3f && currentTime < 19)
            {
                lineText = "He's right. You've become a strong and kind young woman.\r\nI'm sure you'll make a fine queen someday.";
            }

            if (currentTime > 19 && currentTime < 21.2)
            {
                lineText = "I just want to you to know something before we go.";
            }

            if (currentTime > 21.2 && currentTime < 26.3)
            {
                lineText = "We may not share blood but we are a family.\r\nWe're always going to be there for you.";
            }

            if (currentTime > 26.3 && currentTime < 27.95)
            {
                lineText = "Yeah, you're right.";
            }

            if (currentTime > 28 && currentTime < 29.35)
            {
                lineText = "You take care of yourself.";
            }

            if(currentTime > 30.45 && currentTime < 31.8)
            {
                lineText = "And you raise a healthy family.";
            }

            if(currentTime > 32 && currentTime < 33.25f)
            {
                lineText = "Until we meet again, guys!";
            }
        }
    }

    void JapaneseSubtitles()
    {
        // Uses the same time windows as EnglishSubtitles; retiming one language means changing
        // both methods the same way.
        lineText = "";

        //If the play is 1, set the ending subtitles to the right section
        if (movieID == 1)
        {
            if (currentTime > 12 && currentTime < 15.94)
            {
                lineText = "ねえ、ロラ。グレイシャ惑星に帰った後、何したい？";
            }

            if (currentTime > 16 && currentTime < 19)
            {
                lineText = "うーん。えっと、分からないな。";
            }

            if (currentTime > 19 && currentTime < 21.5f)
            {
                lineText = "もう一年経ったのか？";
            }

            if (currentTime > 22 && currentTime < 29)
            {
                lineText = "そうだな。お嬢様に会った後、僕はノーダを再建するよ。";
            }

            if (currentTime > 29 && currentTime < 31)
            {
                lineText = "本当か？信じられないよ。";
            }

            if (currentTime > 31 && currentTime < 34.2)
            {
                lineText = "あんたは婚約の贈り物を買いたいだけでしょ。";
            }

            if (currentTime > 34.2 && currentTime < 37)
            {
                lineText = "なんだと⁉僕たちはファーストキスもしてないんだぞ！";
            }

            if (currentTime > 37 && currentTime < 41)
            {
                lineText = "ほら！惑星が見るよ！ロイドとバイオレットを起こしに行くね！";
            }
        }

        //If the play is 2, set the credits subtitles to the right section
        if (movieID == 2)
        {
            if (currentTime > 3.3 && currentTime < 6)
            {
                lineText = "ロイド・ザル、もう一度この星を助けた。";
            }

            if (currentTime > 6 && currentTime < 9)
            {
                lineText = "そして、君へ地球の騎士で吹き替える。";
            }

            if (currentTime > 9 && currentTime < 10.47f)
            {
                lineText = "ありがとう、女王さま。";
            }

            if (currentTime > 11.3 && currentTime < 16.3f)
            {
                lineText = "でも、もしも私一人では、勝たなかった。ロラちゃんは名誉\r\nを稼ぎった。";
            }
            if (currentTime > 16.3f && currentTime < 19)
            {
                lineText = "強くて優しい女におおきくなった、ロラちゃん。いつか君はりっぱ\r\nな女王になると思う。";
            }

            if (currentTime > 19 && currentTime < 21.2)
            {
                lineText = "聞て、ロラちゃん。";
            }

            if (currentTime > 21.2 && currentTime < 26.3)
            {
                lineText = "肉親じゃないけど、私達は家族から、私達は最強の班。";
            }

            if (currentTime > 26.3 && currentTime < 27.95)
            {
                lineText = "はい！";
            }

            if (currentTime > 28 && currentTime < 29.35)
            {
                lineText = "自分の気を付けて。";
            }

            if (currentTime > 30.45 && currentTime < 31.8)
            {
                lineText = "元気家族を育てて。";
            }

            if (currentTime > 32 && currentTime < 33.25f)
            {
                lineText = "二度と会うまで!さようなら!";
            }
        }
    }

    //When the video ends, play the ending or roll the credits
    void VideoEnd(VideoPlayer videoPlayer)
    {
        //Play ending
        if (movieID == 1)
        {
            Initiate.Fade("ByzantiumCastle", Color.black, 2.0f);
        }

        //Play credits
        if (movieID == 2)
        {
            // Sets a flag rather than fading right away, so Update scrolls the credits until the
            // end point or until a button is pressed.
            readyForCredits = true;
        }
    }

    void OnGUI() //Draw subtitles
    {
        // Replaces the label style in the shared skin, so any other OnGUI label drawn afterwards
        // also uses DiaStyle.
        GUI.skin.label = DiaStyle;

        DiaStyle.normal.textColor = Color.black;
        DiaStyle.fontSize = 30;

        if (!lineText.Equals(""))
        {
            // Draws the backing box at eight times the texture size, behind the text, only while a
            // line is showing.
            GUI.Label(new Rect(75, 650, textureToDisplay.width * 8, textureToDisplay.height * 8), textureToDisplay);
        }

        // Sits 5 pixels right of and below the backing box, with a 300 by 20 rect; longer lines
        // depend on DiaStyle for wrapping or overflow.
        GUI.Label(new Rect(80, 655, 300, 20), lineText);
    } 
}
