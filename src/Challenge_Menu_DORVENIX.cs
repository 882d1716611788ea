using UnityEngine;

/// <summary>
/// This is the challenge menu. With "androidDevice" equal to 1 it starts a fixed race at once;
/// otherwise it shows the challenge list. Every race start fills loadedSettings and then calls
/// chooseCar.Inicia_Corrida().
/// </summary>
public class Challenge_Menu_DORVENIX : MonoBehaviour
{
	//MENU CLASSICO
	//Загружает переменные которые указаны в LevelLoadSettingsScreen
	private IRDSLevelLoadVariables loadedSettings;
	//Instancia de Choose Car
	private ChooseCar chooseCar;

	//Teste FPS
	public int showFPS;
	
	//Declaração dos Retangulos das Janelas
	private Rect rctWindowMain;
	private Rect rctWindowNovo;
	private Rect rctWindowContinue;
	private Rect rctWindowAviso;
	private Rect rctWindowTabela;	
	private Rect rctWindowSelectVehicle;
	private Rect rctWindowPlayWatch;
	private Rect rctWindowEndChampionship;
	public GUISkin gSkin; //Gui Estilizada com fontes

	//Variaveis de Controle
	private float myPosX = 3000;
	public int qtdeDriver = 0;
	public string[] driverList;
	public string[] tracks;
	public int[] laps; //Decide tamanho da corrida - 
	public bool[] isThreeWide;
	private string catToRace = string.Empty; //Variavel da categoria que ira correr no campeonato
	
	public int currentTrack = 0; //Post no array
	
	public string[] challenges; //Contem o nome dos desafios

	public string[] cars; //Contem os nomes dos Veiculos Classe X
	public string[] carsReserva; //Contem os nomes dos Veiculos Classe X reserva
	public string[] cars_A; //Veículos da Classe A
	public string[] carsReserva_A;
	public string[] cars_B; //Veículos da Classe B
	public string[] carsReserva_B;
	public string[] cars_C; //Veículos da Classe C
	public string[] carsReserva_C;
	public string[] cars_D; //Veículos da Classe D
	public string[] carsReserva_D;
	public string[] cars_E; //Veículos da Classe E
	public string[] carsReserva_E;
	public string[] cars_F; //Veículos da Classe F
	public string[] carsReserva_F;
	public int qualMenu = 0; //Variavel de Controle dos Menus
	/// <summary>
	/// Awake overwrites this from PlayerPrefs "androidDevice" (0 if unset), so Start never sees the
	/// 1 written here.
	/// </summary>
	private int isDem = 1;
	private int previousMenu; //Guarda menu anterior - somente usado no caso de mostrar aviso
	public bool[] opTog; //numero de adversarios
	public string[] raceSize; //Tamanho da Corrida
	public bool[] sizeTog;
	public float[] dificuldade;
	public string[] diffAtual; //Pega a descrição da Dificuldade atual
	public float multiDificuldade = 1;
	public bool[] difTog;
	public GameObject cameraSelectVeiculo;
	private int computarPontos;
	private TouchScreenKeyboard keyboard; //Variavel que controla Teclado para Android
	public GameObject loadText; //Texto Loading.... Corrida Carregando
	public AudioClip menuSound;
	public GameObject mMusica;
	
	private int tamTelaX;
	private int tamTelaY;

	public float guiSpeed = 15.0f; //Velocidade da GUI que entra
	public string nomePiloto = string.Empty; //Nome do Piloto
	public string veiculo = string.Empty; //Nome do Veiculo
	public int numOpponents = 7;
	public int contOp = 2;
	private string msgAviso = string.Empty; //Mensagem de Aviso - que pode ser recebida de outra instancia.
	private int atualSize = 1; //Variavel que controla tamanho da Corrida
	private int contDiff = 1; //Variavel que controla estado da Dificuldade
	
	//Teste Scrool View
	private Vector2 scrollPosition;

	void Awake(){
		//Tamanho e Posição das Janelas
		rctWindowMain = new Rect(40,20, 280, 180);
		// These sizes use Screen.height at Awake. An 800 px tall screen gives a window 700 px
		// tall.
		rctWindowNovo = new Rect(360, 40, 300, (Screen.height-100)); //Normalizar para diferentes resoluçoes calculo %
		rctWindowContinue = new Rect(360, 40, 300, 180);
		//Coloca janela no centro da tela
		rctWindowAviso = new Rect((Screen.width/2)-150, (Screen.height/2)-100, 300, 200);
		rctWindowTabela = new Rect((Screen.width-260), 40, 240, (Screen.height-100));
		rctWindowSelectVehicle = new Rect((Screen.width/2)-200, 0, 400, 100);
		rctWindowPlayWatch = new Rect((Screen.width/2)-200, (Screen.height/2) - 120, 400, 240);
		rctWindowEndChampionship = new Rect((Screen.width/2)-300, (Screen.height/2) - 220, 600, 420);
		isDem = PlayerPrefs.GetInt("androidDevice");
	}
	// Use this for initialization
	void Start ()
	{
		// The screen size is cached once. The main window and the scroll view are sized from these
		// values, not from the live Screen size.
		tamTelaX = Screen.width;
		tamTelaY = Screen.height;
		mMusica = GameObject.Find("Musica");
		// showFPS is saved under "sfp" for another scene to read.
		PlayerPrefs.SetInt("sfp",showFPS); //Envia para o GUI do Chase Internal
		loadText.SetActive(false);
		Screen.sleepTimeout = SleepTimeout.NeverSleep; //Impede que a Tela escureça durante corridas
		catToRace = PlayerPrefs.GetString("cf");
		nomePiloto = PlayerPrefs.GetString("pilotName");
		// contDiff and atualSize index difTog, sizeTog and dificuldade directly, so saved values
		// must stay inside those arrays. Missing keys read 0 and select the first entry.
		contDiff = PlayerPrefs.GetInt("cDif");
		difTog[contDiff] = true;
		contOp = PlayerPrefs.GetInt("cOp"); //Numero de Oponentes do arquivo cOp
		numOpponents = PlayerPrefs.GetInt("voltcar");
		// qtdeDriver-1 is the player's slot in driverList, so driverList needs at least
		// numOpponents+1 entries.
		qtdeDriver = numOpponents + 1; //Numero de Oponentes + 1.
		//Recebe o objeto LvelLoadSettingsScreen na variavel loadedSettings
		loadedSettings = FindObjectOfType(typeof(IRDSLevelLoadVariables)) as IRDSLevelLoadVariables;
		//Achar Script choosecar para iniciar corridas
		chooseCar = FindObjectOfType(typeof(ChooseCar)) as ChooseCar;
		//Atualiza a Dificuldade
		loadedSettings.driverSettings[0].CorneringSpeedFactorMin = dificuldade[contDiff]*multiDificuldade;
		loadedSettings.driverSettings[0].CorneringSpeedFactorMax = dificuldade[contDiff]*multiDificuldade;
		//Atualiza Tamanho da Corrida
		atualSize = PlayerPrefs.GetInt("atSize");
		sizeTog[atualSize] = true;
		//Se o aparelho for Mobile, será necessário haver uma pré-corrida, pois a Engine Bolt apresenta mal funcionamento em alguns
		//smartphones.
		if(isDem==1){
			if(mMusica){
				Destroy(mMusica);
			}
			loadedSettings.threeWideStyle = true;
			loadedSettings.trackToRace = tracks[0]; //Vai correr no primeira pista salva.
			loadedSettings.laps = 3;
			loadedSettings.playerName = "Player";
			driverList[qtdeDriver-1] = "Player"; //Para aparecer letreiro em cima do Player.
			loadedSettings.selectedCar = "NA5";
			Gera_Veiculos("NA3");
			PlayerPrefs.SetInt("volt",7);
			loadedSettings.numberOfAiCars = 5; //Numero de oponentes
			loadedSettings.driverSettings[0].CorneringSpeedFactorMin = 1.82f;
			loadedSettings.driverSettings[0].CorneringSpeedFactorMax = 1.82f;
			PlayerPrefs.SetInt("jW",0);
			loadedSettings.autoBrake = false;
			loadedSettings.autoSteering = false;
			loadedSettings.autoThrottle = false;
			loadText.SetActive(true);
			// 543 matches no OnGUI branch, so no window is drawn while the race loads.
			qualMenu = 543;
			PlaySound();
			//Inicia Corrida - procura por carro do jogador, instancia outros veiculos e camera chase - Chame Echase.unity
			//Devido a muitos dados carregados na Desktop Version é necessario haver um tempo de espera
			//Chama Metodo para Corridas no Script ChooseCar. Isso forca a criacao de configuraçoes como foco da camera
			chooseCar.Inicia_Corrida();
		
		}
		else{
			qualMenu = 1; //Navegar para os menus
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		//Para telas diferente da OpenGraphics, redimensiona a GUI
		
		
		rctWindowMain = new Rect((tamTelaX*0.1f), (tamTelaY*0.2f), (tamTelaX*0.8f), (tamTelaY*0.6f));
		
		//GUI fica responsiva durante exibição
		if(qualMenu==1){
			// This eases toward x=360 by closing guiSpeed*deltaTime of the remaining gap each
			// frame. At 15 and 60 fps that is 25% a frame, so 3000 becomes 2340 on the first
			// frame. It snaps to 360 once at or below.
			if(myPosX > 360){
				myPosX-=(myPosX-360)*guiSpeed*Time.deltaTime;
				rctWindowNovo = new Rect(myPosX, 40, 300, (Screen.height-100));
			}
			else{
				myPosX = 360;
				rctWindowNovo = new Rect(myPosX, 40, 300, (Screen.height-100));
			}
		}		
		//Sair da corrida com Esc
		if(Input.GetKey(KeyCode.Escape)){
			Application.LoadLevel("000_DorvenixNovoMenu"); //Chama Menu principal				
		}
		
	}

	//Gera Menu
	void OnGUI()
	{
		GUI.skin = gSkin; //Liga GUI com fonte estilizada
		// Only states 1 and 92 draw a window; any other qualMenu value shows none.
		if(qualMenu == 1){ //Menu Principal			
			// Window IDs must differ between windows drawn in the same OnGUI pass.
			rctWindowMain = GUILayout.Window(0, rctWindowMain, PrincMain, "Select your challenge", GUI.skin.GetStyle("window"));
			
		}
		else if(qualMenu == 92){ //Janela que aparece quando se clica em Next Race == Select Play or Watch
			rctWindowPlayWatch = GUILayout.Window(7, rctWindowPlayWatch, PlayOrWatch, "Play or Watch?", GUI.skin.GetStyle("window"));
		}
	}
	
	//Janela que seleciona se o Carro sera controlado pelo PC ou Jogador.
	void PlayOrWatch(int windowID){
		GUILayout.BeginVertical();
			GUILayout.Space(30);
			GUILayout.BeginHorizontal();
				if(GUILayout.Button("Play Race")){					
					// Play and Watch set the same fields except the auto flags and "jW" (0 play, 1
					// watch). Laps are laps[currentTrack]*(atualSize+1), so 10 with Long gives 30,
					// and the same count is saved as "volt".
					loadedSettings.threeWideStyle = isThreeWide[currentTrack];
					loadedSettings.trackToRace = tracks[currentTrack];
					loadedSettings.laps = laps[currentTrack]*(atualSize+1);
					loadedSettings.playerName = nomePiloto;
					driverList[qtdeDriver-1] = nomePiloto; //Para aparecer letreiro em cima do Player.
					loadedSettings.selectedCar = veiculo;								
					Gera_Veiculos(veiculo);
					PlayerPrefs.SetInt("volt",(laps[currentTrack]*(atualSize+1)));
					// The fuel multiplier is 5, 3 or 2 for Short, Normal or Long; any other
					// atualSize keeps the earlier value.
					if(atualSize==0){
						loadedSettings.fuelComsumptionMultiplier = 5;
					}else if(atualSize == 1){
						loadedSettings.fuelComsumptionMultiplier = 3;
					}else if(atualSize == 2){
						loadedSettings.fuelComsumptionMultiplier = 2;
					}
					// cOp is saved so Start restores the same opponent toggle next time.
					PlayerPrefs.SetInt("cOp",contOp); //Armazena o numero de oponentes num arquivo
					loadedSettings.numberOfAiCars = numOpponents; //Numero de oponentes
					loadedSettings.driverSettings[0].CorneringSpeedFactorMin = dificuldade[contDiff]*multiDificuldade;
					loadedSettings.driverSettings[0].CorneringSpeedFactorMax = dificuldade[contDiff]*multiDificuldade;
					PlayerPrefs.SetInt("jW",0);
					//Configurando para carro ser Player.
					loadedSettings.autoBrake = false;
					loadedSettings.autoSteering = false;
					loadedSettings.autoThrottle = false;
					loadText.SetActive(true);
					qualMenu = 543; //Navegar para os menus
					PlaySound();
					// The menu music object is destroyed before the race loads.
					if(mMusica){
						Destroy(mMusica);
					}
					//Inicia Corrida - procura por carro do jogador, instancia outros veiculos e camera chase - Chame Echase.unity
					//Devido a muitos dados carregados na Desktop Version é necessario haver um tempo de espera
					//Chama Metodo para Corridas no Script ChooseCar. Isso forca a criacao de configuraçoes como foco da camera
					chooseCar.Inicia_Corrida();
				}
				if(GUILayout.Button("Watch Race")){
					loadedSettings.threeWideStyle = isThreeWide[currentTrack];
					loadedSettings.trackToRace = tracks[currentTrack];
					loadedSettings.laps = laps[currentTrack]*(atualSize+1);
					loadedSettings.playerName = nomePiloto;
					driverList[qtdeDriver-1] = nomePiloto; //Para aparecer letreiro em cima do Player.
					loadedSettings.selectedCar = veiculo;								
					Gera_Veiculos(veiculo);
					PlayerPrefs.SetInt("volt",(laps[currentTrack]*(atualSize+1)));
					if(atualSize==0){
						loadedSettings.fuelComsumptionMultiplier = 5;
					}else if(atualSize == 1){
						loadedSettings.fuelComsumptionMultiplier = 3;
					}else if(atualSize == 2){
						loadedSettings.fuelComsumptionMultiplier = 2;
					}
					PlayerPrefs.SetInt("cOp",contOp); //Armazena o numero de oponentes num arquivo
					loadedSettings.numberOfAiCars = numOpponents; //Numero de oponentes
					loadedSettings.driverSettings[0].CorneringSpeedFactorMin = dificuldade[contDiff]*multiDificuldade;
					loadedSettings.driverSettings[0].CorneringSpeedFactorMax = dificuldade[contDiff]*multiDificuldade;
					//Configurando para o Computador controlar o carro, Jogador apenas acompanha.
					loadedSettings.autoBrake = true;
					loadedSettings.autoSteering = true;
					loadedSettings.autoThrottle = true;
					PlayerPrefs.SetInt("jW",1);
					loadText.SetActive(true);
					qualMenu = 543; //Navegar para os menus
					PlaySound();
					if(mMusica){
						Destroy(mMusica);
					}
					//Inicia Corrida - procura por carro do jogador, instancia outros veiculos e camera chase - Chame Echase.unity
					//Devido a muitos dados carregados na Desktop Version é necessario haver um tempo de espera
					//Chama Metodo para Corridas no Script ChooseCar. Isso forca a criacao de configuraçoes como foco da camera
					chooseCar.Inicia_Corrida();
				}
			GUILayout.EndHorizontal();
			GUILayout.Space(30);
			if(GUILayout.Button("Back")){
				// previousMenu is set only in Continue; if Continue never ran it stays 0.
				qualMenu = previousMenu;
				PlaySound();
			}
			GUILayout.Space(10);
			GUILayout.Label("Info: If you select Watch, your vehicle will be controlled by the Computer");
		GUILayout.EndVertical(); //fim da janela
	}
	
	//Janela Principal
	void PrincMain(int windowID)
	{

		GUILayout.BeginVertical();
			GUILayout.Space(35);
			GUILayout.BeginHorizontal();
					//Exibe a Lista de Desafios
					scrollPosition = GUILayout.BeginScrollView(scrollPosition, GUILayout.Width((tamTelaX*0.4f)), GUILayout.Height((tamTelaY*0.5f)));
						for (int i = 0; i < challenges.Length; i++){
							if (GUILayout.Button("Challenge " + challenges[i]))
							{
							}
						}
					GUILayout.EndScrollView();
			GUILayout.EndHorizontal();
		GUILayout.EndVertical(); //fim da janela
	}
	
	void NovoCampeonato(int windowID){ //Menu Novo Campeonato
		GUILayout.BeginVertical();
			GUILayout.Space(20);
			GUILayout.Label("Your Name:");
			// The name is limited to 14 characters.
			nomePiloto = GUILayout.TextField(nomePiloto,14);
			GUILayout.Space(15);
			GUILayout.Label("Number of Opponents: "+numOpponents);
			GUILayout.BeginHorizontal();
				// The three toggles act as one radio group. A checked toggle clears the others,
				// and opTog[contOp]=true stops the current one from being unchecked. Indexes 0, 1
				// and 2 mean 5, 7 and 11 opponents.
				opTog[0] = GUILayout.Toggle(opTog[0], "5");
				if(opTog[0]){
					opTog[1] = false;
					opTog[2] = false;
					contOp = 0;
					numOpponents = 5;
				}
				opTog[1] = GUILayout.Toggle(opTog[1], "7");
				if(opTog[1]){
					opTog[0] = false;
					opTog[2] = false;
					contOp = 1;
					numOpponents = 7;
				}
				opTog[2] = GUILayout.Toggle(opTog[2], "11");
				if(opTog[2]){
					opTog[1] = false;
					opTog[0] = false;
					contOp = 2;
					numOpponents = 11;
				}
				opTog[contOp] = true;
			GUILayout.EndHorizontal();
			GUILayout.Space(15);
			GUILayout.Label("Race Lenght:  ");
			GUILayout.BeginHorizontal();
			GUILayout.Label("     ");
				// Same radio-group pattern: 0 Short, 1 Normal, 2 Long.
				sizeTog[0] = GUILayout.Toggle(sizeTog[0], "Short");
				if(sizeTog[0]){
					sizeTog[1] = false;
					sizeTog[2] = false;
					atualSize = 0;
				}
				sizeTog[1] = GUILayout.Toggle(sizeTog[1], "Normal");
				if(sizeTog[1]){
					sizeTog[0] = false;
					sizeTog[2] = false;
					atualSize = 1;
				}
				sizeTog[2] = GUILayout.Toggle(sizeTog[2], "Long");
				if(sizeTog[2]){
					sizeTog[0] = false;
					sizeTog[1] = false;
					atualSize = 2;
				}
				sizeTog[atualSize] = true;
			GUILayout.EndHorizontal();
			GUILayout.Space(15);
			GUILayout.Label("Difficulty:  ");
			GUILayout.BeginHorizontal();
			GUILayout.Label("     ");
				difTog[0] = GUILayout.Toggle(difTog[0], "Easy");
				if(difTog[0]){
					difTog[1] = false;
					difTog[2] = false;
					contDiff = 0;
					//Atualiza a Dificuldade
					loadedSettings.driverSettings[0].CorneringSpeedFactorMin = dificuldade[contDiff]*multiDificuldade;
					loadedSettings.driverSettings[0].CorneringSpeedFactorMax = dificuldade[contDiff]*multiDificuldade;
				}
				difTog[1] = GUILayout.Toggle(difTog[1], "Medium");
				if(difTog[1]){
					difTog[0] = false;
					difTog[2] = false;
					contDiff = 1;
					loadedSettings.driverSettings[0].CorneringSpeedFactorMin = dificuldade[contDiff]*multiDificuldade;
					loadedSettings.driverSettings[0].CorneringSpeedFactorMax = dificuldade[contDiff]*multiDificuldade;
				}
				difTog[2] = GUILayout.Toggle(difTog[2], "Hard");
				if(difTog[2]){
					difTog[1] = false;
					difTog[0] = false;
					contDiff = 2;
					loadedSettings.driverSettings[0].CorneringSpeedFactorMin = dificuldade[contDiff]*multiDificuldade;
					loadedSettings.driverSettings[0].CorneringSpeedFactorMax = dificuldade[contDiff]*multiDificuldade;
				}
				difTog[contDiff] = true;
			GUILayout.EndHorizontal();
			GUILayout.Space(20);
			if(GUILayout.Button("Select Vehicle")){ //Passa para janela de selecao do veiculo
				PlaySound();
				// An empty name switches to state 99 with msgAviso set instead of moving on.
				if(nomePiloto == string.Empty){
					qualMenu = 99;
					msgAviso = "Please set a Pilot Name";
				}
				else{
					PlayerPrefs.SetString("pilotName", nomePiloto);
					currentTrack = 0;
					//Ativa Camera de Seleção do veiculo
					cameraSelectVeiculo.SetActive(true);
					loadedSettings.playerName = nomePiloto;
					// The player slot is recomputed from the chosen count; with 11 opponents
					// driverList needs 12 entries.
					qtdeDriver = numOpponents + 1;
					driverList[qtdeDriver-1] = nomePiloto;
					PlayerPrefs.SetInt("atSize",atualSize);
					qualMenu = 4; //Chama janela da Selecao de Veiculos
					PlayerPrefs.SetInt("cDif",contDiff);
				}
			}
		GUILayout.EndVertical();
	}

	//Janela Continuaçao do campeonato.
	void Continue(int windowID){
		GUILayout.BeginVertical();
			GUILayout.Space(30);
			if(GUILayout.Button("Next Race")){ //Passa para janela Play or Watch
				PlaySound();
				// Stores this state so that Back in Play or Watch returns here.
				previousMenu = qualMenu;
				qualMenu = 92; //Invoca o menu Play or Watch
			}
		GUILayout.EndVertical(); //fim da janela
	}

	//Janela de Aviso de Fim de Campeonato
	void FimCampeonato(int windowID){
		GUILayout.BeginVertical();
			if(GUILayout.Button("Ok")){
				qualMenu = 0; //Janela não pode ser vista no menu
			}
		GUILayout.EndVertical();
	}

	//Selecionando qual veiculo Gerar para a corrida
	void SelectVehicle(int windowID){
		GUILayout.BeginVertical();
			GUILayout.Space(20);
			GUILayout.BeginHorizontal();
				if(GUILayout.Button("Previous")){
					PlaySound();
					//Vai para tras na lista de carros
					chooseCar.Botao_Previous();
				}
				if(GUILayout.Button("Next")){
					PlaySound();
					//Vai para frente na lista de carros
					chooseCar.Botao_Next();
				}
			GUILayout.EndHorizontal();
			GUILayout.Space(20);
			if(GUILayout.Button("Done")){//Passa para janela de seleção final, onde pode mudar a direção da camera
				PlaySound();
				chooseCar.Botao_Done();
				
				qualMenu = 152;
			}
		GUILayout.EndVertical(); //fim da janela
	}

	//Janela de Aviso
	void Aviso(int windowID){
		GUILayout.BeginVertical();
			GUILayout.Space(25);
			GUILayout.Label(msgAviso);
			GUILayout.Space(20);
			if(GUILayout.Button("OK!")){
				PlaySound();
				qualMenu = previousMenu;
				// The message is cleared so the next warning starts empty.
				msgAviso = string.Empty;
			}
		GUILayout.EndVertical(); //fim da janela
	}

	//Mostra Tabela de Pontuação após corrida
	void Mostra_Tabela(int windowID)
	{
		
	}

	//Gera os Veiculos para corrida
	void Gera_Veiculos(string escolhido){			
		//Assigna carros para corrida
		loadedSettings.assignCarsToAIDrivers = false; //Vai usar valores aleatorios na engine
		
	}
	
	//Gera Tabela de Pontuação - Pontos acumulado.
	void Gera_Tabela_Pontuacao()
	{
		
	}
	
	//Metodo para comparar Numeros a esquerda e a direita
	//Usando para Ordenar valores entre mim e as IndexedPositions dos adversarios.
	int Compara(int valor1, int valor2)
    {
        // Returns negative, zero or positive as CompareTo does, so it fits as a Comparison<int>
        // for sorting.
        return valor1.CompareTo(valor2);
    }
	
	//Armazena o Nome do Veiculo
	void Set_Veiculo(string nVeiculo){
		veiculo = nVeiculo;
	}
	
	public void PlaySound(){
		// Needs an AudioSource on this GameObject.
		audio.PlayOneShot(menuSound);
	}
	
	void Recebe_Menu(int menuNumber){
		qualMenu = menuNumber;
	}

}
