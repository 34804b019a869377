/*
 * Runs the title menu with three options: start a new game, continue from the save file, and pick
 * the language. Start loads the save into GameVariables at once, so LoadEnabled from the file
 * decides whether continuing works. Update moves a one-step selection with up and down, switches
 * the language with left and right on the third option, acts on any of four confirm buttons, and
 * tints the chosen option blue.
 */
using UnityEngine;

public class TitleScreenScript : MonoBehaviour {

	/// <summary>
	/// 1 is new game, 2 is continue, 3 is language.
	/// </summary>
	public int option = 1;
	public GameObject OptionOne;
	public GameObject OptionTwo;
	public GameObject OptionThree;
	
	private Animator opThreeAnim;
	
	/// <summary>
	/// Latch that lets one stick push move the selection or language only once. It is reset
	/// whenever the vertical axis reads 0, and on option 3 also when the horizontal axis reads 0.
	/// </summary>
	public bool NoInput = true;
	Dalrofen.DalrofenSerializer dalrofenSerializer;


	// Use this for initialization
	void Start () {
		
		dalrofenSerializer = new Dalrofen.DalrofenSerializer();
		opThreeAnim = OptionThree.GetComponent<Animator>();
		
		
		LoadGame();
	}
	
	/// <summary>
	/// Puts the listed GameVariables fields back to their starting values, matching the field
	/// initialisers, such as MaxHP 4 and MaxMP 2. Language is not among them, so the choice made on
	/// this screen carries into the new game.
	/// </summary>
	void NewGame(){
			GameVariables.scene = 0;
			GameVariables.line = 0;
			GameVariables.stageNum = 0;
			GameVariables.LoadEnabled = false;
			GameVariables.MusytariDefeated = false;
			GameVariables.AmusementParkCleared = false;
			GameVariables.ResearchIslandEscaped = false;
			GameVariables.ForestTempleCleared = false;		
			GameVariables.HostagesRescued = false;
			GameVariables.IceCapCleared = false;
			GameVariables.NeptuneDefeated = false;
			GameVariables.MountainHPUp = false;
			GameVariables.MountainMPUp = false;
			GameVariables.ResearchHPUp = false;
			GameVariables.ResearchMPUp = false;
			GameVariables.VolcanoHPUp = false;
			GameVariables.VolcanoMPUp = false;
			GameVariables.IceHPUp = false;
			GameVariables.IceMPUp = false;
			GameVariables.ParkHPUp = false;
			GameVariables.ParkMPUp = false;
			GameVariables.TempleHPUp = false;
			GameVariables.TempleMPUp = false;
			GameVariables.RiverHPUp = false;
			GameVariables.RiverMPUp = false;
			GameVariables.MaxHP = 4;
			GameVariables.MaxMP = 2;
	}
	
	/// <summary>
	/// Reads back every key that LevelClearScript.SaveGame writes, under the same names. When
	/// OpenFile returns null it returns early and GameVariables keeps its current values, which at
	/// first launch are the defaults.
	/// </summary>
	void LoadGame(){
		Dalrofen.DalrofenFile dalrofenFile = dalrofenSerializer.OpenFile("SaveData");
		if (dalrofenFile == null) return;
		
		Debug.Log("Game Loaded");

		GameVariables.LoadEnabled = dalrofenFile.LoadBool("LoadEnabled");
		GameVariables.MusytariDefeated = dalrofenFile.LoadBool("MusytariDefeated");
		GameVariables.ResearchIslandEscaped = dalrofenFile.LoadBool("ResearchIslandEscaped");
		GameVariables.VulcanDefeated = dalrofenFile.LoadBool("VulcanDefeated");	
		GameVariables.NeptuneDefeated = dalrofenFile.LoadBool("NeptuneDefeated");		
		GameVariables.IceCapCleared = dalrofenFile.LoadBool("IceCapCleared");
		GameVariables.AmusementParkCleared = dalrofenFile.LoadBool("AmusementParkCleared");
		GameVariables.ForestTempleCleared = dalrofenFile.LoadBool("ForestTempleCleared");		
		GameVariables.HostagesRescued = dalrofenFile.LoadBool("HostagesRescued");
		GameVariables.MountainHPUp = dalrofenFile.LoadBool("MountainHPUp");
		GameVariables.ResearchHPUp = dalrofenFile.LoadBool("ResearchHPUp");		
		GameVariables.VolcanoHPUp = dalrofenFile.LoadBool("VolcanoHPUp");
		GameVariables.IceHPUp = dalrofenFile.LoadBool("IceHPUp");
		GameVariables.ParkHPUp = dalrofenFile.LoadBool("ParkHPUp");
		GameVariables.RiverHPUp = dalrofenFile.LoadBool("RiverHPUp");
		GameVariables.TempleHPUp = dalrofenFile.LoadBool("TempleHPUp");
		GameVariables.MountainMPUp = dalrofenFile.LoadBool("MountainMPUp");
		GameVariables.ResearchMPUp = dalrofenFile.LoadBool("ResearchMPUp");		
		GameVariables.VolcanoMPUp = dalrofenFile.LoadBool("VolcanoMPUp");
		GameVariables.IceMPUp = dalrofenFile.LoadBool("IceMPUp");
		GameVariables.ParkMPUp = dalrofenFile.LoadBool("ParkMPUp");
		GameVariables.TempleMPUp = dalrofenFile.LoadBool("TempleMPUp");
		GameVariables.RiverMPUp = dalrofenFile.LoadBool("RiverMPUp");
		GameVariables.MaxHP = dalrofenFile.LoadInt("MaxHP");
		GameVariables.MaxMP = dalrofenFile.LoadInt("MaxMP");
	}
	
	// Update is called once per frame
	void Update () {
		// The renderers are fetched again every frame, so each of the three option objects needs a
		// SpriteRenderer.
		SpriteRenderer SROne = OptionOne.GetComponent<SpriteRenderer>();
		SpriteRenderer SRTwo = OptionTwo.GetComponent<SpriteRenderer>();
		SpriteRenderer SRThree = OptionThree.GetComponent<SpriteRenderer>();
		
			// Raw axis values are compared exactly: 1 is up and moves toward option 1, and -1 is
			// down and moves toward option 3, clamped to the range 1 to 3.
			if(Input.GetAxisRaw("Vertical") == 1 && NoInput){
				if(option > 1){
					option -= 1;
				}
				NoInput = false;
			}
			
			if(Input.GetAxisRaw("Vertical") == -1 && NoInput){
				if(option < 3){
					option += 1;
				}
				NoInput = false;
			}
			
			if(Input.GetAxisRaw("Vertical") == 0){
				NoInput = true;
			}
			
			// Left sets English (0) and right sets Japanese (1), playing the matching animation on
			// the third option's object.
			if(option == 3){
				if(Input.GetAxisRaw("Horizontal") < 0 && NoInput){
					GameVariables.language = 0;
					opThreeAnim.Play("Lang_English");
					NoInput = false;
				
				}
				
				if(Input.GetAxisRaw("Horizontal") > 0 && NoInput){
					GameVariables.language = 1;
					opThreeAnim.Play("Lang_Japanese");
					NoInput = false;
				}
				
				if(Input.GetAxisRaw("Horizontal") == 0){
				NoInput = true;
				}
				
			
			}
			
			// Option 1 resets state before fading to the map. Option 2 does nothing unless
			// LoadEnabled is true; otherwise it reloads the save and also fades to the map,
			// clearing line only when the hostages are not yet rescued.
			if(Input.GetButtonDown("Jump") || Input.GetButtonDown("Attack") || Input.GetButtonDown("Switch") || Input.GetButtonDown("Guard")){
				if(option == 1){
					NewGame();
					Initiate.Fade("MapScreen", Color.black, 2.0f);
					GameVariables.scene = 0;
				}
				
				if(option == 2 && GameVariables.LoadEnabled == true){
					LoadGame();
						if(GameVariables.HostagesRescued == false){
						Initiate.Fade("MapScreen", Color.black, 2.0f);
						GameVariables.scene = 0;
						GameVariables.line = 0;
						}
						else{
						Initiate.Fade("MapScreen", Color.black, 2.0f);
						GameVariables.scene = 0;
						}
				}
			}


			// The chosen option is tinted blue and the other two white, every frame.
			if(option == 1){
				SROne.color = Color.blue;
				SRTwo.color = Color.white;
				SRThree.color = Color.white;
			}
			
			if(option == 2){
				SROne.color = Color.white;
				SRTwo.color = Color.blue;
				SRThree.color = Color.white;
			}
			
			
			if(option == 3){
				SROne.color = Color.white;
				SRTwo.color = Color.white;
				SRThree.color = Color.blue;
			}
	}
}
