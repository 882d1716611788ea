using UnityEngine;

public class CameraRadarTeste : MonoBehaviour {
	
	public Transform meuCarro;

	// Use this for initialization
	void Start () {
		meuCarro = this.gameObject.transform.root;
		// The root is read before detaching. From then on the object copies the root car's
		// position and moves 30 units along its own up axis every frame.
		transform.parent = null;
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = meuCarro.transform.position;
		transform.Translate(0,30,0);
	}
}
