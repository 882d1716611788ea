/*
 * Draws the race HUD with Unity's immediate-mode GUI from IRDS statistics, then takes the player
 * from the finish line to a results window and the next scene. Start reads PlayerPrefs to pick a
 * display mode in guiAtual and finds the IRDS objects. Update advances the raceOver state machine,
 * which sets mostraResults. OnGUI draws the overlays and, by mostraResults, the wait or results
 * window. Timing strings and the passei flag are filled while drawing, then read by later labels
 * and by the Continue button, which writes progress to PlayerPrefs and loads a scene.
 */
using UnityEngine.UI;
using UnityEngine;

public class In_Game_GUI : MonoBehaviour
{

	/// <summary>
	/// Found by type in Start. Update and OnGUI call it every frame, so an IRDSStatistics object
	/// must exist in the scene.
	/// </summary>
	IRDSStatistics stat;
	IRDSCarControllInput souPlayer;
	IRDSCarControllerAI driver;
	IRDSManager manager;
	IRDSLevelLoadVariables loadedSettings;
	IRDSCarGUI carGui;
	public GUISkin gSkin;
	public GUISkin gSkinNova;
	public Font fontDriverPos;
	public Texture2D labelBackgroundDrivers;
	public Texture2D labelBackgroundPlayerDriver;
	public Font fontDriverList;
	public bool showDriversPositions = true;
	public int fontSizeDriverPos = 20;
	public Texture2D labelBackgroundPosition;
	public bool showDriversList = true;
	public int fontSizeListDrivers = 20;
	public Texture2D labelBackgroundTime;
	public Texture2D labelBackgroundLap;
	int currLap = 0;
	/// <summary>
	/// 1-based counters used while walking stat.GetAllDrivers(). The entry whose count equals
	/// stat.GetCurrentCarPosition() is treated as the current car, so these loops rely on the list
	/// being in position order.
	/// </summary>
	int cont = 0;
	int contL = 0;
	int contNow = 0;
	int posFinX = 0;

	/// <summary>
	/// Filled from the current car's driver during OnGUI and shown by labels drawn later in the
	/// same pass.
	/// </summary>
	private string tempoVolta = string.Empty;
	private string bestLap = string.Empty;
	private string totalTime = string.Empty;

	private int posIniX = 20;
	private int posIniY = 25;
	private int posFinY = 50;
	public int fontSizeTime = 25;

	int totalCars = 0;
	int totalLaps = 0;

	/// <summary>
	/// Finish state: 0 racing, 1 just finished, 2 or 4 waiting totalTempoEspera seconds (2 in
	/// championships), 3 results shown.
	/// </summary>
	public int raceOver = 0;

	/// <summary>
	/// Delay in seconds from the finish to the results window. With the default 10 and a finish at
	/// Time.time 42, results appear on the first frame after 52.
	/// </summary>
	public float totalTempoEspera = 10f;
	private float tempoEsperaAtual = 0f;
	/// <summary>
	/// Read from key souCh. A value of 1 picks state 2 after the finish, and any nonzero value
	/// makes Continue take the championship path.
	/// </summary>
	private int souCampeonato = 0;
	
	private int minhaContagem = 0;
	private int pistaAtual = 0;

	private Rect rctWindowRaceResults;
	private Rect rctWindowWaitFinish;
	/// <summary>
	/// 0 means no window, 1 the Please Wait window, 2 the results window. It is set only by Update.
	/// </summary>
	private int mostraResults;

	/// <summary>
	/// Screen size cached in Start. The results window and button height keep using this size even
	/// if the screen changes later.
	/// </summary>
	private int tamTelaX;
	private int tamTelaY;

	private float tempoAtualGUI;
	public float tempoGUI = 0.1f;

	public GameObject wrongWay;
	/// <summary>
	/// Wrong-way indicator state: 0 hidden, 2 wrong way seen and waiting for tempoWrongWay, 1
	/// indicator shown.
	/// </summary>
	private int statusWrong;
	private float tempoWrongWay;
	public bool showLapTime = true;

	/// <summary>
	/// Stays 0 until startRaceTimer, ten seconds after Start. The wrong-way check is skipped until
	/// then.
	/// </summary>
	private int startRace;
	private float startRaceTimer;

	/// <summary>
	/// Lap time to beat in mode 5, used only as label text. tempoFloatBater, read from its own key,
	/// is the value actually compared.
	/// </summary>
	public string tempoStringBestLap = string.Empty;
	public UnityEngine.UI.Text lapTimeText;
	public UnityEngine.UI.Text bestLapText;
	public UnityEngine.UI.Text totalTimeText;

	/// <summary>
	/// Display mode. Modes 0 and 1 alternate in Troca_Gui. Modes 5, 6 and 7 are set in Start from
	/// the race type and keep both overlays hidden.
	/// </summary>
	private int guiAtual = 0;
	/// <summary>
	/// Set once the player qualifies: beating tempoFloatBater in mode 5, or first place otherwise.
	/// It is never cleared, and Continue reads it to unlock the next challenge.
	/// </summary>
	private bool passei = false;
	public float tempoFloatAtual = 0f;
	public float tempoFloatBater = 0f;
	/// <summary>
	/// Count received through LastMan. It is subtracted from totalCars to give the field size in
	/// modes 6 and 7.
	/// </summary>
	private int lastManDNF = 0;

	/// <summary>
	/// Highest unlocked challenge (key carNumbers) and the one being raced (key carNumbersAt).
	/// Continue unlocks the next challenge only when the two match.
	/// </summary>
	private int abertoChallenge = 0;
	private int challengeAtual = 0;
	private int souChallenge = 0;

	/// <summary>
	/// When true, Update stops after raceOver reaches 1, so neither finish window ever opens.
	/// </summary>
	public bool souNovo = false;

	// Use this for initialization
	void Start ()
	{

		souChallenge = PlayerPrefs.GetInt ("isC");
		int numeroRace = PlayerPrefs.GetInt ("mRaceType");

		// Race type 3 gives mode 5, type 2 gives mode 6 and type 21 gives mode 7. Any other value
		// leaves guiAtual at 0. Troca_Gui then hides both overlays for these modes.
		if (numeroRace == 3 ) {
			guiAtual = 5;
			Troca_Gui ();
		} else if (numeroRace == 2 ) {
			guiAtual = 6;
			Troca_Gui ();
		} else if (numeroRace == 21 ) {
			guiAtual = 7;
			Troca_Gui ();
		}


		tempoStringBestLap = PlayerPrefs.GetString ("tBestLap");
		tempoFloatBater = PlayerPrefs.GetFloat ("tBestLapFloat");

		abertoChallenge = PlayerPrefs.GetInt ("carNumbers");
		challengeAtual = PlayerPrefs.GetInt ("carNumbersAt");

		// GameObject.Find only sees active objects, so the indicator must be active in the scene
		// at load. It is hidden here and shown later by the wrong-way check.
		wrongWay = GameObject.Find ("Wrong_Way");
		wrongWay.SetActive (false);

		startRace = 0;
		startRaceTimer = Time.time + 10f;

		stat  = FindObjectOfType(typeof(IRDSStatistics)) as IRDSStatistics;
		loadedSettings = FindObjectOfType(typeof(IRDSLevelLoadVariables)) as IRDSLevelLoadVariables;
		carGui = FindObjectOfType(typeof(IRDSCarGUI)) as IRDSCarGUI;

		// 0 selects km/h on the speedometer; any other value selects mph.
		int isMph = PlayerPrefs.GetInt ("isMph");
		if (isMph == 0 ) {
			carGui.digitalOdometerType = IRDSCarGUI.DigitalOdometerType.KMH;
		} else {
			carGui.digitalOdometerType = IRDSCarGUI.DigitalOdometerType.MPH;
		}

		// Both overlays start hidden; keys 1 and 2 in Update show them.
		showDriversList = false;
		showLapTime = false;

		totalCars = loadedSettings.numberOfAiCars;
		// The AI count plus the player's car, e.g. 7 AI cars give 8 in the Pos labels.
		totalCars = totalCars + 1;

		totalLaps = loadedSettings.laps;

		souCampeonato = PlayerPrefs.GetInt ("souCh");
		pistaAtual = PlayerPrefs.GetInt ("pisCont");

		// Starting windows: a results window 400 wide and centered, and a 220x160 wait window near
		// the bottom-right corner.
		rctWindowRaceResults = new Rect(Screen.width/2 - 200, 30, 400, Screen.height - 110);
		rctWindowWaitFinish = new Rect(Screen.width - 250,  Screen.height-200, 220, 160);

		tamTelaX = Screen.width;
		tamTelaY = Screen.height;
	}
	
	// Update is called once per frame
	void Update ()
	{

		// Latches to 1 and is never reset.
		if ( Time.time > startRaceTimer ) {
			startRace = 1;
		}

		// Keys 1 and 2 toggle the drivers list and the lap-time overlay. OnGUI forces both off
		// again in modes 5 to 7 and while a finish window shows.
		if(Input.GetKeyUp(KeyCode.Alpha1)){
			if(!showDriversList){
				showDriversList = true;
			}else{
				showDriversList = false;
			}
		}

		if(Input.GetKeyUp(KeyCode.Alpha2)){
			if(!showLapTime){
				showLapTime = true;
			}else{
				showLapTime = false;
			}
		}
	
		// Checked only while racing, so the first frame on which the current car has finished
		// moves the machine to state 1.
		if (raceOver == 0 && stat.GetCurrentCarEndRace ()) {
			raceOver = 1;
		}

		if (!souNovo) {
		
			// State 1 starts the wait and opens the wait window. States 2 and 4 behave the same:
			// each switches to state 3 and the results window once tempoEsperaAtual has passed.
			if (raceOver == 1) {
				if (souCampeonato == 1) {
					raceOver = 2;
					tempoEsperaAtual = Time.time + totalTempoEspera;
				
					mostraResults = 1;
				} else {
					raceOver = 4;
					tempoEsperaAtual = Time.time + totalTempoEspera;
					
					mostraResults = 1;
				}
			} else if (raceOver == 2) {
				// Reset on every waiting frame so the championship loop in Continue writes its
				// zPos_ keys starting from index 0.
				minhaContagem = 0;
				if (Time.time > tempoEsperaAtual) {
					raceOver = 3;
					mostraResults = 2;
				}
				
			} else if (raceOver == 3) {
				
			}else if (raceOver == 4) {
				minhaContagem = 0;
				
				if (Time.time > tempoEsperaAtual) {
					raceOver = 3;
					mostraResults = 2;
				}
				
			}
		
		}
		
	}

	void myGUI(){

	}

	/// <summary>
	/// In modes 0 and 1 it swaps which single overlay is visible and flips guiAtual, so successive
	/// calls alternate. In modes 5 to 7 it only hides both overlays.
	/// </summary>
	void Troca_Gui(){
		if (guiAtual == 0) {
			if (!showDriversList) {
					showDriversList = true;
					showLapTime = false;
				} else {
					showDriversList = false;
					showLapTime = true;
				}
			guiAtual = 1;
		}else if(guiAtual == 1){
			if (!showLapTime) {
				showLapTime = true;
				showDriversList = false;
			} else {
				showLapTime = false;
				showDriversList = true;
			}
			guiAtual = 0;
		}else if (guiAtual == 5) {
			showLapTime = false;
			showDriversList =false;
		}else if (guiAtual == 6) {
			showLapTime = false;
			showDriversList =false;
		}else if (guiAtual == 7) {
			showLapTime = false;
			showDriversList =false;
		}

	}

	void OnGUI ()
	{

		// Repeated on every pass because the key toggles in Update can turn the overlays back on.
		if (guiAtual >= 5 && guiAtual <= 7) {
			showLapTime = false;
			showDriversList = false;
		}

		if (mostraResults == 2) {
			GUI.skin = gSkinNova;
			// Changes the shared skin asset: buttons become 10% of the cached screen height.
			GUI.skin.button.fixedHeight = tamTelaY * 0.1f;

			if (guiAtual < 5) {
				if (totalCars < 7) {
					// A centered window 40% of the cached screen size, e.g. 1280x720 gives x 384,
					// y 216, 512x288. Window id 10 is the results window and id 11 the wait
					// window.
					rctWindowRaceResults = new Rect (tamTelaX * 0.3f, tamTelaY * 0.3f, tamTelaX * 0.4f, tamTelaY * 0.4f);
				} else if (totalCars >= 7 && totalCars <= 10) {
					rctWindowRaceResults = new Rect (tamTelaX * 0.3f, tamTelaY * 0.3f, tamTelaX * 0.4f, tamTelaY * 0.4f);
				}

				rctWindowRaceResults = GUILayout.Window (10, rctWindowRaceResults, RaceResults, "Race Results!", GUI.skin.GetStyle ("window"));
				showDriversList = false;
				showLapTime = false;
			} else if (guiAtual == 5) {
				rctWindowRaceResults = new Rect (tamTelaX * 0.3f, tamTelaY * 0.3f, tamTelaX * 0.4f, tamTelaY * 0.4f);
				rctWindowRaceResults = GUILayout.Window (10, rctWindowRaceResults, RaceResults, "Race Results", GUI.skin.GetStyle ("window"));
			} else if (guiAtual > 5 && guiAtual <= 7) {
				rctWindowRaceResults = new Rect (tamTelaX * 0.3f, tamTelaY * 0.3f, tamTelaX * 0.4f, tamTelaY * 0.4f);
				rctWindowRaceResults = GUILayout.Window (10, rctWindowRaceResults, RaceResults, "Race Results", GUI.skin.GetStyle ("window"));
			}

		} else if (mostraResults == 1) {
			GUI.skin = gSkinNova;
			GUI.skin.button.fixedHeight = tamTelaY * 0.1f;
			showLapTime = false;
			showDriversList = false;
			rctWindowWaitFinish = GUILayout.Window (11, rctWindowWaitFinish, WaitFinish, "Please Wait", GUI.skin.GetStyle ("window"));
		}

		if (showDriversList) {

		// Each row also refreshes the current car's timing strings, which is why the lap-time
		// block skips its own loop while the list is visible.
		int currentPos = stat.GetCurrentCarPosition ();
		GUI.skin.label.font = fontDriverList;
		GUI.skin.label.fontSize = fontSizeListDrivers;
		GUI.skin.label.normal.background = labelBackgroundDrivers;

		cont = 0;
		foreach( IRDSCarControllerAI drv in stat.GetAllDrivers() ){
			
			cont++;
			
			if(cont == currentPos){
				
				GUI.skin.label.normal.background = labelBackgroundPlayerDriver;

				tempoVolta = drv.GetCurrentLapTimeString();
				bestLap = drv.GetFastestLapTimeString();
				currLap = drv.GetLap();
				totalTime = drv.GetTotalTimeString();
				
			}else{
				GUI.skin.label.normal.background = labelBackgroundDrivers;
			}
			
			// Places below 10 get a leading zero: row 3 reads " 03" and row 12 reads " 12". Rows
			// are 25 pixels apart, with row n at y = 25n.
			if(cont  > 9 ){
				GUI.Label(new Rect(60,25 * cont,200,22), " " + cont + "    " + drv.GetDriverName());
			}else{
				GUI.Label(new Rect(60,25 * cont,200,22), " 0" + cont + "    " + drv.GetDriverName());
			}


		}
		GUI.skin.label.normal.background = labelBackgroundLap;
	}

	
	
	if (showLapTime) {
		int currentPosDois = stat.GetCurrentCarPosition ();
		// The timing strings are refreshed here only when the drivers list loop has not already
		// done so this pass.
		if (!showDriversList) {


			int currentPos = stat.GetCurrentCarPosition ();
			contL = 0;
			foreach (IRDSCarControllerAI drv in stat.GetAllDrivers()) {
				contL++;
				if (contL == currentPos) {
						bestLap = drv.GetFastestLapTimeString();
						tempoVolta = drv.GetCurrentLapTimeString();
						currLap = drv.GetLap();
						totalTime = drv.GetTotalTimeString();

						if (startRace == 1) {
							// Wrong way must last 3 seconds before the indicator shows. Driving
							// the right way during the wait (state 2) or while the indicator shows
							// (state 1) hides it and resets to 0. This runs only while the
							// lap-time overlay is visible without the drivers list.
							if (drv.wrongWay) {
								if (statusWrong == 0) {
									statusWrong = 2;
									tempoWrongWay = Time.time + 3f;
								}

								if (statusWrong == 2) {
									if (tempoWrongWay < Time.time) {
										statusWrong = 1;
										wrongWay.SetActive (true);
									}

								}

							} else if (statusWrong == 1) {
								statusWrong = 0;
								wrongWay.SetActive (false);

							}else if (statusWrong == 2) {
								statusWrong = 0;
								wrongWay.SetActive (false);
								
							}
						}
					
					
				}
			}
		}
		
		GUI.skin.label.normal.background = labelBackgroundTime;
		GUI.skin.label.font = fontDriverPos;
		GUI.skin.label.fontSize = fontSizeTime;
		
		// After the finish, the labels switch to the total race time.
		if(!stat.GetCurrentCarEndRace() ){
			GUI.Label(new Rect(60, 25, 265, 25), "   Best: " + bestLap + "    -    Time:  " + tempoVolta);
			GUI.Label(new Rect(60, 55, 265, 25), "   Lap: " + currLap + " / " + totalLaps + "             -       Pos: " + currentPosDois + " / " + totalCars);
		}else{
			GUI.Label(new Rect(60, 25, 165, 25), "  Time:  " + totalTime );
			GUI.Label(new Rect(60, 55, 165, 25), "  Lap:   Finished");
		}
		
		}



		// Mode 5 compares lap times with the stored target. passei is set on any pass where the
		// fastest lap is nonzero and below tempoFloatBater, e.g. 61.2 against 62.0, both before
		// and after the finish.
		if (guiAtual == 5) {
						int currentPos = stat.GetCurrentCarPosition ();
						GUI.skin.label.font = fontDriverList;
						GUI.skin.label.fontSize = fontSizeListDrivers;
						GUI.skin.label.normal.background = labelBackgroundDrivers;


						contNow = 0;
						foreach (IRDSCarControllerAI drv in stat.GetAllDrivers()) {
								contNow++;
								if (contNow == currentPos) {
												tempoVolta = drv.GetCurrentLapTimeString ();
												bestLap = drv.GetFastestLapTimeString ();
												currLap = drv.GetLap ();
												totalTime = drv.GetTotalTimeString ();
												tempoFloatAtual = drv.GetFastestLapTime ();
										}
						}
		

						if (!stat.GetCurrentCarEndRace ()) {
								GUI.Label (new Rect (60, 25, 265, 25), "   Best: " + bestLap + "    -    Time:  " + tempoVolta);
								GUI.Label (new Rect (60, 55, 265, 25), "  Time to Beat:  " + tempoStringBestLap + "  -  Lap: " + currLap + " / " + totalLaps);

						if (tempoFloatAtual != 0f && tempoFloatAtual < tempoFloatBater) {
							passei = true;
						}

				} else {
					if (tempoFloatAtual != 0f && tempoFloatAtual < tempoFloatBater) {
						passei = true;
					}
				}

		} else if (guiAtual == 6) {

						int currentPos = stat.GetCurrentCarPosition ();
						GUI.skin.label.font = fontDriverList;
						GUI.skin.label.fontSize = fontSizeListDrivers;
						GUI.skin.label.normal.background = labelBackgroundDrivers;


						contNow = 0;
						foreach (IRDSCarControllerAI drv in stat.GetAllDrivers()) {
								contNow++;
								if (contNow == currentPos) {
										tempoVolta = drv.GetCurrentLapTimeString ();
										bestLap = drv.GetFastestLapTimeString ();
										currLap = drv.GetLap ();
			totalTime = drv.GetTotalTimeString ();
				}
		}
		

		if (!stat.GetCurrentCarEndRace ()) {

			// The field size excludes the lastManDNF cars. When the player is last of the
			// remaining field the label turns red, e.g. 8 cars with 2 out shows "Pos: 6 of 6" in
			// red. contentColor returns to white right after, so later GUI is not tinted.
			if (currentPos == (totalCars - lastManDNF)) {
				GUI.contentColor = Color.red;
			}
			GUI.Label (new Rect (60, 55, 265, 25), "   Pos: " + currentPos + " of " + (totalCars - lastManDNF) + "    -    Lap: " + currLap + " / " + totalLaps);
			GUI.contentColor = Color.white;
		}

		}  else if (guiAtual == 7) {
			// Mode 7 shows only the position against the reduced field, with the same red
			// last-place warning.
			int currentPos = stat.GetCurrentCarPosition ();
			GUI.skin.label.font = fontDriverList;
			GUI.skin.label.fontSize = fontSizeListDrivers;
			GUI.skin.label.normal.background = labelBackgroundDrivers;
			
			if (!stat.GetCurrentCarEndRace ()) {
					if (currentPos == (totalCars - lastManDNF)) {
							GUI.contentColor = Color.red;
					}
					GUI.Label (new Rect (60, 55, 265, 25), "   Pos: " + currentPos + " of " + (totalCars - lastManDNF));
					GUI.contentColor = Color.white;
			}
			
		} 
		
		
		// The label background lives on the shared skin, so it is cleared at the end of every
		// pass.
		GUI.skin.label.normal.background = null;	
		
		

	}

	/// <summary>
	/// Lists every driver in GetAllDrivers order with a zero-padded place: fastest laps in mode 5,
	/// total times in the other modes. Because it is drawn on every GUI pass, it also re-evaluates
	/// passei before the buttons are checked.
	/// </summary>
	void RaceResults(int windowID){
		GUILayout.BeginVertical ();
		GUILayout.Space (25);

		cont = 0;
		foreach (IRDSCarControllerAI drv in stat.GetAllDrivers()) {
			cont++;
		
						if (guiAtual == 5) {
								if (cont > 9) {
										GUILayout.Label ("  " + cont + "  -  " + drv.GetDriverName () + "   -   " + drv.GetFastestLapTimeString ());
								} else {
										GUILayout.Label ("  0" + cont + "  -  " + drv.GetDriverName () + "   -   " + drv.GetFastestLapTimeString ());
								}
						// Only the row at the current car's position counts, and a zero lap time
						// never counts.
						tempoFloatAtual = drv.GetFastestLapTime ();
						if (cont == stat.GetCurrentCarPosition () && tempoFloatAtual != 0f && tempoFloatAtual < tempoFloatBater) {
							passei = true;
						}
							

				} else if (guiAtual < 5) {
								if (cont > 9) {
										GUILayout.Label ("  " + cont + "  -  " + drv.GetDriverName () + "   -   " + drv.GetTotalTimeString ());
								} else {
										GUILayout.Label ("  0" + cont + "  -  " + drv.GetDriverName () + "   -   " + drv.GetTotalTimeString ());
								}
						// Outside mode 5, only first place (position 1) qualifies.
						if (stat.GetCurrentCarPosition () < 2)
							passei = true;
						} else if (guiAtual > 5 && guiAtual <= 7) {
			if (cont > 9) {
				GUILayout.Label ("  " + cont + "  -  " + drv.GetDriverName () + "   -   " + drv.GetTotalTimeString ());
			} else {
				GUILayout.Label ("  0" + cont + "  -  " + drv.GetDriverName () + "   -   " + drv.GetTotalTimeString ());
			}
			if (stat.GetCurrentCarPosition () < 2)
				passei = true;
		}
		}

		

		GUILayout.Space (10);
		
		GUILayout.BeginHorizontal ();
		if (GUILayout.Button ("Continue")) {
						// Unlocks the next challenge only when the one just raced is the highest
						// unlocked one, so qualifying in an earlier challenge changes nothing. For
						// example, both values at 3 raise carNumbers to 4.
						if (souChallenge == 1 && passei && abertoChallenge == challengeAtual) {
								abertoChallenge++;
								PlayerPrefs.SetInt ("carNumbers", abertoChallenge);
						}

						// In a championship, saves the finishing order as names under zPos_0,
						// zPos_1 and so on, advances pisCont and loads 00_00_CarSelec_Champ.
						// Otherwise it clears compPont and loads a scene directly.
						if (souCampeonato != 0) {
								PlayerPrefs.SetInt ("compPont", 1);
								foreach (IRDSCarControllerAI drv in stat.GetAllDrivers()) {
										PlayerPrefs.SetString ("zPos_" + minhaContagem, drv.GetDriverName ());
										minhaContagem++;
								}
								pistaAtual++;
								PlayerPrefs.SetInt ("pisCont", pistaAtual);
								PlayerPrefs.SetInt ("vDiretoC", 1);
								Application.LoadLevel ("00_00_CarSelec_Champ");
						} else {
								PlayerPrefs.SetInt ("compPont", 0);
								Application.LoadLevel ("000_DorvenixNovoMenu");
						}
				}
				// Restart goes through the loading scene, which reads the track name from key
				// sctl.
				if (GUILayout.Button ("Restart")) {
					PlayerPrefs.SetString("sctl", loadedSettings.trackToRace);
					Application.LoadLevel("00_00_Loading");
				}
				GUILayout.EndHorizontal ();
				GUILayout.EndVertical ();
		}

		/// <summary>
		/// Contents of the wait window shown while raceOver is 2 or 4.
		/// </summary>
		void WaitFinish(int windowID){
		GUILayout.BeginVertical ();
		GUILayout.Space (35);
		GUILayout.Label ("Please wait for Race Results");
		GUILayout.EndVertical ();
		}


		/// <summary>
		/// SendMessage target for LastManManager.Posiciona_Carro. That method sends its placement
		/// index after incrementing it, so the value equals the number of cars it has placed.
		/// </summary>
		void LastMan(int qualLastMan){
				lastManDNF = qualLastMan;
		}
}
