using UnityEngine;

public class Bloqueia_Challenges : MonoBehaviour {
	
	public GameObject on;
	public GameObject off;
	public int meuNumero = 100;
	private int abertoChallenge;
	// Use this for initialization
	void Start () {
	
		abertoChallenge = PlayerPrefs.GetInt("carNumbers");
		// on is shown when meuNumero is at most the saved "carNumbers". A missing key reads as 0,
		// so the default of 100 stays locked.
		if(meuNumero <= abertoChallenge){
			on.SetActive(true);
			off.SetActive(false);
		}
		else{
			on.SetActive(false);
			off.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
