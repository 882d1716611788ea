/*
 * Quick-race menu drawn with the immediate-mode GUI, where qualMenu chooses which window OnGUI
 * draws and each button handler moves qualMenu to the next screen. Start loads the saved pilot
 * name, opponent count, difficulty and race length from PlayerPrefs. When the androidDevice pref
 * is 1, it fills loadedSettings with a fixed race and starts it at once through
 * ChooseCar.Inicia_Corrida. Otherwise the player goes from the main window to New Race, then
 * vehicle selection, and PlayOrWatch copies the choices into loadedSettings and starts the race
 * the same way.
 */
using UnityEngine;

public class QuickRace_Menu : MonoBehaviour {
	
	/// <summary>
	/// Found in Start; each launch path writes track, laps, car and AI settings here before
	/// Inicia_Corrida.
	/// </summary>
	IRDSLevelLoadVariables loadedSettings;
	ChooseCar chooseCar;
	public int showFPS;
	public float guiSpeed=15f;
	private Rect rctWindowMain;
	private Rect rctWindowNovo;
	private Rect rctWindowContinue;
	private Rect rctWindowAviso;
	private Rect rctWindowTabela;
	private Rect rctWindowSelectVehicle;
	private Rect rctWindowPlayWatch;
	private Rect rctWindowEndChampionship;
	public GUISkin gSkin;
	public string nomePiloto=string.Empty;
	public int qtdeDriver;
	public string[] driverList;
	public string veiculo=string.Empty;
	public string[] tracks;
	public int[] laps;
	public bool[] isThreeWide;
	public int currentTrack;
	public string[] cars;
	public string[] carsReserva;
	public string[] cars_A;
	public string[] carsReserva_A;
	public string[] cars_B;
	public string[] carsReserva_B;
	public string[] cars_C;
	public string[] carsReserva_C;
	public string[] cars_D;
	public string[] carsReserva_D;
	public string[] cars_E;
	public string[] carsReserva_E;
	public string[] cars_F;
	public string[] carsReserva_F;
	public int numOpponents = 7;
	/// <summary>
	/// Index 0..2 of the opponent toggle, mapping to 5, 7 or 11 opponents.
	/// </summary>
	public int contOp=2;
	/// <summary>
	/// Screen state read by OnGUI: 1 New Race with sliding panel, 2 main only, 4 vehicle choice, 92
	/// play or watch, 99 warning, 87 end of championship, while 3, 152 and 543 draw nothing and any
	/// other value shows the main window.
	/// </summary>
	public int qualMenu;
	/// <summary>
	/// Screen that Back in PlayOrWatch and OK in Aviso return to.
	/// </summary>
	private int previousMenu;
	public bool[] opTog;
	public string[] raceSize;
	public bool[] sizeTog;
	private string msgAviso=string.Empty;
	/// <summary>
	/// Race length index 0..2; laps are multiplied by atualSize+1, so a 4-lap track at Long (2)
	/// runs 12 laps.
	/// </summary>
	private int atualSize = 1;
	public float multiDificuldade = 1f;
	public float[] dificuldade;
	public string[] diffAtual;
	public bool[] difTog;
	public GameObject cameraSelectVeiculo;
	private int contDiff=1;
	private int computarPontos;
	public GameObject loadText;
	public AudioClip menuSound;
	public GameObject mMusica;
	/// <summary>
	/// X position of the New Race window; it starts far to the right and Update eases it toward
	/// 360.
	/// </summary>
	private float myPosX = 3000f;
	private string catToRace = string.Empty;

	private int isDem=1;

	TouchScreenKeyboard keyboard;
	
	void Awake () {
		rctWindowMain = new Rect(40, 20, 280, 180);
		rctWindowNovo = new Rect(360, 40, 300, Screen.height-100);
		rctWindowContinue = new Rect(360, 40, 300, 180);
		rctWindowAviso = new Rect(Screen.width/2-150, Screen.height/2-100, 300, 200);
		rctWindowTabela = new Rect(Screen.width-260, 40, 240, Screen.height-100);
		rctWindowSelectVehicle = new Rect(Screen.width/2-200, 0, 400, 100);
		rctWindowPlayWatch = new Rect(Screen.width/2-200, Screen.height/2-120, 400, 240);
		rctWindowEndChampionship = new Rect(Screen.width/2-300, Screen.height/2-220, 600, 420);

		// GetInt returns 0 for a missing key, so the menus are shown unless the pref was stored as
		// 1.
		isDem = PlayerPrefs.GetInt("androidDevice");

		
	}
	
	void Start () {
		mMusica = GameObject.Find ("Musica");
		PlayerPrefs.SetInt("sfp",showFPS);
		loadText.SetActive(false);
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		catToRace = PlayerPrefs.GetString("cf");

		nomePiloto = PlayerPrefs.GetString("pilotName");
		contDiff = PlayerPrefs.GetInt("cDif");
		// A missing cDif key yields 0, selecting the first difficulty; difTog and dificuldade
		// share this index.
		difTog[contDiff] = true;

		contOp = PlayerPrefs.GetInt("cOp");
		// Values outside the three toggles are reset and written back, so opTog[contOp] later
		// stays in range.
		if ( contOp<0 || contOp >2 ) { 
			contOp = 0;
			PlayerPrefs.SetInt("cOp",0);
		}

		numOpponents = PlayerPrefs.GetInt("voltcar");
		// + 1 because player's driver position is the last
		qtdeDriver = numOpponents + 1;

		loadedSettings = FindObjectOfType(typeof(IRDSLevelLoadVariables)) as IRDSLevelLoadVariables;
		chooseCar = FindObjectOfType(typeof(ChooseCar)) as ChooseCar;
		// AI Speed
		loadedSettings.driverSettings[0].CorneringSpeedFactorMin = dificuldade[contDiff]*multiDificuldade;
		loadedSettings.driverSettings[0].CorneringSpeedFactorMax = dificuldade[contDiff]*multiDificuldade;
		

		// race size
		atualSize = PlayerPrefs.GetInt("atSize");
		// A missing atSize key yields 0, Short; the value is used without a range check.
		sizeTog[atualSize] = true;

		// Fixed race: first track, 3 laps, 5 AI cars and player control, skipping every menu.
		if (isDem ==1) {
			if (mMusica) {
				Destroy(mMusica);
			}
			
			loadedSettings.threeWideStyle = true;
			loadedSettings.trackToRace = tracks[0];
			loadedSettings.laps = 3;
			loadedSettings.playerName = "Player";
			driverList[qtdeDriver-1] = "Player";
			loadedSettings.selectedCar = "NA5";
			Gera_Veiculos ("NA3");
			PlayerPrefs.SetInt("volt",7);

			loadedSettings.numberOfAiCars = 5;
			// Replaces the difficulty-based factor set a few lines above.
			loadedSettings.driverSettings[0].CorneringSpeedFactorMin = 1.82f;
			loadedSettings.driverSettings[0].CorneringSpeedFactorMax = 1.82f;
			PlayerPrefs.SetInt("jW", 0);
			loadedSettings.autoBrake 		= false;
			loadedSettings.autoSteering 	= false;
			loadedSettings.autoThrottle 	= false;
			loadText.SetActive(true);

			// 543 hides all windows while the race loads.
			qualMenu = 543;
			PlaySound();
			chooseCar.Inicia_Corrida();
		}
	}
	
	void Update () {
		if (qualMenu == 1 ) {
			if (myPosX > 360){
				// Each frame covers the fraction guiSpeed*deltaTime of the remaining gap: from
				// 4000 with 15 and 0.02 s it moves 0.3*3640=1092 to 2908; an overshoot below 360
				// is clamped by the else branch.
				myPosX -= (myPosX - 360) * guiSpeed * Time.deltaTime;
				rctWindowNovo = new Rect(myPosX, 40, 300, Screen.height-100);
			}else {
				myPosX = 360;
				rctWindowNovo = new Rect(myPosX, 40, 300, Screen.height-100);
			}
		}
		
	}

	
	void OnGUI () {
		GUI.skin = gSkin;

		if (qualMenu == 1 ) {
			rctWindowMain = GUILayout.Window(0, rctWindowMain, PrincMain, "Quick Race", GUI.skin.GetStyle("window"));
			rctWindowNovo = GUILayout.Window(1, rctWindowNovo, NovoCampeonato, "New Race", GUI.skin.GetStyle("window"));
		}else if (qualMenu == 2) {
			rctWindowMain = GUILayout.Window(0, rctWindowMain, PrincMain, "Quick Race", GUI.skin.GetStyle("window"));
		} else if (qualMenu == 3) {
			
		} else if (qualMenu == 4) {
			rctWindowSelectVehicle = GUILayout.Window(6, rctWindowSelectVehicle, SelectVehicle, "Select your vehicle", gSkin.GetStyle("window"));
		} else if (qualMenu == 92) {
			rctWindowPlayWatch = GUILayout.Window(7, rctWindowPlayWatch, PlayOrWatch, "Play or Watch?", gSkin.GetStyle("window"));
		} else if (qualMenu == 99) {
			// Reuses window id 0 with the main window; only one of them is drawn in any call.
			rctWindowAviso = GUILayout.Window(0, rctWindowAviso, Aviso, "Warning!", gSkin.GetStyle("window"));
		} else if (qualMenu == 543) {
			
		} else if (qualMenu == 87) {
			rctWindowEndChampionship = GUILayout.Window(87, rctWindowEndChampionship, FimCampeonato, "End of Championship", gSkin.GetStyle("window"));
			
		} else if (qualMenu == 152) {
			
		} else {
			rctWindowMain = GUILayout.Window(0, rctWindowMain, PrincMain, "Quick Race", GUI.skin.GetStyle("window"));
		}
		
	}

	/// <summary>
	/// Both buttons copy the current choices into loadedSettings and differ only in the
	/// auto-control flags and the jW pref. Laps and the volt pref both equal
	/// laps[currentTrack]*(atualSize+1), and the fuel multiplier is 5, 3 or 2 for Short, Normal or
	/// Long.
	/// </summary>
	void PlayOrWatch  (int windowID) {
		GUILayout.BeginVertical();
		GUILayout.Space(30);
		GUILayout.BeginHorizontal();
		if (GUILayout.Button ("Play Race")) {
			
			loadedSettings.threeWideStyle = isThreeWide[currentTrack];
			loadedSettings.trackToRace = tracks[currentTrack];
			loadedSettings.laps = laps[currentTrack]*(atualSize+1);
			loadedSettings.playerName = nomePiloto;
			driverList[qtdeDriver-1] = nomePiloto;
			loadedSettings.selectedCar = veiculo;
			Gera_Veiculos (veiculo);
			PlayerPrefs.SetInt("volt",laps[currentTrack]*(atualSize+1));
			// An atualSize outside 0..2 leaves the earlier multiplier in place.
			if ( atualSize == 0) loadedSettings.fuelComsumptionMultiplier = 5;
			else if ( atualSize == 1) loadedSettings.fuelComsumptionMultiplier = 3;
			else if ( atualSize == 2) loadedSettings.fuelComsumptionMultiplier = 2;
			PlayerPrefs.SetInt("cOp",contOp);
			loadedSettings.numberOfAiCars = numOpponents;
			loadedSettings.driverSettings[0].CorneringSpeedFactorMin = dificuldade[contDiff]*multiDificuldade;
			loadedSettings.driverSettings[0].CorneringSpeedFactorMax = dificuldade[contDiff]*multiDificuldade;
			PlayerPrefs.SetInt("jW", 0);//=> Jogador e os outros participantes.  Espectador => 1: Espectador.
			loadedSettings.autoBrake 		= false;
			loadedSettings.autoSteering 	= false;
			loadedSettings.autoThrottle 	= false;
			loadText.SetActive(true);

			qualMenu = 543;
			PlaySound();
			// Music is removed before the race starts loading.
			if (mMusica) Destroy (mMusica);
			chooseCar.Inicia_Corrida();
		}
		
		if (GUILayout.Button ("Watch Race")) {
			
			loadedSettings.threeWideStyle = isThreeWide[currentTrack];
			loadedSettings.trackToRace = tracks[currentTrack];
			loadedSettings.laps = laps[currentTrack]*(atualSize+1);
			loadedSettings.playerName = nomePiloto;
			driverList[qtdeDriver-1] = nomePiloto;
			loadedSettings.selectedCar = veiculo;
			Gera_Veiculos (veiculo);
			PlayerPrefs.SetInt("volt",laps[currentTrack]*(atualSize+1));
			if ( atualSize == 0) loadedSettings.fuelComsumptionMultiplier = 5;
			else if ( atualSize == 1) loadedSettings.fuelComsumptionMultiplier = 3;
			else if ( atualSize == 2) loadedSettings.fuelComsumptionMultiplier = 2;
			PlayerPrefs.SetInt("cOp",contOp);
			loadedSettings.numberOfAiCars = numOpponents;
			loadedSettings.driverSettings[0].CorneringSpeedFactorMin = dificuldade[contDiff]*multiDificuldade;
			loadedSettings.driverSettings[0].CorneringSpeedFactorMax = dificuldade[contDiff]*multiDificuldade;
			loadedSettings.autoBrake 		= true;
			loadedSettings.autoSteering 	= true;
			loadedSettings.autoThrottle 	= true;
			PlayerPrefs.SetInt("jW", 1);//=> Jogador e os outros participantes.  Espectador => 1: Espectador.
			loadText.SetActive(true);
			qualMenu = 543;
			PlaySound();
			if (mMusica) Destroy (mMusica);
			chooseCar.Inicia_Corrida();
		}
		GUILayout.EndHorizontal();
		GUILayout.Space(30);
		if (GUILayout.Button ("Back")) {
			qualMenu = previousMenu;
			PlaySound();
		}
		GUILayout.Space(10);
		GUILayout.Label("Info: If you select Watch, your vehicle will be controlled by the Computer");
		GUILayout.EndVertical();
	}
	
	/// <summary>
	/// qualMenu is set before previousMenu, so Back and OK later return to New Race; myPosX 4000
	/// restarts the slide-in.
	/// </summary>
	void PrincMain (int windowID) {
		GUILayout.BeginVertical();
		GUILayout.Space(50);
		if (GUILayout.Button ("New Quick Race")) {
			qualMenu = 1;
			previousMenu = qualMenu;
			myPosX = 4000f;
			PlaySound();
		}
		
		GUILayout.EndVertical();
	}

	
	
	/// <summary>
	/// Each toggle group works as a radio set: a checked toggle clears the others and sets the
	/// index, and the clicked toggle is drawn after the earlier ones have run, so the newest choice
	/// wins.
	/// </summary>
	void NovoCampeonato (int windowID) {
		GUILayout.BeginVertical();

		GUILayout.Space(20);
		GUILayout.Label("Your Name:");
		
		// Limits the name to 14 characters.
		nomePiloto = GUILayout.TextField(nomePiloto, 14);
		GUILayout.Space(15);
		GUILayout.Label("Number of Opponents: "+numOpponents);
		GUILayout.BeginHorizontal();
		opTog[0] = GUILayout.Toggle(opTog[0],"5");
		if (opTog[0]) {
			opTog[1] = opTog[2] = false;
			contOp = 0;
			numOpponents = 5;
		}
		opTog[1] = GUILayout.Toggle(opTog[1],"7");
		if (opTog[1]) {
			opTog[0] = opTog[2] = false;
			contOp = 1;
			numOpponents = 7;
		}
		opTog[2] = GUILayout.Toggle(opTog[2],"11");
		if (opTog[2]) {
			opTog[0] = opTog[1] = false;
			contOp = 2;
			numOpponents = 11;
		}
		// Re-checks the chosen toggle so a click on the checked one cannot leave the group empty.
		opTog[contOp] = true;
		GUILayout.EndHorizontal();
		GUILayout.Space(15);
		GUILayout.Label("Race Lenght:  ");

		GUILayout.BeginHorizontal();
		GUILayout.Label("     ");
		sizeTog[0] = GUILayout.Toggle(sizeTog[0],"Short");
		if (sizeTog[0]) {
			sizeTog[1] = sizeTog[2] = false;
			atualSize = 0;
		}
		sizeTog[1] = GUILayout.Toggle(sizeTog[1],"Normal");
		if (sizeTog[1]) {
			sizeTog[0] = sizeTog[2] = false;
			atualSize = 1;
		}
		sizeTog[2] = GUILayout.Toggle(sizeTog[2],"Long");
		if (sizeTog[2]) {
			sizeTog[0] = sizeTog[1] = false;
			atualSize = 2;
		}
		sizeTog[atualSize] = true;
		GUILayout.EndHorizontal();
		
		GUILayout.Space(15);
		GUILayout.Label("Difficulty:  ");
		GUILayout.BeginHorizontal();
		GUILayout.Label("     ");
		difTog[0] = GUILayout.Toggle(difTog[0],"Easy");
		if (difTog[0]) {
			difTog[1] = difTog[2] = false;
			contDiff = 0;
			// Difficulty applies to the AI at once and is applied again when the race starts.
			loadedSettings.driverSettings[0].CorneringSpeedFactorMin = dificuldade[contDiff]*multiDificuldade;
			loadedSettings.driverSettings[0].CorneringSpeedFactorMax = dificuldade[contDiff]*multiDificuldade;
		}
		difTog[1] = GUILayout.Toggle(difTog[1],"Medium");
		if (difTog[1]) {
			difTog[0] = difTog[2] =  false;
			contDiff = 1;
			loadedSettings.driverSettings[0].CorneringSpeedFactorMin = dificuldade[contDiff]*multiDificuldade;
			loadedSettings.driverSettings[0].CorneringSpeedFactorMax = dificuldade[contDiff]*multiDificuldade;
		}
		difTog[2] = GUILayout.Toggle(difTog[2],"Hard");
		if (difTog[2]) {
			difTog[1] = difTog[0] = false;
			contDiff = 2;
			loadedSettings.driverSettings[0].CorneringSpeedFactorMin = dificuldade[contDiff]*multiDificuldade;
			loadedSettings.driverSettings[0].CorneringSpeedFactorMax = dificuldade[contDiff]*multiDificuldade;
		}
		difTog[contDiff] = true;
		GUILayout.EndHorizontal();
		
		GUILayout.Space(20); 
		if (GUILayout.Button ("Select Vehicle")) {
			PlaySound();
			// previousMenu is 1 here, so OK in the warning returns to this window.
			if (nomePiloto == string.Empty) {
				qualMenu = 99;
				msgAviso ="Please set a Pilot Name";
			}else {
				PlayerPrefs.SetString("pilotName",nomePiloto);
				currentTrack = 0;
				cameraSelectVeiculo.SetActive(true);
				loadedSettings.playerName = nomePiloto;
				// Recomputed from the current choice so the player's name goes into the last slot
				// of driverList.
				qtdeDriver = numOpponents + 1;
				driverList[qtdeDriver-1] = nomePiloto;
				// Stored so the next Start restores these choices; contOp is saved only when a
				// race starts.
				PlayerPrefs.SetInt("atSize",atualSize);
				qualMenu = 4;
				PlayerPrefs.SetInt("cDif",contDiff);
				
			}
		}
		
		GUILayout.EndVertical();
	}

	void Continue (int windowID) {
		GUILayout.BeginVertical();
		GUILayout.Space(30);

		if (GUILayout.Button ("Next Race")) {
			PlaySound();
			// Recorded so Back in PlayOrWatch returns to this window.
			previousMenu = qualMenu;
			qualMenu = 92;
		}
		
		GUILayout.EndVertical();
	}

	void FimCampeonato (int windowID) {
		GUILayout.BeginVertical();
		if ( GUILayout.Button ("Ok")) {
			// 0 falls to OnGUI's default branch and shows the main window.
			qualMenu = 0;
		}
		
		
		GUILayout.EndVertical();
	}

	void SelectVehicle (int windowID) {
		GUILayout.BeginVertical();
		GUILayout.Space(20);
		
		GUILayout.BeginHorizontal();
		if (GUILayout.Button ("Previous")) {
			PlaySound();
			chooseCar.Botao_Previous();
		}
		if (GUILayout.Button ("Next")) {
			PlaySound();
			chooseCar.Botao_Next();
		}
		GUILayout.EndHorizontal();
		GUILayout.Space(20);
		if (GUILayout.Button ("Done")) {
			PlaySound();
			chooseCar.Botao_Done();
			// 152 draws no window, so the menu stays hidden until qualMenu changes again, for
			// example through Recebe_Menu.
			qualMenu = 152;
		}
		
		
		GUILayout.EndVertical();
	}

	void Aviso (int windowID) {
		GUILayout.BeginVertical();
		GUILayout.Space(25);
		GUILayout.Label(msgAviso);
		GUILayout.Space(20);
		if (GUILayout.Button ("OK!")) {
			PlaySound();
			qualMenu = previousMenu;
			msgAviso= string.Empty;
		}
		GUILayout.EndVertical();
	}
	
	void Gera_Veiculos (string escolhido) {
		// The argument is not read; the only effect is turning off assignCarsToAIDrivers.
		loadedSettings.assignCarsToAIDrivers = false;
	}

	void Mostra_Tabela (int windowID) {
	}

	void Gera_Tabela_Pontuacao () {
	}
	
	/// <summary>
	/// Returns negative, zero or positive per int.CompareTo.
	/// </summary>
	private int Compara (int valor1, int valor2) {
		return valor1.CompareTo(valor2);
	}
	
	/// <summary>
	/// Sets the car that PlayOrWatch passes as selectedCar.
	/// </summary>
	void Set_Veiculo (string nVeiculo) {
		veiculo = nVeiculo;
	}

	public void PlaySound () {
		// Plays the clip on this object's AudioSource without stopping sounds already playing.
		audio.PlayOneShot (menuSound);
	}
	/// <summary>
	/// Sets the screen directly; previousMenu is left unchanged.
	/// </summary>
	void Recebe_Menu (int menuNumber) {
		qualMenu = menuNumber;
	}
}
