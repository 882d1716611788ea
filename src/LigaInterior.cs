/*
 * Sets grip and engine friction for a car on start and, for the player's car only, switches grip
 * by speed. Start enables every object in objetos and applies grip and engine base friction
 * whoever the pilot is. Update then samples the player's speed once per second: above 50 it
 * applies gripLess, and at 50 or below it restores grip. status records the current grip, so
 * SetGrip runs only when it changes.
 */
using UnityEngine;

public class LigaInterior : MonoBehaviour {

	public float grip = 1.1f;
	public float gripLess = 1.0f;
	public float engineFriction = 0.1f;
	public float enginePowerHP = 1200;
	public float engineTorqueNM = 1200;

	int status = 1;

	public float mySpeed;
	public float timeInterval;

	private int isJustWatch = 0;
	public GameObject[] objetos;
	private int estadoRetro = 0;

	IRDSCarControllInput souPlayer;
	private bool souJogador = false;
	IRDSWheel[] pneus;
	IRDSDrivetrain motor;
	// Use this for initialization
	void Start () {
	
		isJustWatch = PlayerPrefs.GetInt ("jW");

		souPlayer = GetComponent<IRDSCarControllInput>();
		pneus = GetComponentsInChildren<IRDSWheel>();
		motor = GetComponent<IRDSDrivetrain>();

		if(souPlayer.GetCarPilot() ){
			souJogador = true;
			for(int i = 0; i< objetos.Length; i++){
				objetos[i].SetActive(true);
			}
			foreach(IRDSWheel pneu in pneus){
				pneu.SetGrip(grip);
			}
			motor.SetEngineBaseFriction(engineFriction);
		}else{
			for(int i = 0; i< objetos.Length; i++){
				objetos[i].SetActive(true);
			}
			foreach(IRDSWheel pneu in pneus){
				pneu.SetGrip(grip);
			}
			motor.SetEngineBaseFriction(engineFriction);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		if(souJogador){
			if (Time.time > timeInterval) {
				mySpeed = souPlayer.GetCarSpeed();
				timeInterval = Time.time + 1f;
				// In watch mode (key jW nonzero), status is still tracked but grip never changes.
				if (mySpeed > 50 ) {
					if(status == 1){
						status = 0;
						if(isJustWatch == 0){
							foreach(IRDSWheel pneu in pneus){
								pneu.SetGrip(gripLess);
							}
						}
					}
					
					
				} else {
					if(status == 0){
						
						status = 1;
						if(isJustWatch == 0){
							foreach(IRDSWheel pneu in pneus){
								pneu.SetGrip(grip);
							}
						}
					}
				}
			}
		}
	}
}
