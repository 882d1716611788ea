/*
 * Runs the championship menu by switching which panel GameObjects are active and by reading and
 * writing PlayerPrefs keys shared with the category menu. The navigation methods turn off the
 * panels they don't want and turn on the one they do, usually over the shared menuTodosCamp
 * backdrop. The category menu stores a string under "fld", and VaiTabela uses it to pick which
 * class table to show. The "fromContinue" flag decides whether VaiEscolheCarro opens car selection
 * or goes straight to that table. Race options are kept as small clamped numbers that the step
 * buttons show and GravaPrefsOptions saves.
 */
using UnityEngine;
using RSE;
using UnityEngine.UI;

public class MenuCampeonato : MonoBehaviour 
{
	public GameObject menuTodosCamp;
	public GameObject menuClasse;
	public GameObject menuNovo;
	
	public GameObject menuTabelaTouring;
	public GameObject menuTabelaMuscle;
	public GameObject menuTabelaSuper;
	public GameObject menuTabelaExotic;
	public GameObject menuTabelaStock;
	public GameObject menuTabelaTruck;
	
	public GameObject menuEscolheCarro;
	public GameObject menuOptions;
	
	public GameObject telaCampeao;
	public GameObject telaPerdaCampeonato;
	
	// campeonato atual
	public int campeonatoAtual;
	/// <summary>
	/// Progress per championship, loaded from rseChampAnd_&lt;i&gt;. Start loads as many entries as
	/// this array holds and uses the same index for champAberto, so champAberto needs at least this
	/// length.
	/// </summary>
	public int[] champEmAndamento;
	/// <summary>
	/// Unlock flags loaded from rseChampAb_&lt;i&gt;, where 1 means open. Entry 0 is forced to 1
	/// after loading.
	/// </summary>
	public int[] champAberto;
	public GameObject[] imgProibe;
	
	public string meuVeiculoAtual;
	public int minhaCorAtual;

	public Text textNumLaps;
	public Text textNumOpp;
	public Text textDiff;
	
	/// <summary>
	/// Holds 5 until a lap button is pressed. DesceLaps and SobeLaps then keep it between 0 and 2,
	/// as an index into sizeAtual.
	/// </summary>
	public int raceLaps = 5;
	/// <summary>
	/// Opponent count, stepped by 2 between 3 and 11. From the default 5, the buttons reach 3, 7, 9
	/// and 11.
	/// </summary>
	public int numCars = 5;
	public int contDiff = 0;
	public string[] diffAtual;
	public string[] sizeAtual;
	
	public GameObject mMusica;
	
	// Use this for initialization
	void Start () 
	{
		menuTodosCamp.SetActive(true);
		menuClasse.SetActive(false);
		menuTabelaTouring.SetActive(false);
		menuTabelaMuscle.SetActive(false);
		menuTabelaSuper.SetActive(false);
		menuTabelaExotic.SetActive(false);
		menuTabelaStock.SetActive(false);
		menuTabelaTruck.SetActive(false);
		menuOptions.SetActive(false);
		telaCampeao.SetActive(false);
		telaPerdaCampeonato.SetActive(false);
		menuNovo.SetActive(true);
		
		campeonatoAtual = PlayerPrefs.GetInt("rseChampAtual");
		for(int i=0;i<champEmAndamento.Length;i++)
		{
			champEmAndamento[i] = PlayerPrefs.GetInt("rseChampAnd_"+i);
			champAberto[i] = PlayerPrefs.GetInt("rseChampAb_"+i);
		}
		mMusica = GameObject.Find("Musica");
		
		// Set after the loop so the first championship counts as open even when no flag was saved.
		// The change is in memory only and is not written back to PlayerPrefs.
		champAberto[0] = 1;
	}
	
	void Update()
	{
		// GetKeyUp fires once when the key is released, so holding Escape gives a single exit.
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			ExitChamp();
		}
	}
	
	public void ExitChamp()
	{
		// Destroy here removes only the found IRDSLevelLoadVariables component, not its
		// GameObject. The Musica object found in Start is destroyed before the main menu scene
		// loads.
		IRDSLevelLoadVariables lvs = FindObjectOfType(typeof(IRDSLevelLoadVariables)) as IRDSLevelLoadVariables;
		Destroy(lvs);
		if(mMusica)
		{
			Destroy(mMusica);
		}
		Application.LoadLevel("00_02_Menu");
	}
	
	public void VaiClasse()
	{
		// Clears the continue flag so that a later VaiEscolheCarro opens car selection instead of
		// jumping to the table.
		PlayerPrefs.SetInt("fromContinue",0);
		
		menuTodosCamp.SetActive(true);
		menuClasse.SetActive(true);
		menuTabelaTouring.SetActive(false);
		menuTabelaMuscle.SetActive(false);
		menuTabelaSuper.SetActive(false);
		menuTabelaExotic.SetActive(false);
		menuTabelaStock.SetActive(false);
		menuTabelaTruck.SetActive(false);
		menuNovo.SetActive(false);
		menuOptions.SetActive(false);
		menuEscolheCarro.SetActive(false);
		telaCampeao.SetActive(false);
		telaPerdaCampeonato.SetActive(false);
	}
	
	public void MostraTelaOptions()
	{
		menuOptions.SetActive(true);
	}
	
	public void GravaPrefsOptions()
	{
		// raceLaps is saved exactly as held. Once the lap buttons have been used, it is a 0 to 2
		// index, not a lap count.
		PlayerPrefs.SetInt("rse_nNumLap", raceLaps);
		PlayerPrefs.SetInt("rse_nNumOpp", numCars);
		PlayerPrefs.SetInt("rse_nDif", contDiff);
	}
	
	public void DesceLaps()
	{
		// Floors at 0; for example 2 -> 1 -> 0 -> 0. The label then shows sizeAtual at the new
		// index.
		if(raceLaps > 0)
		{
			raceLaps --;
		}
		else
		{
			raceLaps = 0;
		}
		
		textNumLaps.text = string.Empty + sizeAtual[raceLaps];
		
	}
	
	public void SobeLaps()
	{
		// Any value of 2 or more, including the starting 5, becomes 2 on the first press.
		if(raceLaps < 2)
		{
			raceLaps ++;
		}
		else
		{
			raceLaps = 2;
		}
		
		textNumLaps.text = string.Empty + sizeAtual[raceLaps];
	}
	
	public void DesceOpp()
	{
		// Steps down by 2 and floors at 3: 7 -> 5 -> 3 -> 3.
		if(numCars > 3)
		{
			numCars = numCars-2;
		}
		else
		{
			numCars = 3;
		}
		
		textNumOpp.text = string.Empty + numCars;
	}
	
	public void SobeOpp()
	{
		// Steps up by 2 and caps at 11: 5 -> 7 -> 9 -> 11 -> 11.
		if(numCars < 11)
		{
			numCars = numCars+2;
		}
		else
		{
			numCars = 11;
		}
		
		textNumOpp.text = string.Empty + numCars;
	}
	
	public void SobeDiff()
	{
		// Clamps contDiff to 0..2 before indexing diffAtual. DesceDiff floors it at 0 the same
		// way.
		if(contDiff < 2)
		{
			contDiff ++;
		}
		else
		{
			contDiff = 2;
		}
		
		textDiff.text = string.Empty + diffAtual[contDiff];
	}
	
	public void DesceDiff()
	{
		if(contDiff > 0)
		{
			contDiff --;
		}
		else
		{
			contDiff = 0;
		}
		
		textDiff.text = string.Empty + diffAtual[contDiff];
	}
	
	public void VaiNovo()
	{
		menuTodosCamp.SetActive(true);
		menuClasse.SetActive(false);
		menuTabelaTouring.SetActive(false);
		menuTabelaMuscle.SetActive(false);
		menuTabelaSuper.SetActive(false);
		menuTabelaExotic.SetActive(false);
		menuTabelaStock.SetActive(false);
		menuTabelaTruck.SetActive(false);
		menuNovo.SetActive(true);
		menuOptions.SetActive(false);
		menuEscolheCarro.SetActive(false);
		telaCampeao.SetActive(false);
		telaPerdaCampeonato.SetActive(false);		
	}
	
	public void VaiTabela()
	{
		// Desativa todos os cams
		menuTodosCamp.SetActive(true);
		menuClasse.SetActive(false);
		menuTabelaTouring.SetActive(false);
		menuTabelaMuscle.SetActive(false);
		menuTabelaSuper.SetActive(false);
		menuTabelaExotic.SetActive(false);
		menuTabelaStock.SetActive(false);
		menuTabelaTruck.SetActive(false);
		menuNovo.SetActive(false);
		menuEscolheCarro.SetActive(false);
		menuOptions.SetActive(false);
		telaCampeao.SetActive(false);
		telaPerdaCampeonato.SetActive(false);
		
		// MenuEscolheCat writes this key. SM2_Nascar08 reuses the Touring table, SM2_Nascar15
		// Super, SM2_NascarTruck Muscle and IndyCar Exotic. Any other or unset value falls back to
		// Touring.
		string classFld = PlayerPrefs.GetString("fld");
		if(classFld == "RSE_Touring")
		{
			menuTabelaTouring.SetActive(true);
		}
		else if(classFld == "RSE_Muscle")
		{
			menuTabelaMuscle.SetActive(true);
		}
		else if(classFld == "RSE_Super")
		{
			menuTabelaSuper.SetActive(true);
		}
		else if(classFld == "RSE_Exotic")
		{
			menuTabelaExotic.SetActive(true);
		}
		else if(classFld == "RSE_Nascar")
		{
			menuTabelaStock.SetActive(true);
		}
		else if(classFld == "RSE_TruckNascar")
		{
			menuTabelaTruck.SetActive(true);
		}
		else if(classFld == "SM2_Nascar08")
		{
			menuTabelaTouring.SetActive(true);
		}
		else if(classFld == "SM2_Nascar15")
		{
			menuTabelaSuper.SetActive(true);
		}
		else if(classFld == "SM2_NascarTruck")
		{
			menuTabelaMuscle.SetActive(true);
		}
		else if(classFld == "IndyCar")
		{
			menuTabelaExotic.SetActive(true);
		}
		else
		{
			menuTabelaTouring.SetActive(true);
		}
	}
	
	public void VaiTabelaContinue()
	{
		//solta flag para não passar por novo
		PlayerPrefs.SetInt("fromContinue",1);
		
		// Desativa todos os cams
		menuTodosCamp.SetActive(true);
		//desconecta flag para voltar pra lista de categorias
		PlayerPrefs.SetInt("rse_verificaClasse",1);
		// With fromContinue set to 1 above, the next VaiEscolheCarro call goes to VaiTabela
		// instead of car selection. rse_verificaClasse is written here and read nowhere in this
		// class.
		menuClasse.SetActive(true);
		menuTabelaTouring.SetActive(false);
		menuTabelaMuscle.SetActive(false);
		menuTabelaSuper.SetActive(false);
		menuTabelaExotic.SetActive(false);
		menuTabelaStock.SetActive(false);
		menuTabelaTruck.SetActive(false);
		menuNovo.SetActive(false);
		menuEscolheCarro.SetActive(false);
		menuOptions.SetActive(false);
		telaCampeao.SetActive(false);
		telaPerdaCampeonato.SetActive(false);
	}
	
	public void VaiEscolheCarro()
	{
		// GetInt returns 0 when the key is absent, so a fresh save takes the car-selection path.
		if(PlayerPrefs.GetInt("fromContinue") != 1)
		{
			menuClasse.SetActive(false);
			menuTabelaTouring.SetActive(false);
			menuTabelaMuscle.SetActive(false);
			menuTabelaSuper.SetActive(false);
			menuTabelaExotic.SetActive(false);
			menuTabelaStock.SetActive(false);
			menuTabelaTruck.SetActive(false);
			menuNovo.SetActive(false);
			// This is the only place that hides the backdrop menuTodosCamp, which leaves car
			// selection alone on screen.
			menuTodosCamp.SetActive(false);
			menuEscolheCarro.SetActive(true);
			menuOptions.SetActive(false);
			telaCampeao.SetActive(false);
			telaPerdaCampeonato.SetActive(false);
			
			// FindObjectOfType skips inactive objects, so an EscolheCarroNovo must be active when
			// this runs. If none is found, cs is null and the next call throws.
			EscolheCarroNovo cs = FindObjectOfType(typeof(EscolheCarroNovo)) as EscolheCarroNovo;
			cs.CarregaLoadSettings();
		}
		else
		{
			VaiTabela();
		}
	}
	
	public void VaiCampeao(string curCamp)
	{
		// Each win unlocks the next slot: prefix rset_ sets rseChampAb_1, rseM_ sets 2, and so on
		// up to rseTR_, which sets 6. MenuEscolheCat reads these same keys to hide its lock
		// images. Any other prefix unlocks nothing but still shows the champion screen.
		if(curCamp == "rset_")
		{
			PlayerPrefs.SetInt("rseChampAb_1",1);
		}
		else if(curCamp == "rseM_")
		{
			PlayerPrefs.SetInt("rseChampAb_2",1);
		}
		else if(curCamp == "rseS_")
		{
			PlayerPrefs.SetInt("rseChampAb_3",1);
		}
		else if(curCamp == "rseE_")
		{
			PlayerPrefs.SetInt("rseChampAb_4",1);
		}
		else if(curCamp == "rseN_")
		{
			PlayerPrefs.SetInt("rseChampAb_5",1);
		}
		else if(curCamp == "rseTR_")
		{
			PlayerPrefs.SetInt("rseChampAb_6",1);
		}
		
		// Desativa todos os cams
		menuTodosCamp.SetActive(true);
		menuClasse.SetActive(false);
		menuTabelaTouring.SetActive(false);
		menuTabelaMuscle.SetActive(false);
		menuTabelaSuper.SetActive(false);
		menuTabelaExotic.SetActive(false);
		menuTabelaStock.SetActive(false);
		menuTabelaTruck.SetActive(false);
		menuNovo.SetActive(false);
		menuOptions.SetActive(false);
		menuEscolheCarro.SetActive(false);
		
		telaCampeao.SetActive(true);
		telaPerdaCampeonato.SetActive(false);
	}
	
	public void FimCampeonato()
	{
		// Desativa todos os cams
		menuTodosCamp.SetActive(true);
		// Same layout as VaiCampeao, but it shows the loss screen and writes no unlock key.
		menuClasse.SetActive(false);
		menuTabelaTouring.SetActive(false);
		menuTabelaMuscle.SetActive(false);
		menuTabelaSuper.SetActive(false);
		menuTabelaExotic.SetActive(false);
		menuTabelaStock.SetActive(false);
		menuTabelaTruck.SetActive(false);
		menuNovo.SetActive(false);
		menuOptions.SetActive(false);
		menuEscolheCarro.SetActive(false);
		
		telaCampeao.SetActive(false);
		telaPerdaCampeonato.SetActive(true);
	}
	
	
}
