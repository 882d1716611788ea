using UnityEngine;

public class FundoMenu : MonoBehaviour {

	public GameObject[] imgFundo;
	public int fundoAtual;

	// Use this for initialization
	void Start () {
		// Integer Range excludes the max; an empty imgFundo makes the activation below throw.
		fundoAtual = Random.Range(0,imgFundo.Length);

		for(int a = 0; a < imgFundo.Length; a++){
			imgFundo[a].SetActive(false);
		}
		imgFundo[fundoAtual].SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
