/*
 * Once the AI reports the race over for a non-player car, waits four seconds and sends
 * Posiciona_Carro with this transform to the LastManManager object. After that it puts the
 * rigidbody to sleep every frame. Start disables the component for the player car, when that
 * manager is absent, or when lms is below 1.
 */
using UnityEngine;

public class EndRace_LastManStanding : MonoBehaviour {

	private IRDSCarControllerAI AI;
	private IRDSCarControllInput carInputs;
	private int lastMan;
	public GameObject lastManStanding;
	private Transform thisTransform;
	private float tempoEspera;

	private int status = 0;

	void Start () {
		lastManStanding = GameObject.Find("LastManManager");
		lastMan = PlayerPrefs.GetInt("lms");
		AI = transform.root.GetComponent<IRDSCarControllerAI>();
		carInputs = transform.root.GetComponent<IRDSCarControllInput>();
		if(carInputs.GetCarPilot()){
			this.enabled = false;
		}
		if(!lastManStanding){
			this.enabled = false;
		}
		// An unset lms pref reads as 0, so the component is disabled.
		if(lastMan < 1){
			this.enabled = false;
		}
	}

	void Update () {
		if(!lastManStanding){
			this.enabled = false;
		} else {
		if(AI.GetEndRace()){
			if(status == 0){
				status = 1;
				tempoEspera = Time.time + 4f;
			} else if(status == 1){
				if(tempoEspera < Time.time){
					lastManStanding.SendMessage("Posiciona_Carro",transform);
					status = 2;
					tempoEspera = Time.time + 3f;
				}
			} else {
				rigidbody.Sleep();
			}
		}
		}
	}
}
