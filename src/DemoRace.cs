/*
 * Sets up a quick race from saved PlayerPrefs and then moves straight to the loading scene. Start
 * fills the scene's IRDSLevelLoadVariables with the player name, a random car, the opponent count,
 * fuel use, laps and AI difficulty. It then removes the Musica object and calls Inicia_Corrida,
 * which saves the track name and loads the level.
 */
using UnityEngine;

public class DemoRace : MonoBehaviour {
public string[] veiculo;
		
       private IRDSLevelLoadVariables loadedSettings;
		int contOp = 5;
		public string trackToRace;
		int numOpponents = 5;
		int atualSize;
		private string nomePiloto = string.Empty;
		private GameObject mMusica;

    public DemoRace() {
        	
    }

    void Start() {
        loadedSettings = FindObjectOfType(typeof(IRDSLevelLoadVariables)) as IRDSLevelLoadVariables;
		nomePiloto = PlayerPrefs.GetString ("pilotName");
		contOp = PlayerPrefs.GetInt("cOp");
		numOpponents = PlayerPrefs.GetInt("voltcar");
		mMusica = GameObject.Find("Musica");
		atualSize = PlayerPrefs.GetInt("atSize");

		loadedSettings.threeWideStyle = true;

        /* Setup variables for the race. */
        loadedSettings.trackToRace = trackToRace;
        loadedSettings.playerName = nomePiloto;
        // Random.Range with ints excludes the upper bound, so this picks an index from 0 to 13 and
        // veiculo must hold at least 14 names.
        loadedSettings.selectedCar = veiculo[Random.Range(0,14)];
        loadedSettings.raceModes = IRDSManager.RaceModes.Circuit;
        loadedSettings.assignCarsToAIDrivers = false;
		

		// Unset prefs read as 0, which gives multiplier 5. Sizes above 2 keep whatever multiplier
		// was already set.
		if(atualSize == 0){
			loadedSettings.fuelComsumptionMultiplier = 5;
		} else if (atualSize == 1){
			loadedSettings.fuelComsumptionMultiplier = 3;
		} else if (atualSize == 2){
			loadedSettings.fuelComsumptionMultiplier = 2;
		}
		
		PlayerPrefs.SetInt("cOp", contOp);
        loadedSettings.numberOfAiCars = numOpponents; 

		int mCDif = PlayerPrefs.GetInt("cDif");
		// Only driverSettings[0] changes, and min equals max. Any value other than 0 or 1 gets the
		// top tier.
		if(mCDif == 0){ // Iniciante
			loadedSettings.driverSettings[0].CorneringSpeedFactorMin = 1.4375f;
			loadedSettings.driverSettings[0].CorneringSpeedFactorMax = 1.4375f;
		} else if(mCDif == 1){  // Medio
			loadedSettings.driverSettings[0].CorneringSpeedFactorMin = 1.7249999f;
			loadedSettings.driverSettings[0].CorneringSpeedFactorMax = 1.7249999f;
		} else { // Pro pilot
			loadedSettings.driverSettings[0].CorneringSpeedFactorMin = 2.093f;
			loadedSettings.driverSettings[0].CorneringSpeedFactorMax = 2.093f;
		}


		PlayerPrefs.SetInt("jW", 0);
		

		loadedSettings.autoBrake = false;
		loadedSettings.autoSteering = false;
		loadedSettings.autoThrottle = false;
		
		// Laps scale with size: 0 gives 9, 1 gives 18 and 2 gives 27. The same count is also saved
		// under volt.
		PlayerPrefs.SetInt("volt", 9 * (atualSize + 1));
		loadedSettings.laps = 9 * (atualSize + 1);

		if(mMusica){
			Destroy(mMusica);
		}
		
        Inicia_Corrida();
    }

    void Update() {

    }

    public void Inicia_Corrida() {
        PlayerPrefs.SetString("sctl", loadedSettings.trackToRace);
        Application.LoadLevel("00_00_Loading");
    }
}
