using UnityEngine;

/// <summary>
/// Main menu driven by OnGUI. menuAtual picks what is drawn: 0 and 1 show the buy button, 2 shows
/// Done, 3 credits, 4 exit confirm, 5 and 6 full-version notices, 100 the image buttons.
/// </summary>
public class Menu_Principal : MonoBehaviour 
{
	//estilo do skin, fonte, fundo
	public GUISkin 	gSkin;
	
	//fundo do menu e botao normal
	public Texture2D background;
	public Texture2D botaoFundo;
	public Texture2D botaoFundoActive;
	public Texture2D fundoJanela;
	
	//array com a imagem de fundo
	public Texture2D[] fundoTela;
	
	//guiTexture que vai atrapalhar a GUI
	public GUITexture guiTexture;
	
	//array de botoes off
	public Texture2D[] botoesOff;
	
	//array de botoes on
	public Texture2D[] botoesOn;
	
	//rects
	private Rect  	rctWindowNovo;
	private Rect  	rctWindow1;
	private Rect  	rctWindowOptions;
	private Rect  	rctWindowCredits;
	private Rect  	rctWindowOnlyFull;
	private Rect  	rctWindowOnlyFullQuick;
	
	//fontes
	public Font 	fonte;
	
	//qual menu atual
	private int		menuAtual;
	//atual sombra e controle
	private int 	atualSombra = 0;
	public int 		atualControle = 0;
	
	//som do som de clique nos botoes
	public AudioClip		menuSound;
	
	//objetos das cenas
	public GameObject[]			menuPrinc;
	public GameObject[]			menu_Opt;
	public GameObject[]			menuCred;
	
	//menu anterior
	private int			menuAnterior;
	
	//google play = true ou amazon = false
	public bool			gPlay = true;
	
	//velocidade quando tocar no botao
	public float		guiSpeed = 15;
	//pos X da gui
	private float		myPosX = 3000;
	
	
	//strings de qualidade e sombra
	public string[]		qualidade = new string[5];
	//strings de quality toggle
	public bool[]		qualiTog = new bool[5];
	//atual quali
	private int 		qualiAtual = 2;
	
	//sombra
	public string[]		sombraTipo = new string[2];
	//sombrar toggles
	public bool[]		sombTog = new bool[2];
	
	//type Control
	public string[]		tipoControle = new string[2];
	//bool toggles
	public bool[]		controleTog = new bool[2];
	
	//string com a categoria
	public string		catToRace = "0_Class_B";
	//string que aponta pra proxima cena quando clicar no quick
	public string 		sceneToLoadQuick = string.Empty;
	//string que aponta pra proxima cena quando clicar no campeonato
	public string 		sceneToLoadChamp = string.Empty;
	
	
	//helper do compile portugues, pra nao entregar no google play como aberto
	//0 = ingles
	//1 = hindi
	//2 = vietnamita
	//3 = russo
	//4 = espanhol
	//5 = like
	//6 = alemao
	//7 = portugues
	
	public int			meuQualJogo = 7;
	
	
	//--------------------------------------------------------------------------------------------------
	//start
	private void Start()
	{
		
		
		// menuPrinc needs at least 3 slots, and all three objects must exist in the scene, because
		// NovoMenuAtual(0) calls SetActive on every entry.
		menuPrinc[0] = GameObject.Find("Cubes");
		menuPrinc[1] = GameObject.Find("PlaneFundo");
		menuPrinc[2] = GameObject.Find("SwipeControl");
		
		
		
		
		
		// Resets the x used by rctWindowNovo on every entry to the menu.
		myPosX = 3000;
			
		rctWindowNovo 		= new Rect(	myPosX,					Screen.height-480,	300,				290);
		rctWindow1 			= new Rect(	Screen.width/2-160,		Screen.height/2-90,	320,				180);
		rctWindowOptions 	= new Rect(	380,					Screen.height-260,	300,				170);
		rctWindowCredits	= new Rect(	Screen.width/2-200,		Screen.height-410,	400,				300);
		rctWindowOnlyFull 	= new Rect(	Screen.width/2-160,		Screen.height/2-90,	320,				180);
		rctWindowOnlyFullQuick 	= new Rect(	Screen.width/2-200,		Screen.height/2-90,	400,				180);
		
		menuAtual = 0;
		
		// timeScale is global and survives LoadLevel, so a paused race scene would otherwise leave
		// the menu frozen.
		Time.timeScale = 1;
		
		// GetString falls back to the default only when the key is missing. A stored empty string
		// comes back as empty, hence the extra check below.
		catToRace = PlayerPrefs.GetString("cf", "0_Class_B");
		//caso esteja vazio, default a primeira cena (tutorial)
		if(catToRace == string.Empty || catToRace == null)
			catToRace = "0_Class_B";
		
		//atual controle
		atualControle = PlayerPrefs.GetInt("tCtrl");
		//colocando no toggle
		controleTog[atualControle] = true;
		
		
		//desativando todos os menus
		for(int i = 0; i < menu_Opt.Length; i++)
		{
			// Everything in menu_Opt starts hidden; NovoMenuAtual then shows menuPrinc for menu 0.
			menu_Opt[i].SetActive(false);
		}
		//setando o atual
		NovoMenuAtual(menuAtual);
		
		
		//force sleep 
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}//fim start
	//--------------------------------------------------------------------------------------------------
	
	
	private void Update()
	{
		//vai atualizando o rect toda hora, pois é pra centralizar
		rctWindow1 		= new Rect(	Screen.width/2-160,		Screen.height/2-90,	320,				180);
		
		//aperto no botao de back
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			//tocando som
			PlaySound();
			
			// Back key: from any submenu it returns to 0, and from menu 0 it opens the exit
			// confirmation (4).
			if(menuAtual != 0)
			{
				
				menuAtual = 0;
				myPosX = 3000;
				NovoMenuAtual(menuAtual);
			}
			else
			{
				menuAtual = 4;
				myPosX = 3000;
				NovoMenuAtual(menuAtual);
			}
		}
	}
	
	
	
	//--------------------------------------------------------------------------------------------------
	//gui
	private void OnGUI()
	{
		//fonte
		GUI.skin.label.font = fonte;
		//normal button
		GUI.skin.button.normal.background = botaoFundo;
		//hover
		GUI.skin.button.hover.background = fundoJanela;
		//active
		GUI.skin.button.active.background = botaoFundoActive;
		//ponto na esquerda
		GUI.skin.button.alignment = TextAnchor.MiddleLeft;
		
		// Image-only buttons: each swaps the skin's normal background to its own botoesOff texture
		// just before drawing. botoesOff and botoesOn need at least 5 entries.
		if(menuAtual == 100)
		{
			GUI.skin.button.normal.background = botoesOff[0];
			// Buttons are 70 px tall and stacked 70 px apart from height-400 down to height-120.
			if(GUI.Button(new Rect(50, Screen.height-400, 230, 70), string.Empty))
			{
				GUI.skin.button.normal.background = botoesOn[0];
				GUI.skin.button.active.background = botoesOn[0];
				
				PlaySound();
				
				// The prefs are written before LoadLevel so they are in place when the next scene
				// starts. cf is the category and sctl the scene to load.
				PlayerPrefs.SetString("cf", catToRace);
				
				PlayerPrefs.SetString("sctl", sceneToLoadQuick);
				PlayerPrefs.SetInt("souCh", 0);
				Application.LoadLevel("00_00_Loading");
			}//fim click gui
			
			GUI.skin.button.normal.background = botoesOff[1];
			if(GUI.Button(new Rect(50, Screen.height-330, 230, 70), string.Empty))
			{
				//muda a parada
				GUI.skin.button.normal.background = botoesOn[1];
				GUI.skin.button.active.background = botoesOn[1];
				
				PlaySound();
				
				PlayerPrefs.SetString("cf", catToRace);
				
				PlayerPrefs.SetString("sctl", sceneToLoadChamp);
				Application.LoadLevel("00_00_Loading");
			}//fim click gui
			
			GUI.skin.button.normal.background = botoesOff[2];
			if(GUI.Button(new Rect(50, Screen.height-260, 230, 70), string.Empty))
			{
				PlaySound();
				menuAtual = 3;
			}//fim click gui
			
			
			GUI.skin.button.normal.background = botoesOff[3];
			if(GUI.Button(new Rect(50, Screen.height-190, 230, 70), string.Empty))
			{
				PlaySound();
				menuAtual = 65;
			}//fim click gui
			
			GUI.skin.button.normal.background = botoesOff[4];
			if(GUI.Button(new Rect(50, Screen.height-120, 230, 70), string.Empty))
			{
				PlaySound();
				menuAtual = 10;
			}//fim click gui
		}//fim menu atual = 100
		
		
		else if(menuAtual == 0)
		{
			// Every branch below switches to gSkin before drawing.
			GUI.skin = gSkin;
			
			//tb botao pra fullversion
			if(meuQualJogo == 7)
				if(GUI.Button(new Rect(Screen.width-230, 50, 180, 80), "Buy Full Version"))
				{
					Application.LoadLevel("z_Purchase");
				}
		}
		else if(menuAtual == 1)
		{
			GUI.skin = gSkin;
			
			//tb botao pra fullversion
			if(meuQualJogo == 7)
				if(GUI.Button(new Rect(Screen.width-200, 50, 180, 80), "Buy Full Version"))
				{
					Application.LoadLevel("z_Purchase");
				}
		}
		else if(menuAtual == 2)
		{
			GUI.skin = gSkin;
			
			if(GUI.Button(new Rect(Screen.width-200, Screen.height-120, 180, 100), "Done"))
			{
				PlaySound();
				menuAtual = 0;
				NovoMenuAtual(menuAtual);
			}
		}
		else if(menuAtual == 4)
		{
			GUI.skin = gSkin;
			
			// Window ids (10, 65, 12, 13) must differ from each other. Assigning the result back
			// keeps a dragged window where the user left it.
			rctWindow1 = GUILayout.Window(10, rctWindow1, ExitGame, "Exit Game?", GUI.skin.GetStyle("window"));
		}
		else if(menuAtual == 3)
		{
			GUI.skin = gSkin;
			
			rctWindowCredits = GUILayout.Window(65, rctWindowCredits, Creditos, "Credits", GUI.skin.GetStyle("window"));
		}
		else if(menuAtual == 5)
		{
			GUI.skin = gSkin;
			
			rctWindowOnlyFull = GUILayout.Window(12, rctWindowOnlyFull, OnlyInFull, "Unavaliable", GUI.skin.GetStyle("window"));
		}
		else if(menuAtual == 6)
		{
			GUI.skin = gSkin;
			
			rctWindowOnlyFullQuick = GUILayout.Window(13, rctWindowOnlyFullQuick, OnlyInFull_Quick, "Info", GUI.skin.GetStyle("window"));
		}
		
	}//fim ongui()
	//--------------------------------------------------------------------------------------------------
	
	
	//--------------------------------------------------------------------------------------------------
	private void MeuMainMenu(int windowID)
	{
		GUILayout.BeginVertical();
		GUILayout.Space(30);
		
		//quickrace button
		
		if(GUILayout.Button("Quick Race"))
		{
			PlaySound();
			
			//manda o vetor pra formula one mesmo sendo o lite version do jogo
			PlayerPrefs.SetString("cf", catToRace);
			
			
			PlayerPrefs.SetString("sctl", sceneToLoadQuick);
			PlayerPrefs.SetInt("souCh", 0);
			Application.LoadLevel("00_00_Loading");
		}
		
		GUILayout.Space(20);
		
		//campeonato (grid)
		if(GUILayout.Button("Championship"))
		{
			PlaySound();
			
			PlayerPrefs.SetString("cf", catToRace);
			
			PlayerPrefs.SetString("sctl", sceneToLoadChamp);
			Application.LoadLevel("00_00_Loading");
		}
		
		GUILayout.Space(20);
		
		if(GUILayout.Button("Options"))
		{
			PlaySound();
			menuAtual = 3;
		}
		
		GUILayout.Space(20);
		
		if(GUILayout.Button("Credits"))
		{
			PlaySound();
			menuAtual = 65;
		}
		
		GUILayout.Space(20);
		
		if(GUILayout.Button("Quit"))
		{
			PlaySound();
			menuAtual = 10;
		}
		
		GUILayout.EndVertical();
	}
	
	//--------------------------------------------------------------------------------------------------
	
	
	
	//--------------------------------------------------------------------------------------------------
	private void Options(int windowID)
	{
		GUILayout.BeginVertical();
		
		GUILayout.Space(5);
		
		/**************************************************************************************/
		/**							Setting Control Options											  */
		/**************************************************************************************/
		
		GUILayout.Space(7);
	
		//label
		GUILayout.Label("Control type: " + tipoControle[atualControle]);
	
		//primeiro toggle
	
		//horizontal
		GUILayout.BeginHorizontal();
		// The assignment inside the if stores the toggle's new state. Turning one on clears the
		// other, and the last line forces the current one back on, so exactly one stays checked.
		if(controleTog[0] = GUILayout.Toggle(controleTog[0], tipoControle[0]))
		{
			controleTog[1] = false;
			atualControle = 0;
			//seta no pref
			PlayerPrefs.SetInt("tCtrl", 0);
			PlayerPrefs.SetInt("RSE_CA", 0);
		}
	
		//segundo toggle
		if(controleTog[1] = GUILayout.Toggle(controleTog[1], tipoControle[1]))
		{
			controleTog[0] = false;
			atualControle = 1;
			//seta no pref
			PlayerPrefs.SetInt("tCtrl", 1);
			PlayerPrefs.SetInt("RSE_CA", 1);
		}
		// Re-checks the current option if the user tried to uncheck it.
		controleTog[atualControle] = true;
	
		GUILayout.EndHorizontal();
		
		GUILayout.EndVertical();
		
	}//fim Options()
	//--------------------------------------------------------------------------------------------------
	
	
	
	//--------------------------------------------------------------------------------------------------
	private void Creditos(int windowID)
	{
		GUILayout.BeginVertical();
		GUILayout.Space(20);
		
		//creditos
		GUILayout.Label("Bluefin Studio");
		GUILayout.Label("  www.bluefinstudio.example");
		
		GUILayout.Space(20);
		
		GUILayout.Label("Programmer:   Sam Carter");
		GUILayout.Label("2D Artist :     Lee Carter");
		GUILayout.Label("3D Artist :     Jordan Vale");
		GUILayout.Label("Special Thanks to Pat Morgan");
				
		GUILayout.Space(10);
		
		GUILayout.BeginHorizontal();
			
		//mais jogos
		if(gPlay)
		{
			if(GUILayout.Button("More Games"))
			{
				PlaySound();
				//versao free
				Application.OpenURL("market://search?q=pub:Bluefin Studio");			
			}
				
			
			//review
			if(GUILayout.Button("Rate"))
			{
				PlaySound();
				//versao lite
				Application.OpenURL("market://details?id=com.BluefinStudio.SuperAmericanRacingLite");			
			}
				
		}
		
			
		//back		
		if(GUILayout.Button("Back"))
		{
			PlaySound();
			menuAtual = 0;
			NovoMenuAtual(menuAtual);
		}
		
			
		GUILayout.EndHorizontal();
		
		GUILayout.EndVertical();
	}//fim creditos
	//--------------------------------------------------------------------------------------------------
	
	private void ExitGame(int windowID)
	{
		GUILayout.BeginVertical();
		GUILayout.Space(20);
		
		GUILayout.Label("Are you sure?");
		
		GUILayout.Space(20);
		
		GUILayout.BeginHorizontal();
			
		//yes
		if(GUILayout.Button("Yes"))
		{
			PlaySound();
			
			// Clears the 16 saved zPos_ slots (0 to 15) and compPont before quitting, so the next
			// launch starts without them.
			for(int i = 0; i < 16; i++)
			{
				PlayerPrefs.SetString("zPos_" + i, string.Empty);
			}
			//tambem zera o comp pont
			PlayerPrefs.SetInt("compPont", 0);
			//sai mesmo
			Application.Quit();
		}
		
		GUILayout.Space(5);
		
		//no		
		if(GUILayout.Button("No"))
		{
			PlaySound();
			// Restores normal time in case the window was reached while paused.
			Time.timeScale = 1f;
			menuAtual = 0;
			myPosX = 3000;
			NovoMenuAtual(menuAtual);
		}
		
		GUILayout.EndHorizontal();
		
		GUILayout.EndVertical();
	}
	
	private void OnlyInFull(int windowID)
	{
		GUILayout.BeginVertical();
		GUILayout.Space(20);
		
		GUILayout.Label("This Feature is available only in the Full version");
		
		GUILayout.Space(20);
		
		GUILayout.BeginHorizontal();
			
		//buy
		if(GUILayout.Button("Buy"))
		{
			PlaySound();
			
			Application.LoadLevel("z_Purchase");
		}
		
		GUILayout.Space(10);
		
		//back		
		if(GUILayout.Button("Back"))
		{
			PlaySound();
			Time.timeScale = 1f;
			menuAtual = 0;
			myPosX = 3000;
			NovoMenuAtual(menuAtual);
		}
		
		GUILayout.EndHorizontal();
		
		GUILayout.EndVertical();
	}
	
	private void OnlyInFull_Quick(int windowID)
	{
		GUILayout.BeginVertical();
		GUILayout.Space(20);
		
		GUILayout.Label("In the Demo version you can't select vehicle, track and number of Opponents");
		
		GUILayout.Space(20);
		
		GUILayout.BeginHorizontal();
			
		//buy
		if(GUILayout.Button("Buy"))
		{
			PlaySound();
			
			Application.LoadLevel("z_Purchase");
		}
		
		GUILayout.Space(10);
		
		//race		
		if(GUILayout.Button("Race"))
		{
			Time.timeScale = 1f;
			menuAtual = 0;
			myPosX = 3000;
			
			// VaiQuick plays the click itself, so no PlaySound here.
			VaiQuick();
		}
		
		GUILayout.EndHorizontal();
		
		GUILayout.EndVertical();
	}
	
	//--------------------------------------------------------------------------------------------------
	//play som de click
	private void PlaySound()
	{
		//toca som do botao
		audio.PlayOneShot(menuSound);
	}
	//fim play som
	//--------------------------------------------------------------------------------------------------
	
	
	//--------------------------------------------------------------------------------------------------
	//muda a guiTextura com os menus
	private void NovoMenuAtual(int novoMenu)
	{
		// Every menu change plays the click. The Escape path also calls PlaySound first, so that
		// path plays it twice.
		PlaySound();
		
		menuAtual = novoMenu;
		
		// 0 shows menuPrinc and hides menu_Opt, 2 does the reverse, and 3 to 6 hide both. Other
		// values leave the objects as they are.
		if(menuAtual == 0)
		{
			for(int i = 0; i < menuPrinc.Length; i++)
			{
				menuPrinc[i].SetActive(true);
			}
			
			for(int i = 0; i < menu_Opt.Length; i++)
			{
				menu_Opt[i].SetActive(false);
			}
		}
		else if(menuAtual == 2)
		{
			for(int i = 0; i < menuPrinc.Length; i++)
			{
				menuPrinc[i].SetActive(false);
			}
			
			for(int i = 0; i < menu_Opt.Length; i++)
			{
				menu_Opt[i].SetActive(true);
			}
			
		}
		else if(menuAtual == 3)
		{
			for(int i = 0; i < menuPrinc.Length; i++)
			{
				menuPrinc[i].SetActive(false);
			}
			
			for(int i = 0; i < menu_Opt.Length; i++)
			{
				menu_Opt[i].SetActive(false);
			}
			
		}
		else if(menuAtual == 4)
		{
			for(int i = 0; i < menuPrinc.Length; i++)
			{
				menuPrinc[i].SetActive(false);
			}
			
			for(int i = 0; i < menu_Opt.Length; i++)
			{
				menu_Opt[i].SetActive(false);
			}
			
		}
		else if(menuAtual == 5)
		{
			for(int i = 0; i < menuPrinc.Length; i++)
			{
				menuPrinc[i].SetActive(false);
			}
			
			for(int i = 0; i < menu_Opt.Length; i++)
			{
				menu_Opt[i].SetActive(false);
			}
			
		}
		else if(menuAtual == 6)
		{
			for(int i = 0; i < menuPrinc.Length; i++)
			{
				menuPrinc[i].SetActive(false);
			}
			
			for(int i = 0; i < menu_Opt.Length; i++)
			{
				menu_Opt[i].SetActive(false);
			}
			
		}
		
	}//fim novo menu atual
	//--------------------------------------------------------------------------------------------------
	
	
	
	//--------------------------------------------------------------------------------------------------
	//declaracao de funcoes
	//quick race
	private void VaiQuick()
	{
		//som
		PlaySound();
		
		// Same pref writes as the Quick Race buttons; souCh 0 is set here but not on the
		// championship path.
		PlayerPrefs.SetString("cf", catToRace);
		
		PlayerPrefs.SetString("sctl", sceneToLoadQuick);
		PlayerPrefs.SetInt("souCh", 0);
		Application.LoadLevel("00_00_Loading");
	}//fim vai quickrace
	//campeonato
	private void VaiCampeonato()
	{
		//som
		PlaySound();
		
		PlayerPrefs.SetString("cf", catToRace);
		
		PlayerPrefs.SetString("sctl", sceneToLoadChamp);
		Application.LoadLevel("00_00_Loading");
	}//fim vai campeonato
	//quali controle
	private void QualControle(int qcon)
	{
		//qcon propriamente dita
		atualControle = qcon;
		//seta no playerpref
		PlayerPrefs.SetInt("tCtrl", qcon);
		// Writes both keys: tCtrl is what this menu reads back, and RSE_CA is what the car's
		// mobile control reads.
		PlayerPrefs.SetInt("RSE_CA", qcon);
	}
	//categoria do kart
	private void Categoria(string cate)
	{
		catToRace = cate;
	}
	//qual jogo estou
	private void QualJogoEstou(int qJogo)
	{
		meuQualJogo = qJogo;
	}
	
}//fim da classe menu principal
