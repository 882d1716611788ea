using UnityEngine;

public class ChooseCar : MonoBehaviour {

	//os carros, mostrados um de cada vez
	public GameObject[] carros;
	public int carroAtual = 0;

	//o menu que recebe o veiculo escolhido
	public GameObject menu;
	//se o menu tem a janela Play or Watch (Recebe_Menu)
	public bool temPlayOrWatch = true;

	private bool escolheu = false;

	void Start () {
		Mostra_Carro();
	}

	//manda no frame seguinte, depois que o menu troca de janela
	void Update () {
		if(escolheu){
			escolheu = false;
			menu.SendMessage("Set_Veiculo", carros[carroAtual].name);
			if(temPlayOrWatch){
				menu.SendMessage("Recebe_Menu", 92);
			}
		}
	}

	void Mostra_Carro(){
		for(int i = 0; i < carros.Length; i++){
			carros[i].SetActive(i == carroAtual);
		}
	}

	public void Botao_Previous(){
		carroAtual--;
		if(carroAtual < 0){
			carroAtual = carros.Length - 1;
		}
		Mostra_Carro();
	}

	public void Botao_Next(){
		carroAtual++;
		if(carroAtual >= carros.Length){
			carroAtual = 0;
		}
		Mostra_Carro();
	}

	public void Botao_Done(){
		escolheu = true;
	}

	//mostra de novo o carro salvo do campeonato
	public void Continue_Game(){
		string salvo = PlayerPrefs.GetString("nVeiculo");
		for(int i = 0; i < carros.Length; i++){
			if(carros[i].name == salvo){
				carroAtual = i;
			}
		}
		Mostra_Carro();
	}

	public void Inicia_Corrida(){
		IRDSLevelLoadVariables loadedSettings = FindObjectOfType(typeof(IRDSLevelLoadVariables)) as IRDSLevelLoadVariables;
		PlayerPrefs.SetString("sctl", loadedSettings.trackToRace);
		Application.LoadLevel("00_00_Loading");
	}

	public void Inicia_Corrida_Campeonato(){
		PlayerPrefs.SetInt("souCh", 1);
		Inicia_Corrida();
	}
}
