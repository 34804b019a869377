/*
 * Drives an NPC that can patrol between two x positions and starts a dialogue cutscene when a hero
 * is in its trigger and Attack or Guard is pressed. OnTriggerEnter2D arms the NPC and writes the
 * dialogue end line, and on some stages the shared GameVariables.scene. Update later reads that
 * scene, together with stageNum and ID, to choose the starting line. While the DialogueScript is
 * enabled the NPC stops, switches off its reactivating trigger and disarms itself. OnTriggerExit2D
 * counts heroes leaving and only disarms and resumes patrolling once none remain.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class NPCRoutines : MonoBehaviour
{
    //Various variables to establish which NPC is which. Also possibly uses action type
    public int ID;
    /// <summary>
    /// Frame counter for patrol pauses, decremented once per Update, so a pause's length in seconds
    /// depends on frame rate.
    /// </summary>
    public int timer;
    public bool waiting;
    /// <summary>
    /// 1 patrols and 3 plays a bound animation for IDs 1 and 2. -1 marks a patrol paused by
    /// OnTriggerEnter2D, which OnTriggerExit2D turns back into 1.
    /// </summary>
    public int actionType;
    /// <summary>
    /// Units per second, since it is multiplied by Time.deltaTime.
    /// </summary>
    public int runSpeed = 1;

    //How far the patrolling NPCs can move from their inital position
    public float LeftTurnPoint;
    /// <summary>
    /// Both turn points are compared with the world x position, not an offset from the start.
    /// </summary>
    public float RightTurnPoint;

    //Their detection range
    float range = 0.5f;

    //Gets the references for the players
    public GameObject Lloyd;
    public GameObject Lura;

    //Dialogue box
    public GameObject DialogueBox;

    //Sprite of the NPC
    SpriteRenderer sprite;

    //Animator
    Animator anim;

    //Environment collider
    public Collider2D envColl;

    //Trigger reactivator
    public Collider2D trigger;

    /// <summary>
    /// Update only starts a cutscene while this is true.
    /// </summary>
    public bool readyForScene;

    //How many heroes are inside the trigger
    int heroesInRange;

    // Start is called before the first frame update
    void Start()
    {
        //Gathers the appropriate components
        sprite = GetComponent<SpriteRenderer>();
        anim = GetComponent<Animator>();

        // These tag lookups replace any inspector assignment, and later code dereferences both
        // heroes.
        Lloyd = GameObject.FindWithTag("Lloyd");
        Lura = GameObject.FindWithTag("Lura");

        // When an environment collider is assigned, neither hero collides with it.
        if (envColl)
        {

            Physics2D.IgnoreCollision(Lloyd.GetComponent<Collider2D>(), envColl);
            Physics2D.IgnoreCollision(Lura.GetComponent<Collider2D>(), envColl);
        }

        //Sets the NPC to always face the players as they appear
        if (Lloyd.transform.position.x < transform.position.x && Lura.transform.position.x < transform.position.x)
        {
            // The NPC faces left only when both heroes are to its left; otherwise it faces right.
            sprite.flipX = true;
        }
        else
        {
            sprite.flipX = false;
        }

        //Makes it so that certain actors don't show up in stages in which they shouldn't appear
        if(GameVariables.stageNum == 15 && ID == 3)
        {
            // In stage 15 the NPC with ID 3 survives only when all three progress flags are true;
            // otherwise it is destroyed on its first frame.
            if(GameVariables.ResearchIslandEscaped == true && GameVariables.IceCapCleared == true && GameVariables.NeptuneDefeated == true)
            {

            }
            else
            {
                Destroy(gameObject);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        //Gets the references
        Lloyd = GameObject.FindWithTag("Lloyd");
        Lura = GameObject.FindWithTag("Lura");
        DialogueScript dia = DialogueBox.GetComponent<DialogueScript>();

        if (Input.GetButtonDown("Attack") || Input.GetButtonDown("Guard"))
        {
            if (readyForScene == true)
            {
                if (DialogueBox)
                {
                    // The NPC's position is handed to the dialogue before CutsceneStart runs.
                    dia.HorizontalTriggerPoint = transform.position.x;
                    dia.VerticalTriggerPoint = transform.position.y;
                    dia.CutsceneStart();

                    //Moves the players to the position of the NPC
                    if(Lloyd.transform.position.x < transform.position.x - 1 || Lloyd.transform.position.x > transform.position.x + 1 || Lloyd.transform.position.y < transform.position.y - 1 || Lloyd.transform.position.y > transform.position.y + 1)
                    {
                        // A hero counts as far when it is more than one unit off on either axis.
                        // With the NPC at (0,0), Lloyd at (3,0) and Lura at (0.5,0), Lloyd jumps
                        // to (0.5,0,0) and Lura stays put. If both are far, Lloyd takes Lura's
                        // spot first, so Lura's check then moves her onto her own position.
                        Lloyd.transform.position = new Vector3(Lura.transform.position.x, Lura.transform.position.y, 0);
                    }

                    if(Lura.transform.position.x < transform.position.x - 1 || Lura.transform.position.x > transform.position.x + 1 || Lura.transform.position.y < transform.position.y - 1 || Lura.transform.position.y > transform.position.y + 1)
                    {
                        Lura.transform.position = new Vector3(Lloyd.transform.position.x, Lloyd.transform.position.y, 0);
                    }

                    //Sets the starting line of the dialogue depending on the stage, scene and NPC
                    if (GameVariables.stageNum == 0)
                    {
                        // The starting line depends on the scene stored by OnTriggerEnter2D. An ID
                        // with no case leaves GameVariables.line unchanged, as ID 4 does in scene
                        // 10.
                        if (GameVariables.scene == 2)
                        {
                            switch (ID)
                            {
                                case 1: GameVariables.line = 1;
                                    break;
                                case 2: GameVariables.line = 11;
                                    break;
                                case 3: GameVariables.line = 18;
                                    break;
                                case 4: GameVariables.line = 22;
                                    break;
                                case 5: GameVariables.line = 26;
                                    break;
                                case 6: GameVariables.line = 26;
                                    break;
                            }
                        }
                        if (GameVariables.scene == 10)
                        {
                            switch (ID)
                            {
                                case 1: GameVariables.line = 4;
                                    break;
                                case 2: GameVariables.line = 1;
                                    break;
                                case 3: GameVariables.line = 17;
                                    break;
                                case 5: GameVariables.line = 11;
                                    break;
                                case 6: GameVariables.line = 11;
                                    break;
                            }
                        }
                    }

                    if (GameVariables.stageNum == 8)
                    {
                        switch(ID)
                        {
                            case 7: GameVariables.line = 7;
                                break;
                            case 10: GameVariables.line = 1;
                                break;
                            case 11: GameVariables.line = 3;
                                break;
                        }
                    }

                    if (GameVariables.stageNum == 5)
                    {
                        if (ID == 1)
                        {
                            GameVariables.line = 10;
                        }
                    }

                    if (GameVariables.stageNum == 15)
                    {
                        if(GameVariables.scene == 10.5)
                        {
                            switch (ID)
                            {
                                case 7:
                                    {
                                        GameVariables.line = 10;
                                        dia.EndLine = 17;
                                        break;
                                    }
                            }
                        }
                    }
                }
            }
        }

        // On every frame the dialogue is enabled, the NPC is held waiting with timer 30, its
        // trigger collider off and the NPC disarmed. After the dialogue ends, a patrolling NPC
        // therefore waits a full pause and then turns around.
        if(dia.enabled)
        {
            waiting = true;
            timer = 30;
            trigger.enabled = false;
            readyForScene = false;
        }
        else
        {
            trigger.enabled = true;
        }

        //What the NPC should do. If -1 or less, do nothing.
        if (actionType == 1)
        {
            //Make the character constantly move, only stopping for brief moments
            if (!waiting)
            {
                //Makes the sprite flip when they hit either of the two turnaround points
                if (transform.position.x > LeftTurnPoint && sprite.flipX)
                {
                    // It only moves left while facing left and still right of LeftTurnPoint;
                    // arriving there starts a 30-frame pause.
                    transform.position += Vector3.left * Time.deltaTime * runSpeed;
                }
                else if (sprite.flipX)
                {
                    timer = 30;
                    waiting = true;
                }

                // This check runs in the same frame but only acts when facing right.
                if (transform.position.x < RightTurnPoint && !sprite.flipX)
                {
                    transform.position += Vector3.right * Time.deltaTime * runSpeed;
                }
                else if (!sprite.flipX)
                {
                    timer = 30;
                    waiting = true;
                }
            }
            else
            {
                //If the timer is not 0, count it down
                if (timer > 0)
                {
                    // Counting from 30 to 0 takes 30 frames, and the flip comes on the 31st, after
                    // which the NPC walks the other way.
                    timer -= 1;
                }
                else //If it is, flip the sprite and set waiting to false
                {
                    if (sprite.flipX)
                    {
                        sprite.flipX = false;
                    }
                    else
                    {
                        sprite.flipX = true;
                    }

                    waiting = false;
                }
            }
        }

        //Animation states
        if (!dia.enabled)
        {
            //Noel animations
            if (ID == 1)
            {
                // Clips are only chosen while no dialogue runs, and only IDs 1 and 2 have any. A
                // paused patrol (actionType -1) starts no new clip.
                if (actionType == 1 && waiting == false)
                {
                    anim.Play("NoelWalk");
                }
                else if (actionType == 1)
                {
                    anim.Play("NoelIdle");
                }

                if (actionType == 3)
                {
                    anim.Play("NoelBound");
                }
            }

            //Abigail animations
            if (ID == 2)
            {
                if (actionType == 1 && waiting == false)
                {
                    anim.Play("AbigailWalk");
                }
                else if (actionType == 1)
                {
                    anim.Play("AbigailIdle");
                }

                if (actionType == 3)
                {
                    anim.Play("AbigailBound1");
                }
            }
        }
    }

    //When the player gets within the detection box, ready the script for initation
    void OnTriggerEnter2D(Collider2D trigger)
    {
        // The parameter hides the trigger field. Only colliders tagged Lloyd or Lura are counted,
        // so heroesInRange tracks how many heroes are inside.
        if (trigger.gameObject.tag == "Lloyd" || trigger.gameObject.tag == "Lura")
        {
            heroesInRange++;
            if (DialogueBox)
            {
                DialogueScript dia = DialogueBox.GetComponent<DialogueScript>();

                if (GameVariables.stageNum == 0)
                {
                    //If we haven't loaded the game or rescued the hostages, get the pre-rescue dialogue
                    if (GameVariables.LoadEnabled == true && GameVariables.HostagesRescued == false)
                    {
                        // Scene 2 applies after loading and before the rescue. After the rescue
                        // scene 10 applies, unless scene is already 14, in which case nothing is
                        // armed.
                        GameVariables.scene = 2;

                        if (actionType == 1)
                        {
                            // Marking the patrol -1 pauses it and lets OnTriggerExit2D restore it.
                            actionType = -1;
                        }

                        readyForScene = true;

                        switch (ID)
                        {
                            case 1: dia.EndLine = 9;
                                break;
                            case 2: dia.EndLine = 16;
                                break;
                            case 3: dia.EndLine = 20;
                                break;
                            case 4: dia.EndLine = 25;
                                break;
                            case 5: dia.EndLine = 32;
                                break;
                            case 6: dia.EndLine = 32;
                                break;
                        }
                    }
                    //If we have rescued the hostages, get the post-rescue dialogue
                    else if (GameVariables.HostagesRescued == true && GameVariables.scene != 14)
                    {
                        GameVariables.scene = 10;

                        if (actionType == 1)
                        {
                            actionType = -1;
                        }

                        readyForScene = true;

                        switch (ID)
                        {
                            case 1: dia.EndLine = 10;
                                break;
                            case 2: dia.EndLine = 3;
                                break;
                            case 3: dia.EndLine = 23;
                                break;
                            case 5: dia.EndLine = 16;
                                break;
                            case 6: dia.EndLine = 16;
                                break;
                        }
                    }
                }

                //Get dialogue for the ending
                if (GameVariables.stageNum == 5)
                {
                    // On stage 5 only ID 1 can be talked to, and every other NPC is disarmed on
                    // entry.
                    if (ID == 1)
                    {
                        dia.EndLine = 18;
                        readyForScene = true;
                    }
                    else
                    {
                        readyForScene = false;
                    }
                }

                //Get dialogue for the Moon
                if (GameVariables.stageNum == 8)
                {
                    // Stage 8 arms every NPC. IDs with no case here keep whatever EndLine the
                    // dialogue already holds.
                    GameVariables.scene = 21;

                    switch (ID)
                    {
                        case 7: dia.EndLine = 8;
                            break;
                        case 10: dia.EndLine = 2;
                            break;
                        case 11: dia.EndLine = 6;
                            break;
                    }

                    readyForScene = true;
                }

                //Get dialogue for the intercom moment
                if (GameVariables.stageNum == 15)
                {
                    // Sets scene 10.5 once; every entry into the range arms the NPC.
                    readyForScene = true;
                    // Only an entry made while scene differs from 10.5 stores that scene and ID
                    // 7's end line.
                    if (GameVariables.scene != 10.5f)
                    {
                        GameVariables.scene = 10.5f;

                        switch (ID)
                        {
                            case 7:
                                {
                                    dia.EndLine = 17;
                                    break;
                                }
                        }
                    }
                }
            }
        }

    }

    //When the last player gets outside the range, do not allow for the cutscene to start
    void OnTriggerExit2D(Collider2D trigger)
    {
        if (trigger.gameObject.tag == "Lloyd" || trigger.gameObject.tag == "Lura")
        {
            // Any collider leaving while a hero is still counted returns without changes.
            heroesInRange--;
        }
        if (heroesInRange > 0)
        {
            return;
        }

        // Only a patrol paused on entry is restored, and other actionType values stay as they are.
        if (actionType == -1)
        {
            actionType = 1;
        }

        // Reaching here with zero heroes, or fewer after an uncounted exit, disarms the NPC.
        readyForScene = false;
    }
}
