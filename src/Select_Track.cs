/*
 * Runs a race-setup menu in immediate-mode GUI. The integer qualMenu decides which panel is shown,
 * while two banner images slide in from the top and bottom edges of the screen. Launching a race
 * writes its settings into the scene's IRDSLevelLoadVariables object and into many PlayerPrefs
 * keys, then loads "00_00_Loading". Start must run first: it reads the saved preferences,
 * activates the matching menu object and finds loadedSettings, which every launch path writes
 * into. Recebe_Carro, Recebe_Pista and Recebe_Challenge store the selected indexes that the launch
 * code later uses to index the car, track and challenge arrays.
 */
using UnityEngine;

public class Select_Track : MonoBehaviour {
	public GUISkin gSkin;
	public GUISkin gSkinDois;
	public GameObject menuCarros, menuPistas, menuChallenges;
	public GameObject mSwipeControlCarros;
	public GameObject mSwipeControlPistas;
	public GameObject mSwipeControlChallenges;
	private IRDSLevelLoadVariables loadedSettings;
	/// <summary>
	/// Screen size captured once in Start. Every OnGUI rectangle except the play-or-watch window
	/// scales from these values, so a resolution change after Start is not reflected.
	/// </summary>
	private int tamTelaX, tamTelaY;
	
    /// <summary>
    /// Banner textures indexed by atualTop and atualDown. OnGUI uses top indexes 0 to 2; the bottom
    /// index is 0 or challRaceType. wideImageDown therefore needs an entry for every RaceType that
    /// appears in challengesList.
    /// </summary>
    public Texture2D[] wideImageTop;
    public Texture2D[] wideImageDown;
	public Texture2D bBack;
	public Texture2D bNext;
	public Texture2D bStart;
	
	public Texture2D bPlayRace;
	public Texture2D bWatchRace;
	
	/// <summary>
	/// Banner stage: 0 builds rectWide and draws nothing, 1 draws both bars just outside the
	/// screen, 2 slides them inward, and 3 keeps redrawing them where they stopped.
	/// </summary>
	private int wideState;
	private Rect rectWide;
	/// <summary>
	/// Pixels travelled so far. It grows by 2 each time the wideSpeed interval has passed.
	/// </summary>
	private float atualWidePos;
	/// <summary>
	/// With the default 0.0001 seconds the interval is shorter than a frame. Time.time stays the
	/// same across the several OnGUI calls of one frame, so the bars move 2 pixels per frame.
	/// </summary>
	public float wideSpeed = 0.0001f;
	private float currentTempoAtualWide;
	
	/// <summary>
	/// Fraction of screen height the bars travel. On a 1080-pixel screen the slide stops once
	/// atualWidePos reaches 162.
	/// </summary>
	private float wideMaxPorc = 0.15f;
	private int atualTop, atualDown;
	
	/// <summary>
	/// Panel in use: 10 shows menuCarros, 11 menuPistas, 12 menuChallenges and 13 the play-or-watch
	/// window. Start replaces the inspector value with the saved "nCMenu".
	/// </summary>
	public int qualMenu = 10;
	private int qualMenuProximo = 10;
	
	/// <summary>
	/// RaceType of the selected challenge, copied in Recebe_Challenge. Menu 12 uses it to choose
	/// the bottom banner.
	/// </summary>
	public int challRaceType;
	public int challTrack;
	public int challCar;
	
	public int carroEscolhido;
	public string[] carNames;
	
	public int pistaEscolhida;
	public string[] trackNames;
	public int[] trackLaps;
	public bool[] isThreeWide;
	
	/// <summary>
	/// Challenge entry. Go_Race copies Track, Laps, NumOp, ThreeWide and FuelConsumption straight
	/// into the race settings. It maps RaceType 0 to 3 to a race mode and Dif 0 to 2 to an AI
	/// cornering factor. NumChallenge is compared with abertoChallenge to decide whether the
	/// challenge may start.
	/// </summary>
	[System.Serializable]
	public class ListaChallenges {
		public string EventName;
		public int NumChallenge;
		public string Track;
		public int NumOp;
		public int TempoMin;
		public float TempoSeg;
		public float TempoFloat;
		public int RaceType;
		public bool ThreeWide;
		public int Laps = 5;
		public int Dif = 2;
		public string TempoString = string.Empty;
		/// <summary>
		/// Used only for RaceType 2. A value above zero makes last-man-standing eliminate by this
		/// timer; zero or less makes elimination untimed.
		/// </summary>
		public float EliminationTime = 15f;
		public int FuelConsumption = 1;
		public ListaChallenges (string lEventName, int lNumChallenge, string lTrack, int lNumOp, int lLaps, int lDif, int lTempoMin, float lTempoSeg, string lTempoString, float lEliminationTime, float lTempoFloat, int lRaceType, int lFuelConsumption, bool lThreeWide) {
			EventName = lEventName;
			NumChallenge = lNumChallenge;
			Track = lTrack;
			NumOp = lNumOp;
			Laps = lLaps;
			Dif = lDif;
			TempoMin = lTempoMin;
			TempoSeg = lTempoSeg;
			TempoString = lTempoString;
			TempoFloat = lTempoFloat;
			EliminationTime = lEliminationTime;
			RaceType = lRaceType;
			FuelConsumption = lFuelConsumption;
			ThreeWide = lThreeWide;
		}
	}
	
	public ListaChallenges[] challengesList;
	
	private int atualChallenge, atualVeiculo, atualPista;
	
	/// <summary>
	/// The starting 5 is replaced in Start by the saved "voltcar", which is 0 when that key was
	/// never written.
	/// </summary>
	private int atualNumOponentes = 5;
	
	private GameObject mMusica;
	
	/// <summary>
	/// Scales every challenge cornering factor. For Dif 2 this gives 1.82 × 1.15 = 2.093.
	/// </summary>
	private float multiDificuldade = 1.15f;
	
	/// <summary>
	/// Loaded from "carNumbers". Go_Race does nothing when the selected NumChallenge is above this
	/// value; for example, challenge 1005 stays locked at 1000.
	/// </summary>
	public int abertoChallenge;
	
	/// <summary>
	/// When true, Go_Race, Go_QuickRace and Play Race turn on auto brake, steering and throttle.
	/// Watch Race turns them on in every case.
	/// </summary>
	public bool souTeste;
	
	/// <summary>
	/// Loaded from "atSize". Quick, Play and Watch races multiply a track's lap count by trackSize
	/// + 1 and pick the fuel multiplier from it. Values outside 0 to 2 leave the multiplier
	/// unchanged.
	/// </summary>
	private int trackSize;
	
	private string nomePiloto;
	/// <summary>
	/// Pairs a driver name with a points total.
	/// </summary>
	[System.Serializable]
	public class ListaPilotos {
		public string Nome;
		public int Pontos;
		public ListaPilotos (string nameP, int pointsP) {
			Nome = nameP;
			Pontos  = pointsP;
		}
	}
	public ListaPilotos[] pilotosCamp;
	public int[] pontosCorrida;
	public string[] driverList;
	public string[] cars;
	public string[] carsReserva;
	
	private Rect rctWindowPlayWatch;
	
	void Start () 
	{
		// On first run the marker "carNumbersAnT" is still 0. It is then set, and "carNumbers" is
		// seeded with 1000, which opens every challenge numbered 1000 or lower.
		if(PlayerPrefs.GetInt("carNumbersAnT") == 0)
		{
			PlayerPrefs.SetInt("carNumbersAnT", 1);
			PlayerPrefs.SetInt("carNumbers", 1000);	
		}
		
		// GetInt returns 0 for a missing key, so this also restores 1000 whenever "carNumbers" has
		// been cleared.
		if(PlayerPrefs.GetInt("carNumbers") == 0)
		{
			PlayerPrefs.SetInt("carNumbers", 1000);	
		}
		
		trackSize = PlayerPrefs.GetInt("atSize");
		
		nomePiloto = PlayerPrefs.GetString("pilotName");
		// An unset name comes back empty and falls back to "Player".
		if(nomePiloto == string.Empty || nomePiloto == null)
		{
			nomePiloto = "Player";	
		}
		
		qualMenu = PlayerPrefs.GetInt("nCMenu");
		abertoChallenge = PlayerPrefs.GetInt("carNumbers");
		// Kept so that each scene change from this menu can destroy the music object first. Find
		// returns null when no such object exists, and the later checks then skip Destroy.
		mMusica = GameObject.Find("Musica");
		atualNumOponentes = PlayerPrefs.GetInt("voltcar");
		
		tamTelaX = Screen.width;
		tamTelaY = Screen.height;
		
		// All three menus are hidden first, so exactly one of them ends up active. A saved
		// "nCMenu" other than 10, 11 or 12, such as 0 when unset, leaves none shown and no buttons
		// drawn.
		menuCarros.SetActive(false);
		menuPistas.SetActive(false);
		menuChallenges.SetActive(false);
		
		if(qualMenu == 10)
		{
			menuCarros.SetActive(true);
		}
		else if(qualMenu == 11)
		{
			menuPistas.SetActive(true);
		}
		else if(qualMenu == 12)
		{
			menuChallenges.SetActive(true);
		}
		
		// The launch code writes to this object without a check, so the scene must contain one.
		loadedSettings = (IRDSLevelLoadVariables)FindObjectOfType(typeof(IRDSLevelLoadVariables));
	}
	
	void Update () 
	{
	}
	
	// ############## Menu
	
	void OnGUI()
	{
		if(wideState == 0)
		{
			wideState = 1;
			rectWide = new Rect(0,0, tamTelaX, tamTelaY * 0.2f);
		}
		else if(wideState == 1)
		{
			// Starting positions: the top bar sits at y = −5 − 15% of the height, entirely above
			// the screen, and the bottom bar begins at the bottom edge.
			GUI.DrawTexture(new Rect(0, -5 - tamTelaY * wideMaxPorc, tamTelaX, tamTelaY * 0.15f), wideImageTop[atualTop]);
			GUI.DrawTexture(new Rect(0, tamTelaY, tamTelaX, tamTelaY * 0.16f), wideImageDown[atualDown]);
			wideState = 2;
		}
		else if(wideState == 2)
		{
			if(Time.time > currentTempoAtualWide)
	        {
	            currentTempoAtualWide = Time.time + wideSpeed;
	            atualWidePos += 2;
	        }
			
			// The bars close in until atualWidePos reaches 15% of the height. For a 720-pixel
			// screen that is 108 pixels, or 54 steps of 2.
			if(atualWidePos < tamTelaY * wideMaxPorc)
			{
				GUI.DrawTexture(new Rect(0, -5 - tamTelaY * wideMaxPorc + atualWidePos, tamTelaX, tamTelaY * 0.15f), wideImageTop[atualTop]);
				GUI.DrawTexture(new Rect(0, tamTelaY - atualWidePos, tamTelaX, tamTelaY * 0.16f), wideImageDown[atualDown]);
			}
			else
			{
				// The last slide call still draws the bars, then hands over to stage 3 at the
				// position reached.
				wideState = 3;
				GUI.DrawTexture(new Rect(0, -5 - tamTelaY * wideMaxPorc + atualWidePos, tamTelaX, tamTelaY * 0.15f), wideImageTop[atualTop]);
				GUI.DrawTexture(new Rect(0, tamTelaY - atualWidePos, tamTelaX, tamTelaY * 0.16f), wideImageDown[atualDown]);
			}
		}
		else if(wideState == 3)
		{
			// Here the top bar sits 2 pixels higher than during the slide, at −7 instead of −5.
			GUI.DrawTexture(new Rect(0, -7 - tamTelaY * wideMaxPorc + atualWidePos, tamTelaX, tamTelaY * 0.15f), wideImageTop[atualTop]);
			GUI.DrawTexture(new Rect(0, tamTelaY - atualWidePos, tamTelaX, tamTelaY * 0.16f), wideImageDown[atualDown]);
		}
		
		// The menu branch runs after the banners, so its buttons draw on top of them. The atualTop
		// and atualDown chosen here take effect from the next OnGUI call.
		if(qualMenu == 10)
		{
			atualTop = 0;
			atualDown =  0;
			
			GUI.skin = gSkin;
			// Each corner button is 13% of screen width and height, placed 5 pixels into the
			// bottom 15% band.
			if(GUI.Button(new Rect(10, tamTelaY - tamTelaY * 0.15f + 5, tamTelaX * 0.13f, tamTelaY * 0.13f), bBack))
			{
				if(mMusica) {Destroy(mMusica);}
				
				// Going back destroys the music, writes a scene name under "sctl" and loads the
				// loading scene.
				PlayerPrefs.SetString("sctl", "000_DorvenixNovoMenu");
	            Application.LoadLevel("00_00_Loading");
			}
			
			if(GUI.Button(new Rect(tamTelaX * 0.87f - 10, tamTelaY - tamTelaY * 0.15f + 5, tamTelaX * 0.13f, tamTelaY * 0.13f), bNext))
			{
				qualMenu = 11;
				menuCarros.SetActive(false);
				menuPistas.SetActive(true);
				menuChallenges.SetActive(false);	
			}
		}
		else if(qualMenu == 11)
		{
			atualTop = 1;
			atualDown =  0;
			
			GUI.skin = gSkin;			
			if(GUI.Button(new Rect(10, tamTelaY - tamTelaY * 0.15f + 5, tamTelaX * 0.13f, tamTelaY * 0.13f), bBack))
			{
				
				qualMenu = 10;
				menuPistas.SetActive(false);
				menuCarros.SetActive(true);
				menuChallenges.SetActive(false);	
			}
			
			// Start switches to menu 13 and hides menuPistas. From then on this branch stops
			// drawing, and only the play-or-watch window is shown.
			if(GUI.Button(new Rect(tamTelaX * 0.87f - 10, tamTelaY - tamTelaY * 0.15f + 5, tamTelaX * 0.13f, tamTelaY * 0.13f), bStart))
			{
				qualMenu = 13;
				menuPistas.SetActive(false);
			}
		}
		else if(qualMenu == 12)
		{
			atualTop = 2;
			atualDown = challRaceType;
			
			GUI.skin = gSkin;
			if(GUI.Button(new Rect(10, tamTelaY - tamTelaY * 0.15f + 5, tamTelaX * 0.13f, tamTelaY * 0.13f), bBack))
			{
				if(mMusica) {Destroy(mMusica);}
				
				PlayerPrefs.SetString("sctl", "000_DorvenixNovoMenu");
	            Application.LoadLevel("00_00_Loading");
			}
			
			if(GUI.Button(new Rect(tamTelaX * 0.87f - 10, tamTelaY - tamTelaY * 0.15f + 5, tamTelaX * 0.13f, tamTelaY * 0.13f), bStart))
			{
				// When the challenge is locked, Go_Race returns without acting and this menu stays
				// open.
				Go_Race();
			}
		}
		else if(qualMenu == 13)
		{
			GUI.skin = gSkinDois;
			// Rebuilt on every call as the centred 40% × 50% of the current screen, so the
			// rectangle returned by the window is discarded.
			rctWindowPlayWatch = new Rect (Screen.width * 0.30f, Screen.height * 0.25f, Screen.width * 0.4f, Screen.height * 0.5f);
			rctWindowPlayWatch = GUILayout.Window (7, rctWindowPlayWatch, PlayOrWatch, "Play or Watch?",  GUI.skin.GetStyle ("window"));
			GUI.skin = gSkin;
		}
	}
	
	/// <summary>
	/// Launches the selected challenge. It copies the challenge's fields into loadedSettings and
	/// records race type, difficulty and challenge number in PlayerPrefs. It then loads the loading
	/// scene with the challenge track stored under "sctl".
	/// </summary>
	private void Go_Race()
	{
		PlayerPrefs.SetInt("souCh", 0);
		
		if(abertoChallenge >= challengesList[atualChallenge].NumChallenge)
		{
			loadedSettings.assignCarsToAIDrivers = false;
			loadedSettings.threeWideStyle = challengesList[atualChallenge].ThreeWide;
			loadedSettings.trackToRace = challengesList[atualChallenge].Track;
			loadedSettings.laps = challengesList[atualChallenge].Laps;
			loadedSettings.fuelComsumptionMultiplier = challengesList[atualChallenge].FuelConsumption;
			loadedSettings.playerName = nomePiloto; 
			// The car is random and atualVeiculo is not used. The integer Random.Range excludes
			// its upper bound, so the index stays within carNames.
			loadedSettings.selectedCar = carNames[Random.Range(0, carNames.Length)];
			PlayerPrefs.SetInt("volt", challengesList[atualChallenge].Laps);	
			loadedSettings.numberOfAiCars = challengesList[atualChallenge].NumOp;
			
			
			// RaceType 0 and 1 both run a Circuit race and differ only in the saved "mRaceType".
			// Type 2 runs last man standing. Type 3 runs a Circuit race and also saves a target
			// lap time as text and as a float. Any other value leaves the race mode and
			// "mRaceType" as they were.
			if(challengesList[atualChallenge].RaceType == 0)
			{
				loadedSettings.raceModes = IRDSManager.RaceModes.Circuit;
				PlayerPrefs.SetInt("mRaceType", 0);
				PlayerPrefs.SetInt("lms", 0);
			}
			else if(challengesList[atualChallenge].RaceType == 1)
			{
				loadedSettings.raceModes = IRDSManager.RaceModes.Circuit;
				PlayerPrefs.SetInt("mRaceType", 1);
				PlayerPrefs.SetInt("lms", 0);
			}
			else if(challengesList[atualChallenge].RaceType == 2)
			{
				
				loadedSettings.raceModes = IRDSManager.RaceModes.LastManStanding;
				
				// Timed elimination is saved as "mRaceType" 21 and untimed as 2; both set "lms" to
				// 1.
				if(challengesList[atualChallenge].EliminationTime > 0)
				{
					loadedSettings.lastManStandingIsByTime = true;
					loadedSettings.lastManStandingCounterTime = challengesList[atualChallenge].EliminationTime;
					PlayerPrefs.SetInt("mRaceType", 21);
					PlayerPrefs.SetInt("lms", 1);
				}
				else
				{
					loadedSettings.lastManStandingIsByTime = false;
					PlayerPrefs.SetInt("mRaceType", 2);
					PlayerPrefs.SetInt("lms", 1);
				}
			}
			else if(challengesList[atualChallenge].RaceType == 3)
			{
				loadedSettings.raceModes = IRDSManager.RaceModes.Circuit;
				PlayerPrefs.SetString("tBestLap", challengesList[atualChallenge].TempoString);
				PlayerPrefs.SetFloat("tBestLapFloat", challengesList[atualChallenge].TempoFloat);
				PlayerPrefs.SetInt("mRaceType", 3);
				PlayerPrefs.SetInt("lms", 0);
			}
			
			 
			// Only driverSettings[0] changes, with its minimum and maximum set equal. Dif 0 gives
			// 1.4375, 1 gives 1.725 and 2 gives 2.093; any other Dif keeps the previous factor.
			if(challengesList[atualChallenge].Dif == 0)
			{
				loadedSettings.driverSettings[0].CorneringSpeedFactorMax = 1.25f * multiDificuldade;
				loadedSettings.driverSettings[0].CorneringSpeedFactorMin = 1.25f * multiDificuldade;
			}
			else if(challengesList[atualChallenge].Dif == 1)
			{
				loadedSettings.driverSettings[0].CorneringSpeedFactorMax = 1.5f * multiDificuldade;
				loadedSettings.driverSettings[0].CorneringSpeedFactorMin = 1.5f * multiDificuldade;
			}
			else if(challengesList[atualChallenge].Dif == 2)
			{
				loadedSettings.driverSettings[0].CorneringSpeedFactorMax = 1.82f * multiDificuldade;
				loadedSettings.driverSettings[0].CorneringSpeedFactorMin = 1.82f * multiDificuldade;
			}
			
			PlayerPrefs.SetInt("carNumbersAt", challengesList[atualChallenge].NumChallenge);
			PlayerPrefs.SetInt("cDif", challengesList[atualChallenge].Dif);
			// "jW" is 0 here, as in Play Race; only Watch Race stores 1.
			PlayerPrefs.SetInt("jW", 0);
			
			if(!souTeste)
			{
				loadedSettings.autoBrake = false;
		        loadedSettings.autoSteering = false;
		        loadedSettings.autoThrottle = false;
			}
			else
			{
				loadedSettings.autoBrake = true;
		        loadedSettings.autoSteering = true;
		        loadedSettings.autoThrottle = true;
			}
			
			if(mMusica) {Destroy(mMusica);}
			
			// "isC" is 1 only on this path; quick, Play and Watch races store 0.
			PlayerPrefs.SetInt("isC", 1);
			
			
			PlayerPrefs.SetString("sctl", loadedSettings.trackToRace);
            Application.LoadLevel("00_00_Loading");
		}		
	}
	
	/// <summary>
	/// Builds a single circuit race from atualVeiculo and atualPista. Laps are
	/// trackLaps[atualPista] × (trackSize + 1); for example, 10 laps with trackSize 2 gives 30. The
	/// fuel multiplier is 5, 3 or 2 for trackSize 0, 1 or 2.
	/// </summary>
	private void Go_QuickRace()
	{
		PlayerPrefs.SetInt("souCh", 0);
		
		loadedSettings.assignCarsToAIDrivers = false;
		loadedSettings.threeWideStyle = isThreeWide[atualPista];
		loadedSettings.trackToRace = trackNames[atualPista];
		loadedSettings.laps = trackLaps[atualPista] * (trackSize + 1);
		
		if(trackSize == 0)
		{
			loadedSettings.fuelComsumptionMultiplier = 5;
		}
		else if(trackSize == 1)
		{
			loadedSettings.fuelComsumptionMultiplier = 3;
		}
		else if(trackSize == 2)
		{
			loadedSettings.fuelComsumptionMultiplier = 2;
		}
		
		loadedSettings.playerName = nomePiloto; 
		loadedSettings.selectedCar = carNames[atualVeiculo];
		
		// The chosen car name is saved under "nVeiculo" in addition to being set on
		// loadedSettings.
		PlayerPrefs.SetString("nVeiculo", carNames[atualVeiculo]);
		
		PlayerPrefs.SetInt("volt", trackLaps[atualPista] * (trackSize + 1));	
		loadedSettings.numberOfAiCars = atualNumOponentes;
			
		loadedSettings.raceModes = IRDSManager.RaceModes.Circuit;
		PlayerPrefs.SetInt("mRaceType", 0);
		PlayerPrefs.SetInt("lms", 0);
		PlayerPrefs.SetInt("jW", 0);
		
		if(!souTeste)
		{
			loadedSettings.autoBrake = false;
	        loadedSettings.autoSteering = false;
	        loadedSettings.autoThrottle = false;
		}
		else
		{
			loadedSettings.autoBrake = true;
	        loadedSettings.autoSteering = true;
	        loadedSettings.autoThrottle = true;
		}
		
		if(mMusica) {Destroy(mMusica);}
		
		PlayerPrefs.SetInt("isC", 0);
		
		loadedSettings.raceModes = IRDSManager.RaceModes.Circuit;
		PlayerPrefs.SetString("sctl", loadedSettings.trackToRace);
        Application.LoadLevel("00_00_Loading");	
	}
	
	private void Recebe_Carro(int qualCarro)
	{
		atualVeiculo = qualCarro;
	}
	
	private void Recebe_Pista(int qualPista)
	{
		atualPista = qualPista;
	}
	
	private void Recebe_Challenge(int qualChallenge)
	{
		atualChallenge = qualChallenge;
		// An index outside challengesList throws here. Caching RaceType lets the menu-12 bottom
		// banner follow the selection.
		challRaceType = challengesList[atualChallenge].RaceType;
	}
	
	/// <summary>
	/// Window body for menu 13. Play Race and Watch Race both build a circuit race from atualPista,
	/// atualVeiculo and trackSize, with fuel 4, 3 or 2 for trackSize 0, 1 or 2. Watch stores "jW"
	/// as 1 and always enables auto brake, steering and throttle, whatever souTeste is. Back
	/// returns to menu 11 and shows menuPistas again.
	/// </summary>
	void PlayOrWatch (int windowID) {
                 GUILayout.BeginVertical();
                 GUILayout.Space (30);
                 GUILayout.BeginHorizontal ();
              if (GUILayout.Button ("Play Race")) {
                         PlayerPrefs.SetInt("souCh", 0);
					
						loadedSettings.assignCarsToAIDrivers = false;
						loadedSettings.threeWideStyle = isThreeWide[atualPista];
						loadedSettings.trackToRace = trackNames[atualPista];
						loadedSettings.laps = trackLaps[atualPista] * (trackSize + 1);
						
						if(trackSize == 0)
						{
							loadedSettings.fuelComsumptionMultiplier = 4;
						}
						else if(trackSize == 1)
						{
							loadedSettings.fuelComsumptionMultiplier = 3;
						}
						else if(trackSize == 2)
						{
							loadedSettings.fuelComsumptionMultiplier = 2;
						}
						
						loadedSettings.playerName = nomePiloto; 
						loadedSettings.selectedCar = carNames[atualVeiculo];
						
						PlayerPrefs.SetString("nVeiculo", carNames[atualVeiculo]);
						PlayerPrefs.SetInt("volt", trackLaps[atualPista] * (trackSize + 1));	
						loadedSettings.numberOfAiCars = atualNumOponentes;
						
						loadedSettings.raceModes = IRDSManager.RaceModes.Circuit;
						PlayerPrefs.SetInt("mRaceType", 0);
						PlayerPrefs.SetInt("lms", 0);
						PlayerPrefs.SetInt("jW", 0);
						
						if(!souTeste)
						{
							loadedSettings.autoBrake = false;
					        loadedSettings.autoSteering = false;
					        loadedSettings.autoThrottle = false;
						}
						else
						{
							loadedSettings.autoBrake = true;
					        loadedSettings.autoSteering = true;
					        loadedSettings.autoThrottle = true;
						}
						
						if(mMusica) {Destroy(mMusica);}
						
						PlayerPrefs.SetInt("isC", 0);
						
						PlayerPrefs.SetString("sctl", loadedSettings.trackToRace);
            			Application.LoadLevel("00_00_Loading");	
                 }
                 if (GUILayout.Button ("Watch Race")) {
				 	
		        	PlayerPrefs.SetInt("souCh", 0);
					
						loadedSettings.assignCarsToAIDrivers = false;
						loadedSettings.threeWideStyle = isThreeWide[atualPista];
						loadedSettings.trackToRace = trackNames[atualPista];
						loadedSettings.laps = trackLaps[atualPista] * (trackSize + 1);
						
						if(trackSize == 0)
						{
							loadedSettings.fuelComsumptionMultiplier = 4;
						}
						else if(trackSize == 1)
						{
							loadedSettings.fuelComsumptionMultiplier = 3;
						}
						else if(trackSize == 2)
						{
							loadedSettings.fuelComsumptionMultiplier = 2;
						}
						
						loadedSettings.playerName = nomePiloto; 
						loadedSettings.selectedCar = carNames[atualVeiculo];
						
						PlayerPrefs.SetString("nVeiculo", carNames[atualVeiculo]);
						PlayerPrefs.SetInt("volt", trackLaps[atualPista] * (trackSize + 1));	
						loadedSettings.numberOfAiCars = atualNumOponentes;
						
						loadedSettings.raceModes = IRDSManager.RaceModes.Circuit;
						PlayerPrefs.SetInt("mRaceType", 0);
						PlayerPrefs.SetInt("lms", 0);
						PlayerPrefs.SetInt("jW", 1);
						
						// Watch ignores souTeste and always gives the car full auto control.
						loadedSettings.autoBrake = true;
				        loadedSettings.autoSteering = true;
				        loadedSettings.autoThrottle = true;
						
						if(mMusica) {Destroy(mMusica);}
						
						PlayerPrefs.SetInt("isC", 0);
						
						PlayerPrefs.SetString("sctl", loadedSettings.trackToRace);
            			Application.LoadLevel("00_00_Loading");	
			 	}
			 GUILayout.EndHorizontal();
			 GUILayout.Space (15);
		     if (GUILayout.Button ("Back")) {
				 	// Only menuPistas is reactivated. Setting qualMenu to 11 makes OnGUI stop
				 	// drawing this window on the next call.
				 	qualMenu = 11;
			 		menuPistas.SetActive(true);
			 	}
			 GUILayout.Space (10);
			 GUILayout.Label("Info: If you select Watch, your vehicle will be controlled by the Computer");
             GUILayout.EndVertical();         
}
}
