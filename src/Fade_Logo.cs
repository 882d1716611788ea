using UnityEngine;

public class Fade_Logo : MonoBehaviour {
	
	public GUITexture logo;
	public GUITexture guiLogo;
	public float lAlpha = 0.0f;
	
    public Fade_Logo() {
        	
    }

	void Start () 
	{
	}
	
	void Update () {
	
	}
}
