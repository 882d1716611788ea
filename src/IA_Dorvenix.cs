using UnityEngine;

public class IA_Dorvenix : MonoBehaviour {

    public IA_Dorvenix() {
        	
    }

    void Start() {
    
    }

    void Update() {
		
    }
}
