/*
 * Mirrors the "InitialCounting" countdown text onto four lights. "3" lights only Light3, "2" adds
 * Light2 and "1" adds Light1. "4" switches Light0 off. Any other text turns the three off and
 * lights Light0. "Go!" or "Race!" also disables this component, so Light0 stays lit afterward.
 */
using UnityEngine;

public class StartLights_Dorvenix : MonoBehaviour {

	public GUIText iCounter;
	public GameObject counterObject;

	public Light Light3;
	public Light Light2;
	public Light Light1;
	public Light Light0;

	void Start () {
		counterObject = GameObject.Find ("InitialCounting");
		iCounter = counterObject.GetComponent<GUIText>();
		
		Light0.enabled = false;
		Light1.enabled = false;
		Light2.enabled = false;
		Light3.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (iCounter.text != null) {
			
			if(iCounter.text == "4"){
				Light0.enabled = false;
			}
			if (iCounter.text == "3") {
				
				Light3.enabled = true;
				Light2.enabled = false;
				Light1.enabled = false;
				Light0.enabled = false;
				
			} else if (iCounter.text == "2") {
				
				Light2.enabled = true;
				Light0.enabled = false;
				
				
			} else if (iCounter.text == "1") {
				
				Light1.enabled = true;
				Light0.enabled = false;
				
				
			} else {
				
				// This branch also runs for "4", but only turns the three lights off. Light0 is
				// lit only for text other than "4".
				Light1.enabled = false;
				Light2.enabled = false;
				Light3.enabled = false;
				
				if(iCounter.text != "4"){
					Light0.enabled = true;
					
					if(iCounter.text == "Go!" || iCounter.text == "Race!"){
						this.enabled = false;
					}
				}
			}
		}
	}
}
