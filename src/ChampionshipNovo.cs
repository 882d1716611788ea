/*
 * Runs a championship menu from OnGUI: the integer qualMenu picks which windows are drawn each
 * frame, and button handlers inside the window callbacks change it to move between screens.
 * Championship progress lives in PlayerPrefs: running totals per driver under "zPosC_" keys,
 * last-race finishing names under "zPos_" keys, and a "compPont" flag that says whether those
 * finishes still need scoring. Start and the Continue button fold these into pontuacaoPilotos and
 * rebuild the sorted pilotosCamp table. Points are kept as negative numbers so an ascending sort
 * puts the leader first, and they are negated again for display. Launching a race copies track,
 * laps, car and AI lineup into the IRDSLevelLoadVariables object found in the scene, stores
 * settings in PlayerPrefs and loads the loading scene.
 */
using UnityEngine;
using System;

public class ChampionshipNovo : MonoBehaviour {
	
	public float guiSpeed = 15;
	
	/// <summary>
	/// Found in Start; every race launch and difficulty toggle writes into it, so the scene must
	/// contain one before any menu button is used.
	/// </summary>
	IRDSLevelLoadVariables loadedSettings;
	
	/// <summary>
	/// Standings built from driverList and pontuacaoPilotos; after Gera_Tabela_Pontuacao it is
	/// sorted with the leader at index 0, which FimCampeonato shows as the champion.
	/// </summary>
	public ListaPilotos[] pilotosCamp;

	public GUISkin gSkin;
	public GUISkin gSkinDois;

	/// <summary>
	/// Index into tracks, laps and isThreeWide for the next race; read from "pisCont" and reset to
	/// 0 for a new championship. Once it exceeds trackMax the championship is over.
	/// </summary>
	public int currentTrack;
	public int currentPosition;
	public int currentTeam;
	public int currentXP;
	/// <summary>
	/// Points by finishing position: entry i is subtracted from the total of whoever is stored
	/// under "zPos_i".
	/// </summary>
	public int[] pontosCorrida;
	/// <summary>
	/// Drivers in the race, the player included; the player takes the last slot,
	/// driverList[qtdeDriver-1].
	/// </summary>
	public int qtdeDriver;
	/// <summary>
	/// Index of the last race, so a championship has trackMax + 1 races (7 with the default of 6),
	/// as Mostra_Tabela shows.
	/// </summary>
	public int trackMax = 6;
	public string nomePiloto = string.Empty;
	public string veiculo = string.Empty;
	/// <summary>
	/// Names by slot: entries 0 to numOpponents-1 are AI drivers handed to the race, and slot
	/// numOpponents is overwritten with the player's name, so it needs at least 12 entries for 11
	/// opponents.
	/// </summary>
	public string[] driverList;
	/// <summary>
	/// Per-category lineups with one car per AI slot, each with a matching reserve list used when a
	/// lineup car equals the player's; Gera_Veiculos picks the pair from catToRace.
	/// </summary>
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
	public string[] tracks;
	/// <summary>
	/// Base lap count per track; the race uses laps[currentTrack] * (atualSize + 1).
	/// </summary>
	public int[] laps;
	public bool[] isThreeWide;
	public int numOpponents = 7;//5, 7, 11
	/// <summary>
	/// Index of the chosen opponent count in opTog (0, 1, 2 for 5, 7, 11), persisted as "cOp".
	/// </summary>
	public int contOp = 2;
	private string msgAviso = string.Empty;
	/// <summary>
	/// Running total per driverList slot, kept as negative numbers and saved under "zPosC_" keys.
	/// </summary>
	public int[] pontuacaoPilotos;

	/// <summary>
	/// Race length index: 0 Short, 1 Normal, 2 Long; it multiplies laps and selects the fuel
	/// multiplier.
	/// </summary>
	private int atualSize = 1;

	/// <summary>
	/// Scales the difficulty value before it is written into the cornering speed factors.
	/// </summary>
	public float multiDificuldade = 1f;

	/// <summary>
	/// Initial window rectangles; most are recomputed from the screen size in every OnGUI pass,
	/// while rctWindowAviso and rctWindowPlayWatch keep these values apart from what
	/// GUILayout.Window returns.
	/// </summary>
	private Rect rctWindowMain;
	private Rect rctWindowNovo;
	private Rect rctWindowContinue;
	private Rect rctWindowAviso;
	private Rect rctWindowTabela;
	private Rect rctWindowSelectVehicle;
	private Rect rctWindowPlayWatch;
	private Rect rctWindowEndChampionship;
	
	/// <summary>
	/// Current screen: 0 main, 1 new championship, 2 standings and continue, 4 vehicle selection,
	/// 92 play or watch, 99 warning, 87 end of championship; 3 and 543 draw nothing, and any other
	/// value falls through to the main screen.
	/// </summary>
	private int qualMenu;
	/// <summary>
	/// Screen that the Back button of PlayOrWatch and the OK button of Aviso return to.
	/// </summary>
	private int previousMenu;

	/// <summary>
	/// Radio-style toggle states for opponent count, race length and difficulty; the flag at the
	/// selected index is forced true each pass.
	/// </summary>
	public bool[] opTog;
	public string[] raceSize;
	public bool[] sizeTog;

	/// <summary>
	/// Cornering speed factor per difficulty index contDiff (Easy, Medium, Hard).
	/// </summary>
	public float[] dificuldade;
	public string[] diffAtual;
	public bool[] difTog;
	private int contDiff = 1;
	public GameObject cameraSelectVeiculo;
	/// <summary>
	/// Copy of "compPont": 1 means the last race's finishes still have to be scored, 2 means the
	/// stored totals are already current.
	/// </summary>
	private int computarPontos;

	public RenderTexture carSelect;
	public GameObject loadText;

	public AudioClip menuSound;
	public GameObject mMusica;
	public GameObject fundoMenu;
	public GameObject mCarSelect;
	/// <summary>
	/// Car index from Recebe_Carro; the Start button of screen 4 turns it into veiculo through
	/// carNames.
	/// </summary>
	private int atualVeiculo;
	public string[] carNames;

	private float myPosX = 3000f;

	public Texture2D wideImageTop;
	public Texture2D wideImageDown;
	public Texture2D bStart;
	public Texture2D bBack;

	/// <summary>
	/// Name and points text for up to 16 drivers, the same limit as the 16 "zPos_" and "zPosC_"
	/// slots cleared on reset.
	/// </summary>
	public string[,] tabPontos = new string[16,2];

	private TouchScreenKeyboard keyboard;
	/// <summary>
	/// Race category read from "cf"; chooses which car lineup Gera_Veiculos uses.
	/// </summary>
	private string catToRace = string.Empty;
	/// <summary>
	/// When 1, the main Championship window is hidden while a sub-screen is open.
	/// </summary>
	private int someMenu;
	void Awake () {
		rctWindowMain = new Rect(40, 20, 280, 180);
		rctWindowNovo = new Rect(360, 40, 300, Screen.height - 100);
		rctWindowContinue = new Rect(360, 40, 300, 180);
		rctWindowAviso = new Rect((Screen.width/2)-150, (Screen.height/2)-100, 300, 200);
		rctWindowTabela = new Rect((Screen.width-260), 40, 240, Screen.height-100);
		rctWindowSelectVehicle = new Rect((Screen.width/2)-200, 0, 400, 100);
		rctWindowPlayWatch = new Rect((Screen.width/2)-200, (Screen.height/2)-(240/2), 400, 240);
		rctWindowEndChampionship = new Rect((Screen.width/2)-300, 10, 600, 420);
	}

	void Start () {
		// Makes game time run at normal speed in this menu.
		Time.timeScale = 1; 
	
		mMusica = GameObject.Find ("Musica");
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		catToRace = PlayerPrefs.GetString("cf");
		// 1 when the menu should open straight on the standings after a race.
		int	posVoltarChampionship = PlayerPrefs.GetInt("vDiretoC");
		// GetString returns an empty string for a missing key, so this runs only when "prVz" has
		// never been set and starts with the scoring flag cleared.
		if(PlayerPrefs.GetString("prVz") ==  "")
		{
			PlayerPrefs.SetString("prVz", "n");
			PlayerPrefs.SetInt("compPont", 0);
		}
		nomePiloto = PlayerPrefs.GetString("pilotName");
		veiculo = PlayerPrefs.GetString("nVeiculo");
		// GetInt returns 0 for missing keys, so when nothing is stored yet, difficulty, race
		// length and opponent count all start at 0 until a new championship sets them.
		contDiff = PlayerPrefs.GetInt("cDif");
		difTog[contDiff] = true;
		contOp = PlayerPrefs.GetInt("cOp");
		numOpponents = PlayerPrefs.GetInt("voltcar");
		qtdeDriver = numOpponents + 1;
		// The next lines write into driverSettings[0] of this object, so it has to be present in
		// the scene.
		loadedSettings = FindObjectOfType(typeof(IRDSLevelLoadVariables)) as IRDSLevelLoadVariables;

		loadedSettings.driverSettings[0].CorneringSpeedFactorMin = dificuldade[contDiff] * multiDificuldade;
		loadedSettings.driverSettings[0].CorneringSpeedFactorMax = dificuldade[contDiff] * multiDificuldade;
		
		currentTrack = PlayerPrefs.GetInt("pisCont");
		atualSize = PlayerPrefs.GetInt("atSize");
		sizeTog[atualSize] = true;

		// Returning from a race: clear the flag so a later visit starts on the main menu, show the
		// standings screen and score the finished race.
		if(posVoltarChampionship == 1){
			posVoltarChampionship = 0;
			PlayerPrefs.SetInt("vDiretoC", 0);
			qualMenu = 2;
			someMenu = 1;
		previousMenu = qualMenu;

			// The player always occupies the last used slot.
			driverList[qtdeDriver-1] = nomePiloto;

		
			// Reload the saved running total for every slot.
			for(int i = 0; i < driverList.Length;i++){
				pontuacaoPilotos[i] = PlayerPrefs.GetInt("zPosC_"+i);
			}

			computarPontos = PlayerPrefs.GetInt("compPont");
			// Scoring: for each finishing position i, find the driver whose name was stored under
			// "zPos_i" and subtract pontosCorrida[i]. With pontosCorrida[0] = 10, a winner whose
			// total was -20 goes to -30, shown as 30.
			if(computarPontos == 1){
			for(int i = 0; i < driverList.Length;i++){
				string driverUltimaCorrida = PlayerPrefs.GetString("zPos_" + i + "");
				for(int x = 0; x < driverList.Length;x++){
					if(driverList[x] == driverUltimaCorrida)
					{
						pontuacaoPilotos[x] = pontuacaoPilotos[x] - pontosCorrida[i];
					
					}
				}
			}
			// Clearing the flag and the finish names before saving the totals keeps the same race
			// from being scored again on a later visit.
			PlayerPrefs.SetInt("compPont", 0);
			for(int p = 0; p < 16; p++)
			{
				PlayerPrefs.SetString("zPos_" + p + "", "");
			}
			for(int i = 0; i < driverList.Length;i++){
				PlayerPrefs.SetInt("zPosC_"+i, pontuacaoPilotos[i]);
			}
		}
			else if(computarPontos == 2)
			{
			for(int i = 0; i < driverList.Length;i++){
				pontuacaoPilotos[i] = PlayerPrefs.GetInt("zPosC_"+i);
			}
		}

			// Rebuild and sort the table; if the last race has already been run, jump to the end
			// screen.
			Gera_Tabela_Pontuacao();
			if(currentTrack > trackMax)
			{qualMenu = 87;}
	}
		// The car preview object stays hidden until screen 4 is opened.
		mCarSelect.SetActive(false);
	}
	
	void Update () {

	}
	
	/// <summary>
	/// Immediate-mode GUI that runs several times per frame; each branch draws only the windows for
	/// the current qualMenu, and the window callbacks change qualMenu for the next pass.
	/// </summary>
	void OnGUI () {
		GUI.skin = gSkin;		
		if(qualMenu == 1){
			if(someMenu == 0)
			{
			rctWindowMain = new Rect(10, 20, Screen.width*0.32f, 180);
			rctWindowMain = GUILayout.Window(0, rctWindowMain, PrincMain, "Championship",GUI.skin.GetStyle("window"));
			}
			
			
			rctWindowNovo = new Rect(Screen.width *.35f, 40, Screen.width*0.35f, Screen.height*0.8f);
			rctWindowNovo = GUILayout.Window(1, rctWindowNovo, NovoCampeonato, "New Championship",GUI.skin.GetStyle("window"));
			
		}else if(qualMenu == 2){
			if(someMenu == 0)
			{
			rctWindowMain = new Rect(10, 40, Screen.width *.28f, Screen.height*.35f);
			rctWindowMain = GUILayout.Window(0, rctWindowMain, PrincMain, "Championship",GUI.skin.GetStyle("window"));
			}
			
			rctWindowContinue = new Rect(Screen.width *.05f, 40, Screen.width*.30f, Screen.height*.20f);
			rctWindowContinue = GUILayout.Window(2, rctWindowContinue, Continue, "Continue Championship",GUI.skin.GetStyle("window"));
			
			
			
			
			rctWindowTabela = new Rect((Screen.width *.62f), 40, Screen.width*.35f, Screen.height-100);
			rctWindowTabela = GUILayout.Window(3, rctWindowTabela, Mostra_Tabela, "Championship Table",GUI.skin.GetStyle("window"));

			GUI.skin = gSkinDois;			
			
			// Back from the standings returns to the main menu and restores the menu background.
			if(GUI.Button( new Rect(10, Screen.height-(Screen.height*.15f)+5, Screen.width*0.13f, Screen.height*0.13f),bBack))
			{
				qualMenu = 0;
				someMenu = 0;
				mCarSelect.SetActive(false);
				fundoMenu.SetActive(true);
			}

			GUI.skin = gSkin;
			
		}
		else if(qualMenu == 3)
		{
			
		}else if(qualMenu == 4)
		{
			// Bars that frame the car preview on the vehicle selection screen.
			GUI.DrawTexture(new Rect(0, -1, Screen.width, Screen.height*0.15f), wideImageTop);
			GUI.DrawTexture(new Rect(0, Screen.height+1-Screen.height*0.15f, Screen.width, Screen.height*0.16f), wideImageDown);

			GUI.skin = gSkinDois;			
			
			if(GUI.Button( new Rect(10, Screen.height-(Screen.height*.15f)+5, Screen.width*0.13f, Screen.height*0.13f),bBack))
			{
				qualMenu = 1;
				mCarSelect.SetActive(false);
				fundoMenu.SetActive(true);
			}

			// Start: confirms the car and resets the standings to zero before opening screen 2.
			// The table built here is unsorted, but every total is 0.
			if(GUI.Button( new Rect((Screen.width*0.87f)-10, Screen.height-(Screen.height*.15f)+5, Screen.width*0.13f, Screen.height*0.13f),bStart))
			{
				veiculo = carNames[atualVeiculo];

				pilotosCamp = new ListaPilotos[numOpponents+1];
				for(int i = 0; i < numOpponents+1; i++){
					pilotosCamp[i] = new ListaPilotos(driverList[i], pontuacaoPilotos[i]);
				}
				for(int i = 0; i < driverList.Length;i++){
					tabPontos[i,0] = driverList[i];
					tabPontos[i,1] = "0";
				}
				
				// Reset the stored results again so a leftover race cannot be scored into the new
				// championship.
				PlayerPrefs.SetInt("compPont", 0);
				for(int i = 0; i < 16; i++)
				{
					PlayerPrefs.SetString("zPos_" + i + "", "");	
					PlayerPrefs.SetInt("zPosC_" + i, 0);
				}





				qualMenu = 2;
				mCarSelect.SetActive(false);
				fundoMenu.SetActive(true);
			}

				GUI.skin = gSkin;
		}else if(qualMenu == 92)
		{
			rctWindowPlayWatch = GUILayout.Window(7, rctWindowPlayWatch, PlayOrWatch, "Play or Watch?", GUI.skin.GetStyle("window"));
			
		}else if(qualMenu == 99)//Aviso
		{
			// Uses window ID 0 like the main window; the two are never drawn in the same pass.
			rctWindowAviso = GUILayout.Window(0, rctWindowAviso, Aviso, "Warning!", GUI.skin.GetStyle("window"));
		}else if(qualMenu == 543)
		{
			
		}else if(qualMenu == 87)
		{	
			rctWindowEndChampionship = new Rect((Screen.width *.2f), (Screen.height *.08f), Screen.width*.6f, Screen.height*.84f);
			rctWindowEndChampionship = GUILayout.Window(87, rctWindowEndChampionship, FimCampeonato, "End of Championship", GUI.skin.GetStyle("window"));
		}else{
			rctWindowMain = new Rect(10, 20, Screen.width*0.32f, 180);
			rctWindowMain = GUILayout.Window(0, rctWindowMain, PrincMain, "Championship",GUI.skin.GetStyle("window"));
			
			GUI.skin = gSkinDois;			
			
			// Back from the main screen leaves the championship: the music object is destroyed and
			// a scene name is stored under "sctl" before "00_00_Loading" is loaded, the same
			// pattern used to launch a race.
			if(GUI.Button( new Rect(10, Screen.height-(Screen.height*.15f)+5, Screen.width*0.13f, Screen.height*0.13f),bBack))
			{
				if(mMusica)
				{
					Destroy(mMusica);
				}
				PlayerPrefs.SetString("sctl", "000_DorvenixNovoMenu");
				Application.LoadLevel("00_00_Loading");
			}

			GUI.skin = gSkin;
		}
	}
	
	/// <summary>
	/// Both buttons set up the same race and differ only in the driving aids and the "jW" flag:
	/// Play turns autoBrake, autoSteering and autoThrottle off and stores 0, Watch turns them on
	/// and stores 1.
	/// </summary>
	void PlayOrWatch(int windowID) {
		GUILayout.BeginVertical();
		GUILayout.Space(30);
		
		GUILayout.BeginHorizontal();
		if (GUILayout.Button( "Play Race")){
			
			loadedSettings.threeWideStyle = isThreeWide[currentTrack];
			loadedSettings.trackToRace = tracks[currentTrack];
			// Race length scales laps: a track with 5 base laps runs 5, 10 or 15 laps for Short,
			// Normal or Long.
			loadedSettings.laps = laps[currentTrack]*(atualSize+1);
			loadedSettings.playerName = nomePiloto;
			driverList[qtdeDriver-1] = nomePiloto;
			loadedSettings.selectedCar = veiculo;
		
			// Assigns AI cars and driver names before the level loads.
			Gera_Veiculos(veiculo);
			
			PlayerPrefs.SetString("nVeiculo", veiculo);
			PlayerPrefs.SetInt("volt",(laps[currentTrack]*(atualSize+1)));
			PlayerPrefs.SetInt("voltcar", numOpponents);
			PlayerPrefs.SetInt("pisCont", currentTrack);
			PlayerPrefs.SetInt("cOp", contOp);
			
			loadedSettings.driverSettings[0].CorneringSpeedFactorMin = dificuldade[contDiff] * multiDificuldade;
			loadedSettings.driverSettings[0].CorneringSpeedFactorMax = dificuldade[contDiff] * multiDificuldade;
			PlayerPrefs.SetInt("jW", 0);
			loadedSettings.autoBrake = false;
			loadedSettings.autoSteering = false;
			loadedSettings.autoThrottle = false;
			// Longer races get a lower fuel multiplier: 4 for Short, 3 for Normal, 2 for Long.
			if(atualSize == 0)
			{
				loadedSettings.fuelComsumptionMultiplier =4;
			}
			else if(atualSize == 1)
			{
				loadedSettings.fuelComsumptionMultiplier =3;
			}
			else if(atualSize == 2)
			{
				loadedSettings.fuelComsumptionMultiplier =2;
			}
			
			// Blank screen, so no menu is drawn while the loading scene is requested.
			qualMenu = 543;
			PlaySound();
			if(mMusica)
			{
				Destroy(mMusica);
			}
			// Flags stored for the next scene, set alongside single race mode on the load
			// settings.
			PlayerPrefs.SetInt("souCh", 1);
			PlayerPrefs.SetInt("isC", 0);
			PlayerPrefs.SetInt("lms", 0);
			PlayerPrefs.SetInt("mRaceType", 0);//corrida rapida
			loadedSettings.numberOfAiCars = (numOpponents);
			loadedSettings.raceModes = IRDSManager.RaceModes.Single;
			// The track name goes under "sctl" before the loading scene is opened.
			PlayerPrefs.SetString("sctl", loadedSettings.trackToRace);
			Application.LoadLevel("00_00_Loading");
			
		}
		if (GUILayout.Button( "Watch Race")){
			
			loadedSettings.threeWideStyle = isThreeWide[currentTrack];
			loadedSettings.trackToRace = tracks[currentTrack];
			loadedSettings.laps = laps[currentTrack]*(atualSize+1);
			loadedSettings.playerName = nomePiloto;
			driverList[qtdeDriver-1] = nomePiloto;
			loadedSettings.selectedCar = veiculo;
			
			Gera_Veiculos(veiculo);
			
			PlayerPrefs.SetString("nVeiculo", veiculo);
			PlayerPrefs.SetInt("volt",(laps[currentTrack]*(atualSize+1)));
			PlayerPrefs.SetInt("voltcar", numOpponents);
			PlayerPrefs.SetInt("pisCont", currentTrack);
			PlayerPrefs.SetInt("cOp", contOp);
			
			loadedSettings.driverSettings[0].CorneringSpeedFactorMin = dificuldade[contDiff] * multiDificuldade;
			loadedSettings.driverSettings[0].CorneringSpeedFactorMax = dificuldade[contDiff] * multiDificuldade;
			loadedSettings.autoBrake = true;
			loadedSettings.autoSteering = true;
			loadedSettings.autoThrottle = true;
			if(atualSize == 0)
			{
				loadedSettings.fuelComsumptionMultiplier =4;
			}
			else if(atualSize == 1)
			{
				loadedSettings.fuelComsumptionMultiplier =3;
			}
			else if(atualSize == 2)
			{
				loadedSettings.fuelComsumptionMultiplier =2;
			}
			PlayerPrefs.SetInt("jW", 1);	
			qualMenu = 543;
			PlaySound();
			if(mMusica)
			{
				Destroy(mMusica);
			}
			PlayerPrefs.SetInt("souCh", 1);
			PlayerPrefs.SetInt("isC", 0);
			PlayerPrefs.SetInt("lms", 0);
			PlayerPrefs.SetInt("mRaceType", 0);//corrida rapida
			loadedSettings.numberOfAiCars =(numOpponents);
			loadedSettings.raceModes = IRDSManager.RaceModes.Single;
			PlayerPrefs.SetString("sctl", loadedSettings.trackToRace);
			Application.LoadLevel("00_00_Loading");
		}
		GUILayout.EndHorizontal();
		GUILayout.Space(30);
		if (GUILayout.Button( "Back")){
			
			
			qualMenu = previousMenu;
			PlaySound();
			
			
		}
		GUILayout.Space(10);
		GUILayout.Label("Info: If you select Watch, your vehicle will be controlled by the Computer");
		GUILayout.EndVertical();
	}	
	
	/// <summary>
	/// Main window. New Championship opens screen 1. Continue reloads and scores the stored
	/// results, then opens either the standings or, once currentTrack has passed trackMax, the end
	/// screen.
	/// </summary>
	void PrincMain(int windowID) {
		GUILayout.BeginVertical();
		GUILayout.Space(30);
		if (GUILayout.Button( "New Championship")){
			qualMenu = 1;//New Championship
			previousMenu = qualMenu;
			myPosX = 4000f;
			PlaySound();
			someMenu = 1;
		}
		if (GUILayout.Button( "Continue")){
			someMenu = 1;
			PlaySound();
			// A currentTrack up to trackMax means races remain.
			if(currentTrack <= trackMax)
			{
			qualMenu = 2;//Continue Championship
			previousMenu = qualMenu;
			driverList[qtdeDriver-1] = nomePiloto;
			
			
			for(int i = 0; i < driverList.Length;i++){
				pontuacaoPilotos[i] = PlayerPrefs.GetInt("zPosC_"+i);
			}

			computarPontos = PlayerPrefs.GetInt("compPont");
			// Same scoring pass as in Start: subtract pontosCorrida[i] from the driver named in
			// "zPos_i", then clear the flag and names and save the totals.
			if(computarPontos == 1){
				for(int i = 0; i < driverList.Length;i++){
					string driverUltimaCorrida = PlayerPrefs.GetString("zPos_" + i + "");
					for(int x = 0; x < driverList.Length;x++){
						if(driverList[x] == driverUltimaCorrida)
						{
							pontuacaoPilotos[x] = pontuacaoPilotos[x] - pontosCorrida[i];
						
						}
					}
				}
				PlayerPrefs.SetInt("compPont", 0);
				for(int p = 0; p < 16; p++)
				{
					PlayerPrefs.SetString("zPos_" + p + "", "");
				}
				for(int i = 0; i < driverList.Length;i++){
					PlayerPrefs.SetInt("zPosC_"+i, pontuacaoPilotos[i]);
				}
			}
			else if(computarPontos == 2)
			{
				for(int i = 0; i < driverList.Length;i++){
					pontuacaoPilotos[i] = PlayerPrefs.GetInt("zPosC_"+i);
				}
			}
			
				
			
			
			 
			
		}else{
			// All races done: score any pending result and go to the end screen.
			qualMenu = 87;
			previousMenu = qualMenu;

			driverList[qtdeDriver-1] = nomePiloto;
				

			for(int i = 0; i < driverList.Length;i++){
				pontuacaoPilotos[i] = PlayerPrefs.GetInt("zPosC_"+i);
			}

			computarPontos = PlayerPrefs.GetInt("compPont");
				if(computarPontos == 1){
				for(int i = 0; i < driverList.Length;i++){
					string driverUltimaCorrida = PlayerPrefs.GetString("zPos_" + i + "");
					for(int x = 0; x < driverList.Length;x++){
						if(driverList[x] == driverUltimaCorrida)
						{
							pontuacaoPilotos[x] = pontuacaoPilotos[x] - pontosCorrida[i];
						
						}
					}
				}
				PlayerPrefs.SetInt("compPont", 0);
				for(int p = 0; p < 16; p++)
				{
					PlayerPrefs.SetString("zPos_" + p + "", "");
				}
				for(int i = 0; i < driverList.Length;i++){
					PlayerPrefs.SetInt("zPosC_"+i, pontuacaoPilotos[i]);
				}
			}
				else if(computarPontos == 2)
			{
				for(int i = 0; i < driverList.Length;i++){
					pontuacaoPilotos[i] = PlayerPrefs.GetInt("zPosC_"+i);
				}
			}
		}
			// Runs for both branches, so the table and the champion reflect the reloaded totals.
			Gera_Tabela_Pontuacao();
		}
		
		GUILayout.EndVertical();
	 
	}
	/// <summary>
	/// Setup screen for a new championship. Each toggle branch runs on every pass while its toggle
	/// is on, clearing the others and setting the value, and the trailing assignment keeps the
	/// selected toggle from being switched off.
	/// </summary>
	private void NovoCampeonato(int windowID) {
		GUILayout.BeginVertical();
		
		GUILayout.Space(25);
		
		GUILayout.BeginHorizontal();
		GUILayout.Space(10);
		GUILayout.Label("Your Name:");
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		GUILayout.Space(10);
		// Name limited to 14 characters.
		nomePiloto = GUILayout.TextField(nomePiloto, 14);
		GUILayout.Space(10);
		GUILayout.EndHorizontal();
		
		GUILayout.Space(15);
		
		GUILayout.BeginHorizontal();
		GUILayout.Space(10);
		GUILayout.Label("Number of Opponents: "+numOpponents);
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		GUILayout.Space(10);
		if(opTog[0] = GUILayout.Toggle(opTog[0], "5"))
		{
			opTog[1] = false;
			opTog[2] = false;
			contOp = 0;
			numOpponents = 5;
		}
		GUILayout.Space(70);
		if(opTog[1] = GUILayout.Toggle(opTog[1], "7"))
		{
			opTog[0] = false;
			opTog[2] = false;
			contOp = 1;
			numOpponents = 7;
		}
		GUILayout.Space(70);
		if(opTog[2] = GUILayout.Toggle(opTog[2], "11"))
		{
			opTog[0] = false;
			opTog[1] = false;
			contOp = 2;
			numOpponents = 11;
		}
		GUILayout.Space(10);
		// Clicking the active toggle would turn it off; forcing it back on keeps exactly one
		// option chosen.
		opTog[contOp]= true;
		GUILayout.EndHorizontal();

		GUILayout.Space(15);
		GUILayout.Label("Race Lenght:  ");
		GUILayout.BeginHorizontal();
		GUILayout.Space(10);
		if(sizeTog[0] = GUILayout.Toggle(sizeTog[0], "Short"))
		{
			sizeTog[1] = false;
			sizeTog[2] = false;
			atualSize = 0;
		}
		GUILayout.Space(60);
		if(sizeTog[1] = GUILayout.Toggle(sizeTog[1], "Normal"))
		{
			sizeTog[0] = false;
			sizeTog[2] = false;
			atualSize = 1;
		}
		GUILayout.Space(70);
		if(sizeTog[2] = GUILayout.Toggle(sizeTog[2], "Long"))
		{
			sizeTog[0] = false;
			sizeTog[1] = false;
			atualSize = 2;
		}
		GUILayout.Space(10);
		sizeTog[atualSize]= true;
		GUILayout.EndHorizontal();
		

		GUILayout.Space(15);
		GUILayout.Label("Difficulty:  ");
		GUILayout.BeginHorizontal();
		GUILayout.Space(10);
		if(difTog[0] = GUILayout.Toggle(difTog[0], "Easy"))
		{
			difTog[1] = false;
			difTog[2] = false;
			contDiff = 0;
			// Applied to the player's driver settings at once, and again when a race is launched.
			loadedSettings.driverSettings[0].CorneringSpeedFactorMin = dificuldade[contDiff] * multiDificuldade;
			loadedSettings.driverSettings[0].CorneringSpeedFactorMax = dificuldade[contDiff] * multiDificuldade;
		}
		GUILayout.Space(60);
		if(difTog[1] = GUILayout.Toggle(difTog[1], "Medium"))
		{
			difTog[0] = false;
			difTog[2] = false;
			contDiff = 1;
			loadedSettings.driverSettings[0].CorneringSpeedFactorMin = dificuldade[contDiff] * multiDificuldade;
			loadedSettings.driverSettings[0].CorneringSpeedFactorMax = dificuldade[contDiff] * multiDificuldade;
		}
		GUILayout.Space(70);
		if(difTog[2] = GUILayout.Toggle(difTog[2], "Hard"))
		{
			difTog[1] = false;
			difTog[0] = false;
			contDiff = 2;
			loadedSettings.driverSettings[0].CorneringSpeedFactorMin = dificuldade[contDiff] * multiDificuldade;
			loadedSettings.driverSettings[0].CorneringSpeedFactorMax = dificuldade[contDiff] * multiDificuldade;
		}
		GUILayout.Space(10);
		difTog[contDiff]= true;
		GUILayout.EndHorizontal();

		GUILayout.Space(20);
		
		GUILayout.BeginHorizontal();
		if (GUILayout.Button( "Back")){
			someMenu = 0;
			qualMenu = 0;
		}
		if (GUILayout.Button( "Select Vehicle")){
			PlaySound();
			// An empty name opens the warning; previousMenu is still 1 here, so OK returns to this
			// screen.
			if(nomePiloto == string.Empty)
			{
				qualMenu = 99;//menu aviso
				msgAviso = "Please set a Pilot Name";
			}else{
			
			PlayerPrefs.SetString("pilotName", nomePiloto);
			// New championship: start at the first track with all totals at zero and the player in
			// slot numOpponents.
			currentTrack = 0;
			for(int i = 0; i<pontuacaoPilotos.Length;i++){
				pontuacaoPilotos[i] = 0;
			}
			loadedSettings.playerName = nomePiloto;
			qtdeDriver = numOpponents + 1;
			driverList[qtdeDriver-1] = nomePiloto;
			PlayerPrefs.SetInt("atSize", atualSize);
			for(int i = 0; i < driverList.Length;i++){
				tabPontos[i,0] = driverList[i];
				tabPontos[i,1] = "0";
			}
			PlayerPrefs.SetInt("compPont", 0);
			// Clear finish names and totals for all 16 slots so results from an earlier
			// championship cannot carry over.
			for(int i = 0; i < 16; i++)
			{
				PlayerPrefs.SetString("zPos_" + i + "", "");	
				PlayerPrefs.SetInt("zPosC_" + i, 0);
			}
			
				// Open vehicle selection, showing the car preview and hiding the menu background.
				qualMenu = 4;
				PlayerPrefs.SetInt("cDif", contDiff);
				mCarSelect.SetActive(true);
				fundoMenu.SetActive(false);
			}
		}
		
		GUILayout.EndHorizontal();
		
		GUILayout.EndVertical();
	
	}
	
	/// <summary>
	/// Offers only Next Race, which records the current screen for Back and opens Play or Watch.
	/// </summary>
	private void Continue(int windowID) {
		GUILayout.BeginVertical();
		
		GUILayout.Space(30);
		if (GUILayout.Button( "Next Race")){
			PlaySound();
			previousMenu = qualMenu;
			qualMenu = 92;
			
		}
		GUILayout.EndVertical();
		
	}
	
	/// <summary>
	/// Final standings read from the sorted pilotosCamp: row 0 is the champion, and the player's
	/// row is shown in green.
	/// </summary>
	void FimCampeonato(int windowID)
	{
		GUILayout.BeginVertical();
		
		GUILayout.Space(20);
		GUI.contentColor = Color.yellow;
		GUILayout.Label("Champion:   " + pilotosCamp[0].Nome + "");
		GUI.contentColor = Color.white;
		GUILayout.Space(5);
		GUILayout.BeginHorizontal();
		GUILayout.Space(10);
		GUI.contentColor = Color.cyan;
		GUILayout.Label("Position");
		GUILayout.Label("Driver");
		GUILayout.Label("Points");
		GUI.contentColor = Color.white;
		GUILayout.EndHorizontal();

		for(int i = 0; i < numOpponents+1;i++){
			GUILayout.BeginHorizontal();
			GUILayout.Space(10);
			if(pilotosCamp[i].Nome == nomePiloto)
			{
				GUI.contentColor = Color.green;
			}
			GUILayout.Label("" + (i + 1));
			GUILayout.Label("" + pilotosCamp[i].Nome);
			// Totals are stored as negatives, so the sign is flipped for display.
			GUILayout.Label("" + pilotosCamp[i].Pontos * -1);
			GUI.contentColor = Color.white;
			GUILayout.EndHorizontal();
		}
		if (GUILayout.Button("Ok"))
		{
			
			qualMenu = 0;
			
		}
		
		GUILayout.EndVertical();
	}
	
	/// <summary>
	/// Previous and Next only play the click sound; Done builds an unsorted table from driverList
	/// and pontuacaoPilotos and opens screen 2.
	/// </summary>
	private void SelectVehicle(int windowID) {
		GUILayout.BeginVertical();
		
		GUILayout.Space(20);

		
		GUILayout.BeginHorizontal();
		if (GUILayout.Button( "Previous")){
			PlaySound();
		}
		if (GUILayout.Button( "Next")){
			PlaySound();
		}
		GUILayout.EndHorizontal();
		GUILayout.Space(20);
		if (GUILayout.Button( "Done")){
			PlaySound();
			pilotosCamp = new ListaPilotos[numOpponents+1];
			for(int i = 0; i < numOpponents+1; i++){
				pilotosCamp[i] = new ListaPilotos(driverList[i], pontuacaoPilotos[i]);
			}
			
			qualMenu = 2;//Continue Championship
			
		}
		
		GUILayout.EndVertical();
		
	}
	
	/// <summary>
	/// Shows msgAviso until OK, which returns to previousMenu and clears the message.
	/// </summary>
	private void Aviso(int windowID) {
		GUILayout.BeginVertical();
		GUILayout.Space(25);
		GUILayout.Label(msgAviso);
		
		GUILayout.Space(20);
		
		if (GUILayout.Button( "OK!")){
			PlaySound();
			qualMenu = previousMenu;
			msgAviso = string.Empty;
		}
		
		GUILayout.EndVertical();
	}
	
	/// <summary>
	/// For the category in catToRace, fills carsDrivers slots 0 to numOpponents-1 with that
	/// category's lineup car and the driverList name; the player's slot is not written. A lineup
	/// car equal to escolhido is replaced by a random reserve car (the int Random.Range excludes
	/// its upper bound, so any reserve index can come up), and the replacement stays in the array
	/// for later races. An unknown category sets only assignCarsToAIDrivers.
	/// </summary>
	private void Gera_Veiculos(string escolhido)
	{
		loadedSettings.assignCarsToAIDrivers = true;
		if(catToRace == "Cars")
		{
			for(int i = 0; i<numOpponents;i++)
			{
				if(cars[i] == escolhido)
				{
					cars[i] = carsReserva[UnityEngine.Random.Range(0, carsReserva.Length)];
				}
				loadedSettings.carsDrivers[i].car = cars[i];
				loadedSettings.carsDrivers[i].driverName = driverList[i];
			}
		}
		else if(catToRace == "Nascar")
		{
			for(int i = 0; i<numOpponents;i++)
			{
				if(cars_A[i] == escolhido)
				{
					cars_A[i] = carsReserva_A[UnityEngine.Random.Range(0, carsReserva_A.Length)];
				}
				loadedSettings.carsDrivers[i].car = cars_A[i];
				loadedSettings.carsDrivers[i].driverName = driverList[i];
			}
		}else if(catToRace == "LeMans")
		{
			for(int i = 0; i<numOpponents;i++)
			{
				if(cars_B[i] == escolhido)
				{
					cars_B[i] = carsReserva_B[UnityEngine.Random.Range(0, carsReserva_B.Length)];
				}
				loadedSettings.carsDrivers[i].car = cars_B[i];
				loadedSettings.carsDrivers[i].driverName = driverList[i];
			}
		}else if(catToRace == "Super")
		{
			for(int i = 0; i<numOpponents;i++)
			{
				if(cars_C[i] == escolhido)
				{
					cars_C[i] = carsReserva_C[UnityEngine.Random.Range(0, carsReserva_C.Length)];
				}
				loadedSettings.carsDrivers[i].car = cars_C[i];
				loadedSettings.carsDrivers[i].driverName = driverList[i];
			}
		}else if(catToRace == "Muscle")
		{
			for(int i = 0; i<numOpponents;i++)
			{
				if(cars_D[i] == escolhido)
				{
					cars_D[i] = carsReserva_D[UnityEngine.Random.Range(0, carsReserva_D.Length)];
				}
				loadedSettings.carsDrivers[i].car = cars_D[i];
				loadedSettings.carsDrivers[i].driverName = driverList[i];
			}
		}else if(catToRace == "Nascar_Truck")
		{
			for(int i = 0; i<numOpponents;i++)
			{
				if(cars_E[i] == escolhido)
				{
					cars_E[i] = carsReserva_E[UnityEngine.Random.Range(0, carsReserva_E.Length)];
				}
				loadedSettings.carsDrivers[i].car = cars_E[i];
				loadedSettings.carsDrivers[i].driverName = driverList[i];
			}
		}		else if(catToRace == "Todos")
		{
			for(int i = 0; i<numOpponents;i++)
			{
				if(cars_F[i] == escolhido)
				{
					cars_F[i] = carsReserva_F[UnityEngine.Random.Range(0, carsReserva_F.Length)];
				}
				loadedSettings.carsDrivers[i].car = cars_F[i];
				loadedSettings.carsDrivers[i].driverName = driverList[i];
			}
		}

	}
	
	/// <summary>
	/// Lists the first numOpponents+1 entries of pilotosCamp in stored order, under a count of
	/// races run out of trackMax + 1; the player's row is green and points are shown with the sign
	/// flipped.
	/// </summary>
	private void Mostra_Tabela(int windowID) {
		GUILayout.BeginVertical();
		
		GUILayout.Space(25);
		GUILayout.BeginHorizontal();
		GUILayout.Space(10);
		GUILayout.Label("Races:   " + currentTrack + " / "+ (trackMax + 1));
		GUILayout.EndHorizontal();
		GUILayout.Space(10);
		GUILayout.BeginHorizontal();
		GUILayout.Space(15);
		GUI.contentColor = Color.yellow;
		GUILayout.Label("Pos");
		GUILayout.Label("Driver");
		GUILayout.Label("Points");
		GUI.contentColor = Color.white;
		GUILayout.EndHorizontal();
		
		
		
		for(int i = 0; i < numOpponents+1;i++){
			
			if(pilotosCamp[i].Nome == nomePiloto)
			{
				GUI.contentColor = Color.green;
			}
			GUILayout.BeginHorizontal();
			GUILayout.Space(15);
			GUILayout.Label("" + (i + 1));
			GUILayout.Label("" + pilotosCamp[i].Nome);
			GUILayout.Label("" + pilotosCamp[i].Pontos * -1);
			GUILayout.EndHorizontal();
			GUI.contentColor = Color.white;
		}
		
		GUILayout.EndVertical();
	}
	
	/// <summary>
	/// Pairs each of the first numOpponents+1 driverList names with its total and sorts ascending
	/// by Pontos. Because totals are negative, -30 sorts before -10, so the leader ends up at index
	/// 0. Array.Sort is not stable, so tied drivers may come out in any order.
	/// </summary>
	private void Gera_Tabela_Pontuacao()
	{
		pilotosCamp = new ListaPilotos[numOpponents+1];
		for(int i = 0; i < numOpponents+1; i++){
			pilotosCamp[i] = new ListaPilotos(driverList[i], pontuacaoPilotos[i]);
		}
		Array.Sort(pilotosCamp, delegate(ListaPilotos user1, ListaPilotos user2)
		{
			return user1.Pontos.CompareTo(user2.Pontos);
		});
	}
	
	/// <summary>
	/// Ascending integer comparison: negative, zero or positive as valor1 is less than, equal to or
	/// greater than valor2.
	/// </summary>
	private int Compara(int valor1, int valor2)
	{
		return valor1.CompareTo(valor2);
	}
	
	private void Set_Veiculo(string nVeiculo){
		veiculo = nVeiculo;
	}
	
	/// <summary>
	/// Plays the menu click through this object's audio source without stopping other sounds.
	/// </summary>
	void PlaySound()
	{
		audio.PlayOneShot(menuSound);
	}
		
	/// <summary>
	/// Stores the car index that the Start button of screen 4 reads.
	/// </summary>
	void Recebe_Carro(int qualCarro)
	{
		atualVeiculo = qualCarro;
	}

	[System.Serializable]
	public class ListaPilotos{
		public string Nome;
		public int Pontos;
		
		public ListaPilotos(string nameP, int pointsP){
			Nome = nameP;
			Pontos = pointsP;
		}
	}
}
