/*
 * Plays one audio clip per burst of incoming messages, with a cooldown between clips. Start reads
 * IRDSCarControllInput from the root object and destroys eu unless GetCarPilot returns true;
 * otherwise it blocks clips for the first 7 seconds. Each Receive_ method pushes the deadline 1.5
 * seconds ahead and plays its clip only while statusAudio is false. Update clears statusAudio once
 * the deadline has passed.
 */
using UnityEngine;

public class AudioPitManager : MonoBehaviour {
	
	//Variaveis para o AI Inputs
	private IRDSCarControllInput carInputs;
	 //Variaveis Publicas
	public GameObject eu;
	//Carrega os audios
	public AudioClip carRight;
	public AudioClip carLeft;
	public AudioClip carStillRight;
	public AudioClip carStillLeft;
	public AudioClip carInside;
	public AudioClip carOutside;
	public AudioClip carStillInside;
	public AudioClip carStillOutside;
	public AudioClip clearInside;
	public AudioClip clearOutside;
	public AudioClip clear;
	
	//Variaveis de Controle
	private float tempoNextAudio = 1.5f;
	private float atualTempoNextAudio;
	public bool statusAudio;
	
	// Use this for initialization
	void Start () {
		carInputs = this.transform.root.GetComponent<IRDSCarControllInput>();
		
		if(!carInputs.GetCarPilot()){
			Destroy(eu);
		}
		else{
			statusAudio = true;
			// Blocks clips until 7 seconds after start: Start at time 2 allows none before time 9.
			atualTempoNextAudio = Time.time + 7;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(Time.time > atualTempoNextAudio){
			statusAudio = false;
		}
	}
	
	public void Receive_Inside(){
		// The deadline moves before the check, so messages arriving less than 1.5 s apart keep
		// statusAudio true and play nothing; a new clip needs a 1.5 s gap with no message.
		atualTempoNextAudio = Time.time + tempoNextAudio;
		if(!statusAudio){
			statusAudio = true;
			audio.PlayOneShot(carInside,0.7f);
			Debug.Log("Car Inside "+Random.Range(1,500));
		}
	}
	
	public void Receive_Outside(){
		atualTempoNextAudio = Time.time + tempoNextAudio;
		if(!statusAudio){
			statusAudio = true;
			audio.PlayOneShot(carOutside,0.7f);
			Debug.Log("Car Outside "+Random.Range(1,500));
		}
	}
	
	public void Receive_StillInside(){
		atualTempoNextAudio = Time.time + tempoNextAudio;
		if(!statusAudio){
			statusAudio = true;
			audio.PlayOneShot(carStillInside,0.7f);
			Debug.Log("Car Still Inside "+Random.Range(1,500));
		}
	}
	
	public void Receive_StillOutside(){
		atualTempoNextAudio = Time.time + tempoNextAudio;
		if(!statusAudio){
			statusAudio = true;
			audio.PlayOneShot(carStillOutside,0.7f);
			Debug.Log("Car Still Outside "+Random.Range(1,500));
		}
	}
	
	public void Receive_ClearOutside(){
		atualTempoNextAudio = Time.time + tempoNextAudio;
		if(!statusAudio){
			statusAudio = true;
			audio.PlayOneShot(clearOutside,0.7f);
			Debug.Log("Clear Outside "+Random.Range(1,500));
		}
	}
	
	public void Receive_ClearInside(){
		atualTempoNextAudio = Time.time + tempoNextAudio;
		if(!statusAudio){
			statusAudio = true;
			audio.PlayOneShot(clearInside,0.7f);
			Debug.Log("Clear Inside "+Random.Range(1,500));
		}
	}
}
