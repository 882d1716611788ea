/*
 * Decides at scene start which of a car's objects in objetos are active. Outside the menu scene,
 * the player's car enables all of them and hides "showFPS", while other cars disable everything
 * except index 1. In the menu scene only objetos[3] is turned off. It hides "z_Acelerador" and
 * "z_Freio" when found, and on the player's car releasing the 3 key turns off entries named
 * "CameraRadar".
 */
using UnityEngine;

public class novoLigaInterior : MonoBehaviour 
{
	public GameObject[] objetos;
	private int estadoRetro;
	private bool souJogador;
	private IRDSCarControllerAI souPlayer;
	
	public GameObject souMenu;
	
	// Use this for initialization
	void Start () 
	{
		// The menu scene is recognised by the presence of an object named "SouMenu".
		souMenu = GameObject.Find("SouMenu");
		
		souPlayer = GetComponent<IRDSCarControllerAI>();
		
		if(!souMenu)
		{
			if(souPlayer.IsPlayer)
			{
				souJogador = true;
				
				for(int t = 0; t < objetos.Length; t++)
				{
					objetos[t].SetActive(true);
				}
				
				GameObject showF = GameObject.Find("showFPS");
				if(showF)
				{
					showF.SetActive(false);
				}
			}
			else
			{
				for(int t = 0; t < objetos.Length; t++)
				{
					if(t != 1)
					{
						objetos[t].SetActive(false);
					}
				}
			}
		}
		else
		{
			// Requires objetos to have at least four entries.
			objetos[3].SetActive(false);
		}
		
		GameObject accelerador = GameObject.Find("z_Acelerador");
		GameObject freio = GameObject.Find("z_Freio");
		
		// Find returns only active objects, so each null check skips an object that is missing or
		// already hidden.
		if(accelerador) {accelerador.SetActive(false);}
		if(freio) {freio.SetActive(false);}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(souJogador)
		{
			// Only the player's car reacts, and the entry is matched by object name rather than by
			// index.
			if(Input.GetKeyUp(KeyCode.Alpha3))
			{
				for(int t = 0; t < objetos.Length; t++)
				{
					if(objetos[t].gameObject.name == "CameraRadar")
					{
						objetos[t].SetActive(false);
					}
				}
			}
		}
	}
}
