/*
 * Moves an intro camera along with a marker object for a fixed time. Update copies the marker's
 * position to cameraIntro, then steps the marker by a fixed amount each frame until tempoStatus
 * passes, when status 10 stops it.
 */
using UnityEngine;

public class Camera_Intro : MonoBehaviour {
	
	public GameObject cameraPrincipal;
	public GameObject cameraIntro;
	public GameObject cube_CameraIntro;
	public int status;
	public float tempoStatus = 5;

	// Use this for initialization
	void Start () {
		cameraPrincipal = GameObject.Find("Main_Camera");
		cube_CameraIntro = GameObject.Find("Cube_CameraIntro");
		tempoStatus = Time.time + tempoStatus;
	}
	
	// Update is called once per frame
	void Update () {
		if(status == 0){
			status = 1;
		}else if(status==1){
			cameraIntro.transform.position = cube_CameraIntro.transform.position;
			cube_CameraIntro.transform.Translate(0,0.1f,0.2f);
			if(Time.time > tempoStatus){
				status = 10;
			}
		}
	}
}
