/*
 * Shows a shortcut warning that hides itself after tempoShow seconds. Each Tempo call restarts
 * that timer and counts one warning. From the fourth warning on, it asks the root GUI object to
 * mark a DNF through "SetDnf", shows the DNF message, and shows the restart button only when
 * "souCh" is 1.
 */
using UnityEngine;

public class ShowAtalhoMessage : MonoBehaviour {

	public int contWarning = 0;

	private float tempoAtual;
	public float tempoShow = 3.0f;

	public GameObject dnfMessage;
	public GameObject guiObj;

	public GameObject restartRaceChamp;

	// Use this for initialization
	void Start () {
		guiObj = transform.root.gameObject;
		if(dnfMessage){
			dnfMessage.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
		// At four or more warnings this object hides itself in the same frame. tempoAtual starts
		// at 0, so if the object is enabled without a Tempo call it also hides on its first
		// Update.
		if(contWarning >= 4){
			if(dnfMessage){
				guiObj.SendMessage("SetDnf");
				dnfMessage.SetActive(true);
				if(PlayerPrefs.GetInt("souCh") == 1){
					restartRaceChamp.SetActive(true);
				} else {
					restartRaceChamp.SetActive(false);
				}
			}
			DesligaMessage();
		} else if(tempoAtual < Time.time){
			DesligaMessage();
		}

	}

	public void Tempo(){
		tempoAtual = Time.time + tempoShow;
		contWarning++;
	}

	void DesligaMessage(){
		gameObject.SetActive(false);
	}
}
