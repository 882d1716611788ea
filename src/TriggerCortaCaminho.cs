/*
 * When a collider named "CarroAtalho" enters this trigger, shows the "WarningAtalho" object and
 * calls its Tempo method. Later entries are ignored until 5 seconds have passed.
 */
using UnityEngine;

public class TriggerCortaCaminho : MonoBehaviour {

	public GameObject warningMessage;

	public float tempoNext;

	void Start(){
		warningMessage = GameObject.Find("WarningAtalho");
	}

	void Update(){
	}

	void OnTriggerEnter(Collider other){
		if(other.collider.name == "CarroAtalho" && tempoNext < Time.time){
			if(warningMessage){
				warningMessage.SetActive(true);
				warningMessage.SendMessage("Tempo");
			}
			tempoNext = Time.time + 5.0f;
		}
	}
}
