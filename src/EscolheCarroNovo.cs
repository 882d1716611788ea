using UnityEngine;
using UnityEngine.UI;

public class EscolheCarroNovo : MonoBehaviour {

	[System.Serializable]
	public class ClasseCarros {
		//a pasta da classe ("fld") e a chave onde fica o carro escolhido (a cor fica na chave + "c")
		public string pasta;
		public string chave;
		public string[] carros;
	}

	public ClasseCarros[] classes;
	public Text textoCarro;
	public Text textoCor;

	public int carroAtual = 0;
	public int corAtual = 0;

	private IRDSLevelLoadVariables loadedSettings;
	private ClasseCarros classe;

	//no Awake, para que o menu (QuickRaceNovo) possa mudar o carro no seu Start
	void Awake () {
		CarregaLoadSettings();
	}

	//aponta o IRDSLevelLoadVariables pra classe escolhida e mostra o carro salvo dela
	public void CarregaLoadSettings(){
		loadedSettings = FindObjectOfType(typeof(IRDSLevelLoadVariables)) as IRDSLevelLoadVariables;
		string fld = PlayerPrefs.GetString("fld");

		classe = classes[0];
		for(int i = 0; i < classes.Length; i++){
			if(classes[i].pasta == fld){
				classe = classes[i];
			}
		}

		loadedSettings.carsFolders[0] = classe.pasta;
		loadedSettings.shaderColorPropertyName[0] = PlayerPrefs.GetString("mSh");

		carroAtual = System.Array.IndexOf(classe.carros, PlayerPrefs.GetString(classe.chave));
		if(carroAtual < 0){
			carroAtual = 0;
		}
		corAtual = PlayerPrefs.GetInt(classe.chave + "c");
		if(corAtual >= loadedSettings.carAiColors.Length){
			corAtual = 0;
		}
		GravaCarro();
	}

	public void ProximoCarro(){
		carroAtual = (carroAtual + 1) % classe.carros.Length;
		GravaCarro();
	}

	public void CarroAnterior(){
		carroAtual = (carroAtual + classe.carros.Length - 1) % classe.carros.Length;
		GravaCarro();
	}

	public void ProximaCor(){
		corAtual = (corAtual + 1) % loadedSettings.carAiColors.Length;
		GravaCarro();
	}

	public void CorAnterior(){
		corAtual = (corAtual + loadedSettings.carAiColors.Length - 1) % loadedSettings.carAiColors.Length;
		GravaCarro();
	}

	void GravaCarro(){
		PlayerPrefs.SetString(classe.chave, classe.carros[carroAtual]);
		PlayerPrefs.SetInt(classe.chave + "c", corAtual);
		loadedSettings.selectedCar = classe.carros[carroAtual];
		loadedSettings.selectedCarColor[0] = loadedSettings.carAiColors[corAtual];
		textoCarro.text = classe.carros[carroAtual];
		textoCor.text = "" + (corAtual + 1);
	}

	public void Inicia_Corrida(){
		//como os outros menus que comecam a corrida, para a musica do menu
		GameObject mMusica = GameObject.Find("Musica");
		if(mMusica){
			Destroy(mMusica);
		}
		//corrida rapida: nao conta como corrida do campeonato
		PlayerPrefs.SetInt("souCh", 0);
		PlayerPrefs.SetString("sctlRSE", loadedSettings.trackToRace);
		Time.timeScale = 1f;
		Application.LoadLevel("00_00_Loading");
	}
}
