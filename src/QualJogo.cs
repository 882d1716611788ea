/*
 * At scene start, chooses index 7 if a GameObject with the given name exists and 0 otherwise, and
 * stores that outcome as the androidDevice pref (1 or 0). It then saves qJogo at that index as
 * "cf", activates only the Menus entry at the same index, and sends the index to MainMenu and a
 * bool to SwipeControl.
 */
using UnityEngine;

public class QualJogo : MonoBehaviour {
	[SerializeField]
	int meuQualJogo;
	[SerializeField]
	string[] qJogo;
	[SerializeField]
	GameObject[] Menus;
	GameObject isBundle;
	GameObject mainMenu;
	public GameObject Controle;

	private void Awake () {
		mainMenu = GameObject.Find ("MainMenu");
		Time.timeScale = 1;
	}

	private void Start () {
		Time.timeScale = 1;
		isBundle = GameObject.Find ("kasjdhfuiKhdfaiUGIsdafa");
		if (isBundle) {
			meuQualJogo = 7;
			PlayerPrefs.SetInt ("androidDevice", 1);
		}else {
			meuQualJogo = 0;
			PlayerPrefs.SetInt ("androidDevice", 0);
		}
		// When index 7 is chosen, qJogo needs at least eight entries or this lookup throws.
		PlayerPrefs.SetString("cf",qJogo[meuQualJogo]);
		for (int i=0;i<Menus.Length;i++){
			if( i == meuQualJogo ) Menus[i].SetActive(true);
			else Menus[i].SetActive(false);
		}
		Controle = GameObject.Find ("SwipeControl");
		mainMenu.SendMessage("QualJogoEstou",meuQualJogo);
		if (meuQualJogo != 7) Controle.SendMessage ("isDem", false);
		else Controle.SendMessage ("isDem", true);

	}
	
	void Update () {
	
	}
}
