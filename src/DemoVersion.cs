/*
 * Starts a fixed demo race. Start finds the scene's IRDSLevelLoadVariables and sets the player
 * name. Inicia_Corrida fills it with the inspector values for track, car, laps and AI count, then
 * loads the loading scene. Volta returns to the menu instead.
 */
using UnityEngine;

public class DemoVersion : MonoBehaviour 
{
  IRDSLevelLoadVariables loadedSettings;
  public GameObject mMusica;
	
  public int dif;
  public int numCarros =9, numVoltas = 15;
  public string trackToRace = "RichmondDiaPit";
  public string carFolder = "SM2_Nascar15";
  public string selectedCar = "Nascar14_Toyo_3";
  
	
	void Start()
	{
	  mMusica = GameObject.Find("Musica");
	  loadedSettings = FindObjectOfType(typeof(IRDSLevelLoadVariables)) as IRDSLevelLoadVariables;
	  
	  if(PlayerPrefs.GetString("pilotName") == string.Empty)
		{
		  PlayerPrefs.SetString("pilotName", "Player");
		}
	  
	  loadedSettings.playerName = PlayerPrefs.GetString("pilotName");
	  // The car folder stays blank until Inicia_Corrida sets it.
	  loadedSettings.carsFolders[0] = string.Empty;
	}
	
	void Update(){}
	
	public void Inicia_Corrida()
	{
		loadedSettings.threeWideStyle = false;
		PlayerPrefs.SetInt("voltcar", numCarros);
		PlayerPrefs.SetInt("numLapsRSE", numVoltas);
		PlayerPrefs.SetInt("cDif", dif);
				        
        // Cornering speed for the first driver setting is fixed at 1.15 to 1.2 whatever dif holds;
        // dif is only saved as cDif.
        loadedSettings.driverSettings[0].CorneringSpeedFactorMin = 1.15f;
	    loadedSettings.driverSettings[0].CorneringSpeedFactorMax = 1.2f;
        
        loadedSettings.carsFolders[0] = carFolder;
        loadedSettings.selectedCar = selectedCar;
        loadedSettings.laps = numVoltas;
        loadedSettings.numberOfAiCars = numCarros;
        loadedSettings.trackToRace = trackToRace;
        loadedSettings.preferredCameraView = PlayerPrefs.GetString("rse_camPrefName");
		PlayerPrefs.SetString("sctlRSE", trackToRace);
		Time.timeScale = 1;
		PlayerPrefs.SetInt("isArcade", 0);
		if(mMusica)
		{
		 Destroy(mMusica);
		}
		// Unlike Volta, this loads the next scene asynchronously.
		Application.LoadLevelAsync("00_00_Loading");
	}
	
	public void Volta()
	{
		Destroy(loadedSettings);
		
		if(mMusica)
		{
		 Destroy(mMusica);
		}
		Application.LoadLevel("00_02_Menu");
	}
}
