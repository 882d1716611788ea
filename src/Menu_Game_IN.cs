/*
 * Pause menu for a race. Pausa_Jogo freezes time and sets estado, and OnGUI then draws the Exit
 * Race window. Yes clears the saved championship standings and loads the menu scene through the
 * loading scene. Restart reloads the current track the same way, and No resumes.
 */
using UnityEngine;

public class Menu_Game_IN : MonoBehaviour {

	public GUISkin gSkin;
	private int myLevel;

	
	IRDSLevelLoadVariables loadedSettings;
	
	private bool estado = false;
	
	public GameObject loadingCamera;
	public GameObject cameraGame;
	public GameObject loadingText;

	private Rect rctWindow1;

	private GameObject myGui;
	private GameObject myIrds;

	public bool saiDireto = false;

	void Awake(){
		rctWindow1 = new Rect(Screen.width/2 - 160, Screen.height/2 - 105, 320, 201); 
	}

	void Start(){
		loadedSettings = FindObjectOfType(typeof(IRDSLevelLoadVariables)) as IRDSLevelLoadVariables;
				
				cameraGame = GameObject.Find ("Main_Camera");
				loadingText.SetActive (false);
				loadingCamera.SetActive (false);

		myGui = GameObject.Find ("In_Game_GUI");
		myIrds = GameObject.Find ("IRDSManager");
	}

	void Update(){
		if(Input.GetKeyUp(KeyCode.O)){
			// O runs the game at triple speed and L restores normal speed. Both work whenever this
			// object updates.
			Time.timeScale = 3f;
		}
		if(Input.GetKeyUp(KeyCode.L)){
			Time.timeScale = 1f;
		}
	}

	void OnGUI () {

		if(estado){
			GUI.skin = gSkin;
			GUI.skin.button.fixedHeight = Screen.height * 0.1f;
			rctWindow1 = GUILayout.Window ( 0, rctWindow1 , ExitRace , "Exit Race?", GUI.skin.GetStyle("window"));
				
		}
	}
	
	void ExitRace(int windowID){
		GUILayout.BeginVertical ();
		GUILayout.Space (40);
		
		GUILayout.BeginHorizontal ();
		if (GUILayout.Button ("Yes")) {
			// Clears the names under zPos_0 to zPos_15 that the results Continue button writes, so
			// only the first 16 entries are covered.
			for(int i = 0; i < 16; i++){
				PlayerPrefs.SetString("zPos_"+i, string.Empty);
			}
			
			PlayerPrefs.SetInt("compPont",0);

			// Switches to the loading camera and text before the synchronous LoadLevel.
			loadingCamera.SetActive(true);
			loadingText.SetActive(true);
			cameraGame.SetActive(false);
			
			PlayerPrefs.SetString("sctl",	"000_DorvenixNovoMenu");
			
			Application.LoadLevel("00_00_Loading");
		}
		if (GUILayout.Button ("No")) {
			Time.timeScale = 1;
			estado = false;
		}
		GUILayout.EndHorizontal ();
		
		
		
		
		GUILayout.Space(20);
		if(GUILayout.Button(" Restart Race? ")){
			
			Time.timeScale = 1;
			loadingCamera.SetActive(true);
			loadingText.SetActive(true);
			cameraGame.SetActive(false);
			
			PlayerPrefs.SetString("sctl",	loadedSettings.trackToRace);
			Application.LoadLevel("00_00_Loading");
			estado = false;
		}


		
		GUILayout.EndVertical ();
		
	}
	
	/// <summary>
	/// Does nothing if the game is already paused, so repeated calls leave timeScale at 0.
	/// </summary>
	public void Pausa_Jogo(){
		if(!estado){
			Time.timeScale = 0;
			estado = true;
		}
	}
	
	
}
