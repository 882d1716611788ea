/*
 * Lets the player pick a car category and stores the choice in PlayerPrefs: the class under "fld",
 * which the championship menu's VaiTabela reads, and a string under "mSh". EscolheCarro then loads
 * the loading scene. If an object named souCampeonato exists, the menu is in championship mode. In
 * that mode Start reads the rseChampAb_<i> unlock flags and shows a lock image for each slot from
 * 1 up that isn't open, and most category buttons ignore clicks on locked slots. Outside that mode
 * any category can be picked. Each accepted pick recolours textos so that only the chosen entry is
 * yellow.
 */
using UnityEngine;
using RSE;
using UnityEngine.UI;

public class MenuEscolheCat : MonoBehaviour 
{
	public Text[] textos;

	/// <summary>
	/// Null unless Start finds an object named souCampeonato. The category methods test this field
	/// to detect championship mode.
	/// </summary>
	public GameObject campeonato;
	/// <summary>
	/// Unlock flags by slot. imgProibe needs at least as many entries, because the loop indexes
	/// both with the same b.
	/// </summary>
	public int[] champAberto;
	public GameObject[] imgProibe;
	
	private GameObject mMusica;
	public string cenaEscolheCarro = string.Empty;
	
	void Start()
	{
		mMusica = GameObject.Find("Musica");
		
		campeonato = GameObject.Find("souCampeonato");
		if(campeonato)
		{
			// pra saber quantos abertos
			for(int i=0;i<champAberto.Length;i++)
			{
				champAberto[i] = PlayerPrefs.GetInt("rseChampAb_"+i);
			}
			
			// Starts at 1, so imgProibe[0] keeps its scene state. Slot 0 is then forced open in
			// memory.
			for(int b=1;b<champAberto.Length;b++)
			{
				if(champAberto[b] == 1)
				{
					imgProibe[b].SetActive(false);
				}
				else
				{
					imgProibe[b].SetActive(true);
				}
			}
			
			champAberto[0] = 1;
		}
	}
	
	/// <summary>
	/// Repeats the unlock read from Start without the souCampeonato check.
	/// </summary>
	void VerificaChampAbertos()
	{
		// pra saber quantos abertos
		for(int i=0;i<champAberto.Length;i++)
		{
			champAberto[i] = PlayerPrefs.GetInt("rseChampAb_"+i);
		}
			
		for(int b=1;b<champAberto.Length;b++)
		{
			if(champAberto[b] == 1)
			{
				imgProibe[b].SetActive(false);
			}
			else
			{
				imgProibe[b].SetActive(true);
			}
		}
		
		champAberto[0] = 1;
	}
	
	void Update()
	{

	}	
	
	public void Volta()
	{
		if(mMusica)
		{
			Destroy(mMusica);
		}
		Application.LoadLevel("00_02_Menu");
	}
	
	public void Touring()
	{
		PlayerPrefs.SetString("fld","RSE_Touring");
		for(int i=0;i<textos.Length;i++)
		{
			textos[i].color = Color.white;
		}
		// Touring has no championship check, so it can be picked even in championship mode.
		textos[0].color = Color.yellow;
		PlayerPrefs.SetString("mSh","_Color");
	}
	
	public void Muscle()
	{
		// Se não é campeonato então libera sem problemas
		if(!campeonato)
		{
			PlayerPrefs.SetString("fld","RSE_Muscle");
			for(int i=0;i<textos.Length;i++)
			{
				textos[i].color = Color.white;
			}
			textos[1].color = Color.yellow;
			PlayerPrefs.SetString("mSh","_Color");
		}
		else if(campeonato)
		{
			// In championship mode a locked slot makes the click do nothing: fld, mSh and the
			// highlight stay as they were.
			if(champAberto[1] == 1)
			{
				PlayerPrefs.SetString("fld","RSE_Muscle");
				for(int i=0;i<textos.Length;i++)
				{
					textos[i].color = Color.white;
				}
				textos[1].color = Color.yellow;
				PlayerPrefs.SetString("mSh","_Color");
			}
		}
	}
	public void Super()
	{
		// Se não é campeonato então libera sem problemas
		if(!campeonato)
		{
			PlayerPrefs.SetString("fld","RSE_Super");
			for(int i=0;i<textos.Length;i++)
			{
				textos[i].color = Color.white;
			}
			textos[2].color = Color.yellow;
			PlayerPrefs.SetString("mSh","_Color");
		}
		else if(campeonato)
		{
			if(champAberto[2] == 1)
			{
				PlayerPrefs.SetString("fld","RSE_Super");
				for(int i=0;i<textos.Length;i++)
				{
					textos[i].color = Color.white;
				}
				textos[2].color = Color.yellow;
				PlayerPrefs.SetString("mSh","_Color");	
			}
		}
	}
	
	public void Exotic()
	{
		// Se não é campeonato então libera sem problemas
		if(!campeonato)
		{
			PlayerPrefs.SetString("fld","RSE_Exotic");
			for(int i=0;i<textos.Length;i++)
			{
				textos[i].color = Color.white;
			}
			textos[3].color = Color.yellow;
			PlayerPrefs.SetString("mSh","_Color");
		}
		else if(campeonato)
		{
			if(champAberto[3] == 1)
			{
				PlayerPrefs.SetString("fld","RSE_Exotic");
				for(int i=0;i<textos.Length;i++)
				{
					textos[i].color = Color.white;
				}
				textos[3].color = Color.yellow;
				PlayerPrefs.SetString("mSh","_Color");	
			}
		}
	}
	
	public void Stock()
	{
		// Se não é campeonato então libera sem problemas
		if(!campeonato)
		{
			PlayerPrefs.SetString("fld","RSE_Nascar");
			for(int i=0;i<textos.Length;i++)
			{
				textos[i].color = Color.white;
			}
			textos[4].color = Color.yellow;
			// Stock and Truck store _ColorNao in mSh, where Touring, Muscle, Super and Exotic
			// store _Color.
			PlayerPrefs.SetString("mSh","_ColorNao");
		}
		else if(campeonato)
		{
			if(champAberto[4] == 1)
			{
				PlayerPrefs.SetString("fld","RSE_Nascar");
				for(int i=0;i<textos.Length;i++)
				{
					textos[i].color = Color.white;
				}
				textos[4].color = Color.yellow;
				PlayerPrefs.SetString("mSh","_ColorNao");
			}
		}
	}
	public void Truck()
	{
		// Se não é campeonato então libera sem problemas
		if(!campeonato)
		{
			PlayerPrefs.SetString("fld","RSE_TruckNascar");
			for(int i=0;i<textos.Length;i++)
			{
				textos[i].color = Color.white;
			}
			textos[5].color = Color.yellow;
			PlayerPrefs.SetString("mSh","_ColorNao");
		}
		else if(campeonato)
		{
			if(champAberto[5] == 1)
			{
				PlayerPrefs.SetString("fld","RSE_TruckNascar");
				for(int i=0;i<textos.Length;i++)
				{
					textos[i].color = Color.white;
				}
				textos[5].color = Color.yellow;
				PlayerPrefs.SetString("mSh","_ColorNao");
			}
		}
	}
	
	public void Indy()
	{
		// Se não é campeonato então libera sem problemas
		if(!campeonato)
		{
			PlayerPrefs.SetString("fld","IndyCar");
			for(int i=0;i<textos.Length;i++)
			{
				textos[i].color = Color.white;
			}
			// Indy shares slot 3 with Exotic, so both highlight textos[3] and depend on the same
			// unlock flag.
			textos[3].color = Color.yellow;
			PlayerPrefs.SetString("mSh","_ColorNao");
		}
		else if(campeonato)
		{
			if(champAberto[3] == 1)
			{
				PlayerPrefs.SetString("fld","IndyCar");
				for(int i=0;i<textos.Length;i++)
				{
					textos[i].color = Color.white;
				}
				textos[3].color = Color.yellow;
				PlayerPrefs.SetString("mSh","_ColorNao");	
			}		
		}
	}
	
	/* Stock Cars 2 */
	
	public void SM2_Nascar08()
	{
		// Nascar
		if(!campeonato)
		{
			// Both branches do the same thing, so no lock is checked for this class in either
			// mode.
			PlayerPrefs.SetString("fld","SM2_Nascar08");
			for(int i=0;i<textos.Length;i++)
			{
				textos[i].color = Color.white;
			}
			textos[0].color = Color.yellow;
			PlayerPrefs.SetString("mSh","_ColorNao");
		}
		else if(campeonato)
		{
			PlayerPrefs.SetString("fld","SM2_Nascar08");
			for(int i=0;i<textos.Length;i++)
			{
				textos[i].color = Color.white;
			}
			textos[0].color = Color.yellow;
			PlayerPrefs.SetString("mSh","_ColorNao");
		}
	}

	public void SM2_Nascar15()
	{
		// Nascar
		if(!campeonato)
		{
			PlayerPrefs.SetString("fld","SM2_Nascar15");
			for(int i=0;i<textos.Length;i++)
			{
				textos[i].color = Color.white;
			}
			textos[2].color = Color.yellow;
			PlayerPrefs.SetString("mSh","_ColorNao");
		}
		else if(campeonato)
		{
			// SM2_Nascar15 uses the Super slot 2 for both its lock and its highlight.
			// SM2_NascarTruck uses the Muscle slot 1 the same way.
			if(champAberto[2] == 1)
			{
				PlayerPrefs.SetString("fld","SM2_Nascar15");
				for(int i=0;i<textos.Length;i++)
				{
					textos[i].color = Color.white;
				}
				textos[2].color = Color.yellow;
				PlayerPrefs.SetString("mSh","_ColorNao");	
			}
		}
	}

	
	public void SM2_NascarTruck()
	{
		// Nascar
		if(!campeonato)
		{
			PlayerPrefs.SetString("fld","SM2_NascarTruck");
			for(int i=0;i<textos.Length;i++)
			{
				textos[i].color = Color.white;
			}
			textos[1].color = Color.yellow;
			PlayerPrefs.SetString("mSh","_ColorNao");
		}
		else if(campeonato)
		{
			if(champAberto[1] == 1)
			{
				PlayerPrefs.SetString("fld","SM2_NascarTruck");
				for(int i=0;i<textos.Length;i++)
				{
					textos[i].color = Color.white;
				}
				textos[1].color = Color.yellow;
				PlayerPrefs.SetString("mSh","_ColorNao");	
			}
		}
	}
	
	public void LeMansNovo()
	{
		if(!campeonato)
		{
			// As with SM2_Nascar08, no lock applies in either mode.
			PlayerPrefs.SetString("fld","LeMansNovo");
			for(int i=0;i<textos.Length;i++)
			{
				textos[i].color = Color.white;
			}
			textos[0].color = Color.yellow;
			PlayerPrefs.SetString("mSh","_ColorNao");
		}
		else if(campeonato)
		{
			PlayerPrefs.SetString("fld","LeMansNovo");
			for(int i=0;i<textos.Length;i++)
			{
				textos[i].color = Color.white;
			}
			textos[0].color = Color.yellow;
			PlayerPrefs.SetString("mSh","_ColorNao");
		}
	}
	
	public void EscolheCarro()
	{
		// PlayerPrefs.GetString returns an empty string when fld was never set, so with no
		// category chosen the pick falls back to LeMansNovo.
		if(PlayerPrefs.GetString("fld") == string.Empty)
		{
			PlayerPrefs.SetString("fld","LeMansNovo");
			PlayerPrefs.SetString("mSh","_ColorNao");
		}
		
		PlayerPrefs.SetString("sctlRSE",cenaEscolheCarro);
        // Resets timeScale to 1 so the loaded scene doesn't inherit a paused or scaled time from
        // this menu.
        Time.timeScale = 1f;
        Application.LoadLevel("00_00_Loading");
	}
}
