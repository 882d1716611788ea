/*
 * Quick-race setup. Start reads saved choices from PlayerPrefs (difficulty index, opponent count,
 * race size, player name) and applies them to the scene's IRDSLevelLoadVariables. When the
 * "androidDevice" pref is 1, it instead fills in a fixed race (first track, 3 laps, fixed cars and
 * difficulty, driver aids off) and starts it at once through EscolheCarroNovo.Inicia_Corrida.
 * Several GUI and table methods have empty bodies.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuickRaceNovo : MonoBehaviour {
	
	private IRDSLevelLoadVariables loadedSettings;
	private EscolheCarroNovo chooseCar;
	
	public int showFPS;
	
	public int qtdeDriver = 0;
	
	public string[] driverList;
	
	public string[] tracks;
	public int[] laps;
	public bool[] isThreeWide;
	public int currentTrack = 0;
	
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
	
	public int qualMenu = 0;
	private int previousMenu;
	
	public bool[] opTog;
	
	public string[] raceSize;
	public bool[] sizeTog;
	
	public float[] dificuldade;
	public string[] diffAtual;
	public bool[] difTog;
	
	public GameObject cameraSelectVeiculo;
	
	private int computarPontos = 0;

	public GameObject loadText;
	
	public string nomePiloto = string.Empty;
	public string veiculo = string.Empty;
	public int numOpponents = 7;
	public int contOp = 2;

	private string msgAviso = string.Empty;

	private int atualSize = 1;
	
	public float multiDificuldade = 1.0f;
	private int contDiff = 1;

	private float myPosX = 3000.0f;

	private string catToRace = string.Empty;

	public AudioClip menuSound;
	public GameObject mMusica;

	private TouchScreenKeyboard keyboard;

	private int isDem = 1;

	void Awake(){
		// Read in Awake so the flag is set before Start decides which path to take.
		isDem = PlayerPrefs.GetInt("androidDevice");
	}


	// Use this for initialization
	void Start () {
		mMusica = GameObject.Find("Musica");

		PlayerPrefs.SetInt("sfp",showFPS);

		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		catToRace = PlayerPrefs.GetString("cf");
		
		nomePiloto = PlayerPrefs.GetString("pilotName");

		contDiff = PlayerPrefs.GetInt("cDif");
		// A missing "cDif" gives index 0. Both difTog and dificuldade must have an entry at the
		// saved index.
		difTog [contDiff] = true;

		contOp = PlayerPrefs.GetInt("cOp");
		// Any value outside 0 to 2 is reset to 0 and saved.
		if(contOp < 0 || contOp > 2){
			contOp = 0;
			PlayerPrefs.SetInt("cOp",0);
		}

		numOpponents = PlayerPrefs.GetInt("voltcar");
		// The driver count includes the player. With "voltcar" 7 there are 8 drivers, and the
		// player's slot is driverList[7].
		qtdeDriver = numOpponents + 1;
		
		loadedSettings = FindObjectOfType(typeof(IRDSLevelLoadVariables)) as IRDSLevelLoadVariables;
		chooseCar = FindObjectOfType(typeof(EscolheCarroNovo)) as EscolheCarroNovo;
		
		// Minimum and maximum get the same product, so the range collapses to one value. For
		// example, dificuldade 1.5 times multiDificuldade 1.0 gives 1.5 for both.
		loadedSettings.driverSettings [0].CorneringSpeedFactorMin = dificuldade [contDiff] * multiDificuldade;
		loadedSettings.driverSettings [0].CorneringSpeedFactorMax = dificuldade [contDiff] * multiDificuldade;
	
		atualSize = PlayerPrefs.GetInt("atSize");
		sizeTog [atualSize] = true;

		// This path overwrites the values set above, including the factor, which becomes 1.82.
		if(isDem == 1){
			if(mMusica){
				Destroy(mMusica);
			}
			loadedSettings.threeWideStyle = true;
			loadedSettings.trackToRace = tracks[0];
			loadedSettings.laps = 3;
			loadedSettings.playerName = "Player";
			driverList [(qtdeDriver - 1)] = "Player";
			loadedSettings.selectedCar = "NA5";
			Gera_Veiculos("NA3");
			PlayerPrefs.SetInt("volt",7);
			loadedSettings.numberOfAiCars = 5;
			loadedSettings.driverSettings [0].CorneringSpeedFactorMin = 1.82f;
			loadedSettings.driverSettings [0].CorneringSpeedFactorMax = 1.82f;
			PlayerPrefs.SetInt("jW",0);

			loadedSettings.autoBrake = false;
			loadedSettings.autoSteering = false;
			loadedSettings.autoThrottle = false;

			qualMenu = 543;
			PlaySound();
			chooseCar.Inicia_Corrida();
		}

		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnGUI(){

	}
	
	private void Gera_Veiculos(string escolhido){
		// The argument is ignored. The only effect is turning off automatic car assignment in the
		// level settings.
		loadedSettings.assignCarsToAIDrivers = false;
	}
	
	void Mostra_Tabela(int windowID){
		
	}
	
	private void Gera_Tabela_Pontuacao(){
		
	}
	
	/// <summary>
	/// Returns a negative, zero or positive number, in the style of CompareTo.
	/// </summary>
	private int Compara(int valor1, int valor2){
		return valor1.CompareTo(valor2);
	}
	
	void Set_Veiculo(string nVeiculo){
		veiculo = nVeiculo;
	}

	public void PlaySound(){
		GetComponent<AudioSource>().PlayOneShot (menuSound);
	}

	void Recebe_Menu(int menuNumber){
		qualMenu = menuNumber;
	}
}
