/*
 * Main menu. On Start it reads saved PlayerPrefs into the labels, sliders, quality level and the
 * visible control-layout panel. Button methods write changes back to PlayerPrefs. Scene changes
 * store the target scene name under "sctlRSE", set Time.timeScale to 1 and load the
 * "00_00_Loading" scene. Steering sensitivity, arcade strength, control layout, player name and
 * camera choice are written together, and PlayerPrefs.Save is called, when SaiOpcoes closes the
 * options panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class NovoMenuRSE : MonoBehaviour {
	public string[] sceneToLoad;
	public string sceneLoading;

	public GameObject mainMenu;
	public GameObject optionsMenu;
	public GameObject creditsMenu;
	public GameObject otherGamesMenu;
	private bool shadow = false;
	public Text textShadow;
	public Toggle tShadowOn;
	public Toggle tShadowOff;
	public Text textSteerAssist;
	public Text textArcade;
	public Text textEstab;
	public Text textTract;
	public Text textTextura;

	public Slider sliderArcade;
	public Slider sliderSensit;

	public float myArcadeS = 1.0f;
	public float mySteerSensit = 0.65f;

	public Text nomeJogador;

	public string[] camNames;
	public int camAtual;
	public Text textCamAtual;
	public string[] camGameName;

	public int controleAtual;
	public GameObject[] controlesConfig;

	public GameObject isDemoV;

	public GameObject textoDemo;

	public GameObject botaoFull;

	public string linkJogoFull;

	void Start(){
		// The demo build is detected only by an object named "DemoVersion" being in the scene; a
		// null isDemoV later means the full version.
		isDemoV = GameObject.Find("DemoVersion");

		if(isDemoV){
			botaoFull.SetActive(true);	
		} else {
			botaoFull.SetActive(false);
		}

		mainMenu.SetActive(true);
		optionsMenu.SetActive(false);

		nomeJogador.text = PlayerPrefs.GetString("pilotName");
		// A missing key gives 0, the first layout. The stored value must be a valid index into
		// controlesConfig, or the line after the loop throws.
		controleAtual = PlayerPrefs.GetInt("RSE_CA");

		for(int i = 0; i < controlesConfig.Length; i++){
			controlesConfig[i].SetActive(false);
		}
		controlesConfig[controleAtual].SetActive(true);


		// An empty saved name, as on a first run, becomes "Player" and is saved at once.
		if(nomeJogador.text == string.Empty){
			nomeJogador.text = "Player";
			PlayerPrefs.SetString("pilotName","Player");
		}
		
		if(PlayerPrefs.GetInt("ligaSombra") == 0){
			textShadow.text = "OFF";
		} else {
			textShadow.text = "ON";
			shadow = true;
		}


		camAtual = PlayerPrefs.GetInt("rse_CamPref");
		// The saved camera index selects from both camNames and camGameName, so both arrays need
		// an entry at that index. The chosen camera's game name is re-saved each time the menu
		// starts.
		textCamAtual.text = ""+camNames[camAtual];
		PlayerPrefs.SetString("rse_camPrefName",camGameName[camAtual]);

		if(PlayerPrefs.GetInt("isArcade") == 0){
			textArcade.text = "Simulation Mode ON";
		} else {
			textArcade.text = "Arcade Mode ON";
		}

		if(PlayerPrefs.GetInt("estab") == 0){
			textEstab.text = "Stability OFF";
		} else {
			textEstab.text = "Stability ON";
		}

		if(PlayerPrefs.GetInt("tract") == 0){
			textTract.text = "Traction OFF";
		} else {
			textTract.text = "Traction ON";
		}


		// GetFloat returns 0 for a missing key, so 0 is treated as never set and replaced by 0.1.
		// A deliberately saved 0 is also replaced.
		if(PlayerPrefs.GetFloat("arcStrength") == 0){
			PlayerPrefs.SetFloat("arcStrength",0.1f);
		}
		if(sliderArcade){
			sliderArcade.value = PlayerPrefs.GetFloat("arcStrength");
		}

		if(PlayerPrefs.GetFloat("stSensit") == 0){
			PlayerPrefs.SetFloat("stSensit",0.65f);
		}
		// Only "mQuali" equal to 1 selects quality level 1. Any other value, including a missing
		// key, selects level 0.
		if(PlayerPrefs.GetInt("mQuali") == 1){
			textTextura.text = "Max";
			QualitySettings.SetQualityLevel(1);
		} else {
			textTextura.text = "Low";
			QualitySettings.SetQualityLevel(0);
		}

		// The listener is added before the slider is set from prefs. Assigning the value therefore
		// fires SteerSensit when it differs from the current value, which writes the same number
		// back.
		sliderSensit.onValueChanged.AddListener (delegate {SteerSensit(sliderSensit.value); });
		if(sliderSensit){
			sliderSensit.value = PlayerPrefs.GetFloat("stSensit");
		}
	}

	// Update is called once per frame
	void LateUpdate () {

		// Copies the slider value every frame, so mySteerSensit tracks the slider even for changes
		// made outside the listener.
		mySteerSensit	= sliderSensit.value;


	}
	public void FullVersion(){
		Application.OpenURL(linkJogoFull);
	}

	/// <summary>
	/// The demo always goes to the fixed demo quick-race scene instead of sceneToLoad[1].
	/// </summary>
	public void GoQuickRaceMenu(){
		if(!isDemoV){
			PlayerPrefs.SetString("sctlRSE",sceneToLoad[1]);
			Time.timeScale = 1f;
			Application.LoadLevel("00_00_Loading");
		}else {
			PlayerPrefs.SetString("sctlRSE","00_02_Menu_QuickRaceDEMO");
			Time.timeScale = 1f;
			Application.LoadLevel("00_00_Loading");
		}
	}

	/// <summary>
	/// In the demo nothing loads. Only the textoDemo message is shown.
	/// </summary>
	public void GoChampionshipMenu(){
		if(!isDemoV){
			PlayerPrefs.SetString("sctlRSE",sceneToLoad[2]);
			Time.timeScale = 1f;
			Application.LoadLevel("00_00_Loading");
		}else {
			Time.timeScale = 1f;
			textoDemo.SetActive(true);
		}
	}
	/// <summary>
	/// These loaders use sceneToLoad[3] through sceneToLoad[7], so the array needs at least eight
	/// entries.
	/// </summary>
	public void CarregaCenaTres(){
		PlayerPrefs.SetString("sctlRSE",sceneToLoad[3]);
		Time.timeScale = 1f;
		Application.LoadLevel("00_00_Loading");
	}
	public void CarregaCenaQuatro(){
		PlayerPrefs.SetString("sctlRSE",sceneToLoad[4]);
		Time.timeScale = 1f;
		Application.LoadLevel("00_00_Loading");
	}
	public void CarregaCenaCinco(){
		PlayerPrefs.SetString("sctlRSE",sceneToLoad[5]);
		Time.timeScale = 1f;
		Application.LoadLevel("00_00_Loading");
	}
	public void CarregaCenaSeis(){
		PlayerPrefs.SetString("sctlRSE",sceneToLoad[6]);
		Time.timeScale = 1f;
		Application.LoadLevel("00_00_Loading");
	}
	public void CarregaCenaSete(){
		PlayerPrefs.SetString("sctlRSE",sceneToLoad[7]);
		Time.timeScale = 1f;
		Application.LoadLevel("00_00_Loading");
	}
	public void Opcoes(){
		mainMenu.SetActive(false);
		optionsMenu.SetActive(true);
	}
	/// <summary>
	/// An empty name field keeps the previously saved name rather than saving an empty one.
	/// </summary>
	public void SaiOpcoes(){
		PlayerPrefs.SetFloat("arcStrength",myArcadeS);
		PlayerPrefs.SetFloat("stSensit",mySteerSensit);
		PlayerPrefs.SetInt("RSE_CA",controleAtual);
		if(nomeJogador.text != string.Empty){
			PlayerPrefs.SetString("pilotName",""+nomeJogador.text);
		} else {
			
		}

		PlayerPrefs.SetInt("rse_CamPref",camAtual);
		PlayerPrefs.SetString("rse_camPrefName",camGameName[camAtual]);

		PlayerPrefs.Save();

		mainMenu.SetActive(true);
		optionsMenu.SetActive(false);
	}

	/// <summary>
	/// This toggle writes "Shadow ON"/"Shadow OFF", while Start, EnableShadows and DisableShadows
	/// write "ON"/"OFF". All of them share the same "ligaSombra" key.
	/// </summary>
	public void EnableDisableShadows(){
		if(shadow == false){
			shadow = true;
			PlayerPrefs.SetInt("ligaSombra",1);
			textShadow.text = "Shadow ON";
		} else {
			shadow = false;
			PlayerPrefs.SetInt("ligaSombra",0);
			textShadow.text = "Shadow OFF";
		}
	}
	public void EnableShadows(){
		shadow = true;
		PlayerPrefs.SetInt("ligaSombra",1);
		textShadow.text = "ON";
	}
	public void DisableShadows(){
		shadow = false;
		PlayerPrefs.SetInt("ligaSombra",0);
		textShadow.text = "OFF";
	}
	public void QualityMax(){
		QualitySettings.SetQualityLevel(1);
		textTextura.text = "Max";
		PlayerPrefs.SetInt("mQuali",1);
	}
	public void QualityMin(){
		QualitySettings.SetQualityLevel(0);
		textTextura.text = "Min";
		PlayerPrefs.SetInt("mQuali",0);
	}

	public void ArcadeModeOn(){
		PlayerPrefs.SetInt("isArcade",1);
		textArcade.text = "Arcade Mode ON";
	}
	public void SimulationModeOn(){
		PlayerPrefs.SetInt("isArcade",0);
		textArcade.text = "Simulation Mode ON";
	}
	public void SteerAssistanceOn(){
		PlayerPrefs.SetInt("steerAssist",1);
		textSteerAssist.text = "Steer Assist ON";
	}
	public void SteerAssistanceOff(){
		PlayerPrefs.SetInt("steerAssist",0);
		textSteerAssist.text = "Steer Assist OFF";
	}
	/// <summary>
	/// Writes to PlayerPrefs without calling Save; the flush to storage happens in SaiOpcoes.
	/// </summary>
	public void SteerSensit(float myValue){
		PlayerPrefs.SetFloat("stSensit",myValue);
		mySteerSensit	= sliderSensit.value;
	}

	public void EstabON(){
		PlayerPrefs.SetInt("estab",1);
		textEstab.text = "Stability ON";
	}
	public void EstabOFF(){
		PlayerPrefs.SetInt("estab",0);
		textEstab.text = "Stability OFF";
	}
	public void TracOn(){
		PlayerPrefs.SetInt("tract",1);
		textTract.text = "Traction ON";
	}
	public void TracOff(){
		PlayerPrefs.SetInt("tract",0);
		textTract.text = "Traction OFF";
	}

	/// <summary>
	/// Stops at 2, so pressing at 2 stays at 2. controlesConfig needs at least three panels.
	/// </summary>
	public void SobreControle(){
		if(controleAtual < 2){
			controleAtual++;
		} else {
			controleAtual = 2;
		}
		for(int i = 0; i < controlesConfig.Length; i++){
			controlesConfig[i].SetActive(false);
		}
		controlesConfig[controleAtual].SetActive(true);
	}

	/// <summary>
	/// Stops at 0, then shows only the selected layout panel.
	/// </summary>
	public void DesceControle(){
		if(controleAtual > 0){
			controleAtual--;
		} else {
			controleAtual = 0;
		}
		for(int i = 0; i < controlesConfig.Length; i++){
			controlesConfig[i].SetActive(false);
		}
		controlesConfig[controleAtual].SetActive(true);
	}

	/// <summary>
	/// The new value is only held in memory until SaiOpcoes stores it under "arcStrength".
	/// </summary>
	public void ChangeArcadeValue (float value) {
		myArcadeS = value;
	}

	public void DesceCamera(){
		if(camAtual > 0){
			camAtual--;
		} else {
			camAtual = 0;
		}

		textCamAtual.text = ""+camNames[camAtual];
	}
	/// <summary>
	/// Stops at 3, so camNames needs four entries. The choice is saved only by SaiOpcoes.
	/// </summary>
	public void SobeCamera(){
		if(camAtual < 3){
			camAtual++;
		} else {
			camAtual = 3;
		}

		textCamAtual.text = ""+camNames[camAtual];
	}
	
	public void Sair(){
		Application.Quit();
	}

}
