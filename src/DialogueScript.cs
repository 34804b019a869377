/*
 * Drives the game's scripted dialogue and cutscenes from two shared counters, GameVariables.scene
 * and GameVariables.line. Start reads StageNumber and the saved progress flags to pick a scene,
 * its EndLine and a trigger point, and may call CutsceneStart, which puts both players under
 * script control and opens the dialogue. Each frame Update advances the line on a Jump press while
 * ready is set, closes the dialogue and hands control back when the line equals EndLine, starts
 * the next part of a stage when a player crosses the trigger point, and then runs the block for
 * the current scene, which picks the speaker portrait, plays voice clips and moves actors. OnGUI
 * draws the box, the portrait chosen by chaID and lineText while enabled is set.
 */
using UnityEngine;

/// <summary>
/// Two flags steer the whole class. enabled marks an open dialogue, which OnGUI draws and which the
/// Update end check can close at EndLine. ready lets a Jump press advance the line. With both
/// false, Update's trigger checks look for a player crossing HorizontalTriggerPoint to start the
/// next part. Scene blocks also clear ready by themselves to make the player wait until an actor
/// finishes moving.
/// </summary>
public class DialogueScript : MonoBehaviour {

    /// <summary>
    /// OnGUI prints this string on top of the dialogue box. No code in this class assigns it, so
    /// its text is whatever the inspector or another script puts there.
    /// </summary>
    public string lineText = "Hello World!"; 	// The text for each line
    /// <summary>
    /// On each OnGUI call while enabled, this style is installed as GUI.skin.label and its fontSize
    /// is forced to 30, so a font size set in the inspector is overwritten.
    /// </summary>
    public GUIStyle DiaStyle;	// Variable to store the style of the text
    /// <summary>
    /// Closing line of the current dialogue. Update ends a dialogue only when GameVariables.line
    /// equals it exactly. Code that jumps the line past it (scene 1 moves from 9 to 10, for
    /// instance) keeps the box open until that scene closes it itself. Start and the trigger
    /// branches reset it for each part.
    /// </summary>
    public int EndLine = 1; 	// The line at which the comic ends
    /// <summary>
    /// Chooses which setup branch Start runs and which trigger branches Update may fire. After all
    /// setup, Start copies it into GameVariables.stageNum, where the scene 12 block and the
    /// stageNum 10 check read it.
    /// </summary>
    public int StageNumber = 4;
    /// <summary>
    /// Shares its name with the inherited Behaviour.enabled and hides it inside this class, so
    /// assigning it here only flips this flag. Unity keeps calling Update and OnGUI, and the flag
    /// decides whether the dialogue is drawn and whether EndLine can close it.
    /// </summary>
    public bool enabled;
    /// <summary>
    /// Gate on input: while it is false, Jump presses are ignored. Movement blocks set it false
    /// while an actor is still walking and true on arrival, so the player cannot skip ahead of the
    /// staging.
    /// </summary>
    public bool ready;
    /// <summary>
    /// Start replaces both inspector values with the objects tagged Lloyd and Lura, leaving null
    /// when no object has the tag. The trigger checks in Update need both to exist.
    /// </summary>
    public GameObject Lloyd;
    public GameObject Lura;
    /// <summary>
    /// General actor slots whose occupant changes per map, as the animation names played on them
    /// show. Start caches a SpriteRenderer and Animator only for filled slots. Scene blocks use
    /// those caches without null checks, so a scene that touches a slot needs it filled in the
    /// inspector.
    /// </summary>
    public GameObject CharacterOne;
    public GameObject CharacterTwo;
    public GameObject CharacterThree;
    public GameObject CharacterFour;
    public GameObject CharacterFive;
    public GameObject CharacterSix;
    public GameObject HUD;
    public GameObject Machine;
    /// <summary>
    /// After a dialogue closes, Update starts the next part once either player's x exceeds this
    /// value. CutsceneStart also pulls a player lagging left of this value minus 1 up to that x.
    /// Start and scene lines move it as the story advances.
    /// </summary>
    public float HorizontalTriggerPoint;
    /// <summary>
    /// Height used by CutsceneStart when it repositions a lagging player. In stage 0 scene 1.5 it
    /// is also an extra bar that either player must rise above.
    /// </summary>
    public float VerticalTriggerPoint;
    /// <summary>
    /// Single source for all voice lines. A Jump press swaps in the DialogueTxt component's next
    /// clip. Scene blocks load their own clip only while this source has no clip, so they speak on
    /// lines where that swap left it empty.
    /// </summary>
    public AudioSource currentVoice;
    /// <summary>
    /// Dialogue box art, drawn by OnGUI at eight times its pixel size with its corner at (75, 5).
    /// </summary>
    public Texture2D textureToDisplay;
    /// <summary>
    /// Portrait sheet laid out as six columns by two rows. OnGUI draws one cell, chosen by chaID,
    /// at one sixth of the sheet width and half its height.
    /// </summary>
    public Texture2D mugs;
    public int NPCID;
    /// <summary>
    /// Speaker portrait index written by the scene switches. Values 0 to 5 pick the upper row of
    /// mugs from left to right, 6 to 11 the lower row, and -1 or any other value draws no portrait.
    /// A line without a case keeps the previous speaker.
    /// </summary>
    public int chaID;
    /// <summary>
    /// Renderer and animator caches for the slots, filled in Start. Scene 1.6 swaps CharacterFive
    /// for other objects and refreshes chaFiveSprite and chaFiveAnim at the same time, so the pair
    /// follows the new occupant.
    /// </summary>
    private SpriteRenderer chaOneSprite;
    private SpriteRenderer chaTwoSprite;
    private SpriteRenderer chaThreeSprite;
    private SpriteRenderer chaFourSprite;
    private SpriteRenderer chaFiveSprite;
    private SpriteRenderer chaSixSprite;
    private SpriteRenderer LloydSprite;
    private SpriteRenderer LuraSprite;
    private Animator chaOneAnim;
    private Animator chaTwoAnim;
    private Animator chaThreeAnim;
    private Animator chaFourAnim;
    private Animator chaFiveAnim;
    private Animator chaSixAnim;
    private Animator LloydAnim;
    private Animator LuraAnim;
    /// <summary>
    /// Controller scripts whose owner, action, charge and hp fields this class writes to take
    /// players into and out of script control.
    /// </summary>
    private LloydController lloydScript;
    private LuraController luraScript;
    private HUDScript hudScript;
    private MachineScript machineScript;
    private Rigidbody2D Lloydrb2d;
    private Rigidbody2D Lurarb2d;
    private Camera mCamera;
    private CameraController cameraScript;
    /// <summary>
    /// DialogueTxt on this same GameObject; its nextVoice supplies the clip played on each accepted
    /// Jump press.
    /// </summary>
    private DialogueTxt voiceScript;
	
	// Use this for initialization
	void Start () {
        	// GetComponent looks only on this GameObject, so the DialogueTxt must live beside this
        	// script. Otherwise voiceScript is null when Update reads nextVoice on the first
        	// accepted press.
        	voiceScript = GetComponent<DialogueTxt>();
        	// FindWithTag returns null when no active object has the tag. The if below then leaves
        	// Lloyd's caches unset, and code paths that use them unchecked require a tagged Lloyd.
        	Lloyd = GameObject.FindWithTag ("Lloyd");
        	if (Lloyd) {
           		lloydScript = Lloyd.GetComponent<LloydController>();
            		LloydAnim = Lloyd.GetComponent<Animator>();
            		Lloydrb2d = Lloyd.GetComponent<Rigidbody2D>();
            		LloydSprite = Lloyd.GetComponent<SpriteRenderer>();
        	}
        	Lura = GameObject.FindWithTag ("Lura");
        	if (Lura) {
            		luraScript = Lura.GetComponent<LuraController>();
            		LuraAnim = Lura.GetComponent<Animator>();
            		Lurarb2d = Lura.GetComponent<Rigidbody2D>();
            		LuraSprite = Lura.GetComponent<SpriteRenderer>();
        	}
        	// Found by name rather than tag. hudScript stays null without it, but CutsceneStart
        	// and many scene blocks write HUDEnabled unchecked, so those paths need this object.
        	HUD = GameObject.Find ("HUD");
        	if (HUD) {
            		hudScript = HUD.GetComponent<HUDScript>();
        	}
        	// Reset before the stage branches, so branches that resume mid-dialogue can overwrite
        	// it afterwards, such as the amusement park checkpoint at 26.
        	GameVariables.line = 0; // Start the line count at 0
        	mCamera = Camera.main;
        	// Camera.main must exist and carry a CameraController. Scene blocks retarget its Lloyd
        	// and Lura fields and switch its type between 0 and 1.
        	cameraScript = mCamera.GetComponent<CameraController>();
        	if (CharacterOne) {
            		chaOneSprite = CharacterOne.GetComponent<SpriteRenderer>();
            		chaOneAnim = CharacterOne.GetComponent<Animator>();
        	}
        	if (CharacterTwo) {
            		chaTwoSprite = CharacterTwo.GetComponent<SpriteRenderer>();
            		chaTwoAnim = CharacterTwo.GetComponent<Animator>();
        	}
        	if (CharacterThree) {
            		chaThreeSprite = CharacterThree.GetComponent<SpriteRenderer>();
            		chaThreeAnim = CharacterThree.GetComponent<Animator>();
        	}
        	if (CharacterFour) {
            		chaFourSprite = CharacterFour.GetComponent<SpriteRenderer>();
            		chaFourAnim = CharacterFour.GetComponent<Animator>();
        	}
        	if (CharacterFive) {
            		chaFiveSprite = CharacterFive.GetComponent<SpriteRenderer>();
            		chaFiveAnim = CharacterFive.GetComponent<Animator>();
        	}
		if (CharacterSix) {
            		chaSixSprite = CharacterSix.GetComponent<SpriteRenderer>();
            		chaSixAnim = CharacterSix.GetComponent<Animator>();
        	}

        	// StageNumber 0 hosts several story beats on one map. The first chain below continues
        	// the opening from the saved scene. The second chain is checked afterwards and can
        	// override the first from the progress flags when the player returns to this map
        	// later.
        	if (StageNumber == 0) { // Start Game Cutscenes
            		if (!GameVariables.LoadEnabled && GameVariables.scene == 1f) { //New Game Start
                		// Language 0 is the only case. For other values the clip stays as it was,
                		// and Play below still runs.
                		switch (GameVariables.language) {
				case 0:
					currentVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s101");
					break;
				}
                		currentVoice.Play();
                		// Splitting Octavius and Violette
                		CharacterOne.transform.position = new Vector3 (-2.2181f, -0.266f, 0f);
                		CharacterTwo.transform.position = new Vector3 (-1.887f, -0.266f, 0f);
                		CharacterThree.transform.position = new Vector3 (-4.923f, -0.535f, 0);
                		CharacterFour.transform.position = new Vector3 (-4.758f, -0.592f, 0);
                		CharacterFive.transform.position = new Vector3 (-4.68f, -0.484f, 0);
                		// Turn of HUD
                		hudScript.HUDEnabled = false;
                		// Owner 2 is the value CutsceneStart writes to hold a character under
                		// script control. The Update end check later sets Lloyd back to 0 and Lura
                		// to 1.
                		lloydScript.owner = 2;
                		luraScript.owner = 2;
                		// Prepare the next stage
                		GameVariables.scene = 1.5f;
                		GameVariables.line = 1;
                		EndLine = 22;
            		} else if (GameVariables.scene == 1.5f) {
				switch (GameVariables.language) {
					case 0:
						currentVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s108");
						break;
				}
                		currentVoice.Play();
				// Create Lura and move other NPCs
				Lura.transform.position = new Vector3 (-1.076f, -0.209f, 0f);
                		CharacterOne.transform.position = new Vector3 (-0.88f, 0.19f, 0f);
                		CharacterTwo.transform.position = new Vector3 (-0.545f, 0.247f, 0f);
                		CharacterThree.transform.position = new Vector3 (-4.923f, -0.535f, 0);
                		CharacterFour.transform.position = new Vector3 (-3.855f, -0.617404f, 0);
                		CharacterFive.transform.position = new Vector3 (-0.013f, -0.283f, 0);
                		CharacterSix.transform.position = new Vector3 (-0.287f, 0.25f, 0);
                		// Destroy Violette Dummy
                		Destroy (GameObject.Find ("MP"));
                		// Adjust Camera
                		cameraScript.Lura = GameObject.Find ("Violet");
                		// Turn off HUD
                		hudScript.HUDEnabled = false;
                		cameraScript.type = 1;
                		LloydSprite.flipX = true;
                		// Prepare the next stage
                		GameVariables.scene = 1.6f;
                		lloydScript.owner = 2;
                		luraScript.owner = 2;
                		EndLine = 45;
            		} else { // Game Already Started
                		// Any other saved scene means the opening is over. The dialogue stays
                		// closed, and Lloyd and Lura get owners 0 and 1, the same pair the end of
                		// a dialogue hands out.
                		enabled = false;
                		ready = false;
                		lloydScript.owner = 0;
                		luraScript.owner = 1;
                		Destroy (GameObject.Find ("MP"));
            		}
            		if (GameVariables.HostagesRescued &&!GameVariables.IceCapCleared && !GameVariables.ResearchIslandEscaped && !GameVariables.NeptuneDefeated && GameVariables.scene < 9f) { // Prep for Universe Ending Cutscene
                		// With LoadEnabled true, neither the new-game branch above nor the
                		// StageNumber -1 setup can run on a later load, since both require it
                		// false.
                		GameVariables.LoadEnabled = true;
                		GameVariables.scene = 9;
                		GameVariables.line = 0;
                		Lloyd.transform.position = new Vector3 (-1.489786f, 0.9289128f, 0f);
                		Lura.transform.position = new Vector3 (-1.790482f, 0.9950587f, 0f);
                		lloydScript.owner = 2;
                		luraScript.owner = 2;
                		hudScript.HUDEnabled = false;
                		EndLine = 20;
                		enabled = true;
                		ready = true;
                		Destroy (CharacterFive);
                		Destroy (GameObject.Find ("MP"));
                		// Change animation in machinery 
                		Machine = GameObject.Find ("RejuvinationTank");
                		// Animator.Play jumps straight to the named state, so the tank shows that
                		// state at once instead of waiting for a transition.
                		Machine.GetComponent<Animator>().Play("RejuTankRilassare");
            		} else if (GameVariables.HostagesRescued && GameVariables.scene == 13f) { // Prep for Captivity CutScene
                		GameVariables.scene = 14f;
                		GameVariables.line = 1;
                		EndLine = 13;
                		lloydScript.owner = 2;
                		// From the next frame, Unity's overloaded null test reports Lura as null.
                		// Update's trigger checks need both players, so they stay off in this
                		// scene.
                		Destroy (Lura);
                		hudScript.HUDEnabled = false;
                		enabled = true;
                		ready = true;
                		Lloyd.transform.position = new Vector3 (3.46f, -0.5f, 0);
                		CharacterTwo.transform.position = new Vector3 (2.9f, -0.3f, 0f);
                		CharacterThree.transform.position = new Vector3 (3.8f, -0.47f, 0);
                		CharacterFour.transform.position = new Vector3 (3.75f, -0.43f, 0);
                		CharacterSix.transform.position = new Vector3 (3.07f, -0.38f, 0f);
                		chaOneSprite.flipX = true;
                		chaTwoSprite.flipX = false;
                		chaThreeSprite.flipX = true;
                		chaFourSprite.flipX = true;
                		chaSixSprite.flipX = false;
                		Destroy (CharacterFive); 
                		Destroy (GameObject.Find ("MP")); 
                		// Adjust Animation in Machinery
                		Machine = GameObject.Find ("RejuvinationTank");
                		Machine.GetComponent<Animator>().Play("RejuTankRilassare");
                		Machine = GameObject.Find ("RejuvinationTank (1)");
                		Machine.GetComponent<Animator>().Play("RejuTankLura");
            		} else if (GameVariables.HostagesRescued) { // Game Already Started
                		enabled = false;
                		ready = false;
                		// This sets the HUDScript component's own Behaviour.enabled, not the
                		// HUDEnabled field that the other branches write.
                		hudScript.enabled = true;
                		lloydScript.owner = 0;
                		luraScript.owner = 1;
                		Destroy (CharacterFive);
                		Destroy (GameObject.Find ("MP"));
                		// Adjust Animation in Machinery
                		Machine = GameObject.Find ("RejuvinationTank");
                		Machine.GetComponent<Animator>().Play("RejuTankRilassare");
                		if (GameVariables.ResearchIslandEscaped && GameVariables.IceCapCleared && GameVariables.NeptuneDefeated) {
                    			GameVariables.scene = 12f;
                    			GameVariables.line = 13;
                		}
            		}
        	}
		// Fresh start only. Opens scene 1 right away with EndLine 9, the line where the Octavius
		// exchange hands over control. The trigger x matches the Gigalopolis setup below.
		if (StageNumber == -1 && !GameVariables.LoadEnabled) {
			GameVariables.scene = 1f;
			HorizontalTriggerPoint = 20.48795f; // X Position in Boat / Gigalopolis map
			switch (GameVariables.language) {
				case 0:
					currentVoice.clip = Resources.Load<AudioClip>("ENVO/octavius_s101");
					break;
			}
                	currentVoice.Play();
			EndLine = 9;
			enabled = true;
			ready = true;
		}

        	if (StageNumber == 1 &&!GameVariables.MusytariDefeated) { //Gigolopolis Stage
            		GameVariables.scene = 0f; // Restart Scene (Starts the Violette Anosova Dialogue)
            		HorizontalTriggerPoint = 20.48795f; // X Position in Boat / Gigalopolis map
            		VerticalTriggerPoint = 5.279376f; // Y Position in Boat
        	}
        	if (StageNumber == 4 && !GameVariables.AmusementParkCleared) { // Amusement Stage
            		GameVariables.scene = 0f; // Restart Scene (Start the Leona Rilassare Dialogue)
            		HorizontalTriggerPoint = 31f; // X Position in Boat / Amusement Island map
            		VerticalTriggerPoint = -0.204f; // Y Position in Boat / Amusement Island map
        	} else if (StageNumber == 4 && GameVariables.AmusementParkCleared) { // Continue from checkpoint
            		HorizontalTriggerPoint = 44.132f;
            		VerticalTriggerPoint = -0.204f;
            		GameVariables.scene = 5f;
            		GameVariables.line = 26;
        	}

        	// Forest map: restart at scene 0 until the temple is cleared. Crossing x 15.43061
        	// opens scene 6 with EndLine 26.
        	if (StageNumber == 3 && !GameVariables.ForestTempleCleared) { // Forest Stage
            		GameVariables.scene = 0f; // Restart Scene (Start the Ariel Bethel Dialogue)
            		HorizontalTriggerPoint = 15.43061f; // X Position in Boat / Forest Island  map
            		VerticalTriggerPoint = -4.238f; // Y Position in Boat / Forest Island  map
        	}

        	if (StageNumber == 8 &&!GameVariables.HostagesRescued && GameVariables.MusytariDefeated && GameVariables.ForestTempleCleared && GameVariables.AmusementParkCleared) { // Setup Neptune Ending Cutscene
            		GameVariables.scene = 6.5f; // Restart Scene (Start the Octavius Anosova Dialogue)
            		CutsceneStart ();
        	}

        	if (StageNumber == 9) { // Setup Neptune University Ending Cutscene
            		GameVariables.scene = 13f;
            		EndLine = 22;
            		CutsceneStart ();
        	}

        	// Forces seven progress flags true before opening scene 15, so later flag checks in
        	// this class treat those areas as done. HostagesRescued is not among them.
        	if (StageNumber == 11) { // Setup Vulcan University Ending Cutscene
            		GameVariables.scene = 15f;
            		EndLine = 7;
            		GameVariables.MusytariDefeated = true;
            		GameVariables.ResearchIslandEscaped = true;
            		GameVariables.VulcanDefeated = true;
            		GameVariables.NeptuneDefeated = true;
            		GameVariables.IceCapCleared = true;
            		GameVariables.AmusementParkCleared = true;
            		GameVariables.ForestTempleCleared = true;
            		CutsceneStart ();
        	}

        	if (StageNumber == 12) { // Setup Game Ending Cutscene
            		GameVariables.line = 0;
            		GameVariables.scene = 0f;
        	}
        	if (StageNumber == 13) {
            		GameVariables.scene = 20.1f; // Assault on Lost Capital
            		CutsceneStart ();
        	}
        	if (StageNumber == 14) {
            		GameVariables.scene = 20.2f; // Gymnasium Clear
            		CutsceneStart ();
        	}
        	if (StageNumber == 16) {
            		GameVariables.scene = 20.3f; 
        	}
        	if (StageNumber == 15) { // Drowning Island Cutscene
            		LloydSprite.flipX = true;
            		LuraSprite.flipX = true;
            		if (GameVariables.ResearchIslandEscaped && GameVariables.IceCapCleared && GameVariables.NeptuneDefeated) {
                			GameVariables.scene = 12f;
                			CutsceneStart ();
            		} else {
                			GameVariables.scene = 10.5f;
            		}	
        	}
        	if (StageNumber == 17) { // Gabriel Chase 1
            		GameVariables.scene = 21.1f; 
        	}
        	if (StageNumber == 18) { // Gabriel Chase 2
            		GameVariables.scene = 21.2f; 
        	}
        	// Written after every setup branch. The stageNum 10 check in Update and the scene 12
        	// block read this copy.
        	GameVariables.stageNum = StageNumber;
	}

    	/// <summary>
    	/// Opens a dialogue as a cutscene: shows the box, accepts input, hides the HUD, catches up
    	/// a lagging player and freezes both players under script control. Callers set scene, line
    	/// and EndLine before or after the call. A caller that wants a player elsewhere moves it
    	/// after this call, as stage 12 does with Lura.
    	/// </summary>
    	public void CutsceneStart () {
        	// Set for Cutscene
        	enabled = true;
        	ready = true;

	        // Turn off HUD
	        hudScript.HUDEnabled = false;

	        // Set Lura X and Y
	        if (Lura && Lura.transform.position.x < (HorizontalTriggerPoint - 1f)) {
	            // Only a player left of HorizontalTriggerPoint − 1 moves, to exactly that x at
	            // height VerticalTriggerPoint. For example, with the trigger at 20.48795 a player
	            // at x 15 moves to 19.48795, while one at 20 stays put.
	            Lura.transform.position = new Vector3(HorizontalTriggerPoint - 1f, VerticalTriggerPoint, 0);
	            if (luraScript != null) {
	                // Only an hp of exactly 0 is refilled to GameVariables.MaxHP. Other values,
	                // including negative ones, are kept.
	                if (luraScript.hp == 0) {
	                    luraScript.hp = GameVariables.MaxHP;
	                }
	            }
	        }

        	// Set Lloyd X and Y
        	if (Lloyd && Lloyd.transform.position.x < (HorizontalTriggerPoint - 1f)) {
            		Lloyd.transform.position = new Vector3(HorizontalTriggerPoint - 1f, VerticalTriggerPoint, 0);
            		if (lloydScript != null) {
                		if (lloydScript.hp == 0) {
                    			lloydScript.hp = GameVariables.MaxHP;
                		}
            		}
        	}

        	// Turn controls off during Cut Scenes (Turn Control back On at less than endLine number)
        	if (luraScript != null) {
            		// Zeroing action and charge cancels a move in progress. The Animator is
            		// switched on so the scene blocks' Animator.Play calls take effect.
            		luraScript.action = 0;
            		luraScript.owner = 2;
            		luraScript.charge = 0;
            		LuraAnim.enabled = true;
        	}
        	if (Lloyd) {
            		lloydScript.action = 0;
            		lloydScript.owner = 2;
            		lloydScript.charge = 0;
            		LloydAnim.enabled = true;
        	}
    	}
	// Update is called once per frame
	void Update () {
        // Waits for player to touch screen to go to next line
        if (Input.GetButtonDown("Jump") && ready == true)
        {
            // Input is read before any scene block runs, so it sees the ready value the blocks
            // left on the previous frame. One press moves one line.
            GameVariables.line++; // Go to the next line in the array
            // The next clip replaces the current one on every accepted press, even when it is
            // null. A null clip is what lets a scene block load its own voice for that line.
            currentVoice.clip = voiceScript.nextVoice.clip;
            currentVoice.Play ();
        }

        // End dialogue scene when reached EndLine and Not Moving
        if (GameVariables.line == EndLine && enabled)
        {
            // Clearing enabled makes this run once per dialogue. Lloyd gets owner 0; Lura gets 1
            // when Lloyd is present, or 0 when she is alone. The HUD returns when it exists.
            enabled = false;
            ready = false;
            if (Lloyd != null) {
                lloydScript.owner = 0;
            }
            if (Lura != null) {
                if (Lloyd != null) {
                    luraScript.owner = 1;
                } else {
                    luraScript.owner = 0;
                }
            }
            if (HUD != null) {
                hudScript.HUDEnabled = true;
            }
        }

        // Check if line counter is done and sets up Trigger to begin next Line
        if (enabled == false && ready == false)
        {
            // Trigger checks need both players, and either one crossing the trigger x is enough.
            // Most branches below are separate ifs, so more than one may fire in a frame. A branch
            // that sets scene also lets that scene's block run later in the same frame.
            if (Lloyd !=null && Lura != null)
            {
                // Trigger happens beyond X trigger point
                if (Lloyd.transform.position.x > HorizontalTriggerPoint || Lura.transform.position.x > HorizontalTriggerPoint)
                {
                    // Start 2nd part of Lura Lloyd Start Dialogue
                    if (StageNumber == 0 && GameVariables.scene == 1.5f && (Lloyd.transform.position.y > VerticalTriggerPoint || Lura.transform.position.y > VerticalTriggerPoint))
                    {
                        GameVariables.line = 26;
                        EndLine = 60;
                        ready = true;
                        VerticalTriggerPoint = 0.5f;
                        CutsceneStart();
                    }

                    // Start Gigolopoli Part 2
                    if (!GameVariables.MusytariDefeated && StageNumber == 1 && GameVariables.scene < 3)
                    {
                        GameVariables.line = 1;
                        GameVariables.scene = 3f;
                        cameraScript.type = 1;
                        EndLine = 11;
                        ready = true;
                        CutsceneStart ();
                    }

                    // Start Forest Stage Part 2
                    if (!GameVariables.ForestTempleCleared && StageNumber == 3 && GameVariables.scene < 6)
                    {
                        // Same one-shot pattern: scene 6 stops this branch from firing again once
                        // it has started.
                        GameVariables.line = 1;
                        GameVariables.scene = 6f;
                        EndLine = 26;
                        ready = true;
                        CutsceneStart();
                    }

                    // Start Amusement Island Stage Part 2
                    if (!GameVariables.AmusementParkCleared && StageNumber == 4 && GameVariables.scene < 4)
                    {
                        GameVariables.line = 1;
                        GameVariables.scene = 4f;
                        EndLine = 8;
                        CutsceneStart ();
                    }

                    // Start Amusement Island Stage Part 2
                    else if (!GameVariables.AmusementParkCleared && StageNumber == 4 && GameVariables.scene == 4.5f)
                    {
                        GameVariables.line = 1;
                        GameVariables.scene = 5f;
                        EndLine = 25;
                        CutsceneStart ();
                    }

                    // No Dialogue - Finish Game Stage
                    else if (StageNumber == 4 && GameVariables.AmusementParkCleared)
                    {
                        Initiate.Fade ("MapScreen", Color.black, 2f);
                    }

                    // Start Ice Stage Part 2
                    if (StageNumber == 5 && CharacterTwo != null)
                    {
                        GameVariables.line = 1;
                        GameVariables.scene = 7f;
                        GameVariables.MusytariDefeated = true;
                        GameVariables.AmusementParkCleared = true;
                        GameVariables.ForestTempleCleared = true;
                        EndLine = 9;
                        CutsceneStart ();
                    }

                    // Start Ice Stage Final Part
                    if (StageNumber == 5 && GameVariables.line == 21)
                    {
                        GameVariables.line = 1;
                        GameVariables.scene = 8f;
                        EndLine = 30; 
                        CutsceneStart ();
                    }

                    if (StageNumber == 12 && GameVariables.line == 0)
                    {
                        GameVariables.line = 1;
                        GameVariables.scene = 16f; // Lost Capital Simulation Player Select
                        CutsceneStart (); 
                        // Set after CutsceneStart so it overrides that call's catch-up placement
                        // of Lura.
                        Lura.transform.position = new Vector3 (-2.854853f, 1f, 0f);
                    }
                }
            }
        }

        // Assigned only inside the scene 1 block; other scenes use their own locals.
        OctaviusController oScript;
        // Opening Scene (Gigolopolis)
        if (GameVariables.scene == 1f)
        {
            // CharacterOne must carry an OctaviusController while scene 1 runs; it is fetched
            // every frame.
            oScript = CharacterOne.GetComponent<OctaviusController>();
            switch(GameVariables.line)
            {
            case 0:
                GameVariables.line = 1;
                break;
            case 1:
                chaID = 2;
                break;
            case 2:
                chaID = 11;
                break;
            case 4:
                chaID = 2;
                break;
            case 6:
                chaID = 11;
                break;
            case 7:
                chaID = 2;
                break;
            case 8:
                chaID = 11;
                break;
            case 10:
                chaID = 2;
                break;
            case 11:
                Initiate.Fade("MovieScreen", Color.black, 2f);
                break;
            }

            // First Dialogue with Octavius
            if (GameVariables.line == 9) {
                // Once Octavius leaves he turns over controls
                if (oScript.owner == 1)
                {
                    enabled = false;
                    ready = false;
                    oScript.owner = 0;
                    hudScript.HUDEnabled = true;
                    if (CharacterThree != null)
                    {
                        Destroy(CharacterThree);
                    }
                    if (CharacterFour != null)
                    {
                        Destroy(CharacterFour);
                    }
                }
                
                // Lloyd jumps up to Octavius
                if (CharacterOne.transform.position.x > 24.74f && CharacterOne.transform.position.y < -4.808f)
                {
                    GameVariables.line = 10;
                    enabled = true;
                    ready = true;
                    oScript.owner = 2;
                    hudScript.HUDEnabled = false;
                    // Personalized Dialogue With Octavius
			switch (GameVariables.language) {
				case 0:
					currentVoice.clip = Resources.Load<AudioClip>("ENVO/octavius_s105");
					break;
			}
                    currentVoice.Play();
                }

                if (CharacterTwo != null)
                {
                    // The collider's enabled flag serves as a one-shot switch. The first frame
                    // disables it, clears CharacterTwo's sprite flip and launches it at (1, 3).
                    // Later frames only pick the jump or fall animation from the vertical
                    // velocity, until CharacterTwo drops below y −2.389 and is destroyed.
                    Collider2D colliderTwo = CharacterTwo.GetComponent<Collider2D>();
                    Rigidbody2D rigidTwo = CharacterTwo.GetComponent<Rigidbody2D>();
                    // Unhide Anosova
                    if (colliderTwo.enabled == true)
                    {
                        colliderTwo.enabled = false;
                        chaTwoSprite.flipX = false;
                        rigidTwo.velocity = new Vector3 (1f, 3f, 0f);
                    }
                    else {
                        if (rigidTwo.velocity.y > 0)
                        {
                            chaTwoAnim.Play("AnosovaJump");
                        } else {
                            chaTwoAnim.Play("AnosovaFall");
                        }
                    }

                    if (CharacterTwo.transform.position.y < -2.389f)
                    {
                        Destroy (CharacterTwo);
                    }
                }
            }
        }

        if (GameVariables.scene == 1.5f)
        {
            // Determines who is talking by stage and flips sprite
            switch (GameVariables.line)
            {
            case 1:
                chaID = 0;
                chaThreeSprite.flipX = false;
                chaFourSprite.flipX = false;
                chaFiveSprite.flipX = false;
                break;
            case 2:
                chaID = 1;
                break;
            case 4:
                chaID = 7;
                break;
            case 6:
                chaID = 5;
                break;
            case 7:
                chaID = 0;
                break;
            case 8:
                chaID = 3;
                break;
            case 9:
                chaID = 1;
                break;
            case 11:
                chaID = 4;
                break;
            case 13:
                chaID = 1;
                break;
            case 14:
                chaID = 0;
                break;
            case 15:
                chaID = 8;
                break;
            case 17:
                chaID = 1;
                break;
            case 18:
                chaID = 4;
                break;
            case 19:
                chaID = 3;
                chaOneSprite.flipX = false;
                chaTwoSprite.flipX = false;
                break;
            case 20:
                chaID = 1;
                break;
            case 21:
                chaID = 0;
                // Moves the trigger one line before EndLine 22. As soon as the dialogue closes,
                // the next part waits for a player past x 2 and above y 0.39.
                HorizontalTriggerPoint = 2;
                VerticalTriggerPoint = 0.39f;
                break;
            case 26:
                chaID = 6;
                cameraScript.Lloyd = GameObject.Find ("Eleana");
                CharacterFive = GameObject.Find ("MP");
                cameraScript.type = 1;
                break;
            case 29:
                chaID = -1;
                Destroy(CharacterFive);
                break;
            case 31:
                chaID = 1;
                break;
            case 32:
                chaID = 6;
                break;
            case 33:
                chaID = 1;
                break;
            case 34:
                chaID = 6;
                break;
            case 35:
                chaID = 1;
                break;
            case 36:
                LuraSprite.flipX = true;
                break;
            case 37:
                chaID = 6;
                break;
            case 38:
                chaID = 0;
                break;
            case 39:
                LuraSprite.flipX = false;
                break;
            case 40:
                chaID = 6;
                break;
            case 42:
                chaID = 1;
                break;
            case 43:
                chaID = 6;
                break;
            case 44:
                chaID = 0;
                break;
            case 45:
                chaID = 1;
                break;
            case 46:
                cameraScript.Lloyd = GameObject.Find ("Lloyd");
                cameraScript.Lura = GameObject.Find ("Eleana");
                break;
            case 47:
                chaID = 0;
                break;
            case 48:
                Initiate.Fade("ByzantiumCastle", Color.black, 2f);
                break;
            }
            // Noel and Abigail Walk away after lloyd talks
            if (GameVariables.line > 8 && GameVariables.line < 19 && CharacterOne.transform.position.x > -3.595f)
            {
                CharacterOne.transform.position += Vector3.left * Time.deltaTime *1f;
                CharacterTwo.transform.position += Vector3.left * Time.deltaTime *1f;
                chaOneAnim.Play("NoelWalk");
                chaTwoAnim.Play("AbigailWalk");
            }
            else if (GameVariables.line > 8 && GameVariables.line < 19)
            {
                chaOneAnim.Play("NoelIdle");
                chaTwoAnim.Play("AbigialIdle");
            }

            // Rilassare Walks in After both leave
            if (GameVariables.line > 19)
            {
                if (CharacterFour.transform.position.x < -2.2181f)
                {
                    CharacterThree.transform.position += Vector3.right * Time.deltaTime *1f;
                    CharacterFour.transform.position += Vector3.right * Time.deltaTime *1f;
                    CharacterFive.transform.position += Vector3.right * Time.deltaTime *1f;
                    chaThreeAnim.Play("ArnieWalk");
                    chaFourAnim.Play("VioletWalk");
                    chaFiveAnim.Play("RilassareWalk");
                    if (CharacterFour.transform.position.x > -3.875)
                    {  
                        CharacterOne.transform.position += Vector3.right * Time.deltaTime *1f;
                        CharacterTwo.transform.position += Vector3.right * Time.deltaTime *1f;
                        chaOneAnim.Play("NoelWalk");
                        chaTwoAnim.Play("AbigailWalk");
                    }
                } else {
                    chaOneSprite.enabled = false;
                    chaTwoSprite.enabled = false;
                    chaThreeSprite.enabled = false;
                    chaFourSprite.enabled = false;
                    chaFiveSprite.enabled = false;
                }
            }

            // Cutscene where lloyd and lura run to rilassare
            if (GameVariables.line > 25 && GameVariables.line < 31)
            {
                if (Lloyd.transform.position.x < 2.157f)
                {
                    Lloyd.transform.position += Vector3.right*Time.deltaTime * lloydScript.runSpeed;
                    LloydAnim.Play("LloydRun");
                }
                else {
                    LloydAnim.Play("LloydIdle");
                }

                // Lura runs
                if (Lura.transform.position.x < 2.415f)
                {
                    Lura.transform.position += Vector3.right*Time.deltaTime * luraScript.runSpeed;
                    LuraAnim.Play("LuraRun");
                    ready = false;
                }
                else {
                    LuraAnim.Play("LuraIdle");
                    ready = true;
                }
            }

            // Music Player comes in late to cutscene
            if (GameVariables.line == 30)
            {
                if (CharacterSix.transform.position.x > 2.737f)
                {
                    ready = false;
                    chaSixAnim.Play("EleanaWalk");
                    CharacterSix.transform.position += Vector3.left*Time.deltaTime*1f;
                } else {
                    ready = true;
                    chaSixAnim.Play("EleanaIdle");
                }
            }

            // Player finishes within the Cutscene
            if (GameVariables.line > 46 && Lura.transform.position.x > 1.422)
            {
                Lura.transform.position += Vector3.left * Time.deltaTime * luraScript.runSpeed;
                LuraSprite.flipX = true;
                LuraAnim.Play("LuraRun");
            }
        }

        if (GameVariables.scene == 1.6f)
        {
            // Determines who is talking by stage and flips sprite
            switch (GameVariables.line)
            {
            // An unstarted line moves to 1 on the first frame. Lines without a case keep the
            // previous speaker.
            case 0:
                GameVariables.line = 1;
                break;
            case 1:
                chaID = 0;
                cameraScript.offset.x = 0f;
                chaFourSprite.flipX = true;
                break;
            case 2:
                chaID = 8;
                break;
            case 4:
                chaID = 0;
                break;
            case 5:
                chaID = 8;
                break;
            case 6:
                chaID = 0;
                LloydSprite.flipX = true;
                break;
            case 7:
                chaID = 8;
                break;
            case 8:
                chaID = 0;
                break;
            case 9:
                // Kronos Flipping off lloyd
                CharacterFive = GameObject.Find ("Kronos");
                chaFiveSprite = CharacterFive.GetComponent<SpriteRenderer>();
                chaFiveAnim = CharacterFive.GetComponent<Animator>();
                cameraScript.Lura = null;
                LloydSprite.flipX = true;
                break;
            case 10:
                chaID = 10;
                cameraScript.Lura = GameObject.Find ("Kronos");
                break;
            case 11:
                chaID = 0;
                break;
            case 12:
                chaID = 10;
                break;
            case 14:
                chaID = 1;
                break;
            case 15:
                chaID = 0;
                break;
            case 16:
                chaID = 10;
                break;
            case 18:
                chaID = 0;
                break;
            case 19:
                chaID = 1;
                break;
            case 20:
                chaID = 0;
                LloydSprite.flipX = false;
                break;
            case 21:
                chaID = 1;
                break;
            case 22:
                chaID = 0;
                break;
            case 23:
                LloydSprite.flipX = true;
                break;
            case 24:
                chaID = -1;
                // Kronos shooting down lloyd
                chaFiveAnim.Play("KronosIdle2");
                ready = false;
                break;
            case 26:
                chaID = 10;
                cameraScript.Lura = GameObject.Find ("Lura");
                chaFiveAnim.Play("KronosIdle3");
                luraScript.owner = 2;
                ready = true;
                break;
            case 27:
                chaID = 1;
                luraScript.owner = 2;
                break;
            case 28:
                chaID = 0;
                luraScript.owner = 2;
                break;
            case 29:
                luraScript.owner = 2;
                lloydScript.owner = 2;
                lloydScript.hp = 4;
                break;
            case 30:
                chaID = 1;
                // Make sure Lloyd does not prep for charge shot
                LloydAnim.Play("LloydIdle");
                break;
            case 31:
                chaID = 6;
                break;
            case 32:
                chaID = 3;
                break;
            case 33:
                chaID = 4;
                break;
            case 34:
                chaID = 1;
                break;
            case 38:
                chaID = 5;
                break;
            case 39:
                chaID = 6;
                break;
            case 40:
                ready = false;
                break;
            case 41:
                chaID = 0;
                break;
            case 42:
                chaID = 1;
                break;
            case 45:
                // Switch Back to Normal Camera
                cameraScript.type = 0;
                cameraScript.Lura = GameObject.Find ("Lura");
                // 45 is the EndLine Start gives this scene, so the end check has already closed
                // the dialogue in this frame. Scene and line return to 0, and LoadEnabled keeps
                // the new-game setup from running again.
                GameVariables.LoadEnabled = true;
                GameVariables.scene = 0f;
                GameVariables.line = 0;
                break;
            }

            //Kronos voice line
		switch (GameVariables.language) {
			case 0:
				if (GameVariables.line == 26 && currentVoice.clip == null) {
					currentVoice.clip = Resources.Load<AudioClip>("ENVO/kronos_s106");
					currentVoice.Play();
				}
				break;
		}
            // Rilassare Walks in After both leave
            if (GameVariables.line == 9)
            {
                if (CharacterFour.transform.position.x < -1.05f)
                {
                    CharacterFour.transform.position += Vector3.right * Time.deltaTime *1f;
                    chaFourAnim.Play("VioletWalk");
                    chaFourSprite.flipX = false;
                }
                if (CharacterThree.transform.position.x < -1.1f)
                {
                    CharacterThree.transform.position += Vector3.right * Time.deltaTime *1f;
                    chaThreeAnim.Play("ArnieWalk");
                    chaThreeSprite.flipX = false;
                    ready = false;
                } else {
                    ready = true;
                }
            }

            // Kronos gets teleported into Machinery
            if (GameVariables.line == 10 && CharacterFive.transform.position.x > 0)
            {
                // While Kronos is right of x 0, both it and the machine are put at the same fixed
                // point, so the teleport takes one frame.
                Machine.transform.position = new Vector3 (-4.57f, -0.559f, 0);
                CharacterFive.transform.position = new Vector3 (-4.57f, -0.559f, 0);
            }

            // Lura runs in after cutscene
            if (GameVariables.line > 12 && GameVariables.line < 24)
            {
                if (Lura.transform.position.x > -3.25f)
                {
                    Lura.transform.position += Vector3.left*Time.deltaTime * 1f;
                    LuraAnim.Play("LuraRun");
                    LuraSprite.flipX = true;
                } else {
                    LuraAnim.Play("LuraIdle");
                }
            }

            // Lloyd runs within the cutscene
            if (GameVariables.line == 24)
            {
                if (Lloyd.transform.position.x > -4.349f)
                {
                    Lloyd.transform.position += Vector3.left * Time.deltaTime * 1f;
                    LloydAnim.Play("LloydRun");
                } else {
                    // Charge shot animations
                    chaFiveAnim.Play("KronosSlash");
                    // The knockback velocity is 2.5 to the right and half of
                    // lloydScript.jumpHeight upward.
                    Lloydrb2d.velocity = new Vector3(2.5f,lloydScript.jumpHeight*0.5f,0f);
                    LloydAnim.Play("LloydHurt");
                    lloydScript.hp = 0f;
                    lloydScript.action = -1;
                    GameVariables.line++;
                }
            }

            // Lura Runs after Lloyd
            if (GameVariables.line == 25 && Lloyd.transform.position.x > -3.326f)
            {
                GameVariables.line++;
            }
            if (GameVariables.line == 26)
            {
                if (Lura.transform.position.x < -3.013161f)
                {
                    Lura.transform.position += Vector3.right * Time.deltaTime * 1f;
                    LuraAnim.Play("LuraRun");
                    LuraSprite.flipX = false;
                } else {
                    LuraAnim.Play("LuraIdle");
                }
            }

            // Kronos ducks into to update
            if (GameVariables.line == 27 && CharacterFive != null)
            {
                Machine.transform.position = new Vector3 (-4.57f, -0.559f, 0);
                Destroy (CharacterFive);
            }

            // Kronos gets replaced with Rilassare and the whole family shows up
            if (GameVariables.line >27 && GameVariables.line < 39)
            {
                CharacterFive = GameObject.Find ("Rilassare");
                chaFiveAnim = CharacterFive.GetComponent<Animator>();
                chaFiveSprite = CharacterFive.GetComponent<SpriteRenderer>();

                // Noel Runs in
                if (CharacterOne.transform.position.x > -2.6f)
                {
                    CharacterOne.transform.position += Vector3.left * Time.deltaTime * 1f;
                    chaOneAnim.Play("NoelWalk");
                } else {
                    chaOneAnim.Play("NoelIdle");
                }

                // Anosova Runs in
                if (CharacterTwo.transform.position.x > -2f)
                {
                    CharacterTwo.transform.position += Vector3.left * Time.deltaTime * 1f;
                    chaTwoAnim.Play("AbigailWalk");
                } else {
                    chaTwoAnim.Play("AbigialIdle");
                }

                // Arnie runs in
                if (CharacterThree.transform.position.x > -3.7f)
                {
                    CharacterThree.transform.position += Vector3.left * Time.deltaTime * 1f;
                    chaThreeSprite.flipX = true;
                } else {
                    chaThreeAnim.Play("ArnieIdle1");
                    chaThreeSprite.flipX = false;
                }

                // Violette Runs in
                if (CharacterFour.transform.position.x > -3.3f)
                {
                    CharacterFour.transform.position += Vector3.left * Time.deltaTime * 1f;
                    chaFourSprite.flipX = true;
                } else {
                    chaFourAnim.Play("VioletIdle");
                    chaFourSprite.flipX = false;
                }

                // Rilassare Turns Around
                if (CharacterFive.transform.position.x > -1.525f)
                {
                    chaFiveAnim.Play("RilassareWalk");
                    CharacterFive.transform.position += Vector3.left *Time.deltaTime * 1f;
                    chaFiveSprite.flipX = true;
                } else {
                    chaFiveAnim.Play("RilassareIdle");
                    chaFiveSprite.flipX = false;
                }

                // Music Player Runs in
                if (CharacterSix.transform.position.x > -1.741f)
                {
                    CharacterSix.transform.position += Vector3.left *Time.deltaTime * 1f;
                    chaSixSprite.flipX = true;
                    chaSixAnim.Play("EleanaWalk");
                } else {
                    chaSixAnim.Play("EleanaIdle");
                }
            }
 
            // Cutscene starts to move to Walk Out
            if (GameVariables.line > 39)
            {
                // Click once more to teleport blue group out
                // Noel runs in
                if (CharacterOne.transform.position.x < -1.075f)
                {
                    CharacterOne.transform.position += Vector3.right * Time.deltaTime * 1f;
                    chaOneSprite.flipX = false;
                    chaOneAnim.Play("NoelWalk");
                } else {
                    CharacterOne.transform.position = new Vector3(4.11f, -0.422f, 0);
                }

                // Anosova Runs in
                if (CharacterTwo.transform.position.x < -1.075f)
                {
                    CharacterTwo.transform.position += Vector3.right * Time.deltaTime * 1f;
                    chaTwoSprite.flipX = false;
                    chaTwoAnim.Play("AbigailWalk");
                }
                else {
                    CharacterTwo.transform.position = new Vector3(-1.148f, 1.017f, 0);
                    chaTwoAnim.Play("AbigialIdle");
                }

                // Rilassare Turns Around
                if (CharacterFive.transform.position.x < -1.075f)
                {
                    CharacterFive.transform.position += Vector3.right *Time.deltaTime * 1f;
                    chaFiveSprite.flipX = false;
                    chaFiveAnim.Play("RilassareWalk");
                } else {
                    CharacterFive.transform.position = new Vector3(-0.411f, -1.358f, 0);
                    chaFiveAnim.Play("RilassareIdle");
                }

                // Music Player Runs in
                if (CharacterSix.transform.position.x < -1.075f)
                {
                    CharacterSix.transform.position += Vector3.right *Time.deltaTime * 1f;
                    chaSixAnim.Play("EleanaWalk");
                } else {
                    CharacterSix.transform.position = new Vector3(4.238f, 0.5273f, 0);
                    chaSixSprite.flipX = true;
                    chaSixAnim.Play("EleanaIdle");
                    ready = true;
                }
            }
        }


        if (GameVariables.scene == 2f)
        {
            switch(GameVariables.line)
            {
            case 1:
                chaID = 3;
                chaOneAnim.Play("NoelIdle");
                break;
            case 2:
                chaID = 0;
                break;
            case 3:
                chaID = 3;
                chaOneAnim.Play("NoelScold");
                break;
            case 4:
                chaID = 0;
                break;
            case 5:
                chaID = 3;
                break;
            case 6:
                chaID = 1;
                break;
            case 7:
                chaID = 3;
                break;
            case 8:
                chaID = 0;
                chaOneAnim.Play("NoelIdle");
                break;
            case 9:
                chaID = -1;
                GameVariables.line = 0;
                break;
            case 11:
                chaTwoAnim.Play("AbigialIdle");
                chaID = 4;
                break;
            case 13:
                chaTwoAnim.Play("AbigailFlirt");
                break;
            case 14:
                chaID = 1;
                break;
            case 15:
                chaID = 4;
                chaTwoAnim.Play("AbigialIdle");
                break;
            case 16:
                chaID = -1;
                ready = false;
                GameVariables.line = 0;
                break;
            case 18:
                chaID = 6;
                break;
            case 20:
                chaID = -1;
                ready = false;
                GameVariables.line = 0;
                break;
            case 22:
                chaID = 5;
                break;
            case 23:
                chaID = 1;
                break;
            case 24:
                chaID = 5;
                break;
            case 25:
                chaID = -1;
                ready = false;
                GameVariables.line = 0;
                break;
            case 26:
                chaID = 0;
                break;
            case 27:
                chaID = 8;
                break;
            case 28:
                chaID = 1;
                break;
            case 30:
                chaID = 7;
                break;
            case 31:
                chaID = 8;
                break;
            case 32:
                chaID = -1;
                ready = false;
                GameVariables.line = 0;
                break;
            }

            // Lloyd and Lura are idle
            if (enabled)
            {
                // Idle animations are forced on every frame while the dialogue is open.
                LloydAnim.Play("LloydIdle");
                LuraAnim.Play("LuraIdle");
            }
		switch (GameVariables.language) {
			case 0:
				//Play Anosova Vioce Line (First Line)
				if (GameVariables.line == 22 && currentVoice.clip == null) {
					currentVoice.clip = Resources.Load<AudioClip>("ENVO/rilassare_s103");
					currentVoice.Play();
				}

				// Play Abigail Voice Line
				if (GameVariables.line == 12 && currentVoice.clip == null) {
					currentVoice.clip = Resources.Load<AudioClip>("ENVO/abigail_s105");
					currentVoice.Play();
				}

				// Play Noel Voice Line
				if (GameVariables.line == 10 && currentVoice.clip == null) {
					currentVoice.clip = Resources.Load<AudioClip>("ENVO/noel_s205");
					currentVoice.Play();
				}
				break;
		}
        }
        //Scene 3 Gigalopolis Stage Chasing Anos Continues
        if (GameVariables.scene == 3f)
        {
            switch(GameVariables.line)
            {
            case 1:
                chaID = 3;
                break;
            case 3:
                chaID = 0;
                break;
            case 4:
                chaID = 3;
                break;
            case 5:
                chaID = 0;
                break;
            case 7:
                chaID = 3;
                break;
            case 8:
                chaID = 4;
                break;
            case 9:
                chaID = 1;
                break;
            case 10:
                chaID = 0;
                break;
            case 11:
                cameraScript.Lura = GameObject.Find ("Lura");
                cameraScript.type = 0;
                break;
            }
		switch (GameVariables.language) {
			case 0:
				// Play Lloyd Noel Gigalopolis Voice Line
				if (GameVariables.line == 1 && currentVoice.clip == null) {
					currentVoice.clip = Resources.Load<AudioClip>("ENVO/noel_s201");
					currentVoice.Play();
				}
				break;
		}
            // While the dialogue is open, both run right to x 20. ready follows Lura, so the talk
            // pauses until she arrives.
            if (Lura.transform.position.x < 20 && enabled)
            {
                LuraAnim.Play("LuraRun");
                Lura.transform.position += Vector3.right * Time.deltaTime * luraScript.runSpeed;
                ready = false;
            } else if (enabled) {
                LuraAnim.Play("LuraIdle");
                ready = true;
            }
            if (Lloyd.transform.position.x < 20 && enabled)
            {
                LloydAnim.Play("LloydRun");
                Lloyd.transform.position += Vector3.right * Time.deltaTime * lloydScript.runSpeed;
            } else if (enabled) {
                LloydAnim.Play("LloydIdle");
            }
        }

        // Anosova Amusement Park Scene
        if (GameVariables.scene == 4f)
        {
            switch(GameVariables.line)
            {
            case 1:
                chaID = 1;
                break;
            case 2:
                chaID = 0;
                break;
            case 4:
                chaID = 1;
                break;
            case 6:
                chaID = 1;
                LuraAnim.Play("LuraIdle");
                break;
            case 7:
                chaID = 0;
                HorizontalTriggerPoint = 44.132f;
                VerticalTriggerPoint = -0.204f;
                break;
            case 8:
                GameVariables.scene = 4.5f;
                break;
            }
		switch (GameVariables.language) {
			case 0:
				// Play Lura Anos Amusement Voice Line
				if (GameVariables.line == 1 && currentVoice.clip == null) {
					currentVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s401");
					currentVoice.Play();
				}
				break;
		}
            // Lura runs to x 31 while the dialogue is open. After she arrives, ready is restored
            // only on lines below 5.
            if (Lura.transform.position.x < 31 && enabled)
            {
                LuraAnim.Play("LuraRun");
                Lura.transform.position += Vector3.right * Time.deltaTime * luraScript.runSpeed;
                ready = false;
            } else if (GameVariables.line < 5) {
                LuraAnim.Play("LuraIdle");
                ready = true;
            }
            // Lloyd runs until he is 0.55 past Lura's x, then idles with his sprite flipped.
            if (Lloyd.transform.position.x < Lura.transform.position.x + 0.55 && enabled)
            {
                LloydAnim.Play("LloydRun");
                Lloyd.transform.position += Vector3.right * Time.deltaTime * lloydScript.runSpeed;
            } else if (enabled) {
                LloydAnim.Play("LloydIdle");
                LloydSprite.flipX = true;
            }
        }

        // Anosova Amusement Park Chase Part 2
        if (GameVariables.scene == 5f)
        {
            switch (GameVariables.line)
            {
            case 1:
                chaID = 0;
                break;
            case 2:
                chaID = 1;
                break;
            case 4:
                LuraAnim.Play("LuraAngry");
                break;
            case 7:
                LuraAnim.Play("LuraPunch");
                break;
            case 8:
                LuraAnim.Play("LuraAngry");
                break;
            case 9:
                chaID = 0;
                break;
            case 11:
                chaID = -1;
                LloydSprite.flipX = true;
                LuraSprite.flipX = true;
                break;
            case 13:
                chaID = 11;
                LloydAnim.Play("LloydIdle");
                ready = true;
                break;
            case 14:
                chaID = 1;
                break;
            case 15:
                chaID = 11;
                break;
            case 17:
                chaID = 0;
                break;
            case 18:
                chaID = 11;
                break;
            case 20:
                chaID = 0;
                break;
            case 21:
                chaID = 11;
                break;
            case 23:
                chaID = 1;
                break;
            }
            // Start of Anosova Amusement Voice
		switch (GameVariables.language) {
			case 0:
				if (GameVariables.line == 1 && currentVoice.clip == null) {
					currentVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s208");
					currentVoice.Play();
				}

				// Anosova Monologue After Lift
				if (GameVariables.line == 13 && currentVoice.clip == null) {
					currentVoice.clip = Resources.Load<AudioClip>("ENVO/anosova_s106");
					currentVoice.Play();
				}
				break;
			}
            if ( GameVariables.line ==1)
            {
                if ( lloydScript.isGrounded) // Making sure Lloyd does not slide
                {
                    LloydAnim.Play("LloydIdle");
                }
                if ( luraScript.isGrounded) // Making sure Lura does not slide
                {
                    LuraAnim.Play("LuraIdle");
                }
            }
            // Lura Runs through Ocean
            if (GameVariables.line == 2 && Lura.transform.position.x < 44.77)
            {
                if (luraScript.isGrounded)
                {
                    LuraAnim.Play("LuraRun");
                }
                Lura.transform.position += Vector3.right * Time.deltaTime * luraScript.runSpeed;
                ready = false;
            } else if (GameVariables.line > 1 && GameVariables.line < 4) {
                LuraAnim.Play("LuraIdle");
                ready = true;
            }

            // Lloyd Jumps up Eleanas Territory
            if (GameVariables.line == 12)
            {
                // Teleport Lloyd to right after lura stops
                if (ready)
                {
                    CharacterOne.transform.position = new Vector3(HorizontalTriggerPoint, VerticalTriggerPoint, 0);
                }

                // Lloyd starts to walk after the jump to Eleana
                if (Lloyd.transform.position.x < 44.5)
                {
                    // Lloyd hops toward x 44.5. When grounded he gets an upward speed equal to
                    // jumpHeight, and while airborne he moves right at runSpeed. Landing at or
                    // past 44.5 moves the line to 13, whose case restores ready.
                    ready = false;
                    if (!lloydScript.isGrounded)
                    {
                        Lloyd.transform.position += Vector3.right*Time.deltaTime * lloydScript.runSpeed;
                    }
                    else
                    {
                        Lloydrb2d.velocity = new Vector3(0f,lloydScript.jumpHeight,0f);
                    }
                }
                // Lloyd finishes run up Eleanas territory and the cutscene is over
                else if (lloydScript.isGrounded)
                {
                    GameVariables.line = 13;
                }

            }

            // Turns Eleana Nemesis Back on after Lloyd Finishes
            if (GameVariables.line == 25 && CharacterOne != null)
            {
                AnosovaAI cScript = CharacterOne.GetComponent<AnosovaAI>();
                cScript.ready = true;
            }
        }
        // Anosova Forest Stage
        if (GameVariables.scene == 6f)
        {
            SpriteRenderer cOneSprite = CharacterOne.GetComponent<SpriteRenderer>();
            switch (GameVariables.line)
            {
            case 1:
                chaID = 0;
                break;
            case 2:
                chaID = 1;
                break;
            case 4:
                chaID = 0;
                break;
            case 5:
                chaID = 2;
                break;
            case 6:
                chaID = 1;
                cOneSprite.enabled = true;
                break;
            case 7:
                chaID = 2;
                break;
            case 8:
                chaID = 1;
                break;
            case 9:
                chaID = 2;
                break;
            case 11:
                chaID = 0;
                break;
            case 12:
                chaID = 2;
                break;
            case 22:
                cOneSprite.enabled = false;
                chaID = 1;
                ready = false;
                break;
            case 24:
                chaID = 0;
                break;
            case 25:
                GameVariables.ForestTempleCleared = true;
                Initiate.Fade("LevelClearScreen", Color.black, 2f);
                break;
            }
		switch (GameVariables.language) {
			case 0:
				// Start of Anos Forest Temple Voice
				if (GameVariables.line == 1 && currentVoice.clip == null) {
					currentVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s212");
					currentVoice.Play();
				}
				break;
		}
            // Lloyd and Lura Run to each other
            if (GameVariables.line > 0 && GameVariables.line < 6)
            {
                // Lloyd does not pass Lura
                if (Lloyd.transform.position.x > 14.57f)
                {
                    if (lloydScript.isGrounded)
                    {
                        LloydAnim.Play("LloydRun");
                    }
                    Lloyd.transform.position += Vector3.left*Time.deltaTime*lloydScript.runSpeed;
                    LloydSprite.flipX = true;
                } 
                // Lloyd does not overextend to Lura
                else if (Lloyd.transform.position.x < 14.56f)
                {
                    if (lloydScript.isGrounded)
                    {
                        LloydAnim.Play("LloydRun");
                    }
                    Lloyd.transform.position += Vector3.right*Time.deltaTime*lloydScript.runSpeed;
                    LloydSprite.flipX = false;
                }
                // Only called when Lloyd steps in the exact middle of Lura
                else if (lloydScript.isGrounded)
                {
                    LloydAnim.Play("LloydIdle");
                }

                // Lura does not overextend self
                if (Lura.transform.position.x < 15.424)
                {
                    // Lura runs right on the ground toward x 15.424. If she leaves the ground
                    // first with action 0, she is set to action 3 with a dash animation. At or
                    // past 15.424, her action is reset to 0.
                    if (luraScript.isGrounded)
                    {
                        LuraAnim.Play("LuraRun");
                        Lura.transform.position += Vector3.right*Time.deltaTime*luraScript.runSpeed;
                    } 
                    //Lura dashs into Lloyd to continue the cutscene
                    else if (luraScript.action == 0)
                    {
                        LuraSprite.flipX = false;
                        luraScript.action = 3;
                        LuraAnim.Play("LuraDash");
                    }
                } 
                // After Lura collides with Lloyd the run is over and she goes to idle - Dialogue resumes
                else
                {
                    luraScript.action = 0;
                    if (luraScript.isGrounded)
                    {
                        LuraAnim.Play("LuraIdle");
                    }
                }
            }

            // Lura and Lloyd Face Each Other while Camera Turns 180 degrees
            if (GameVariables.line == 6)
            {
                LuraSprite.flipX = true;
                LloydSprite.flipX = false;
            }

            // Lura Runs back to hear some announcements
            if (GameVariables.line == 22)
            {
                if (Lura.transform.position.x > 14.98f)
                {
                    Lura.transform.position += Vector3.left*Time.deltaTime*luraScript.runSpeed;
                    LuraAnim.Play("LuraRun");
                } else {
                    ready = true;
                    LuraAnim.Play("LuraIdle");
                }
            }
        }
        // Anosova Vs. Octavius Stage
        if (GameVariables.scene == 6.5f)
        {
            switch (GameVariables.line)
            {
            case 0:
                GameVariables.line = 1;
                break;
            case 1:
                chaID = 1;
                break;
            case 2:
                chaID = 4;
                break;
            case 3:
                chaID = 0;
                break;
            case 4:
                chaID = 4;
                break;
            case 5:
                chaID = 1;
                break;
            case 6:
                Initiate.Fade("University", Color.black, 2f);
                break;
            }
		switch (GameVariables.language) {
			case 0:
				if (GameVariables.line == 1 && currentVoice.clip == null) {
					currentVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s307");
					currentVoice.Play();
				}
				break;
		}
        }
        // Pre Lost Capital Simulation Scene
        if (GameVariables.scene == 7f)
        {
            switch (GameVariables.line)
            {
            case 1:
                chaID = 4;
                LloydAnim.Play("LloydIdle");
                LuraAnim.Play("LuraIdle");
                break;
            case 2:
                chaID = 1;
                break;
            case 3:
                chaID = 4;
                break;
            case 4:
                chaID = 0;
                break;
            case 5:
                chaID = 4;
                break;
            case 8:
                HorizontalTriggerPoint = 9f; // Move trigger from opening dialogue
                break;
            case 9:
                chaID = -1;
                EndLine = 18;
                break;
            case 10:
                chaID = 3; //Start of Ending Cutscene
                lloydScript.hp = 4f;
                luraScript.hp = 4f;
                LloydAnim.Play("LloydIdle");
                LuraAnim.Play("LuraIdle");
                break;
            case 11:
                chaID = 1;
                LloydAnim.Play("LloydIdle");
                LuraAnim.Play("LuraIdle");
                break;
            case 12:
                chaID = 0;
                break;
            case 13:
                chaID = 3;
                break;
            case 14:
                chaID = 0;
                break;
            case 15:
                chaID = 3;
                break;
            case 16:
                chaID = 0;
                break;
            case 17:
                chaID = 1;
                break;
            case 19:
                chaID = 0;
                break;
            case 20:
                chaID = 1;
                HorizontalTriggerPoint = 12f; // Movecamera for Castle reveal
                break;
            case 21:
                chaID = -1;
                break;
            }
            Machine.transform.position += Vector3.up *Time.deltaTime*6; // Lloyd Rise

            // Abigail escapes
            if(GameVariables.line == 17 && CharacterTwo != null)
            {
                Machine.transform.position = CharacterTwo.transform.position;
                Destroy (CharacterTwo);
            }

            // Noel Runs Away
            if(GameVariables.line > 7 && CharacterOne != null)
            {
                if (CharacterOne.transform.position.x > -0.66f)
                {
                    chaOneAnim.Play("AbigailWalk");
                    chaOneSprite.flipX = false;
                    CharacterOne.transform.position += Vector3.left * Time.deltaTime *1f;
                } else {
                    Destroy (CharacterOne);
                }
            }
		switch (GameVariables.language) {
			case 0:
				if (GameVariables.line ==1 && currentVoice.clip == null) {
					currentVoice.clip = Resources.Load<AudioClip>("ENVO/abigail_s111");
					currentVoice.Play();
				}
				if(GameVariables.line == 10 && currentVoice.clip == null ) {
					currentVoice.clip = Resources.Load<AudioClip>("ENVO/noel_s205");
					currentVoice.Play();
				}
				if(GameVariables.line == 19 && currentVoice.clip == null) {
					currentVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s221");
					currentVoice.Play();
				}
			break;
		}
            // Abigail Looks Around after she is gone
            if(GameVariables.line > 15 && CharacterTwo != null)
            {
                chaTwoAnim.Play("NoelBoundLook");
            }

            // Skip Ending Cutscene
            if (!CharacterFive && GameVariables.line < 19)
            {
                GameVariables.line = 19;
                EndLine = 21;
                CutsceneStart ();
                HorizontalTriggerPoint = 13.866f;
            }

        }
        // Octavius Vs. Anosova Stage
        if (GameVariables.scene == 8f)
        {
            // Cases 1 and 4 clear ready. The movement blocks below set it again once each actor is
            // in place.
            switch(GameVariables.line)
            {
            case 1:
                chaID = 0;
                ready = false;
                break;
            case 2:
                chaID = 1;
                break;
            case 3:
                chaID = 10;
                break;
            case 4:
                chaID = -1;
                ready = false;
                break;
            case 5:
                chaID = 10;
                break;
            case 6:
                chaID = 1;
                break;
            case 7:
                chaID = 10;
                break;
            case 8:
                chaID = 1;
                luraScript.charge = 30f;
                break;
            case 9:
                chaID = 10;
                break;
            case 10:
                chaID = 1;
                break;
            case 12:
                chaID = 0;
                break;
            case 13:
                GameVariables.HostagesRescued = true;
                Initiate.Fade("ByzantiumCastle", Color.black, 2f);
                break;
            }

            // Lloyd Voice Line re: Kronos
            if (GameVariables.line == 1 && currentVoice.clip == null) {
                currentVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s222");
                currentVoice.Play();
            }
            // Running to Platform
            if (GameVariables.line < 3)
            {
                if (Lloyd.transform.position.x < 12f)
                {
                    Lloyd.transform.position += Vector3.right*Time.deltaTime*lloydScript.runSpeed;
                    LloydSprite.flipX = false;
                    if (lloydScript.isGrounded)
                    {
                        LloydAnim.Play("LloydRun");
                    }
                }
                else if (lloydScript.isGrounded)
                {
                    LloydAnim.Play("LloydIdle");
                }
                if (Lura.transform.position.x < 13.866f)
                {
                    Lura.transform.position += Vector3.right*Time.deltaTime*luraScript.runSpeed;
                    LuraSprite.flipX = false;
                    if (luraScript.isGrounded)
                    {
                        LuraAnim.Play("LuraRun");
                    }
                } else if (luraScript.isGrounded)
                {
                    LuraAnim.Play("LuraIdle");
                    ready = true;
                }
            }

            // Lloyd and Lura Face Kronos
            if (GameVariables.line == 3 && CharacterSix.transform.position.y > 2)
            {
                CharacterSix.transform.position = new Vector3(13.058f, 1.192f, 0f);
                chaSixAnim.Play("KronosDownStab");
            } else if (GameVariables.line == 3 && CharacterSix.transform.position.y <1)
            {
                chaSixAnim.Play("KronosIdle");
                ready = true;
            }

            // Kronos should walk and blocke lura from moving forward
            if (GameVariables.line == 4 && CharacterSix.transform.position.x < Lura.transform.position.x - 0.25f)
            {
                CharacterSix.transform.position += Vector3.right * Time.deltaTime * 1f;
                chaSixAnim.Play("KronosWalk");
            }
            else if (GameVariables.line == 4)
            {
                chaSixAnim.Play("KronosIdle");
                LuraSprite.flipX = true;
                GameVariables.line = 5;
                ready = true;
            }

            // After the second line for the Second half
            if (GameVariables.line == 10 && CharacterSix != null)
            {
                luraScript.charge = 0;//Make sure at full charge
                LuraAnim.Play("LuraPunch");
                Machine.transform.position = CharacterSix.transform.position;
                Destroy (CharacterSix);
                ready = false;
            } else if (GameVariables.line == 10)
            {
                // The machine rises while Lloyd runs up to 0.3 left of Lura. Within 0.75 of her
                // she plays the angry animation, and input resumes when he stops.
                Machine.transform.position += Vector3.up*Time.deltaTime*6; // Kronos Rise
                if (Lloyd.transform.position.x < Lura.transform.position.x - 0.3f)
                {
                    Lloyd.transform.position += Vector3.right*Time.deltaTime*lloydScript.runSpeed;
                    LloydAnim.Play("LloydRun");
                    if (Lloyd.transform.position.x > (Lura.transform.position.x - 0.75f))
                    {
                        LuraAnim.Play("LuraAngry"); // Lura shields Lloyd from view
                    }
                } else {
                    LloydAnim.Play("LloydIdle");
                    ready = true;
                }
            }
        }
        if (GameVariables.scene == 9f) { // Setup Neptune University Ending Cutscene
            switch(GameVariables.line)
            {
            case 0:
                GameVariables.line = 1;
                break;
            case 1:
                chaID = 4;
                break;
            case 2:
                chaID = 0;
                break;
            case 3:
                chaID = 1;
                break;
            case 5:
                chaID = 0;
                break;
            case 6:
                chaID = 1;
                break;
            case 8:
                chaID = 0;
                break;
            case 9:
                chaID = 1;
                break;
            case 10:
                chaID = 4;
                break;
            case 11:
                chaID = 0;
                break;
            case 12:
                chaID = 1;
                break;
            case 13:
                chaID = 0;
                break;
            case 15:
                chaID = 4;
                break;
            case 16:
                chaID = 1;
                break;
            case 18:
                GameVariables.line = EndLine;
                break;
            }
		switch (GameVariables.language) {
			case 0:
			// Start of Abigail Ending
			if (GameVariables.line ==1 && currentVoice.clip == null) {
				currentVoice.clip = Resources.Load<AudioClip>("ENVO/abigail_s120");
				currentVoice.Play();
			}
			if(GameVariables.line ==11 && currentVoice.clip == null) {
				currentVoice.clip = Resources.Load<AudioClip>("ENVO/abigail_s117");
				currentVoice.Play();
			}
			break;
		}
        }
        // Setup Neptune and Gaia Universe Ending Cutscene
        if (GameVariables.scene == 10f) {
            switch(GameVariables.line)
            {
            case 0:
                GameVariables.line = 1;
                break;
            case 1:
                chaID = 4;
                break;
            case 2:
                chaID = 0;
                break;
            case 4:
                chaID = 1;
                break;
            case 5:
                chaID = 3;
                break;
            case 6:
                chaID = 0;
                break;
            case 7:
                chaID = 3;
                break;
            case 8:
                chaID = 0;
                break;
            case 9:
                chaID = 3;
                break;
            case 11:
                chaID = 0;
                break;
            case 12:
                chaID = 7;
                break;
            case 13:
                chaID = 1;
                break;
            case 15:
                chaID = 8;
                break;
            case 17:
                chaID = 6;
                break;
            case 19:
                chaID = 1;
                break;
            case 20:
                chaID = 6;
                break;
            case 21:
                chaID = 1;
                break;
            case 23:
                Initiate.Fade("Gymnasium1", Color.black, 2f);
                break;
            }
            if (enabled) {
                LloydAnim.Play("LloydIdle");
                LuraAnim.Play("LuraIdle");
            }
		switch (GameVariables.language) {
			case 0:
			// Start of Abigail Ending
			if (GameVariables.line ==1 && currentVoice.clip == null) {
				currentVoice.clip = Resources.Load<AudioClip>("ENVO/abigail_s120");
				currentVoice.Play();
			}
			if(GameVariables.line ==11 && currentVoice.clip == null) {
				currentVoice.clip = null;
				currentVoice.Play();
			}
			break;
		}
        }

        // Setup Vulcan and Gaia Universe Ending Cutscene
        if (GameVariables.scene == 10.5f) {
            switch(GameVariables.line)
            {
            case 10:
                chaID = 0;
                break;
            case 11:
                chaID = 1;
                break;
            case 12:
                chaID = 0;
                break;
            case 13:
                chaID = 1;
                break;
            case 14:
                chaID = 0;
                break;
            case 15:
                chaID = 1;
                break;
            case 17:
                Initiate.Fade("WarRecords1", Color.black, 2f);
                break;
            }
            if (enabled) {
                LloydAnim.Play("LloydIdle");
                LuraAnim.Play("LuraIdle");
            }
        }

        // Setup Neptune Universe Ending Cutscene
        if (GameVariables.scene == 12f) {
            // CharacterSix is removed on the first frame of scene 12.
            if (CharacterSix != null) {
                Destroy (CharacterSix);
            }
            switch(GameVariables.line)
            {
            case 0:
                GameVariables.line = 1;
                break;
            case 1:
                chaID = 0;
                break;
            case 2:
                chaID = 1;
                break;
            case 3:
                chaID = 0;
                break;
            case 4:
                chaID = 1;
                break;
            case 5:
                chaID = 6;
                chaOneSprite.enabled = true;
                break;
            case 6:
                chaID = 0;
                break;
            case 7:
                chaID = 6;
                break;
            case 10:
                chaID = 0;
                break;
            case 11:
                chaID = 1;
                break;
            }

            if (GameVariables.stageNum == 0) { // End of Game Cutscene
                if (Lloyd.transform.position.x < -4.65f && Lura.transform.position.x < -4.65f)
                {
                    Initiate.Fade("Moon", Color.black, 2f);
                }
            }
            else if (CharacterOne != null && GameVariables.line == 12) { // Lloyd Universe Cutscene
                Destroy (CharacterOne);
            }
        }

        // Setup Captive Gaia Universe Ending Cutscene
        if (GameVariables.scene == 13f) {
            // Both components are fetched every frame, so CharacterOne and CharacterTwo must carry
            // them throughout scene 13. HostagesRescued and Lloyd's owner 2 are rewritten on every
            // frame as well.
            OctaviusController octaviusScript = CharacterOne.GetComponent<OctaviusController>();
            ScholzAI sScript = CharacterTwo.GetComponent<ScholzAI>();
            GameVariables.HostagesRescued = true;
            switch(GameVariables.line)
            {
            case 0:
                GameVariables.line = 1;
                break;
            case 1:
                chaID = 0;
                break;
            case 2:
                chaID = 9;
                break;
            case 4:
                chaID = 0;
                break;
            case 5:
                chaID = 1;
                break;
            case 6:
                chaID = 9;
                break;
            case 7:
                chaID = 0;
                break;
            case 8:
                chaID = 9;
                LuraAnim.Play("LuraAngry");
                luraScript.charge = 30f;
                break;
            case 9:
                chaID = 1;
                break;
            case 10:
                chaID = 9;
                break;
            case 12:
                chaID = -1;
                ready = false;
                break;
            case 13:
                chaID = 9;
                luraScript.hp = 1f;
                luraScript.owner = 2;
                break;
            case 14:
                chaID = -1;
                break;
            case 15:
                chaID = 9;
                break;
            case 18:
                chaID = -1;
                break;
            case 19:
                chaID = 0;
                break;
            case 20:
                chaID = 1;
                break;
            case 21:
                chaID = -1;
                ready = false;
                break;
            case 22:
                chaID = 2;
                ready = true;
                break;
            case 23:
                Initiate.Fade("ByzantiumCastle", Color.black, 2f);
                break;
            }
            lloydScript.owner = 2;
		switch (GameVariables.language) {
			case 0:
			if (GameVariables.line ==1 && currentVoice.clip == null) {
				currentVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s307");
				currentVoice.Play();
			}
			if(GameVariables.line ==13 && currentVoice.clip == null) {
				currentVoice.clip = Resources.Load<AudioClip>("ENVO/scholz_s107");
				currentVoice.Play();
			}
			if(GameVariables.line ==22 && currentVoice.clip == null) {
				currentVoice.clip = Resources.Load<AudioClip>("ENVO/octavius_s218");
				currentVoice.Play();
			}
			break;
		}

            // Teleport Kronos Machinery and Octavius
            if (GameVariables.line == 3)
            {
                CharacterTwo.transform.position = new Vector3(0.599f, -0.3534626f, 0);
            }
            // Lura angrily knocking down octavius
            if (GameVariables.line > 12)
            {
                // Lura does weak sucker punch to octavius
                LuraAnim.Play("LuraDown2");
            }

            if (GameVariables.line ==12)
            {
                if (luraScript.mp > 0f && luraScript.action == 0f)
                {
                    luraScript.FireBlast();
                }
                if (luraScript.hp > 0f)
                {
                    CharacterTwo.transform.position += Vector3.left*Time.deltaTime * 1f;
                    if (Lloyd.transform.position.x > Lura.transform.position.x - 0.1f && lloydScript.action == 0) {
                        Lloyd.transform.position += Vector3.right*Time.deltaTime*lloydScript.runSpeed;
                        LloydAnim.Play("LloydRun");
                    }
                    else if (lloydScript.action == 0) {
                        LloydAnim.Play("LloydIdle");
                    }
                    if (CharacterTwo.transform.position.x > Lloyd.transform.position.x + 0.1f)
                    {
                        chaTwoAnim.Play("ScholzWalk");
                    } else {
                        luraScript.charge = 0f;
                    }
                } else if (luraScript.action == -2)
                {
                    // When Lura's action is −2, the pearl breaks, the camera follows CharacterFour
                    // and CharacterThree rises to y 0.12159. After that, CharacterOne reappears,
                    // the line moves to 13 and input resumes.
                    LloydAnim.Play("LloydIdle");
                    chaTwoAnim.Play("ScholzIdle");
                    chaFourAnim.Play("CosmicPearlBreak");
                    cameraScript.Lloyd = CharacterFour;
                    cameraScript.Lura = null;
                    if (CharacterThree.transform.position.y < 0.12159f)
                    {
                        CharacterThree.transform.position += Vector3.up*Time.deltaTime*3;
                    } else {
                        CharacterOne.transform.position = new Vector3 (1.449f, -0.484f, 0);
                        chaOneSprite.enabled = true;
                        chaOneSprite.flipX = true;
                        chaTwoSprite.flipX = false;
                        GameVariables.line = 13;
                        ready = true;
                        cameraScript.Lloyd = CharacterOne;
                        cameraScript.Lura = CharacterTwo;
                    }
                }
            }

            // Lloyd Rises out of machine
            if (GameVariables.line >= 18)
            {
                CharacterThree.transform.position += Vector3.up*Time.deltaTime*3;
                chaOneSprite.color = Color.white;
            }

            // Undo Gymnasium Stage (?)
            if (GameVariables.line == 21)
            {
                if (!sScript.ready)
                {
                    cameraScript.Lura = null;
                    sScript.ready = true; //removes player control
                    octaviusScript.owner = 0; // Releases Controls to player
                    enabled = false;
                    hudScript.HUDEnabled = true;
                    hudScript.Lloyd = null;
                    hudScript.Lura = null;
                    hudScript.Octavius = GameObject.Find ("Octavius");
                } else if (sScript.hp < 1)
                {
                    GameVariables.line = 22;
                }
            }
            if (GameVariables.line == 22)
            {
                sScript.ready = false;
                chaTwoAnim.Play("ScholzIdle");
                chaOneSprite.flipX = true;
                octaviusScript.owner = 2; //taks controls again back to player
                enabled = true;
                ready = true;
                hudScript.HUDEnabled = false;
            }
        }
        // Prepare Rilassare for Violet Clear Ending
        if (GameVariables.scene == 14f) {
            switch(GameVariables.line)
            {
            case 1:
                chaID = 0;
                break;
            case 2:
                chaID = 6;
                break;
            case 3:
                chaID = 3;
                break;
            case 4:
                chaID = 0;
                break;
            case 5:
                chaID = -1;
                break;
            case 6:
                chaID = 0;
                break;
            case 7:
                chaID = 6;
                break;
            case 8:
                chaID = 4;
                break;
            case 9:
                chaID = 3;
                break;
            case 10:
                chaID = -1;
                break;
            case 11:
                chaID = 0;
                break;
            case 12:
                chaID = 8;
                break;
            case 13:
                Initiate.Fade("FinalStage1", Color.black, 2f);
                break;
            }
		switch (GameVariables.language) {
			case 0:
			if (GameVariables.line == 1 && currentVoice.clip == null ) {
				currentVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s311");
				currentVoice.Play();
			}
			break;
		}
        }

        // Independent of scene: on stage 10, this fades to the next final stage while Lloyd stands
        // between x 8.18 and 9, below y 0.5.
        if (GameVariables.stageNum == 10 && Lloyd.transform.position.x > 8.18f && Lloyd.transform.position.x < 9.0f && Lloyd.transform.position.y < 0.5f)
        {
            Initiate.Fade("FinalStage2", Color.black, 2f);
        }
        // Prepare Kronos for Final Stage
        if (GameVariables.scene == 15f) {
            switch (GameVariables.line)
            {
            case 0:
                GameVariables.line = 1;
                ready = true;
                chaID = -1;
                break;
            }
            if (GameVariables.line < 3) {
                luraScript.action = -2f;
                LuraAnim.Play("LuraDown2");
            } else if (luraScript.action < 0 && enabled) {
                luraScript.action = -2f;
                LuraAnim.Play("LuraRecover");
            }

            // Leaves for the next final stage once CharacterOne is destroyed or unset.
            if (CharacterOne == null)
            {
                Initiate.Fade("FinalStage3", Color.black, 2f);
            }
        }
        // Kronos Captive Gaia Vs. Violet Stage
        if (GameVariables.scene == 16f) {
            // CharacterOne must carry a KronosAI throughout scene 16.
            KronosAI kScript = CharacterOne.GetComponent<KronosAI>();
            switch(GameVariables.line)
            {
            case 1:
                lloydScript.owner = 2;
                LloydAnim.Play("LloydIdle");
                chaTwoSprite.enabled = false;
                chaThreeSprite.enabled = false;
                chaFourSprite.enabled = false;
                chaFiveSprite.enabled = false;
                break;
            case 2:
                chaID = 10;
                break;
            case 3:
                chaID = 0;
                break;
            case 5:
                ready = false;
                enabled = false;
                break;
            case 6:
                ready = true;
                enabled = true;
                chaID = 1;
                break;
            case 7:
                lloydScript.hp = lloydScript.hpMax;
                chaID = 0;
                break;
            case 8:
                chaID = 1;
                break;
            case 10:
                chaID = 0;
                break;
            case 11:
                ready = false;
                enabled = false;
                break;
            case 12:
                ready = true;
                enabled = true;
                chaID = 10;
                lloydScript.hp = lloydScript.hpMax;
                luraScript.hp = luraScript.hpMax;
                break;
            case 14:
                chaID = 0;
                break;
            case 15:
                chaID = -1;
                break;
            case 16:
                chaID = 1;
                break;
            case 17:
                chaID = -1;
                break;
            case 18:
                chaID = 0;
                break;
            case 19:
                chaID = 1;
                break;
            case 20:
                chaID = 0;
                break;
            case 21:
                Initiate.Fade("MovieScreen2", Color.black, 2f);
                break;
            }
		switch (GameVariables.language) {
			case 0:
			if (GameVariables.line == 1 && currentVoice.clip == null) {
				currentVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s315");
				currentVoice.Play();
			}
			if ( GameVariables.line == 6 && currentVoice.clip == null) {
				currentVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s420");
				currentVoice.Play();
			}
			if ( GameVariables.line == 12 && currentVoice.clip == null) {
				currentVoice.clip = Resources.Load<AudioClip>("ENVO/kronos_s112");
				currentVoice.Play();
			}
			if ( GameVariables.line == 16 && currentVoice.clip == null) {
				currentVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s424");
				currentVoice.Play();
			}
			if ( GameVariables.line == 14 && currentVoice.clip == null) {
				currentVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s320");
				currentVoice.Play();
			}
			if ( GameVariables.line == 18 && currentVoice.clip == null) {
				currentVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s321");
				currentVoice.Play();
			}
			break;
		}
            //Kronos faces Lloyd
            if (GameVariables.line == 2 && !chaOneSprite.flipX) {
                chaOneSprite.flipX = true; // Turned around to fight
                chaOneAnim.Play("KronosIdle2");
            }
            // Kronos Surrender
            if(GameVariables.line == 5){
                if (lloydScript.hp > 2 && kScript.hp > 20)
                {
                    kScript.ready = true;
                    if (lloydScript.owner == 2)
                    {
                        lloydScript.owner = 0;
                    }
                    hudScript.HUDEnabled = true;
                } else {
                    if (lloydScript.isGrounded && lloydScript.action == 0)
                    {
                        LloydAnim.Play("LloydIdle");
                    }
                    if (CharacterOne.transform.position.x < 2.6)
                    {
                        CharacterOne.GetComponent<Rigidbody2D>().velocity = new Vector3(3f,2.5f,0f);
                        chaOneSprite.flipX = false;
                        kScript.action = 1;
                        chaOneAnim.Play("KronosDownStab");
                    }
                    lloydScript.owner = 2;
                    kScript.ready = false;
                    kScript.action = 0;
                    hudScript.HUDEnabled = false;
                    chaOneAnim.Play("KronosIdle3");
                    // Lura Goes down to stand beside lloyd
                    if (Lura.transform.position.y > 1)
                    {
                        Lura.transform.position = new Vector3(0.4f, -0.38f, 0);
                    }

                    if (Lura.transform.position.x < 2.23f)
                    {
                        Lura.transform.position += Vector3.right*Time.deltaTime * luraScript.runSpeed;
                        LuraSprite.flipX = false;
                        if (luraScript.isGrounded)
                        {
                            LuraAnim.Play("LuraRun");
                        }
                    } else {
                        GameVariables.line = 6;
                        LuraAnim.Play("LuraIdle");
                    }
                }
            }
            // Lloyd Vs Kronos Captive Gaia
            if (GameVariables.line == 11)
            {
                if (kScript.hp > 0 && !kScript.ready)
                {
                    kScript.ready = true;
                    if (lloydScript.owner == 2)
                    {
                        lloydScript.owner = 0;
                        luraScript.owner = 1;
                    }
                    hudScript.HUDEnabled = true;
                } else if (kScript.hp < 1) {
                    GameVariables.line = 12;
                    kScript.ready = false;
                    hudScript.HUDEnabled = false;
                }
            }
            // Kronos loses and Lura angrily goes back to Lloyd's Side
            if (GameVariables.line == 12)
            {
                if (lloydScript.isGrounded && lloydScript.action == 0)
                {
                    LloydAnim.Play("LloydIdle");
                }
                if (Lura.transform.position.x > 2.75f)
                {
                    Lura.transform.position += Vector3.left*Time.deltaTime * luraScript.runSpeed;
                    LuraSprite.flipX = true;
                    if (luraScript.isGrounded)
                    {
                        LuraAnim.Play("LuraRun");
                    }
                } else {
                    LuraSprite.flipX = false;
                    if (luraScript.isGrounded && luraScript.action == 0)
                    {
                        LuraAnim.Play("LuraIdle");
                    }
                }
                // Taking Back Controls
                lloydScript.owner = 2;
                luraScript.owner = 2;

                // Kill Kronos
                kScript.hp = 0;
            }
            if (GameVariables.line == 13)
            {
                enabled = false;
                ready = false;
                hudScript.HUDEnabled = true;
                hudScript.Lura = null;
                lloydScript.Lura = null;
                if (CharacterOne.transform.position.x < 9.0f)
                {
                    CharacterOne.transform.position = new Vector3(9.01f, CharacterOne.transform.position.y, 0);
                    cameraScript.type = 1;
                    cameraScript.Lloyd = GameObject.Find ("Kronos");
                } else if (mCamera.transform.position.x >5 && mCamera.transform.position.x < 6 && Lura.transform.position.x < 4.364f)
                {
                    chaOneAnim.Play("KronosFinalShot");
                    chaOneSprite.flipX = true;
                    chaThreeSprite.enabled = true;
                }
                // The sprite widens by 0.08 per frame, not per second, until it reaches 4.98; then
                // Lura runs right. Once she is past x 4.364, Lloyd's owner returns to 0 and Kronos
                // is set to action 5.
                if (chaThreeSprite.enabled && chaThreeSprite.size.x < 4.98f)
                {
                    chaThreeSprite.size = new Vector2(chaThreeSprite.size.x + 0.08f, chaThreeSprite.size.y);
                    CharacterThree.transform.position += Vector3.left*Time.deltaTime*1.2f;
                } else if (chaThreeSprite.enabled && Lura.transform.position.x < 4.364f) {
                    if (lloydScript.isGrounded && lloydScript.action == 0)
                    {
                        LloydAnim.Play("LloydIdle");
                    }
                    Lura.transform.position += Vector3.right*Time.deltaTime*luraScript.runSpeed;
                    chaThreeSprite.enabled = true;
                    chaFiveSprite.enabled = true;
                    LuraSprite.flipX = false;
                    if (luraScript.isGrounded)
                    {
                        LuraAnim.Play("LuraRun");
                    }
                    cameraScript.Lloyd = GameObject.Find ("Lloyd");
                }

                if (Lura.transform.position.x > 4.364f) { // Kronos Final Attack
                    if (lloydScript.owner == 2) {
                        lloydScript.owner = 0;
                    }
                    LuraAnim.Play("LuraFullShot");
                    cameraScript.type = 0;
                    kScript.action = 5;
                    lloydScript.Lura = null;
                    chaTwoSprite.enabled = true;
                    chaFourSprite.enabled = true;
                }

                if(kScript.hp == -1 && Lloyd.transform.position.x > 6f)
                {
                    lloydScript.owner = 2;
                    GameVariables.line = 14;
                    enabled = true;
                    ready = true;
                    hudScript.HUDEnabled = false;
                    cameraScript.type = 0;
                }
            }
            // Scholz Runs After Kronos
            if (chaTwoSprite.enabled && chaTwoSprite.size.x < 4.98f)
            {
                // Runs on every frame of scene 16 once CharacterTwo's sprite is visible, widening
                // it by 0.08 per frame up to 4.98 while moving it right.
                chaTwoSprite.size = new Vector2(chaTwoSprite.size.x + 0.08f, chaTwoSprite.size.y);
                CharacterTwo.transform.position += Vector3.right*Time.deltaTime*1.2f;
            }
            // Moving to back up story to skip Scholz' walk off
            if (GameVariables.line == 14)
            {
                // Scholz runs more after Kronos to make sure he moves
                if (CharacterTwo.transform.position.x < 7.471f)
                {
                    CharacterTwo.transform.position += Vector3.right*Time.deltaTime*3.5f;
                }
                if (lloydScript.isGrounded && lloydScript.action == 0)
                {
                    LloydAnim.Play("LloydIdle");
                }
            }
            if (GameVariables.line == 15)
            {
                CharacterTwo.transform.position += Vector3.right*Time.deltaTime*3.5f;
                if (CharacterTwo.transform.position.x < 12.2f)
                {
                    ready = false;
                    chaOneAnim.Play("KronosDie");
                    CharacterOne.transform.position += Vector3.right*Time.deltaTime*1.0f;
                    chaThreeSprite.enabled = false;
                    chaFourSprite.enabled = false;
                    chaFiveSprite.enabled = false;
                } else if (CharacterTwo.transform.position.x > 15.75)
                {
                    cameraScript.Lloyd = null;
                    currentVoice.clip = null;
                    cameraScript.Lura = GameObject.Find ("Lura");
                    GameVariables.line = 16;
                    ready = true;
                }
            }
            // Setup Lura Fight
            if (GameVariables.line == 17)
            {
                if (luraScript.action == 0)
                {
                    enabled = false;
                    ready = false;
                    luraScript.hp = 0;
                    luraScript.action = -1;
                    LuraAnim.Play("LuraDown1");
                    CharacterTwo.transform.position += Vector3.right*Time.deltaTime*5;
                } else if (luraScript.action == -1) {
                    Lura.transform.position += Vector3.right*Time.deltaTime*luraScript.runSpeed;
                } else {
                    GameVariables.line = 18;
                    enabled = true;
                    ready = true;
                }
            }
            // Lloyd bounces off
            if (GameVariables.line == 18)
            {
                if (Lloyd.transform.position.x > 6.0f)
                {
                    Lloyd.transform.position = new Vector3(4.882f, 2.002f, 0);
                    lloydScript.owner = 2;
                }
                if (lloydScript.isGrounded)
                {
                    LloydAnim.Play("LloydIdle");
                }
            }
        }
        // Setup Gymanasium (Lura)
        if (GameVariables.scene == 20.1f)
        {
            // Lura must carry a GymnastLuraController in this scene. Case 7 hands play to the
            // player after the results line, and the lines from 8 onward decide between retrying
            // and leaving.
            GymnastLuraController lScript = Lura.GetComponent<GymnastLuraController>();
            switch(GameVariables.line)
            {
            case 0:
                hudScript.HUDEnabled = false;
                GameVariables.line = 1;
                break;
            case 1:
                chaID = -1;
                break;
            case 2:
                chaID = 1;
                break;
            case 3:
                chaID = -1;
                break;
            case 7:
                // Let Player Play Game and Talk after score is revealed (Results)
                hudScript.HUDEnabled = true;
                enabled = false;
                ready = false;
                break;
            case 8:
                hudScript.HUDEnabled = false;
                enabled = true;
                ready = true;
                lScript.owner = 2;
                break;
            case 9:
                Initiate.Fade("MapScreen", Color.black, 2f);
                ready = false;
                break;
            case 11:
                Initiate.Fade("Gymnasium2", Color.black, 2f);
                ready = false;
                break;
            }
            if (GameVariables.line == 7 && lScript.owner == 2)
            {
                lScript.owner = 0;
            }
            // Start of Gymnastics Dialogue
		switch (GameVariables.language) {
			case 0:
				if (GameVariables.line == 1 && currentVoice.clip == null) {
					currentVoice.clip = Resources.Load<AudioClip>("ENVO/coach_s101");
					currentVoice.Play();
				}
				if (GameVariables.line == 8 && currentVoice.clip == null) {
					currentVoice.clip = Resources.Load<AudioClip>("ENVO/coach_s106");
					currentVoice.Play();
				}
				if (GameVariables.line == 10 && currentVoice.clip == null) {
					currentVoice.clip = Resources.Load<AudioClip>("ENVO/coach_s107");
					currentVoice.Play();
				}
				break;
			}
            if (lScript.owner == 2)
            {
                if (lScript.isGrounded && lScript.action == 0)
                {
                    LuraAnim.Play("GymLuraIdle");
                } else if (lScript.action == 0) {
                    LuraAnim.Play("GymLuraFall");
                }
            }
            if (lScript.owner == 1 && Lura.transform.position.x < lScript.FinishLineX && GameVariables.line > 7)
            {
                hudScript.HUDEnabled = false;
                enabled = true;
                ready = true;
                GameVariables.line = 10;
            }
            if (Lura.transform.position.x > lScript.FinishLineX)
            {
                hudScript.HUDEnabled = false;
                enabled = true;
                ready = true;
                if (lScript.score < lScript.minimumScore)
                {
                    GameVariables.line = 8;
                } else {
                    GameVariables.line = 10;
                }
            }

        }
        // Setup Gymanasium (Guy)
        if (GameVariables.scene == 20.2f)
        {
            GymnastLuraController lScript = Lura.GetComponent<GymnastLuraController>();
            switch(GameVariables.line)
            {
            case 0:
                hudScript.HUDEnabled = false;
                GameVariables.line = 1;
                chaID = -1;
                break;
            case 4:
                chaID = 1;
                break;
            case 5:
                // Let Player Play Game and Talk after score is revealed (Results)
                hudScript.HUDEnabled = true;
                enabled = false;
                ready = false;
                chaID = -1;
                break;
            case 6:
                hudScript.HUDEnabled = false;
                enabled = true;
                ready = true;
                lScript.owner = 2;
                break;
            case 7:
                Initiate.Fade("Gymansium3", Color.black, 2f);
                ready = false;
                break;
            case 8:
                hudScript.HUDEnabled = false;
                enabled = true;
                ready = true;
                lScript.owner = 2;
                break;
            case 9:
                Initiate.Fade("MapScreen", Color.black, 2f);
                ready = false;
                break;
            }
            // Start of Gymnastics Dialogue
		switch (GameVariables.language) {
			case 0:
				if (GameVariables.line == 1 && currentVoice.clip == null) {
					currentVoice.clip = Resources.Load<AudioClip>("ENVO/guy_s103");
					currentVoice.Play();
				}
				if (GameVariables.line == 6 && currentVoice.clip == null) {
					currentVoice.clip = Resources.Load<AudioClip>("ENVO/guy_s106");
					currentVoice.Play();
				}
				if (GameVariables.line == 8 && currentVoice.clip == null) {
					currentVoice.clip = Resources.Load<AudioClip>("ENVO/guy_s107");
					currentVoice.Play();
				}
				break;
		}
            if (lScript.owner == 2)
            {
                if (lScript.isGrounded && lScript.action == 0)
                {
                    LuraAnim.Play("GymLuraIdle");
                } else if (lScript.action == 0) {
                    LuraAnim.Play("GymLuraFall");
                }
            }
            //Take over player controls after intro
            if (GameVariables.line == 5 && lScript.owner == 2)
            {
                lScript.owner = 0;
            }

            if (lScript.owner == 1 && Lura.transform.position.x < lScript.FinishLineX && GameVariables.line > 7)
            {
                hudScript.HUDEnabled = false;
                enabled = true;
                ready = true;
                GameVariables.line = 6;
            }
            if (Lura.transform.position.x > lScript.FinishLineX)
            {
                hudScript.HUDEnabled = false;
                enabled = true;
                ready = true;
                if (lScript.score < lScript.minimumScore)
                {
                    GameVariables.line = 8;
                } else {
                    GameVariables.line = 6;
                }
            }

        }

        // Setup Gymanasium (Girl)
        if (GameVariables.scene == 20.3f)
        {
            GymnastLuraController lScript = Lura.GetComponent<GymnastLuraController>();

            switch(GameVariables.line)
            {
            case 1:
                chaID = -1;
                break;
            case 4:
                chaID = 1;
                break;
            case 5:
                // Let Player Play Game and Talk after score is revealed (Results)
                hudScript.HUDEnabled = true;
                enabled = false;
                ready = false;
                chaID = -1;
                break;
            case 6:
                hudScript.HUDEnabled = false;
                enabled = true;
                ready = true;
                break;
            case 7:
                chaID = 6;
                break;
            case 8:
                chaID = 1;
                break;
            case 9:
                chaID = 6;
                break;
            case 10:
                chaID = 1;
                break;
            case 11:
                Initiate.Fade("MapScreen", Color.black, 2f);
                ready = false;
                break;
            // Start of Gymnastics Dialogue
            case 12:
                hudScript.HUDEnabled = false;
                enabled = true;
                ready = true;
                lScript.owner = 2;
                chaID = -1;
                break;
            case 13:
                chaID = 1;
                break;
            case 14:
                chaID = 6;
                break;
            case 16:
                chaID = 1;
                break;
            case 17:
                Initiate.Fade("MapScreen", Color.black, 2f);
                ready = false;
                break;
            }
            //Take over player controls after intro
            if (GameVariables.line == 5 && Lura.transform.position.y > 1 && lScript.owner == 2)
            {
                lScript.owner = 0;
            }

            if (lScript.owner == 2)
            {
                if (lScript.isGrounded && lScript.action == 0)
                {
                    LuraAnim.Play("GymLuraIdle");
                } else if (lScript.action == 0) {
                    LuraAnim.Play("GymLuraFall");
                }
            }

            if (lScript.owner != 0 && Lura.transform.position.x < lScript.FinishLineX && Lura.transform.position.y < -0.5f && GameVariables.line == 5)
            {
                hudScript.HUDEnabled = false;
                enabled = true;
                ready = true;
                GameVariables.line = 12;
            }

            if (Lura.transform.position.x > lScript.FinishLineX && lScript.owner == 0)
            {
                hudScript.HUDEnabled = false;
                enabled = true;
                ready = true;
                if (lScript.score < lScript.minimumScore)
                {
                    GameVariables.line = 12;
                } else {
                    GameVariables.line = 6;
                }
            }

            if ( GameVariables.line == 14 && Lura.transform.position.x < lScript.FinishLineX) {
                ready = false;
                enabled = false;
                Initiate.Fade("MapScreen", Color.black, 2f);
            }
        }

        // Gabriel Chase 1

        if (GameVariables.scene == 21.1f)
        {
            // CharacterOne must carry an OctaviusController here.
            OctaviusController octaviusScript = CharacterOne.GetComponent<OctaviusController>();
            switch(GameVariables.line)
            {
            case 1:
                chaID = -1;
                break;
            case 2:
                chaID = 2;
                break;
            case 3:
                chaID = -1;
                break;
            case 4:
                chaID = 2;
                break;
            case 6:
                chaID = -1;
                break;
            case 7:
                chaID = 2;
                break;
            case 9:
                chaID = -1;
                break;
            case 10:
                chaID = 2;
                break;
            case 11:
                Initiate.Fade("MapScreen", Color.black, 2f);
                break;
            }
		switch (GameVariables.language) {
			case 0:
				if (GameVariables.line ==1 && currentVoice.clip == null) {
					currentVoice.clip = Resources.Load<AudioClip>("ENVO/gabriel_s101");
					currentVoice.Play();
				}
				break;
		}

            // Start of Gabriel Ariel Gaia Forest
            if (CharacterOne.transform.position.x > 10.5f && CharacterOne.transform.position.y < 2f && GameVariables.line == 0)
            {
                chaOneSprite.flipX = false;
                cameraScript.Lura = GameObject.Find ("Gabriel");
                hudScript.HUDEnabled = false;
                octaviusScript.owner = 2;
                CharacterThree.transform.position += Vector3.up * Time.deltaTime * 5;
                if (CharacterThree.transform.position.y > 7.31f)
                {
                    GameVariables.line = 1;
                    enabled = true;
                    ready = true;
                } else if (CharacterThree.transform.position.y > 1.56f) {
                    chaTwoSprite.enabled = true;
                }
            }
        }

        // Gabriel Chase 2
        if (GameVariables.scene == 21f)
        {
            switch(GameVariables.line)
            {
            case 5:
                chaID = 1;
                break;
            case 6:
                Initiate.Fade("Stealth1", Color.black, 2f);
                break;
            default:
                chaID = -1;
                break;
            }
            if (enabled)
            {
                if (lloydScript.isGrounded)
                {
                    LloydAnim.Play("LloydIdle");
                }
                if (luraScript.isGrounded)
                {
                    LuraAnim.Play("LuraIdle");
                }
            }
		switch (GameVariables.language) {
			case 0:
				if (GameVariables.line ==1 && currentVoice.clip == null) {
					currentVoice.clip = Resources.Load<AudioClip>("ENVO/girl_s101");
					currentVoice.Play();
				}
				if (GameVariables.line ==3 && currentVoice.clip == null) {
					currentVoice.clip = Resources.Load<AudioClip>("ENVO/girl_s102");
					currentVoice.Play();
				}
				if (GameVariables.line ==7 && currentVoice.clip == null) {
					currentVoice.clip = Resources.Load<AudioClip>("ENVO/guy_s101");
					currentVoice.Play();
				}
				break;
		}
        }

        // Gabriel Chase 3
        if (GameVariables.scene == 21.2f)
        {
            switch(GameVariables.line)
            {
            case 0:
                chaID = -1;
                break;
            case 1:
                chaID = 1;
                break;
            case 2:
                Initiate.Fade ("NordaTown", Color.black, 2f);
                break;
            case 3:
                chaID = -1;
                break;
            case 5:
                chaID = 1;
                break;
            case 6:
                Initiate.Fade ("NordaTown", Color.black, 2f);
                break;
            }

            Machine.transform.position += Vector3.up*Time.deltaTime*6; // Lloyd Rise
		switch (GameVariables.language) {
			case 0:
				if (GameVariables.line ==1 && currentVoice.clip == null) {
					currentVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s511");
					currentVoice.Play();
				}
				if (GameVariables.line ==3 && currentVoice.clip == null) {
					currentVoice.clip = Resources.Load<AudioClip>("ENVO/gabriel_s105");
					currentVoice.Play();
				}
				break;
		}

            // Beginning
            if (GameVariables.line == 0)
            {	
                enabled = false;
                ready = false;
                if (CharacterOne.transform.position.x > 16 && Lloyd.transform.position.x < 16)
                {
                    GameVariables.line = 1;
                    Destroy (CharacterTwo);
                    enabled = true;
                    ready = true;
                } else if (Lloyd.transform.position.x > 16) {
                    GameVariables.line = 3;
                    enabled = true;
                    ready = true;
                }
            } else {
		switch (GameVariables.language) {
			case 0:
				if (GameVariables.line ==3 && currentVoice.clip == null) {
					currentVoice.clip = Resources.Load<AudioClip>("ENVO/gabriel_s105");
					currentVoice.Play();
				}
				break;
		}
                if (GameVariables.line >= 3 && CharacterOne != null) {
                    PosesseeAI posScript = CharacterOne.GetComponent<PosesseeAI>();
                    posScript.angle = 0;
                    CharacterOne.transform.position = new Vector3(16.25f, -3.137f, 0);
                }
                lloydScript.owner = 2;
                lloydScript.action = 0;
                if (lloydScript.isGrounded)
                {
                    LloydAnim.Play("LloydIdle");
                } else {
                    LloydAnim.Play("LloydFall2");
                }
                // During the talk the script holds Lloyd, hides the HUD and moves this component's
                // own GameObject left at 1 unit per second.
                hudScript.HUDEnabled = false;

                // Forward Movement
                transform.position += Vector3.left * Time.deltaTime * 1f;

                // End, Destroy Cyber Norda
                if (GameVariables.line ==5)
                {
                    if (CharacterOne != null)
                    {
                        Machine.transform.position = CharacterOne.transform.position;
                    }
                    Destroy (CharacterOne);
                    Destroy (CharacterTwo);
                }
	}
	}
    }
	// Display the dialogue when our game switches to 'on' mode
	void OnGUI () {
        	// Depth tells the engine to put the GUI above most of the other elements
        	if (enabled) {
            		GUI.depth = 10;
 
            		// Assigns the style to the GUI to dispay
            		GUI.skin.label = DiaStyle; // Replaces the style so can adjust
                	// GUIStyle is a class, so this change reaches GUI.skin.label, which now refers
                	// to DiaStyle.
                	DiaStyle.fontSize = 30;
 			// The box is drawn at eight times the texture's size; for example, a 60 × 10 texture
 			// fills 480 × 80 pixels from (75, 5).
 			GUI.Label(new Rect(75,5,textureToDisplay.width * 8,textureToDisplay.height * 8), textureToDisplay);
			
			// Determines which mug to put up
            		switch (chaID) {
            			case 0:
                			// Each cell is one sixth of the sheet wide and half of it high, using
                			// integer division, so a 600 × 200 sheet draws 100 × 100 at (0, 5).
                			// Texture coordinates start at the bottom left, so y 0.5 with height
                			// 0.5 selects the upper row, and x steps by about one sixth per id.
                			GUI.DrawTextureWithTexCoords ( new Rect( 0, 5, mugs.width / 6, mugs.height / 2 ), mugs,  new Rect( 0, 0.5f, 0.16f, 0.5f), true );
                			break;
            			case 1:
                			GUI.DrawTextureWithTexCoords ( new Rect( 0, 5, mugs.width / 6, mugs.height / 2 ), mugs,  new Rect( 0.166f, 0.5f, 0.16f, 0.5f), true );
                			break;
            			case 2:
                			GUI.DrawTextureWithTexCoords ( new Rect( 0, 5, mugs.width / 6, mugs.height / 2 ), mugs,  new Rect( 0.333f, 0.5f, 0.16f, 0.5f), true );
                			break;
            			case 3:
                			GUI.DrawTextureWithTexCoords ( new Rect( 0, 5, mugs.width / 6, mugs.height / 2 ), mugs,  new Rect( 0.5f, 0.5f, 0.16f, 0.5f), true );
                			break;
            			case 4:
                			GUI.DrawTextureWithTexCoords ( new Rect( 0, 5, mugs.width / 6, mugs.height / 2 ), mugs,  new Rect( 0.666f, 0.5f, 0.16f, 0.5f), true );
                			break;
            			case 5:
                			GUI.DrawTextureWithTexCoords ( new Rect( 0, 5, mugs.width / 6, mugs.height / 2 ), mugs,  new Rect( 0.833f, 0.5f, 0.16f, 0.5f), true );
                			break;
            			case 6:
                			// Ids 6 to 11 reuse the same column steps with y 0, the lower row; for
                			// example, chaID 8 picks column x 0.333 in that row.
                			GUI.DrawTextureWithTexCoords ( new Rect( 0, 5, mugs.width / 6, mugs.height / 2 ), mugs,  new Rect( 0, 0, 0.16f, 0.5f), true );
                			break;
            			case 7:
                			GUI.DrawTextureWithTexCoords ( new Rect( 0, 5, mugs.width / 6, mugs.height / 2 ), mugs,  new Rect( 0.166f, 0f, 0.16f, 0.5f), true );
                			break;
            			case 8:
                			GUI.DrawTextureWithTexCoords ( new Rect( 0, 5, mugs.width / 6, mugs.height / 2 ), mugs,  new Rect( 0.333f, 0f, 0.16f, 0.5f), true );
                			break;
            			case 9:
                			GUI.DrawTextureWithTexCoords ( new Rect( 0, 5, mugs.width / 6, mugs.height / 2 ), mugs,  new Rect( 0.5f, 0f, 0.16f, 0.5f), true );
                			break;
            			case 10:
                			GUI.DrawTextureWithTexCoords ( new Rect( 0, 5, mugs.width / 6, mugs.height / 2 ), mugs,  new Rect( 0.666f, 0f, 0.16f, 0.5f), true );
                			break;
            			case 11:
                			GUI.DrawTextureWithTexCoords ( new Rect( 0, 5, mugs.width / 6, mugs.height / 2 ), mugs,  new Rect( 0.833f, 0f, 0.16f, 0.5f), true );
                			break;
	            	}
            		// The text is drawn last so it sits over the box and portrait, in a 500 × 20
            		// area at (80, 10).
            		GUI.Label(new Rect(80,10,500,20), lineText);
        	}
	}
}
