/*
 * Shows a CONTINUE / QUIT GAME overlay while any character in the scene has a negative owner
 * value, and lets up and down choose between the two. Pressing Pause with QUIT GAME chosen fades
 * to the title screen. Start looks up whichever of the four characters exist by object name,
 * Update derives active and resume from them each frame, and OnGUI draws from those two flags.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour {

	public bool active;
	public GameObject Lloyd;
	public GameObject Lura;
	public GameObject GymLura;
	public GameObject Octavius;
	
	private LloydController lloydScript;
	private LuraController luraScript;
	private GymnastLuraController gymLuraScript;
	private OctaviusController octaviusScript;
	
	/// <summary>
	/// True means CONTINUE is chosen, false means QUIT GAME.
	/// </summary>
	public bool resume = true;

	public GUIStyle DiaStyle;
	public Texture2D textureToDisplay;
	
	public Texture2D cursorTex;

	// Use this for initialization
	void Start () {
		// Any of these may be missing from a scene; a controller is fetched only for objects that
		// were found.
		Lloyd = GameObject.Find("Lloyd");
		Lura = GameObject.Find("Lura");
		GymLura = GameObject.Find("GymnastLura");
		Octavius = GameObject.Find("Octavius");
		
		if(Lloyd){
			lloydScript = Lloyd.GetComponent<LloydController>();
		}	
	
		if(Lura){
			luraScript = Lura.GetComponent<LuraController>();
		}
		
		if(GymLura){
			gymLuraScript = GymLura.GetComponent<GymnastLuraController>();
		}
		
		if(Octavius){
			octaviusScript = Octavius.GetComponent<OctaviusController>();
		}

	}
	
	// Update is called once per frame
	void Update () {
		// Each object check comes first, so its && skips the controller of a character absent from
		// this scene. One character with owner below 0 is enough to show the menu.
		if((Lloyd && lloydScript.owner < 0) || (Lura && luraScript.owner < 0) || (Octavius && octaviusScript.owner < 0) || (GymLura && gymLuraScript.owner < 0)){
			active = true;
		}
		
		else{
			active = false;
		}
		
		if(active){
		// Down picks QUIT GAME and up picks CONTINUE, but only while the menu is showing.
		if(Input.GetAxisRaw("Vertical") < 0 && resume){
			resume = false;
		}
		
		if(Input.GetAxisRaw("Vertical") > 0 && !resume){
			resume = true;
		}
		}
		
		if(Input.GetButtonDown("Pause") && !resume){
			Initiate.Fade("TitleScreen", Color.black, 2.0f);
		}
	}
	
	void OnGUI(){
		GUI.skin.label = DiaStyle;
		DiaStyle.fontSize = 90;
		
		if(active){
		GUI.Label(new Rect(280, 150, (textureToDisplay.width*8), (textureToDisplay.height*8)), textureToDisplay);
		GUI.Label(new Rect(450, 300, 500, 20), "CONTINUE");
		GUI.Label(new Rect(450, 350, 500, 20), "QUIT GAME");
		// Each cursor sits 20 pixels below its label's top, at y 320 for CONTINUE and y 370 for
		// QUIT GAME, drawn at eight times its texture size.
		if(resume){
		GUI.Label(new Rect(325, 320, (cursorTex.width*8), (cursorTex.height*8)), cursorTex);
		}
		
		else{
		GUI.Label(new Rect(325, 370, (cursorTex.width*8), (cursorTex.height*8)), cursorTex);		
		}
		}
	}
}
