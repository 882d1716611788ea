/*
 * Shows a mph readout converted from the kph text and chooses which of the two texts is visible.
 * Start writes "isMph" as 1 just before reading it, so mph is the one enabled.
 */
using UnityEngine;

public class z_To_Mph : MonoBehaviour {

	public GUIText kph;
	public GUIText mph;

	private int mostrarMph;
	private bool statusMph;

	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("isMph",1);
		mostrarMph = PlayerPrefs.GetInt("isMph");
		if(mostrarMph > 0){
			kph.guiText.enabled = false;
			mph.guiText.enabled = true;
		} else{
			mph.guiText.enabled = false;
			kph.guiText.enabled = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
		// The visibility choice is applied once, on the first Update.
		if(!statusMph){
			if(mostrarMph > 0){
				kph.guiText.enabled = false;
				mph.guiText.enabled = true;
			} else{
				mph.guiText.enabled = false;
				kph.guiText.enabled = true;
			}
			statusMph = true;
		}

		int kphIn = 0;
		// Text that fails to parse leaves kphIn at 0. Dividing by 1.6 and truncating turns "100"
		// into 62.
		int.TryParse(kph.text,out kphIn);

		mph.text = ""+(int)(kphIn / 1.6f);
	}
}
