/*
 * Component with empty Start and Update, so it does nothing at runtime.
 */
using UnityEngine;
using UnityEngine.UI;

public class Change_Quality : MonoBehaviour {
    public Change_Quality() {
        
    }

	void  Start (){
	}

	void  Update (){
	}
}
