/*
 * On Start, turns the car's interior objects on only when the IRDS input on this car reports it is
 * the player's car, and off for any other car. While it is the player's car, releasing key 3
 * deactivates any object named "CameraRadar".
 */
using UnityEngine;

public class LigaInteriorUnityCar : MonoBehaviour {

	public GameObject[] objetos;

	private int estadoRetro = 0;
	private IRDSCarControllInput souPlayer;
	private int isJustWatch = 0;

	private bool souJogador = false;

	// Use this for initialization
	void Start () {
		// The "jW" value is read but not used by the rest of this class.
		isJustWatch = PlayerPrefs.GetInt("jW");

		souPlayer = GetComponent<IRDSCarControllInput>();
		if(souPlayer.GetCarPilot()){
			souJogador = true;

			for(int i = 0; i < objetos.Length; i++){
				objetos[i].SetActive(true);
			}
		} else {
			for(int i = 0; i < objetos.Length; i++){
				objetos[i].SetActive(false);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(souJogador && Input.GetKeyUp(KeyCode.Alpha3)){
			for(int i = 0; i < objetos.Length; i++){
				if(objetos[i].name == "CameraRadar"){
					objetos[i].SetActive(false);
				}
			}
		}
	}
}
