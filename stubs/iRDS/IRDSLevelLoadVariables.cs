// Stand-in for the iRDS racing-AI package: the race settings that the menus write and the race reads.
// One instance lives on: it survives scene loads, and a newer copy brought by another scene gives way.
using UnityEngine;

public class IRDSLevelLoadVariables : MonoBehaviour
{
	[System.Serializable]
	public class DriverSettings
	{
		public float CorneringSpeedFactorMin = 1f;
		public float CorneringSpeedFactorMax = 1f;
	}

	[System.Serializable]
	public class CarDriver
	{
		public string car = string.Empty;
		public string driverName = string.Empty;
	}

	public string trackToRace = string.Empty;
	public string playerName = string.Empty;
	public string selectedCar = string.Empty;
	public string preferredCameraView = string.Empty;
	public IRDSManager.RaceModes raceModes;
	public int laps = 3;
	public int numberOfAiCars = 5;
	public bool threeWideStyle;
	public bool assignCarsToAIDrivers;
	public bool autoBrake, autoSteering, autoThrottle;
	public bool lastManStandingIsByTime;
	public float lastManStandingCounterTime;
	public float fuelComsumptionMultiplier = 1f;
	public DriverSettings[] driverSettings = { new DriverSettings() };
	public string[] carsFolders = { string.Empty };
	public string[] shaderColorPropertyName = { string.Empty };
	public Color[] selectedCarColor = { Color.white };
	public Color[] carAiColors = { Color.white };
	public string[] driversNames = new string[16];
	public CarDriver[] carsDrivers = NovosPilotos(16);

	static CarDriver[] NovosPilotos(int n)
	{
		CarDriver[] lista = new CarDriver[n];
		for (int i = 0; i < n; i++) lista[i] = new CarDriver();
		return lista;
	}

	void Awake()
	{
		IRDSLevelLoadVariables primeiro = FindObjectOfType<IRDSLevelLoadVariables>();
		if (primeiro != this) Destroy(this);
		else DontDestroyOnLoad(gameObject);
	}
}
