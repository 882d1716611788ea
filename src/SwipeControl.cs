using UnityEngine;

public class SwipeControl : MonoBehaviour {

	//os itens do carrossel, um ativo de cada vez
	public GameObject[] itens;
	public int atual = 0;

	//quem recebe o indice (Recebe_Carro, Recebe_Pista, Recebe_Challenge)
	public GameObject alvo;
	public string mensagem = string.Empty;

	//distancia minima do dedo pra contar como swipe
	public float distanciaMinima = 100f;

	//na versao demo o carrossel fica no primeiro item
	public bool souDemo = false;

	private bool tocando = false;
	private bool contou = false;
	private float inicioX;

	void Start () {
		Mostra();
	}

	void Update () {
		if(Input.touches.Length == 0){
			tocando = false;
			contou = false;
			return;
		}

		float x = Input.touches[0].position.x;
		if(!tocando){
			tocando = true;
			inicioX = x;
		} else if(!contou && Mathf.Abs(x - inicioX) >= distanciaMinima){
			contou = true;
			if(!souDemo){
				//dedo pra esquerda: proximo item
				if(x < inicioX) atual++;
				else atual--;
				if(atual >= itens.Length) atual = 0;
				if(atual < 0) atual = itens.Length - 1;
				Mostra();
			}
		}
	}

	void Mostra(){
		for(int i = 0; i < itens.Length; i++){
			itens[i].SetActive(i == atual);
		}
		if(alvo){
			alvo.SendMessage(mensagem, atual);
		}
	}

	void isDem(bool demo){
		souDemo = demo;
		if(souDemo){
			atual = 0;
			Mostra();
		}
	}
}
