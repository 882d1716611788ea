using UnityEngine;

public class LastManManager : MonoBehaviour {

	public GameObject[] pos;
	public int atual;
	public GameObject gameGUI;


	// Use this for initialization
	void Start () {
		gameGUI = GameObject.Find ("In_Game_GUI");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Each call takes the next spawn point, so pos needs one entry per call. The count after the
	/// increment is sent to In_Game_GUI as lastManDNF.
	/// </summary>
	void Posiciona_Carro(Transform car){
		
		car.position = pos[atual].transform.position;
		car.rotation = pos[atual].transform.rotation;
		atual++;
		gameGUI.SendMessage ("LastMan", atual);

	}

}
