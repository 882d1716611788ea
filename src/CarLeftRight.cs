/*
 * Forwards sight callbacks to audioManager as Receive_ messages, choosing the Inside variant when
 * souLeft is set and the Outside variant otherwise.
 */
using UnityEngine;
using System.Collections.Generic;

public class CarLeftRight : MonoBehaviour {
	
	public bool souLeft;
	public GameObject audioManager;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void TargetInSight(List<Transform> t)
    {
		// Sends one message per listed transform, so three targets give three identical messages.
		foreach(Transform tr in t)
        {
			if(souLeft){
				audioManager.SendMessage("Receive_Inside");
			}
			else{
				audioManager.SendMessage("Receive_Outside");
			}
        }
    }
	
	void TargetStillInSight(List<Transform> ts)
    {
		foreach(Transform tr in ts)
        {
			if(souLeft){
				audioManager.SendMessage("Receive_StillInside");
			}
			else{
				audioManager.SendMessage("Receive_StillOutside");
			}
        }
    }
	
	void TargetOutOfSight(List<Transform> t)
    {
		foreach(Transform tr in t)
        {
            // Null entries are skipped only here, unlike in the two callbacks above.
            if (tr != null)
            {
				if(souLeft){
					audioManager.SendMessage("Receive_ClearInside");
				}
				else{
					audioManager.SendMessage("Receive_ClearOutside");
				}
            }
        }
    }
}
