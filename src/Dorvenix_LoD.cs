/*
 * At start, hides each objetosLod object and shows each objetosFull object. On the player's car,
 * as reported by GetCarPilot, the component also disables itself. Update is empty.
 */
using UnityEngine;

public class Dorvenix_LoD : MonoBehaviour {

	public GameObject[] objetosFull;
	public GameObject[] objetosLod;
	public GameObject camera;
	public float distance = 30f;
	public int status = 0;
	public float tempoAtualizacao = 1.5f;
	private float tempoAtual = 0f;
	IRDSCarControllInput souPlayer;

	void Start () {
		// Looks the camera up by exact name, replacing any camera set in the inspector.
		camera = GameObject.Find("Main_Camera");
		souPlayer = GetComponent<IRDSCarControllInput>();
		if(souPlayer.GetCarPilot()){
			for(int i=0; i < objetosLod.Length; i++){
				objetosLod[i].SetActive(false);
			}
			for(int i=0; i < objetosFull.Length; i++){
				objetosFull[i].SetActive(true);
			}
			this.enabled = false;
		} else {
			for(int i=0; i < objetosLod.Length; i++){
				objetosLod[i].SetActive(false);
			}
			for(int i=0; i < objetosFull.Length; i++){
				objetosFull[i].SetActive(true);
			}
		}
	}

	void Update () {
	
	}
}
