/*
 * Runs a championship standings screen. Each driver's running total is kept in PlayerPrefs under
 * keys built from nomeCampeonato and the driver's name. When a flag asks for it, the last race's
 * points are folded into those totals, and the result fills a sorted standings table. GoToRace
 * then copies the current track, car, laps, field size and difficulty into the scene's
 * IRDSLevelLoadVariables and loads the loading scene. Start must run before GoToRace, since it
 * sets pistaAtual, nomePiloto and numOpponents, while IniciaNovoCampeonato resets every stored
 * total to zero.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class CampeonatoRSE : MonoBehaviour 
{	
	
    private IRDSLevelLoadVariables loadedSettings;
	public string nomeCampeonato = "rset_";
		
	/// <summary>
	/// Standings rebuilt by Gera_Tabela_Pontuacao and sorted so index 0 is the leader.
	/// </summary>
	public ListaPilotos[] pilotosCamp;
	
	[Serializable]
	public class ListaPilotos
	{
		public string Nome;
		public int Pontos;
		
		public ListaPilotos (string nameP, int pointsP)
        {
		  Nome = nameP;
		  Pontos = pointsP;
		}
	}
	
	public int pistaAtual;
	
	public string nomePiloto;
	public string veiculo;
	public int corAtual;
	
	public string classToLoad = "RSE_Touring";
		
	/// <summary>
	/// pistas, laps and threeWide are indexed by the track number pistaAtual. pilotos,
	/// pontosPilotos and pontosPilotosCamp are parallel arrays by driver and need at least
	/// numOpponents+1 entries, because the player takes the slot after the AI drivers.
	/// </summary>
	public string [] pistas;
	public string [] pilotos;
	public int [] pontosPilotos;
	public int [] pontosPilotosCamp;
	
	public int [] laps;
	public int [] sizeRace;
	public bool [] threeWide;
	public bool [] arcade;
	
	public int[] pontuacaoPilotos;
	public int atualSize = 1;
	
	/// <summary>
	/// Indexed by standings row, so the player's position label covers up to twelve rows.
	/// </summary>
	public string[] positionNames = { "1st", "2nd", "3rd", "4th", "5th", "6th", "7th", "8th", "9th", "10th", "11th", "12th" };
	
	public Text [] drivers;
	public Text [] points;
	public Text leader;
	public Text yourPosition;
	public Text racesCompleted;
	public Text racesLeft;
	public Text bestFinishPosition;
	public Text races;
	
	public int numOpponents =5;
	public float [] dificuldade;
	public int difAtual;
	
	public GameObject mMusica;
	
	void Start()
	{		
		// fromContinue 0 means a fresh championship, so the stored totals and track counter are
		// reset before being read below.
		if(PlayerPrefs.GetInt("fromContinue")==0)
		{
			IniciaNovoCampeonato();
		}
		
		
		mMusica = GameObject.Find("Musica");
		
		
		if(PlayerPrefs.GetString("pilotName") == string.Empty)
		{
		  PlayerPrefs.SetString("pilotName", "Player");
		}
		
		nomePiloto = PlayerPrefs.GetString("pilotName");

		numOpponents = PlayerPrefs.GetInt(nomeCampeonato+"nNumOpp");
		
		// The player's name goes in the slot right after the AI drivers, and it also forms part of
		// the PlayerPrefs keys read below.
		pilotos[numOpponents] = nomePiloto;
		
		// When geraDat is 1, the points of the race just run are folded into the totals. The flag
		// is cleared first, so the fold happens once each time it is set.
		if(PlayerPrefs.GetInt(nomeCampeonato+"geraDat")==1)
		{
		 PlayerPrefs.SetInt(nomeCampeonato+"geraDat",0);
		 pistaAtual = PlayerPrefs.GetInt(nomeCampeonato+"pisCont");		 
		 pilotos[numOpponents] = nomePiloto;
		 Debug.Log("antes do For "+pilotos[numOpponents]+"num Op "+numOpponents);
		 for(int i =0; i<(numOpponents+1); i++)
		 {
		   pontosPilotosCamp[i] = PlayerPrefs.GetInt(string.Empty+nomeCampeonato+pilotos[i]+"_C");
		   pontosPilotos[i] = PlayerPrefs.GetInt(string.Empty+nomeCampeonato+pilotos[i]);
		   // Totals grow by subtraction, so a larger score is a more negative number: a race worth
		   // 10 on a total of -4 gives -14. The ascending sort in Gera_Tabela_Pontuacao relies on
		   // this to put the top scorer first.
		   pontosPilotosCamp[i] = pontosPilotosCamp[i]-pontosPilotos[i];
		   PlayerPrefs.SetInt(string.Empty+nomeCampeonato+pilotos[i]+"_C", pontosPilotosCamp[i]);
		   Debug.Log("num Cont: "+i+" p Corrida: "+PlayerPrefs.GetInt(string.Empty+nomeCampeonato+pilotos[i]));
		 }
		}
		
		for(int i=0; i<(numOpponents+1);i++)
		{
		  pontosPilotosCamp[i] = PlayerPrefs.GetInt(string.Empty+nomeCampeonato+pilotos[i]+"_C");
		}
		
		Gera_Tabela_Pontuacao();	
				
		pistaAtual = PlayerPrefs.GetInt(nomeCampeonato+"pisCont");	
			
		leader.text = pilotosCamp[0].Nome;
		
		races.text = "Races: "+pistaAtual+"/"+pistas.Length;
		racesCompleted.text = string.Empty + pistaAtual;
		racesLeft.text = string.Empty + (pistas.Length - pistaAtual);
		
		// Once the track counter reaches the number of tracks, the championship is over. The
		// player counts as champion when their name matches the leader row's name.
		if(pistaAtual >= pistas.Length)
		{
		 if(leader.text == nomePiloto)
		 {
		  MenuCampeonato vaiCampeao = FindObjectOfType(typeof(MenuCampeonato)) as MenuCampeonato;
		  vaiCampeao.VaiCampeao(nomeCampeonato);
		 }
		 else
		 {
		  MenuCampeonato fimCamp = FindObjectOfType(typeof(MenuCampeonato)) as MenuCampeonato;
		  fimCamp.FimCampeonato();
		 }
		}
	}

	void Update()
	{
		
	}
	
	public void GoToRace()
	{
      loadedSettings = FindObjectOfType(typeof(IRDSLevelLoadVariables)) as IRDSLevelLoadVariables;
      // Only the first slot of carsFolders and shaderColorPropertyName is set, for the player's
      // car class.
      loadedSettings.carsFolders[0] = classToLoad;
	 
	  loadedSettings.shaderColorPropertyName[0] = PlayerPrefs.GetString("mSh");
	  
	  MenuCampeonato campeonato = FindObjectOfType(typeof(MenuCampeonato)) as MenuCampeonato;
	  
		
		// Each class reads its own saved car and colour keys. The SM2 and IndyCar classes reuse
		// another class's car key and leave corAtual as it was.
		if(classToLoad == "RSE_Touring")
		{
		 veiculo = PlayerPrefs.GetString("RSE_Car_T");
		 corAtual = PlayerPrefs.GetInt("RSE_Car_Tc");
		}
		if(classToLoad == "RSE_Muscle")
		{
		 veiculo = PlayerPrefs.GetString("RSE_Car_M");
		 corAtual = PlayerPrefs.GetInt("RSE_Car_Mc");
		}
		if(classToLoad == "RSE_Super")
		{
		 veiculo = PlayerPrefs.GetString("RSE_Car_S");
		 corAtual = PlayerPrefs.GetInt("RSE_Car_Sc");
		}
		if(classToLoad == "RSE_Exotic")
		{
		 veiculo = PlayerPrefs.GetString("RSE_Car_E");
		 corAtual = PlayerPrefs.GetInt("RSE_Car_Ec");
		}
		if(classToLoad == "RSE_Nascar")
		{
		 veiculo = PlayerPrefs.GetString("RSE_Car_N");
		 corAtual = PlayerPrefs.GetInt("RSE_Car_Nc");
		}
		if(classToLoad == "RSE_TruckNascar")
		{
		 veiculo = PlayerPrefs.GetString("RSE_Car_TR");
		 corAtual = PlayerPrefs.GetInt("RSE_Car_TRc");
		}
		if(classToLoad == "SM2_Nascar08")
		{
		 veiculo = PlayerPrefs.GetString("RSE_Car_T");
		}
		if(classToLoad == "SM2_Nascar15")
		{
		 veiculo = PlayerPrefs.GetString("RSE_Car_S");
		}
		if(classToLoad == "SM2_NascarTruck")
		{
		 veiculo = PlayerPrefs.GetString("RSE_Car_M");
		}
		if(classToLoad == "IndyCar")
		{
		 veiculo = PlayerPrefs.GetString("RSE_Car_E");
		}
		
		
		loadedSettings.threeWideStyle = threeWide[pistaAtual];
		// Three-wide tracks store isArcade 0 and all others store 1.
		if(threeWide[pistaAtual])
		{
		 PlayerPrefs.SetInt("isArcade", 0);
		}
		else
		{
		 PlayerPrefs.SetInt("isArcade", 1);
		}
		loadedSettings.trackToRace = pistas[pistaAtual];
		atualSize = PlayerPrefs.GetInt(nomeCampeonato+"nNumLap");
		// The base lap count is scaled by the saved size setting plus one, so 20 laps with size 1
		// gives 40. The same value is saved to numLapsRSE.
		loadedSettings.laps = laps[pistaAtual]*(atualSize+1);
		
		loadedSettings.playerName = nomePiloto;
		 
		loadedSettings.selectedCar = veiculo;
		loadedSettings.selectedCarColor[0] = loadedSettings.carAiColors[corAtual];	
		
		loadedSettings.preferredCameraView = PlayerPrefs.GetString("rse_camPrefName");
		
	   for(int i=0; i<(numOpponents+1);i++)
	   {
		loadedSettings.driversNames[i] = pilotos[i];
	   }
		
	   PlayerPrefs.SetString(nomeCampeonato+"Veiculo", veiculo);
	   PlayerPrefs.SetInt(nomeCampeonato+"cor", corAtual);
	   PlayerPrefs.SetInt("numLapsRSE",  laps[pistaAtual]*(atualSize+1));
	   
	   numOpponents = PlayerPrefs.GetInt(nomeCampeonato+"nNumOpp");
	   PlayerPrefs.SetInt("voltcar", numOpponents);
	   // The current track index is saved unchanged; it is not advanced here.
	   PlayerPrefs.SetInt(nomeCampeonato+"pisCont", pistaAtual);
	   difAtual = PlayerPrefs.GetInt(nomeCampeonato+"nDifAtual");
	   // The difficulty value sets both the minimum and maximum cornering factor of the first
	   // driver setting, so there is no spread between them.
	   loadedSettings.driverSettings[0].CorneringSpeedFactorMin = dificuldade[difAtual];
	   loadedSettings.driverSettings[0].CorneringSpeedFactorMax = dificuldade[difAtual];
	   
	   loadedSettings.autoBrake = false;
	   loadedSettings.autoSteering = false;
	   loadedSettings.autoThrottle = false;
	   
	   if(mMusica)
	   {
		 Destroy(mMusica);
	   }
		
		PlayerPrefs.SetString("nomeChampAtual", nomeCampeonato);
		PlayerPrefs.SetInt("souCh", 1);
		PlayerPrefs.SetInt("isC", 0);
		PlayerPrefs.SetInt("lms", 0);
		
		PlayerPrefs.SetInt("mRaceType", 0);
		
		loadedSettings.numberOfAiCars = numOpponents;
		loadedSettings.raceModes = IRDSManager.RaceModes.Race_Standard;
				
		PlayerPrefs.SetString("sctlRSE", loadedSettings.trackToRace);
		// Game time is set back to normal speed before the loading scene starts.
		Time.timeScale = 1;
		Application.LoadLevel("00_00_Loading");		
	}
	
	void Gera_Tabela_Pontuacao()
	{
		// All rows are hidden first, so rows beyond the current field stay hidden.
		for(int i =0; i<drivers.Length; i++)
		{
		 drivers[i].gameObject.SetActive(false);
		}
		
		pilotosCamp = new ListaPilotos [numOpponents+1];
		
		for(int i=0; i<(numOpponents+1);i++)
		{
		  pilotosCamp[i] = new ListaPilotos(pilotos[i], pontosPilotosCamp[i]);
		}
		
		// Sorts ascending by stored value, which puts the most negative total (the highest score)
		// first. Mathf.Abs then shows it as a positive number.
		Array.Sort(pilotosCamp, delegate(ListaPilotos user1, ListaPilotos user2) 
		{return user1.Pontos.CompareTo(user2.Pontos);});
		
		for(int i =0; i<(numOpponents+1); i++)
		{
		  drivers[i].gameObject.SetActive(true);
		  drivers[i].text = pilotosCamp[i].Nome;
		  points[i].text = string.Empty+Mathf.Abs(pilotosCamp[i].Pontos);
		  if(pilotosCamp[i].Nome == nomePiloto)
		  {
			yourPosition.text = string.Empty+positionNames[i];
		  }
		}
	}
	
	int Compara(int valor1, int valor2)
    {
       return valor1.CompareTo(valor2);
    }
	
	public void IniciaNovoCampeonato()
	{
		 // Settings under the shared rse_ keys are copied to keys prefixed with this
		 // championship's name, so later reads use the championship's own copy.
		 atualSize = PlayerPrefs.GetInt("rse_nNumLap");
	     numOpponents = PlayerPrefs.GetInt("rse_nNumOpp");
	     difAtual = PlayerPrefs.GetInt("rse_nDif");
	   
		 PlayerPrefs.SetInt(nomeCampeonato+"nNumLap", atualSize);
	     PlayerPrefs.SetInt(nomeCampeonato+"nNumOpp", numOpponents);
		 PlayerPrefs.SetInt(nomeCampeonato+"nDifAtual", difAtual);
	   
	   
		PlayerPrefs.SetInt(nomeCampeonato+"geraDat",0);
		PlayerPrefs.SetInt(nomeCampeonato+"pisCont", 0);
		
		if(PlayerPrefs.GetString("pilotName") == string.Empty)
		{
		  PlayerPrefs.SetString("pilotName", "Player");
		}
		
		nomePiloto = PlayerPrefs.GetString("pilotName");
		
		pilotos[numOpponents] = nomePiloto;
		Debug.Log("01 - "+pilotos[numOpponents]);
		
		// Zeroes both the total key and the last-race key for every name in pilotos, not only the
		// first numOpponents+1.
		for(int i =0; i<pilotos.Length;i++)
		{
			PlayerPrefs.SetInt(string.Empty+nomeCampeonato+pilotos[i]+"_C",0);
			PlayerPrefs.SetInt(string.Empty+nomeCampeonato+pilotos[i],0);
		  
		    Debug.Log("02 - "+i+"  "+pilotos[i]);
		}
		
		PlayerPrefs.SetInt("fromContinue",0);
	}
}
