/*
 * Drives the world-map screen. An avatar glides toward the map point of the selected location,
 * left and right step the selection one place per push, and Jump fades to that location's scene.
 * Locations 6 to 9 can be reached only once GameVariables.HostagesRescued is set. Update picks the
 * target and text, TextDisplay fills the caption for the current language, and OnGUI draws the
 * caption box.
 */
using UnityEngine;

public class MapScript : MonoBehaviour {
	/// <summary>
	/// 1-based location index, kept within 1 to MaxSelection by Update.
	/// </summary>
	public int selection = 1;
	public int MaxSelection;

	public int minigameSelection = 1;
	public int minigameLevel = 0;
	
	/// <summary>
	/// One-push latch, set false after each step and true again once the stick is centred. Inside
	/// this class the name hides the inherited Behaviour.enabled, so it does not switch the
	/// component on or off.
	/// </summary>
	private bool enabled = true;
	
	public string lineText = "Hello World!";
	public string tutorialText = "<-/-> to Select a Location, Jump to Confirm";
	
	public bool levelLock;
	
	public float targetX;
	public float targetY;
	
	public bool sidequestSelect;
	
	public GUIStyle DiaStyle;
	public Texture2D BoxBG;
	
	/// <summary>
	/// Sets the selectable range once when the scene starts: 9 locations after the hostage rescue,
	/// otherwise 5.
	/// </summary>
	void Start(){
		if(GameVariables.HostagesRescued){
			MaxSelection = 9;
		}
		else{
		MaxSelection = 5;
		}
	}


	void Update () {
		//Moving Avatar	
		if(transform.position.x < targetX - 0.05){
			transform.position += Vector3.right * Time.deltaTime * 2.0f;
		}
		else if(transform.position.x > targetX + 0.05){
			transform.position += Vector3.left * Time.deltaTime * 2.0f;
		}
		
		if(transform.position.y < targetY - 0.05){
			transform.position += Vector3.up * Time.deltaTime * 2.0f;
		}
		else if(transform.position.y > targetY + 0.05){
			transform.position += Vector3.down * Time.deltaTime * 2.0f;
		}
		
	// Releases the latch when no direction and no Guard is held, even while sidequestSelect is
	// true.
	if(Input.GetButton("Guard") == false &&  Input.GetAxis("Horizontal")== 0 && Input.GetAxis("Vertical") == 0){
		enabled = true;
	}
	
	//Story Level Selection
	if(sidequestSelect == false){
	// Holding right from location 3 moves to 4 only; the stick must return to centre before 5 can
	// be reached. The selection stops at 1 and at MaxSelection.
	if(Input.GetAxis("Horizontal") < 0 && selection > 1 && enabled){
		selection--;
		enabled = false;
	}
	if(Input.GetAxis("Horizontal") > 0 && selection < MaxSelection && enabled){
		selection++;
		enabled = false;
	}
	if(Input.GetAxis("Horizontal") == 0 && enabled == false){
		enabled = true;
	}
	
	
		// Each location index maps to a fixed map position for the avatar. The same indices choose
		// the scene on Jump and the caption in TextDisplay, so the three switches must stay in
		// step.
		switch(selection){
			case 1:
					targetX = -1.29f;
					targetY = 0.84f;
			break;
			
			case 2:
					targetX = -0.2f;
					targetY = 1.03f;
			break;
			
			case 3:
					targetX = -0.2f;
					targetY = 0.82f;
			break;
			
			case 4:
					targetX = -0.01f;
					targetY = 0.71f;
			break;
			
			case 5:
					targetX = -0.69f;
					targetY = 0.49f;
			break;
			
			case 6:
					targetX = -1.31f;
					targetY = -0.3f;
			break;
			
			case 7:
					targetX = -0.57f;
					targetY = -0.73f;
			break;
			
			case 8:
					targetX = 0.83f;
					targetY = 0.34f;
			break;
			
			case 9:
					targetX = 0.83f;
					targetY = 1.02f;
			break;
		}
		
		TextDisplay();
		
		// Jump fades to the scene for the current selection; like the rest of this block, it runs
		// only while sidequestSelect is false.
		if(Input.GetButtonDown("Jump")){
			switch(selection){
			case 1:
				Initiate.Fade("ByzantiumCastle", Color.black, 2.0f); 
			break;
			
			case 2:
				Initiate.Fade("NordaTown", Color.black, 2.0f);
			break;
			
			case 3:
				Initiate.Fade("ThunderMountain", Color.black, 2.0f);
			break;
			
			case 4:
				Initiate.Fade("NordaTownPark", Color.black, 2.0f);
			break;
			
			case 5:
				Initiate.Fade("ForbiddenTemple", Color.black, 2.0f);
			break;
			
			case 6:
				Initiate.Fade("ResearchIsland", Color.black, 2.0f);
			break;
			
			case 7:
				Initiate.Fade("SouthernRiver", Color.black, 2.0f);
			break;
			
			case 8:
				Initiate.Fade("TenboudaiTown", Color.black, 2.0f);
			break;
			
			case 9:
				Initiate.Fade("IceCap", Color.black, 2.0f);
			break;
			}
		}
	}

	}
	
	
	/// <summary>
	/// Sets lineText to the selected location's name and goal, and tutorialText to the control
	/// hint. Language 0 gives English and any other value gives Japanese.
	/// </summary>
	public void TextDisplay(){

//English
		if(GameVariables.language == 0){
			switch(selection){
			case 1:
				lineText = "Byzantium Castle";
				break;
			
			case 2:
				lineText = "Norda Town";
				break;
			
			case 3:
				lineText = "Power Mountain: Take Back the Energy Plant!";
				break;
			
			case 4:
				lineText = "Norda Park: Find the Missing Children!";
				break;
			
			case 5:
				lineText = "Forest Temple: Search the Ancient Ruins!";
				break;
			
			case 6:
				lineText = "Karakota Research Island: Inspect the Research!";
				break;
			
			case 7:
				lineText = "Southern River: Destroy the Pipeline!";
				break;
			
			case 8:
				lineText = "Tenboudai Town";
				break;
				
			case 9:
				lineText = "Ice Cap: Clear Out the Enemy!";
				break;
			}
			
			tutorialText = "<-/->: View Location, Jump: Confirm";
		}
		
		
//Japanese
		else{
			switch(selection){
			case 1:
				lineText = "ビザンチウム城";
				break;
			
			case 2:
				lineText = "ノーダ町";
				break;
			
			case 3:
				lineText = "発電所の山：　発電所を奪還しろ！";
				break;
			
			case 4:
				lineText = "ノーダ町の遊園地： 子供たちをたつけられ！";
				break;
			
			case 5:
				lineText = "真夜の森： 秘密を見つけろ！";
				break;
			
			case 6:
				lineText = "カラコタ研究室棟： 生存者を探れ！";
				break;
			
			case 7:
				lineText = "南川: 送油管を破壊しろ！";
				break;
			
			case 8:
				lineText = "展望台町";
				break;
				
			case 9:
				lineText = "氷冠: 敵を倒せ！";
				break;
			}
			
			tutorialText = "<-/->: 場所を選ぶ、ジャンプ・バトン：確認する";
		}
		
	}
	
	/// <summary>
	/// Draws the caption box at y 500 with its background scaled 16 times, then the two text lines
	/// over it.
	/// </summary>
	void OnGUI(){
		GUI.depth = 1;
		GUI.skin.label = DiaStyle;
		GUI.Label(new Rect(0, 500,(BoxBG.width * 16), (BoxBG.height * 16)), BoxBG);
		GUI.Label(new Rect(5, 505, 100, 20), lineText);
		GUI.Label(new Rect(5, 525, 100, 20), tutorialText);

	}
}
