/*
 * Runs the in-race HUD, pause, results and start-light screens for the player's car. Start finds
 * scene objects by name, reads the current championship track when souCh is 1, and shows either
 * the HUD or the intro prompt depending on temAbertura. Each frame, Update fills lap, time and
 * position texts from the player's driver entry, switches to the winner or results screen at race
 * end, drives the gear, speed and RPM displays from drivetrain, and advances the light countdown.
 * The start sequence goes IniciaStartLights, then Update with AtualizaLuzesGUI, then
 * StartLightsEnd, with contaLuzes, luzesStart and aberturaStatus carrying state between these
 * steps.
 */
using UnityEngine;
using UnityEngine.UI;

public class FuncoesGUI : MonoBehaviour {
    private IRDSStatistics stat;
    private IRDSCarControllInput souPlayer;
    private IRDSCarControllerAI driver;
    private IRDSManager manager;
    private IRDSLevelLoadVariables loadedSettings;
	public CameraControll camControl;
	
	int statusPause = 0;
	public GameObject telaGuiPrincipal;
	public GameObject telaPause;
	public GameObject telaResults;
	public GameObject telaWinner;
	
	public Text lapTime;
	public Text bestLap;
	public Text totalTime;
	public Text voltaAtual;
	public Text posAtual;
	
	public Text[] driverName;
	public Text[] driverPoint;
	/// <summary>
	/// 0 while racing, 1 once the winner screen is shown and 2 once results are built. The
	/// end-of-race branches check for 0.
	/// </summary>
	public int raceOver = 0;
	public int[] pontosCorrida;
	public GameObject[] posNames;
	public GameObject carroPlayer;

	string nomeCamp;
	int champPistaAtual;
	
	public bool temAbertura = false;

	public GameObject startTheRace;
	public GameObject startLights;
	public GameObject[] luzesVermelhas;
	public GameObject[] luzesVerdes;
	public float tempo;
	public bool luzesStart = false;
	public GameObject abertura;
	public GameObject CameraPrincipal;
	public GUIText iCounter;
	public GameObject counterObject;
	/// <summary>
	/// Seconds left in the light countdown. IniciaStartLights sets it to 4, and the sequence ends
	/// at 0 or below.
	/// </summary>
	public int contaLuzes = 5;
	public int aberturaStatus = 0;

	public int mRpm;
	public Text tGear;
	public Text tSpeed;
	public GameObject[] rpmBarras;
	/// <summary>
	/// Indexed directly by drivetrain.gear: 0 is reverse, 1 is neutral and 2 is first, so the gear
	/// must stay within 0 to 6.
	/// </summary>
	public string[] nomeMarchas = new string[] { "R", "N", "1", "2", "3", "4", "5" };

	public Drivetrain drivetrain;

    public FuncoesGUI() {
        	
    }

    void Start() {
		CameraPrincipal = GameObject.Find("Main_Camera");
		abertura = GameObject.Find("Abertura");
		counterObject = GameObject.Find("InitialCounting");
		// InitialCounting must exist, because its GUIText is read without a null check and decides
		// which lights AtualizaLuzesGUI shows.
		iCounter = counterObject.GetComponent<GUIText>();
		
		GameObject objTexto = GameObject.Find("showFPS_");
		if(objTexto){
			Destroy(objTexto);
		}
		
		// nomeCamp and champPistaAtual are set only in championship mode, and ExitGameChamp reads
		// them under the same check.
		if(PlayerPrefs.GetInt("souCh") == 1){
			nomeCamp = PlayerPrefs.GetString("nomeChampAtual");
			champPistaAtual = PlayerPrefs.GetInt(nomeCamp+"pisCont");
		}
		
        camControl = FindObjectOfType<CameraControll>();
		
        // Without an intro the HUD shows at once. With one, the main camera and its listener stay
        // off until IniciaStartLights turns them back on.
        if(!temAbertura){
			telaGuiPrincipal.SetActive(true);
			
			if(startTheRace){
				startTheRace.SetActive(false);
				if(startLights){
					startLights.SetActive(false);
				}
			}
		} else {
			CameraPrincipal.GetComponent<AudioListener>().enabled = false;
			CameraPrincipal.GetComponent<Camera>().enabled = false;
			telaGuiPrincipal.SetActive(false);
			if(startTheRace){
				startTheRace.SetActive(true);
				if(startLights){
					startLights.SetActive(false);
				}
			}
		}
		
        telaPause.SetActive(false);
        telaResults.SetActive(false);
        telaWinner.SetActive(false);
		
        stat = FindObjectOfType(typeof(IRDSStatistics)) as IRDSStatistics;
        loadedSettings = FindObjectOfType(typeof(IRDSLevelLoadVariables)) as IRDSLevelLoadVariables;
		
		for(int i=0; i < rpmBarras.Length; i++){
			rpmBarras[i].SetActive(false);
		}
    }

    void Update() {
        /* We want to do a simple GUI that list the player's times, by racing the IRDSStatictics.*/
        //We retrive the players position in the race.	
        int pos = stat.GetCurrentCarPosition();
        // i counts drivers in GetAllDrivers order. The texts are filled only when i equals the
        // player's position from stat, so the entry at that place in the list is treated as the
        // player's.
        int i = 0;


        /* From the position we can easily get his/hers name and target times.*/
        foreach (IRDSCarControllerAI driver_ai in stat.GetAllDrivers())
		{
			i++;
			
			if(i == pos){
            lapTime.text = driver_ai.GetCurrentLapTimeString();
            bestLap.text = driver_ai.GetFastestLapTimeString();
			voltaAtual.text = "lap " + driver_ai.GetLap() + "/" + loadedSettings.laps;
            totalTime.text = driver_ai.GetTotalTimeString();
			// The total is the AI cars plus the player; for example, third place with 5 AI cars
			// shows pos 3/6.
			posAtual.text = "pos " + driver_ai.racePosition + "/" + (loadedSettings.numberOfAiCars+1);
			
				if(stat.GetCurrentCarEndRace()){
					// Because i equals pos here, this branch means the player finished first.
					// SetFinalRace is sent only once, while RaceOverWinner runs again every frame
					// and only reactivates the same screens.
					if(i == 1){
						if(raceOver == 0){
							carroPlayer.SendMessage("SetFinalRace");
						}
						RaceOverWinner();
					} else {
						// The raceOver guard means the results list is built only once.
						if(raceOver == 0){
							RaceOverLoser();
						}
					}
			}
			}
        }
		
		if(carroPlayer){
			mRpm = (int)drivetrain.rpm;
			if(tGear){
				tGear.text = nomeMarchas[drivetrain.gear];
				// velo is multiplied by 3.6 (metres per second to kilometres per hour), rounded
				// and padded to three digits; for example, 27.5 shows as 099.
				tSpeed.text = (drivetrain.velo*3.6f).ToString("000");
				// Integer division means 3500 rpm gives 3, which lights bars 0 to 3 and hides the
				// rest.
				int milharesRpm = mRpm/1000;
				for(int j=0; j < rpmBarras.Length; j++){
					if(j > milharesRpm){
						rpmBarras[j].SetActive(false);
					} else {
						rpmBarras[j].SetActive(true);
					}
				}
			}
		}
		
				if (Input.GetKeyUp (KeyCode.Alpha3)) {
					telaGuiPrincipal.SetActive(false);
				}
				if (Input.GetKeyUp (KeyCode.Alpha4)) {
					telaGuiPrincipal.SetActive(true);
				}

		// contaLuzes drops by one each second after IniciaStartLights, so from 4 it reaches 0
		// about four seconds later. At that point AtualizaLuzesGUI ends the sequence and clears
		// luzesStart.
		if(temAbertura && luzesStart && contaLuzes > -2){
			if(Time.time > tempo){
				tempo = Time.time + 1f;
				contaLuzes--;
			}
			AtualizaLuzesGUI();
		}
		
		// Keeps the main camera off every frame during the intro until IniciaStartLights sets
		// aberturaStatus to 1.
		if(temAbertura && !luzesStart && aberturaStatus != 1){
			CameraPrincipal.GetComponent<Camera>().enabled = false;
		}
		
    }
	
    /// <summary>
    /// This method and the two that follow forward to the player's car by SendMessage, which logs
    /// an error if no component there has the named method.
    /// </summary>
    public void SetDnf() {
		carroPlayer.SendMessage("SetDNF");
    }
	
	public void SobeMarcha(){
		carroPlayer.SendMessage("SobeMarchaGui");
	}
	
	public void DesceMarcha(){
		carroPlayer.SendMessage("DesceMarchaGui");
	}
	
    public void RaceOverWinner() 
	{
		//Show winner GUI.
		raceOver = 1;
		telaPause.SetActive(false);
		telaGuiPrincipal.SetActive(false);
		telaWinner.SetActive(true);
    }
	
    public void RaceOverLoser() 
	{
		raceOver = 2;
		RaceResults();
    }
	
	/// <summary>
	/// Every slot is cleared first, then one slot per driver is filled in GetAllDrivers order,
	/// using pontosCorrida at the same index. posNames, driverPoint and pontosCorrida need at least
	/// as many entries as there are drivers and as driverName has.
	/// </summary>
	public void RaceResults() 
	{
		telaPause.SetActive(false);
		telaGuiPrincipal.SetActive(false);
		telaWinner.SetActive(false);
		telaResults.SetActive(true);
		
		for(int i=0; i < driverName.Length; i++){
			driverName[i].text = string.Empty;
			driverPoint[i].text = string.Empty;
			posNames[i].SetActive(false);
		}
		
		int ii = 0;
		foreach (IRDSCarControllerAI driver_ai in stat.GetAllDrivers())
			{
				posNames[ii].SetActive(true);
				driverName[ii].text = driver_ai.GetDriverName();
				driverPoint[ii].text = (string.Empty + pontosCorrida[ii]);
				ii++;
			}
    }

	public void ChangeViewEg() {
		camControl.Change_Camera();
	}
	
	public void PauseGame() {
		// Toggles between 0 and 1. A timeScale of 0 freezes time-based motion, while Update and
		// the pause buttons keep running.
		statusPause = 1 - statusPause;
		
		if(statusPause == 1){
			Time.timeScale = 0f;
			telaPause.SetActive(true);
			telaGuiPrincipal.SetActive(false);
		} else {
			Time.timeScale = 1f;
			telaPause.SetActive(false);
			telaGuiPrincipal.SetActive(true);
		}
	}
	
	public void RestartGame() {
		Application.LoadLevel("00_00_Loading");
	}
	
	public void StartTheRace() {
		if(startTheRace){
			startTheRace.SetActive(false);
		}
	}
	
	/// <summary>
	/// Ends the intro by handing the camera back to the player's car and restoring the main camera
	/// and listener. It then starts the countdown at 4, with the first tick one second away.
	/// </summary>
	public void IniciaStartLights() {
		camControl.GoToPlayerCar();
		aberturaStatus = 1;
		camControl.StartTheRace();
		abertura.SetActive(false);
		CameraPrincipal.GetComponent<AudioListener>().enabled = true;
		CameraPrincipal.GetComponent<Camera>().enabled = true;
		startLights.SetActive(true);
		luzesStart = true;
		if(startTheRace){
			startTheRace.SetActive(false);
		}
		contaLuzes = 4;
		tempo = Time.time + 1f;
	}
	
	public void StartLightsEnd() {
		telaGuiPrincipal.SetActive(true);
		if(startLights){
			startLights.SetActive(false);
		}
		camControl.Go();
	}
	
	/// <summary>
	/// The lights follow the text shown in iCounter, not contaLuzes: 3, 2 and 1 add red lights 0 to
	/// 2 (so at least three are needed), and Go! switches to green. Only the end check reads
	/// contaLuzes.
	/// </summary>
	public void AtualizaLuzesGUI()
	{
		if(iCounter.text == "5"){
			for(int i=0; i < luzesVermelhas.Length; i++) { luzesVermelhas[i].SetActive(false); }
			for(int i=0; i < luzesVerdes.Length; i++) { luzesVerdes[i].SetActive(false); }
		} else if(iCounter.text == "3"){
			luzesVermelhas[0].SetActive(true);
		}  else if(iCounter.text == "2"){
			luzesVermelhas[1].SetActive(true);
		} else if(iCounter.text == "1"){
			luzesVermelhas[2].SetActive(true);
		} else if(iCounter.text == "Go!"){
			for(int i=0; i < luzesVermelhas.Length; i++) { luzesVermelhas[i].SetActive(false); }
			for(int i=0; i < luzesVerdes.Length; i++) { luzesVerdes[i].SetActive(true); }
		}
		
		if(contaLuzes <= 0){
			for(int i=0; i < luzesVerdes.Length; i++) { luzesVerdes[i].SetActive(false); }
			StartLightsEnd();
			luzesStart = false;
		}
	}
	
	/// <summary>
	/// Runs the same light sequence driven by contaLuzes itself: 5 clears all lights, 4 to 2 add
	/// red lights, 1 shows green, and 0 or below ends the sequence.
	/// </summary>
	public void AtualizaLuzes()
	{
		if(contaLuzes == 5){
			for(int i=0; i < luzesVermelhas.Length; i++) { luzesVermelhas[i].SetActive(false); }
			for(int i=0; i < luzesVerdes.Length; i++) { luzesVerdes[i].SetActive(false); }
		} else if(contaLuzes == 4){
			luzesVermelhas[0].SetActive(true);
		}  else if(contaLuzes == 3){
			luzesVermelhas[1].SetActive(true);
		} else if(contaLuzes == 2){
			luzesVermelhas[2].SetActive(true);
		} else if(contaLuzes == 1){
			for(int i=0; i < luzesVermelhas.Length; i++) { luzesVermelhas[i].SetActive(false); }
			for(int i=0; i < luzesVerdes.Length; i++) { luzesVerdes[i].SetActive(true); }
		} else if(contaLuzes <= 0){
			for(int i=0; i < luzesVerdes.Length; i++) { luzesVerdes[i].SetActive(false); }
			StartLightsEnd();
			luzesStart = false;
		}
	}
	
	public void ExitGame(){
		Destroy(loadedSettings);
		Application.LoadLevel("00_02_Menu");
	}

	public void ExitGameChamp(){
		// In championship mode, sets the geraDat flag and advances the track counter by one. It
		// also stores each driver's points under the championship name plus the driver name, and
		// SetInt overwrites any earlier value for that key.
		if(PlayerPrefs.GetInt("souCh") == 1){
			PlayerPrefs.SetInt(nomeCamp + "geraDat", 1);
			PlayerPrefs.SetInt(nomeCamp+"pisCont", champPistaAtual+1);
			
			int ii = 0;
			foreach (IRDSCarControllerAI driver_ai in stat.GetAllDrivers())
			{
				PlayerPrefs.SetInt(string.Empty + nomeCamp + driver_ai.GetDriverName(), pontosCorrida[ii]);
				ii++;
			}
		}
		Destroy(loadedSettings);
		Application.LoadLevel("00_02_Menu");
	}

}
