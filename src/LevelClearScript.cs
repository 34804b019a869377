/*
 * Runs the mission-complete screen. During a 60-frame countdown it shows what was learned on the
 * current stage, then makes Lloyd and Lura perform the new moves once, each with a button
 * instruction. All the while the player can choose SAVE GAME or DON'T SAVE. On confirm it
 * optionally writes the GameVariables progress to the save file and then picks the next scene from
 * those flags. Update drives the countdown, demonstrations and input, and OnGUI draws the text and
 * cursor from the fields Update changes.
 */
using UnityEngine;

public class LevelClearScript : MonoBehaviour {

	public GameObject Lloyd;
	public GameObject Lura;
	
	/// <summary>
	/// Frames left before the moves are shown. It counts from 60 down to 0, and the demonstration
	/// runs on the frame it reads 0. It is then parked at -1 so the demonstration never repeats.
	/// </summary>
	public int timer = 60;
	/// <summary>
	/// TextOne to TextThree are the three label lines; during the countdown, stages without a case
	/// in Update keep these defaults, so stage 5 shows only Mission Complete!.
	/// </summary>
	public string TextOne = "Mission Complete!";
	public string TextTwo = "";
	public string TextThree = "";
	
	public string MenuOne = "SAVE GAME";
	public string MenuTwo = "DON'T SAVE";
	
	public GUIStyle style;
	
	public int priorStage;
	/// <summary>
	/// When true the cursor sits at SAVE GAME; pushing left sets it and pushing right clears it.
	/// </summary>
	public bool willSave;
	
	public Texture2D cursor;

	Dalrofen.DalrofenSerializer dalrofenSerializer;
	
	private LloydController lloydScript;
	private LuraController luraScript;
	
	private Animator lloydAnim;
	private Animator LuraAnim;
	
	private Rigidbody2D lloydRB2D;
	private Rigidbody2D luraRB2D;



	/// <summary>
	/// Caches the controller, animator and rigidbody of both characters; Update and the
	/// demonstrations use them every frame, so both objects need all three components.
	/// </summary>
	void Start () {
		dalrofenSerializer = new Dalrofen.DalrofenSerializer();
		luraRB2D = Lura.GetComponent<Rigidbody2D>();
		luraScript = Lura.GetComponent<LuraController>();
		LuraAnim = Lura.GetComponent<Animator>();
		
		lloydScript = Lloyd.GetComponent<LloydController>();
		lloydRB2D = Lloyd.GetComponent<Rigidbody2D>();
		lloydAnim = Lloyd.GetComponent<Animator>();
	}
	
	/// <summary>
	/// Writes each progress flag, every HP and MP upgrade flag, and MaxHP and MaxMP into a save
	/// file named SaveData, under the same keys TitleScreenScript.LoadGame reads back. Story
	/// position, stage number and language are not saved.
	/// </summary>
	void SaveGame(){
		Dalrofen.DalrofenFile dalrofenFile = dalrofenSerializer.CreateFile("SaveData");

		dalrofenFile.Save("LoadEnabled", GameVariables.LoadEnabled);
		dalrofenFile.Save("MusytariDefeated", GameVariables.MusytariDefeated);
		dalrofenFile.Save("ResearchIslandEscaped", GameVariables.ResearchIslandEscaped);
		dalrofenFile.Save("VulcanDefeated", GameVariables.VulcanDefeated);	
		dalrofenFile.Save("IceCapCleared", GameVariables.IceCapCleared);
		dalrofenFile.Save("NeptuneDefeated", GameVariables.NeptuneDefeated);
		dalrofenFile.Save("AmusementParkCleared", GameVariables.AmusementParkCleared);
		dalrofenFile.Save("ForestTempleCleared", GameVariables.ForestTempleCleared);		
		dalrofenFile.Save("HostagesRescued", GameVariables.HostagesRescued);
		dalrofenFile.Save("MountainHPUp", GameVariables.MountainHPUp);
		dalrofenFile.Save("ResearchHPUp", GameVariables.ResearchHPUp);		
		dalrofenFile.Save("VolcanoHPUp", GameVariables.VolcanoHPUp);
		dalrofenFile.Save("IceHPUp", GameVariables.IceHPUp);
		dalrofenFile.Save("ParkHPUp", GameVariables.ParkHPUp);
		dalrofenFile.Save("RiverHPUp", GameVariables.RiverHPUp);		
		dalrofenFile.Save("TempleHPUp", GameVariables.TempleHPUp);
		dalrofenFile.Save("MountainMPUp", GameVariables.MountainMPUp);
		dalrofenFile.Save("ResearchMPUp", GameVariables.ResearchMPUp);		
		dalrofenFile.Save("VolcanoMPUp", GameVariables.VolcanoMPUp);
		dalrofenFile.Save("IceMPUp", GameVariables.IceMPUp);
		dalrofenFile.Save("ParkMPUp", GameVariables.ParkMPUp);
		dalrofenFile.Save("TempleMPUp", GameVariables.TempleMPUp);
		dalrofenFile.Save("RiverMPUp", GameVariables.RiverMPUp);	
		dalrofenFile.Save("MaxHP", GameVariables.MaxHP);
		dalrofenFile.Save("MaxMP", GameVariables.MaxMP);

		Debug.Log("Game Saved!");
	
	}

	void Update () {
		
			// While Lura falls faster than 2 units per second, is airborne and has MP, stage 4
			// forces an air dash. Zeroing mp makes the condition false on later frames, so it does
			// not fire again until her mp is above zero.
			if(luraRB2D.velocity.y < -2f && !luraScript.isGrounded && luraScript.mp > 0){
			if (GameVariables.stageNum == 4){ //Forces her to do an air dash.
				luraScript.mp = 0;
				luraScript.action = 3;
				LuraAnim.Play("LuraDash");
			}
		}
		
		
		else if(luraScript.isGrounded){
			// Returns Lura to her idle animation once she is on the ground, for example after the
			// forced air dash.
			LuraAnim.Play("LuraIdle");
		}
		
		
		
	// For the first 60 frames the text is rewritten every frame from stageNum and language. Only
	// stages 1, 2, 3, 4, 6 and 7 have text, and stage 2 changes only the first line.
	if(timer > 0){
		timer--;	
//English
		if(GameVariables.language == 0){
			switch(GameVariables.stageNum){
			case 1:
				TextOne = "By Defeating Musytari:";
				TextTwo = "Lloyd Learned Tentengenkougeki,";
				TextThree = "And Lura Learned Pierce Shot!";
				break;
			case 2:
				TextOne = "You Escaped the Research Island!";
				break;
			case 3:
				TextOne = "You Found the Secret Techniques!";
				TextTwo = "Lloyd Learned Joushoumenkougeki,";
				TextThree = "And Lura Learned Dash Jump!";
				break;			
			case 4:
				TextOne = "By Defeating Anosova:";
				TextTwo = "Lloyd Learned Kenkousen,";
				TextThree = "And Lura Learned Air Dash!";
				break;
			case 6:
				TextOne = "By Defeating Neptune:";
				TextTwo = "Lloyd Learned Tatsumakikougeki,";
				TextThree = "And Lura Learned Water Shot!";
				break;
			case 7:
				TextOne = "By Defeating Jegsent:";
				TextTwo = "Lloyd Learned Haneruryusei,";
				TextThree = "And Lura Learned Superdash!";
				break;			
			}
			
		}
		
//Japanese
		if(GameVariables.language == 1){
			switch(GameVariables.stageNum){
			case 1:
				TextOne = "ムシタリを倒したから";
				TextTwo = "ロイドは点天元攻撃を教わりたで、";
				TextThree = "ロラはピアスショットを教わりた！";
				break;
			case 2:
				TextOne = "カラコタから逃げた!";
				break;
			case 3:
				TextOne = "秘密本を読んだで、";
				TextTwo = "ロイドは上昇面攻撃を教わりたで、";
				TextThree = "ロラはエアダッシュジャンプを教わりた！";
				break;			
			case 4:
				TextOne = "アノソバを倒したから";
				TextTwo = "ロイドは剣光線を教わりたで、";
				TextThree = "ロラはエアダッシュを教わりた！";
				break;
			case 6:
				TextOne = "ネプチューンを倒したから";
				TextTwo = "ロイドは竜巻攻撃を教わりたで、";
				TextThree = "ロラはウォーターショットを教わりた！";
				break;
			case 7:
				TextOne = "ジェグセントを倒したから";
				TextTwo = "ロイドは跳ねる流星を教わりたで、";
				TextThree = "ロラはスーパーダッシュを教わりた！";
				break;		
			}
			
			// Only the Japanese branch changes the menu labels, so English keeps the field
			// defaults.
			MenuOne = "セーブする";
			MenuTwo = "セーブない";
		}

		}
		
		//Skill Demonstrations
		
		else if (timer != -1){
			// Reached on the frame timer hits 0. Lloyd's demonstration runs first because it
			// clears TextOne, and setting timer to -1 keeps both this branch and the countdown
			// from running again.
			DemonstrateLloyd();
			DemonstrateLura();
			timer = -1;
		}
		
		//User Input
			if(Input.GetAxis("Horizontal") > 0){
				// Input is read every frame, even during the countdown; right selects DON'T SAVE
				// and left selects SAVE GAME.
				willSave = false;
			}
			
			if(Input.GetAxis("Horizontal") < 0){
				willSave = true;
			}	
			
			// Any of the four action buttons confirms. The save, if chosen, is written before the
			// fade starts, so the file holds the flags as they stand now.
			if(Input.GetButtonDown("Jump") || Input.GetButtonDown("Attack") || Input.GetButtonDown("Guard") || Input.GetButtonDown("Switch")){
				if(willSave){
					SaveGame();
				}


				
				// Before the hostages are rescued, having Musytari, the park and the temple all
				// cleared goes to TitleScreen; otherwise the game returns to MapScreen. After the
				// rescue, with the ice cap, Neptune and the research island all done, a scene
				// value from 12 to 20 inclusive goes to MapScreen and any other value goes to
				// TenboudaiTown. For example, scene 15 goes to MapScreen and scene 21 to
				// TenboudaiTown. Any other combination goes to MapScreen.
				if(GameVariables.HostagesRescued == false){
					if(GameVariables.MusytariDefeated == true && GameVariables.AmusementParkCleared == true && GameVariables.ForestTempleCleared == true){
						Initiate.Fade("TitleScreen", Color.black, 2.0f);
					}


					else{
						Initiate.Fade("MapScreen", Color.black, 2.0f);
					}
				}
				
				else if(GameVariables.HostagesRescued == true){
					if(GameVariables.IceCapCleared == true && GameVariables.NeptuneDefeated == true && GameVariables.ResearchIslandEscaped == true){
						if(GameVariables.scene >= 12 && GameVariables.scene <= 20){
							Initiate.Fade("MapScreen", Color.black, 2.0f);
						}
						else{
							Initiate.Fade("TenboudaiTown", Color.black, 2.0f);
						}
					}
					
					else{
						Initiate.Fade("MapScreen", Color.black, 2.0f);
					}
				}
				




			}
	}
	
	/// <summary>
	/// Starts Lloyd's move for the current stage by setting his controller's action or charge, his
	/// velocity and his animation directly, and writes the button instruction into TextTwo. Stages
	/// 2 and 5 do nothing here except clear TextOne.
	/// </summary>
	void DemonstrateLloyd(){
		TextOne = "";
		switch(GameVariables.stageNum){
		case 1:
			lloydScript.action = 6;
			lloydAnim.Play("LloydFlipSlash");
			TextTwo = "Press Dash Button + Attack Button";
		break;
		
		case 3:
			TextTwo = "Press Attack then Jump Buttons";
			// Launches him upward at half his jump height before the spin slash starts.
			lloydRB2D.velocity = new Vector3(0.0f, lloydScript.jumpHeight/2, 0.0f);
			lloydAnim.Play("LloydSpinSlash");
			lloydScript.action = 7;
			
		break;
		
		case 4:
			TextTwo = "Hold and Release Attack Button";
			lloydScript.charge = 30;
		break;
		
		case 6:
			TextTwo = "Hold and Release Attack Button in Midair";
			lloydRB2D.velocity = new Vector3(0.0f, 1, 0.0f);
			lloydScript.charge = 30;
		break;
		
		case 7:
			TextTwo = "Press Down and Attack Button in Midair";
			// Lifts him by one frame's movement at 1 unit per second, then sends him down at 3
			// units per second for the downward strike.
			Lloyd.transform.position += Vector3.up * Time.deltaTime * 1.0f;
			lloydRB2D.velocity = new Vector3(0.0f, -3, 0.0f);
			lloydAnim.Play("LloydFlipSlash");
			lloydScript.action = 9;
			
		break;
		}
		
//JAPANESE
		if(GameVariables.language == 1){
			// The English instruction was already written above; for Japanese this overwrites
			// TextTwo and leaves the character setup unchanged.
			switch(GameVariables.stageNum){
			case 1:
				TextTwo = "転がしてるながらに戦って";
			break;
			
			case 3:
				TextTwo = "空挺戦いながらジャンプボタンを押して";

			break;
			
			case 4:
				TextTwo = "空挺ないながらチャージショットを解放せ";

			break;
			
			case 6:
				TextTwo = "空挺ながらチャージショットを解放せ";
				break;
			
			case 7:
				TextTwo = "アナログスティックを下に傾けてながら戦いボタンを押して";
				break;
			}
			

			
		}
	}
	
	/// <summary>
	/// Same pattern for Lura, writing TextThree. Unlike Lloyd's version it leaves TextOne alone,
	/// which DemonstrateLloyd has already cleared because it is called first.
	/// </summary>
	void DemonstrateLura(){
		switch(GameVariables.stageNum){
		case 1:
			TextThree = "Hold and Release Attack Button";
			luraScript.charge = 30;
			
		break;
		
		case 3:
			TextThree = "Press Jump Button During a Dash.";
			// Stages 3 and 4 both launch her upward at her full jump height.
			luraRB2D.velocity = new Vector3(0.0f, luraScript.jumpHeight, 0.0f);
		break;
		
		case 4:
			TextThree = "Press Guard Button";
			luraRB2D.velocity = new Vector3(0.0f, luraScript.jumpHeight, 0.0f);
			
		break;
		
		case 6:
			TextThree = "Hold and Release Attack Button while Running";
			luraScript.charge = 30;
		break;
		
		case 7:
			TextThree = "Charge Energy and Press Guard in Midair";
			LuraAnim.Play("LuraDash");
			luraScript.action = 4;
		

		break;
		}



//JAPANESE
		if(GameVariables.language == 1){
			switch(GameVariables.stageNum){
			case 1:
				TextThree = "静止ながらにチャージショットを解放して";
			break;
			
			case 3:
				TextThree = "エアダッシュしてるながらジャンプして";

			break;
			
			case 4:
				TextThree = "空挺ながら防御ボタンを押して";

			break;
			
			case 6:
				TextThree = "空挺ないで走ってるながらチャージショットを解放せ";
				break;
			
			case 7:
				TextThree = "気を上げってるながら防御ボタンを押して";
				break;
			}
			

			
		}
	}
	
	/// <summary>
	/// Redraws on every GUI pass from the fields Update sets. The cursor is drawn at six times its
	/// texture size: at x 475, left of SAVE GAME, when willSave is true, and otherwise at x 775,
	/// left of DON'T SAVE.
	/// </summary>
	void OnGUI(){
			GUI.skin.label = style;
		GUI.Label(new Rect(0, 0, 180, 20), TextOne);
		GUI.Label(new Rect(0, 30, 180, 20), TextTwo);
		GUI.Label(new Rect(0, 60, 180, 20), TextThree);
		
		GUI.Label(new Rect(600, 0, 180, 20), MenuOne);
		GUI.Label(new Rect(900, 0, 180, 20), MenuTwo);
		
		
		
		if(willSave){
			GUI.Label(new Rect(475, 0, cursor.width*6, cursor.height*6), cursor);
		}
		
		else{
			GUI.Label(new Rect(775, 0, cursor.width*6, cursor.height*6), cursor);
		}
	}


}
