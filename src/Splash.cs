/*
 * Counts down whole seconds, then prepares and performs a scene load. When the count runs out it
 * stores toLoad under "sctlRSE" and clears "sctl". It loads toLoad directly when
 * carregaOutroSplash is set and "00_00_Loading" otherwise. Start positions the logo, activates
 * obj1 and destroys any object named "Musica".
 */
using UnityEngine;

public class Splash : MonoBehaviour 
{	
	public float countDown;
	public int count = 5;
	public GameObject obj1;
	public string toLoad;
	public GUIText texto;
	
	public GameObject mMusica;
	
	public bool iDe = true;
	public GameObject fvPojry;
	
	public bool carregaOutroSplash;
	public GUITexture logo;
	void Start () 
	{
		if(logo)
		{
			// The square inset has a side of a quarter of the screen width. On 1920×1080 it sits
			// at x 480, y 270 with side 480, using integer division.
			logo.pixelInset = new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height / 4, Screen.width / 4, Screen.width / 4);
		}
		if(iDe)
		{
			fvPojry = GameObject.Find("kasjdhfuiKhdfaiUGIsdafa");
		}
		
		if(obj1)
		{
			obj1.active = true;
		}
		
		mMusica = GameObject.Find("Musica");
		if(mMusica) {Destroy(mMusica);}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Forced to 1 every frame so that Time.time, which the countdown depends on, keeps
		// advancing.
		Time.timeScale = 1;
		
		// count drops by at most one per second. With countDown at 0 and count 5, the first drop
		// happens on the first frame, and 0 is reached about four seconds later.
		if(Time.time > countDown)
		{
			countDown = Time.time + 1;
			count --;
		}
		
		if(texto)
		{
			texto.text = "Count: " + count + "  " + countDown;
		}
		
		// Once count falls below 1, this block runs on every frame until the requested scene
		// replaces this one.
		if(count < 1)
		{
			PlayerPrefs.SetString("sctlRSE", toLoad);
			PlayerPrefs.SetString("sctl", string.Empty);
			if(carregaOutroSplash)
			{
				Application.LoadLevel(toLoad);
			}
			else
			{
				Application.LoadLevel("00_00_Loading");
			}
			
			if(obj1)
			{
				obj1.active = false;
			}
		}
	}
}
