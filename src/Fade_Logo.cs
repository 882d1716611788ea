/*
 * Holds two GUITexture references and an alpha value; Start and Update are empty.
 */
using UnityEngine;

public class Fade_Logo : MonoBehaviour {
	
	public GUITexture logo;
	public GUITexture guiLogo;
	public float lAlpha = 0.0f;
	
	void Start () 
	{
	}
	
	void Update () {
	
	}
}
