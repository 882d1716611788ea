/*
 * Runs a championship mode as an IMGUI menu state machine driven by qualMenu, where OnGUI picks
 * which windows to draw and each window callback changes qualMenu in response to button presses.
 * Progress survives scene loads through PlayerPrefs: PlayOrWatch writes the race setup and hands
 * off to chooseCar, and when the scene starts again with "vDiretoC" set to 1, Start reloads the
 * stored per-driver totals. If "compPont" is 1, it subtracts the finishing-order points read from
 * the "zPos_" keys. Totals are kept negative so an ascending sort puts the leader first, and the
 * tables negate them back for display.
 */
using UnityEngine;

public class Championship : MonoBehaviour {

	/// <summary>
	/// Located in Start; every race parameter (track, laps, cars, AI cornering factor, auto
	/// controls) is written into this object before a race is started.
	/// </summary>
	private IRDSLevelLoadVariables loadedSettings;
	private ChooseCar chooseCar;
	
	public float guiSpeed=15.0f;
	/// <summary>
	/// Name and stored score for the first numOpponents+1 drivers, sorted so index 0 is the leader
	/// once Gera_Tabela_Pontuacao has run.
	/// </summary>
	public ListaPilotos[] pilotosCamp;
	
	public GUISkin gSkin;
	/// <summary>
	/// Zero-based index into tracks, laps and isThreeWide; Continue shows the end screen once it
	/// passes trackMax.
	/// </summary>
	public int currentTrack=0;
	/// <summary>
	/// Highest valid track index, so the default of 6 gives 7 races, shown as trackMax+1 in the
	/// table.
	/// </summary>
	public int trackMax=6;
	public string nomePiloto=string.Empty;
	public string veiculo=string.Empty;
	/// <summary>
	/// AI car count (5, 7 or 11); the player takes the slot right after them, so qtdeDriver is
	/// numOpponents+1.
	/// </summary>
	public int numOpponents=7;
	/// <summary>
	/// Index of the selected opponent toggle in opTog, kept in step with numOpponents.
	/// </summary>
	public int contOp=2;
	public int currentPosition=0;
	public int currentTeam=0;
	public int currentXP=0;
	private string msgAviso=string.Empty;
	/// <summary>
	/// Race length index 0..2; laps are multiplied by atualSize+1.
	/// </summary>
	private int atualSize=1;
	public float multiDificuldade=1f;
	/// <summary>
	/// Points per finishing position, index 0 being first place; it must have at least
	/// driverList.Length entries.
	/// </summary>
	public  int[] pontosCorrida;
	public int qtdeDriver=8;	
	
	/// <summary>
	/// The player's name is written into index qtdeDriver-1; the earlier entries are the AI drivers
	/// in the same order as the car arrays.
	/// </summary>
	public string[] driverList;
	/// <summary>
	/// Each category has a car list indexed by AI slot plus a reserve list, and Gera_Veiculos picks
	/// the pair from catToRace.
	/// </summary>
	public string[] cars;
	public string[] carsReserva;
	public string[] cars_A;
	public string[] carsReserva_A;
	public string[] cars_B;
	public string[] carsReserva_B;
	public string[] cars_C;
	public string[] carsReserva_C;
	public string[] cars_D;
	public string[] carsReserva_D;
	public string[] cars_E;
	public string[] carsReserva_E;
	public string[] cars_F;
	public string[] carsReserva_F;
	
	/// <summary>
	/// Parallel to laps and isThreeWide, all indexed by currentTrack.
	/// </summary>
	public string[] tracks;
	public int[] laps;
	public bool[] isThreeWide;
	
	/// <summary>
	/// Running totals stored as negative numbers, index-aligned with driverList and with the
	/// "zPosC_" keys.
	/// </summary>
	public int[] pontuacaoPilotos;
	/// <summary>
	/// Sixteen rows to match the sixteen "zPos_"/"zPosC_" slots cleared on reset.
	/// </summary>
	public string[,] tabPontos=new string[16,2];
	
	private Rect rctWindowMain;
	private Rect rctWindowNovo;
	private Rect rctWindowContinue;
	private Rect rctWindowAviso;
	private Rect rctWindowTabela;
	private Rect rctWindowSelectVehicle;
	private Rect rctWindowPlayWatch;
	private Rect rctWindowEndChampionship;
	
	/// <summary>
	/// Menu state: 0 main, 1 new championship, 2 continue, 4 vehicle select, 92 play or watch, 99
	/// warning, 87 end, 543 nothing drawn while a race loads.
	/// </summary>
	private int qualMenu=0;
	/// <summary>
	/// State that Back in PlayOrWatch and OK in Aviso return to.
	/// </summary>
	private int previousMenu=0;
	/// <summary>
	/// opTog, sizeTog and difTog each hold three toggle states that NovoCampeonato keeps mutually
	/// exclusive.
	/// </summary>
	public bool[] opTog;
	public string[] raceSize;
	public bool[] sizeTog;
	public float[] dificuldade;
	public string[] diffAtual;
	public bool[] difTog;
	private int contDiff=1;
	/// <summary>
	/// Current x of the new-championship window; it starts off screen and Update eases it toward
	/// 360.
	/// </summary>
	private float myPosX=3000;
	
	public GameObject cameraSelectVeiculo;
	/// <summary>
	/// Read from "compPont": 1 means the last race's results still have to be applied, 2 means the
	/// totals are only reloaded.
	/// </summary>
	private int computarPontos=0;
	
	public RenderTexture carSelect;
	public GameObject loadText;
	
	public AudioClip menuSound;
	public GameObject mMusica;
	
	TouchScreenKeyboard keyboard;
	/// <summary>
	/// Category name from "cf" that selects the car array pair in Gera_Veiculos.
	/// </summary>
	private string catToRace=string.Empty;
	
	void Awake()
	{
		// Window rectangles are computed once from the screen size at Awake and are not recomputed
		// later.
		rctWindowMain=new Rect(40,20,280,180);
		rctWindowNovo = new Rect(360,40,300,Screen.height-100);
		rctWindowContinue = new Rect(360,40,300,180);
		rctWindowAviso = new Rect((Screen.width/2)-150,(Screen.height/2)-100,300,200);
		rctWindowTabela = new Rect(Screen.width-260,40,240,Screen.height-100);
		rctWindowSelectVehicle=new Rect((Screen.width/2)-200,0,400,100);
		rctWindowPlayWatch=new Rect((Screen.width/2)-200,(Screen.height/2)-120,400,240);
		rctWindowEndChampionship = new Rect((Screen.width/2)-300,10,600,420);
	}
	
	void Start () {
		mMusica=GameObject.Find("Musica");
		loadText.SetActive(false);
		Screen.sleepTimeout=SleepTimeout.NeverSleep;
		// "cf" picks the car category; an unmatched value leaves the AI car lists untouched in
		// Gera_Veiculos.
		catToRace=PlayerPrefs.GetString("cf");
		
		int viemDireto=PlayerPrefs.GetInt("vDiretoC");
		
		// On first run the key is empty, so the pending-points flag is set to 0 before anything
		// reads it.
		if(PlayerPrefs.GetString("prVz")==string.Empty)
		{
			PlayerPrefs.SetString("prVz","n");
			PlayerPrefs.SetInt("compPont",0);
		}
		nomePiloto=PlayerPrefs.GetString("pilotName");
		veiculo=PlayerPrefs.GetString("nVeiculo");
		
		contDiff=PlayerPrefs.GetInt("cDif");
		// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install starts with the first
		// difficulty toggle on.
		difTog[contDiff]=true;
		
		contOp=PlayerPrefs.GetInt("cOp");
		numOpponents=PlayerPrefs.GetInt("voltcar");
		// Restores the driver count saved by PlayOrWatch through "voltcar".
		qtdeDriver=numOpponents+1;
		// Loading instances
		loadedSettings=FindObjectOfType(typeof(IRDSLevelLoadVariables)) as IRDSLevelLoadVariables;
		chooseCar=FindObjectOfType(typeof(ChooseCar)) as ChooseCar;	
		
		// Min and max get the same product, so the AI's cornering factor is a fixed value, for
		// example 0.9 times 1 gives 0.9 for both.
		loadedSettings.driverSettings[0].CorneringSpeedFactorMin=dificuldade[contDiff]*multiDificuldade;
		loadedSettings.driverSettings[0].CorneringSpeedFactorMax=dificuldade[contDiff]*multiDificuldade;
		
		currentTrack=PlayerPrefs.GetInt("pisCont");
		atualSize=PlayerPrefs.GetInt("atSize");
		sizeTog[atualSize]=true;
		// Set to 1 before returning from a race; it is cleared at once so a later scene load does
		// not apply the same results again.
		if(viemDireto==1)
		{
			viemDireto=0;
			PlayerPrefs.SetInt("vDiretoC",0);
			qualMenu=2;
			previousMenu=qualMenu;
			
			// The player's slot must hold their name before the result names from "zPos_" are
			// matched against driverList.
			driverList[qtdeDriver-1]=nomePiloto;
			
			// Atualiza POntuacao de todos!!!
			for(int g=0;g<driverList.Length;g++)
			{
				pontuacaoPilotos[g]=PlayerPrefs.GetInt("zPosC_"+(g));
				
			}
							// Verifica se tem que computar a pontuação do piloto					
				computarPontos=PlayerPrefs.GetInt("compPont");
				
				
				
					// Continua campeonato
					chooseCar.Continue_Game();
					
					cameraSelectVeiculo.SetActive(true);
					
					// Each finishing position i looks up the driver name stored at "zPos_"+i and
					// takes pontosCorrida[i] off every driverList entry with that name, so two
					// drivers sharing a name would both score.
					if(computarPontos==1)
					{
							// Computa resultados!!!
						for(int i=0;i<driverList.Length;i++)
						{
							string pilotoNaPosicao=PlayerPrefs.GetString("zPos_"+(i)+string.Empty);
							for(int y=0;y<driverList.Length;y++)
							{
								if(driverList[y]==pilotoNaPosicao)
								{
									pontuacaoPilotos[y]-=(pontosCorrida[i]);	

								}	
							}
						}		
							
							
							
							// Restaura situacao
							PlayerPrefs.SetInt("compPont",0);
							
							// Clears the flag and all sixteen position slots, then saves the
							// totals, so the results are counted exactly once.
							for(int h=0;h<16;h++)
							{
								PlayerPrefs.SetString("zPos_"+(h),string.Empty);
							}
							
							
							
							for(int k=0;k<driverList.Length;k++)
							{
								PlayerPrefs.SetInt("zPosC_"+(k),pontuacaoPilotos[k]);
							}
					}
					else if(computarPontos==2)
					{
							// Atualiza POntuacao de todos!!!
							for(int a=0;a<driverList.Length;a++)
							{
								pontuacaoPilotos[a]=PlayerPrefs.GetInt("zPosC_"+(a));
								
							}
					}
				
				
				// Rebuilds and sorts pilotosCamp so the Continue table shows the updated
				// standings.
				Gera_Tabela_Pontuacao();
			
				
			// Past the last track the end screen replaces the continue menu.
			if(currentTrack>trackMax)
			{
				qualMenu=87;
			}
			
			
			
			 
		}
	
	}
	
	void Update () {
		
		if(qualMenu==1)
		{
			if(myPosX>360)
			{
				// Exponential ease: each frame covers guiSpeed*deltaTime of the remaining gap;
				// from 4000 with guiSpeed 15 and a 0.02 s frame it moves 0.3*3640=1092 to 2908. An
				// overshoot below 360 is clamped on the next frame.
				myPosX-=(myPosX-360)*guiSpeed*Time.deltaTime;
				rctWindowNovo=new Rect(myPosX,40,300,Screen.height-100);
			}
			else
			{
				myPosX=360;
				rctWindowNovo=new Rect(myPosX,40,300,Screen.height-100);
			}
		}
		
	}
	
	void OnGUI()
	{
		// Only the windows for the current qualMenu are drawn, so changing qualMenu inside a
		// callback takes effect on the next OnGUI pass.
		GUI.skin=gSkin;
		
		if(qualMenu==1)
		{
			rctWindowMain=GUILayout.Window(0, rctWindowMain, PrincMain, "Championship");
			rctWindowNovo=GUILayout.Window(1, rctWindowNovo, NovoCampeonato, "New Championship");
			
		}
		else if(qualMenu==2)
		{
			rctWindowMain=GUILayout.Window(0, rctWindowMain, PrincMain, "Championship");
			rctWindowContinue=GUILayout.Window(2, rctWindowContinue, Continue, "Continue Championship");
			rctWindowTabela=GUILayout.Window(3, rctWindowTabela, Mostra_Tabela, "Championship Table");
			
		}
		else if(qualMenu==3)
		{
			
		}
		else if(qualMenu==4)
		{
			rctWindowSelectVehicle=GUILayout.Window(6, rctWindowSelectVehicle, SelectVehicle, "Select your vehicle");
		}
		else if (qualMenu==92)
		{
			rctWindowPlayWatch=GUILayout.Window(7, rctWindowPlayWatch, PlayOrWatch, "Play or Watch?");
		}
		else if(qualMenu==99)
		{
			// Shares window id 0 with the main window, which is never drawn in the same state.
			rctWindowAviso=GUILayout.Window(0, rctWindowAviso, Aviso, "Warning!");
		}
		else if(qualMenu==543)
		{
			
		}	
		else if(qualMenu==87)
		{
			rctWindowEndChampionship=GUILayout.Window(87, rctWindowEndChampionship, FimCampeonato, "End of Championship");
		}
		else
		{
			rctWindowMain=GUILayout.Window(0, rctWindowMain, PrincMain, "Championship");
		}
	}
	void PlayOrWatch(int windowID)
	{
		GUILayout.BeginVertical();
			GUILayout.Space(30);	
			GUILayout.BeginHorizontal();
				if(GUILayout.Button("Play Race"))
				{
					loadedSettings.threeWideStyle=isThreeWide[currentTrack];
					loadedSettings.trackToRace=tracks[currentTrack];
					// Laps scale with race length, for example a 10-lap track gives 10 on Short,
					// 20 on Normal and 30 on Long.
					loadedSettings.laps=laps[currentTrack]*(atualSize+1);
					loadedSettings.playerName=nomePiloto;
					driverList[qtdeDriver-1]=nomePiloto;
					loadedSettings.selectedCar=veiculo;
					Gera_Veiculos(veiculo);
					
					// These keys are what Start reads back after the race to rebuild driver count,
					// track index and opponent toggle.
					PlayerPrefs.SetString("nVeiculo",veiculo);
					
					PlayerPrefs.SetInt("volt",laps[currentTrack]*(atualSize+1));
					PlayerPrefs.SetInt("voltcar",numOpponents);
					PlayerPrefs.SetInt("pisCont",currentTrack);
					PlayerPrefs.SetInt("cOp",contOp);
					
					loadedSettings.driverSettings[0].CorneringSpeedFactorMin=dificuldade[contDiff]*multiDificuldade;
					loadedSettings.driverSettings[0].CorneringSpeedFactorMax=dificuldade[contDiff]*multiDificuldade;
					// "jW" is 0 for Play and 1 for Watch; Watch also turns on the automatic brake,
					// steering and throttle for the player car.
					PlayerPrefs.SetInt("jW",0);
					
					loadedSettings.autoBrake=false;
					loadedSettings.autoSteering=false;
					loadedSettings.autoThrottle=false;
					
					loadText.SetActive(true);
					// State 543 draws nothing, so no menu is clickable while the race loads.
					qualMenu=543;
					PlaySound();
					if(mMusica)
					{
						Destroy(mMusica);
					}
					// Must come last, after every setting and pref above has been written.
					chooseCar.Inicia_Corrida_Campeonato();
				}
				if(GUILayout.Button("Watch Race"))
				{
					loadedSettings.threeWideStyle=isThreeWide[currentTrack];
					loadedSettings.trackToRace=tracks[currentTrack];
					loadedSettings.laps=laps[currentTrack]*(atualSize+1);
					loadedSettings.playerName=nomePiloto;
					driverList[qtdeDriver-1]=nomePiloto;
					loadedSettings.selectedCar=veiculo;
					Gera_Veiculos(veiculo);
					
					PlayerPrefs.SetString("nVeiculo",veiculo);
					
					PlayerPrefs.SetInt("volt",laps[currentTrack]*(atualSize+1));
					PlayerPrefs.SetInt("voltcar",numOpponents);
					PlayerPrefs.SetInt("pisCont",currentTrack);
					PlayerPrefs.SetInt("cOp",contOp);
					
					
					loadedSettings.driverSettings[0].CorneringSpeedFactorMin=dificuldade[contDiff]*multiDificuldade;
					loadedSettings.driverSettings[0].CorneringSpeedFactorMax=dificuldade[contDiff]*multiDificuldade;

					loadedSettings.autoBrake=true;
					loadedSettings.autoSteering=true;
					loadedSettings.autoThrottle=true;
					
					PlayerPrefs.SetInt("jW",1);
					loadText.SetActive(true);
					qualMenu=543;
					PlaySound();
					if(mMusica)
					{
						Destroy(mMusica);
					}
					chooseCar.Inicia_Corrida_Campeonato();
				}
			GUILayout.EndHorizontal();
			
			GUILayout.Space(30);
			if(GUILayout.Button("Back"))
			{
				// Returns to the menu that opened this window, which is 2 when coming from
				// Continue.
				qualMenu=previousMenu;
				PlaySound();
			}
			GUILayout.Space(10);
			GUILayout.Label("Info: If you select Watch, your vehicle will be controlled by the Computer");
		GUILayout.EndVertical();
	}
	void PrincMain(int windowID)
	{
		GUILayout.BeginVertical();
			
			GUILayout.Space(30);
			if(GUILayout.Button("New Championship"))
			{	
				qualMenu=1;
				previousMenu=qualMenu;
				// Placing the window far to the right makes Update slide it in.
				myPosX=4000;
				PlaySound();
				
			}
		
			GUILayout.Space(20);
			if(GUILayout.Button("Continue"))
			{
				
				PlaySound();
				// Mirrors the return path in Start: load totals, apply pending results once, then
				// show either the continue menu or, past trackMax, the end screen.
				if(currentTrack<=trackMax)
				{
					qualMenu=2;
					previousMenu=qualMenu;
					
					driverList[qtdeDriver-1]=nomePiloto;
			
					// Atualiza POntuacao de todos!!!
					for(int g=0;g<driverList.Length;g++)
					{
						pontuacaoPilotos[g]=PlayerPrefs.GetInt("zPosC_"+(g));
				
					}
							// Verifica se tem que computar a pontuação do piloto					
						computarPontos=PlayerPrefs.GetInt("compPont");
				
				
				
						// Continua campeonato
						chooseCar.Continue_Game();
					
						cameraSelectVeiculo.SetActive(true);
					
						if(computarPontos==1)
						{
								// Computa resultados!!!
							for(int i=0;i<driverList.Length;i++)
							{
								string pilotoNaPosicao=PlayerPrefs.GetString("zPos_"+(i)+string.Empty);
								for(int y=0;y<driverList.Length;y++)
								{
									if(driverList[y]==pilotoNaPosicao)
									{
										// Totals fall as points are earned; if pontosCorrida[0] is
										// 10 and pontosCorrida[1] is 8, the winner goes from 0 to
										// -10 and second place to -8, and the ascending sort ranks
										// -10 first.
										pontuacaoPilotos[y]-=(pontosCorrida[i]);	

									}	
								}
							}		
							
							
							
								// Restaura situacao
								PlayerPrefs.SetInt("compPont",0);
							
								for(int h=0;h<16;h++)
								{
									PlayerPrefs.SetString("zPos_"+(h),string.Empty);
								}
							
							
							
								for(int k=0;k<driverList.Length;k++)
								{
									PlayerPrefs.SetInt("zPosC_"+(k),pontuacaoPilotos[k]);
								}
						}
						else if(computarPontos==2)
						{
								// Atualiza POntuacao de todos!!!
								for(int a=0;a<driverList.Length;a++)
								{
									pontuacaoPilotos[a]=PlayerPrefs.GetInt("zPosC_"+(a));
									
								}
						}
					
					
				}
				else
				{
					// The end screen path skips Continue_Game but still applies any pending
					// results so the final standings are complete.
					qualMenu=87;
					previousMenu=qualMenu;
					
					driverList[qtdeDriver-1]=nomePiloto;
			
					// Atualiza POntuacao de todos!!!
					for(int g=0;g<driverList.Length;g++)
					{
						pontuacaoPilotos[g]=PlayerPrefs.GetInt("zPosC_"+(g));
						
					}
					
					// Verifica se tem que computar a pontuação do piloto					
						computarPontos=PlayerPrefs.GetInt("compPont");
				
				
				
						cameraSelectVeiculo.SetActive(true);
					
						if(computarPontos==1)
						{
								// Computa resultados!!!
							for(int i=0;i<driverList.Length;i++)
							{
								string pilotoNaPosicao=PlayerPrefs.GetString("zPos_"+(i)+string.Empty);
								for(int y=0;y<driverList.Length;y++)
								{
									if(driverList[y]==pilotoNaPosicao)
									{
										pontuacaoPilotos[y]-=(pontosCorrida[i]);	

									}	
								}
							}		
							
							
							
								// Restaura situacao
								PlayerPrefs.SetInt("compPont",0);
							
								for(int h=0;h<16;h++)
								{
									PlayerPrefs.SetString("zPos_"+(h),string.Empty);
								}
							
							
							
								for(int k=0;k<driverList.Length;k++)
								{
									PlayerPrefs.SetInt("zPosC_"+(k),pontuacaoPilotos[k]);
								}
						}
						else if(computarPontos==2)
						{
								// Atualiza POntuacao de todos!!!
								for(int a=0;a<driverList.Length;a++)
								{
									pontuacaoPilotos[a]=PlayerPrefs.GetInt("zPosC_"+(a));
									
								}
						}
				}
				
				Gera_Tabela_Pontuacao();
				
			}
		
		GUILayout.EndVertical();
	}
	void NovoCampeonato(int windowID)
	{
		GUILayout.BeginVertical();
			GUILayout.Space(20);
			GUILayout.Label("Your Name:");
			nomePiloto=GUILayout.TextField(nomePiloto,14);
			
			GUILayout.Space(15);
			GUILayout.Label("Number of Opponents: "+numOpponents);
			GUILayout.BeginHorizontal();
				bool bTemp;
				// When a toggle is on, the others are cleared before they are drawn, and a later
				// toggle that returns true overrides an earlier one, so the clicked option wins in
				// the same frame.
				opTog[0]=bTemp=GUILayout.Toggle(opTog[0],"5");
				if(bTemp)
				{
					opTog[1]=opTog[2]=false;
					contOp=0;
					numOpponents=5;
				}
				opTog[1]=bTemp=GUILayout.Toggle(opTog[1],"7");
				if(bTemp)
				{
					opTog[0]=opTog[2]=false;
					contOp=1;
					numOpponents=7;
				}
				opTog[2]=bTemp=GUILayout.Toggle(opTog[2],"11");
				if(bTemp)
				{
					opTog[0]=opTog[1]=false;
					contOp=2;
					numOpponents=11;
				}
				// Forcing the chosen toggle back on stops a click on the active option from
				// leaving none selected.
				opTog[contOp]=true;
			GUILayout.EndHorizontal();
			
			GUILayout.Space(15);
			GUILayout.Label("Race Lenght:  ");
			
			GUILayout.BeginHorizontal();
				GUILayout.Label("     ");
				
				sizeTog[0]=bTemp=GUILayout.Toggle(sizeTog[0],"Short");
				if(bTemp)
				{
					sizeTog[1]=sizeTog[2]=false;
					atualSize=0;
				}
				sizeTog[1]=bTemp=GUILayout.Toggle(sizeTog[1],"Normal");
				if(bTemp)
				{
					sizeTog[0]=sizeTog[2]=false;
					atualSize=1;
				}
				sizeTog[2]=bTemp=GUILayout.Toggle(sizeTog[2],"Long");
				if(bTemp)
				{
					sizeTog[0]=sizeTog[1]=false;
					atualSize=2;
				}
				
			sizeTog[atualSize]=true;
			GUILayout.EndHorizontal();
			
			GUILayout.Space(15);
			GUILayout.Label("Difficulty:  ");
			GUILayout.BeginHorizontal();
				GUILayout.Label("     ");
				
				difTog[0]=bTemp=GUILayout.Toggle(difTog[0],"Easy");
				if(bTemp)
				{
					difTog[1]=difTog[2]=false;
					contDiff=0;
					
					// The AI cornering factor is rewritten every frame while a difficulty toggle
					// is on, not only when it changes.
					loadedSettings.driverSettings[0].CorneringSpeedFactorMin=dificuldade[contDiff]*multiDificuldade;
					loadedSettings.driverSettings[0].CorneringSpeedFactorMax=dificuldade[contDiff]*multiDificuldade;
				}
				difTog[1]=bTemp=GUILayout.Toggle(difTog[1],"Medium");
				if(bTemp)
				{
					difTog[0]=difTog[2]=false;
					contDiff=1;
					loadedSettings.driverSettings[0].CorneringSpeedFactorMin=dificuldade[contDiff]*multiDificuldade;
					loadedSettings.driverSettings[0].CorneringSpeedFactorMax=dificuldade[contDiff]*multiDificuldade;
				}
				difTog[2]=bTemp=GUILayout.Toggle(difTog[2],"Hard");
				if(bTemp)
				{
					difTog[1]=difTog[0]=false;
					contDiff=2;
					loadedSettings.driverSettings[0].CorneringSpeedFactorMin=dificuldade[contDiff]*multiDificuldade;
					loadedSettings.driverSettings[0].CorneringSpeedFactorMax=dificuldade[contDiff]*multiDificuldade;
				}
				difTog[contDiff]=true;
			GUILayout.EndHorizontal();
			
			GUILayout.Space(20);
			if(GUILayout.Button("Select Vehicle"))
			{
				
				PlaySound();
				// previousMenu is still 1 here, so OK on the warning returns to this form.
				if(nomePiloto==string.Empty)
				{
					qualMenu=99;
					msgAviso="Please set a Pilot Name";
				}
				else
				{
				
					PlayerPrefs.SetString("pilotName",nomePiloto);
					
					currentTrack=0;
					cameraSelectVeiculo.SetActive(true);
					loadedSettings.playerName=nomePiloto;
					qtdeDriver=numOpponents+1;
					// The player is placed after the AI drivers, at index numOpponents.
					driverList[qtdeDriver-1]=nomePiloto;
						
					PlayerPrefs.SetInt("atSize",atualSize);
					// Zera placar
					for(int r=0;r<driverList.Length;r++)
					{
						// Resets every row of driverList, so driverList must not be longer than
						// the sixteen rows of tabPontos.
						tabPontos[r,0]=driverList[r];
						tabPontos[r,1]="0";
						pontuacaoPilotos[r]=0;
						
					}
					// Zera Posição 
					PlayerPrefs.SetInt("compPont",0);
						// Clears all sixteen result and total slots so no earlier championship
						// leaks into the new one.
						for(int j=0;j<16;j++)
						{
							PlayerPrefs.SetString("zPos_"+(j),string.Empty);
						
							PlayerPrefs.SetInt("zPosC_"+(j),0);
						}
											
					
					// The vehicle selection window comes next, and the difficulty choice is saved
					// for Start to restore.
					qualMenu=4;
				
					PlayerPrefs.SetInt("cDif",contDiff);
				}
			
			}
		
			GUILayout.EndVertical();
	
	}
	void Continue(int windowID)
	{
		GUILayout.BeginVertical();
			
			GUILayout.Space(30);
			if(GUILayout.Button("Next Race"))
			{
				
				PlaySound();
				// Recording state 2 lets Back in PlayOrWatch return here.
				previousMenu=qualMenu;
				qualMenu=92;
			}
		
		GUILayout.EndVertical();
	}
	
	void FimCampeonato(int windowID)
	{
		GUILayout.BeginVertical();
			
			GUILayout.Space(5);
			// Relies on pilotosCamp having been sorted by Gera_Tabela_Pontuacao, which puts the
			// most negative total first.
			GUILayout.Label("Champion:   "+pilotosCamp[0].Nome+string.Empty);
		  GUILayout.BeginHorizontal();
			GUILayout.Label("Position");
			GUILayout.Label("Driver");
			GUILayout.Label("Points");
			
			GUILayout.EndHorizontal();

			for(int i=0;i<numOpponents+1;i++)
			{
				GUILayout.BeginHorizontal();
					GUILayout.Label(""+(i+1));
					GUILayout.Label(""+pilotosCamp[i].Nome);
					// Negated because totals are stored below zero.
					GUILayout.Label(""+(pilotosCamp[i].Pontos*(-1)));
				GUILayout.EndHorizontal();
			}
			if(GUILayout.Button("Ok"))
			{
				qualMenu=0;
			}
		GUILayout.EndVertical();
	}
	

	void SelectVehicle(int windowID)
	{
		GUILayout.BeginVertical();
			
			GUILayout.Space(20);
			GUILayout.BeginHorizontal();

				if(GUILayout.Button("Previous"))
				{
				
					PlaySound();
					chooseCar.Botao_Previous();
				}
				if(GUILayout.Button("Next"))
				{
				
					PlaySound();
					chooseCar.Botao_Next();
					
				}
			
			
			GUILayout.EndHorizontal();

			GUILayout.Space(20);
			if(GUILayout.Button("Done"))
			{
				
				PlaySound();
				
				chooseCar.Botao_Done();			
				// Built without sorting; for a new championship all totals are zero, so rows
				// follow driverList order.
				pilotosCamp=new ListaPilotos[numOpponents+1];
													
				for(int i=0;i<numOpponents+1;i++)
				{
					pilotosCamp[i]=new ListaPilotos(driverList[i],pontuacaoPilotos[i]);
				}
				qualMenu=2;
			}
				
		GUILayout.EndVertical();
	}
	
	
	void Aviso(int windowID)
	{
		GUILayout.BeginVertical();
			GUILayout.Space(25);
			GUILayout.Label(msgAviso);
			GUILayout.Space(20);
			if(GUILayout.Button("OK!"))
			{
				PlaySound();
				// Returns to the menu that raised the warning and clears the message.
				qualMenu=previousMenu;
				msgAviso=string.Empty;
			}
		
		GUILayout.EndVertical();
	
	}
	
	/// <summary>
	/// Fills carsDrivers for the AI slots 0..numOpponents-1 from the category's car list; the
	/// player's slot is not touched here.
	/// </summary>
	void Gera_Veiculos(string escolhido)
	{
		loadedSettings.assignCarsToAIDrivers=true;
		
		if(catToRace=="Cars")
		{
			
			for(int i=0;i<numOpponents;i++)
			{
				// An AI slot holding the player's chosen car gets a random reserve car, and the
				// array entry itself is replaced, so the swap carries over to later races.
				// Random.Range with ints excludes the upper bound.
				if(cars[i]==escolhido)
				{
					
					cars[i]=carsReserva[Random.Range(0,carsReserva.Length)];
					
				}
				
				// Each category array must have at least numOpponents entries, up to 11.
				loadedSettings.carsDrivers[i].car=cars[i];
				
				loadedSettings.carsDrivers[i].driverName=driverList[i];
				
			}
		
		}
		
		else if(catToRace=="Nascar")
		{
			for(int i=0;i<numOpponents;i++)
			{
				if(cars_A[i]==escolhido)
				{
					
					cars_A[i]=carsReserva_A[Random.Range(0,carsReserva_A.Length)];
					
				}
				
				
				loadedSettings.carsDrivers[i].car=cars_A[i];
				
				loadedSettings.carsDrivers[i].driverName=driverList[i];
				
			}
		
		}
		else if(catToRace=="LeMans")
		{
			for(int i=0;i<numOpponents;i++)
			{
				if(cars_B[i]==escolhido)
				{
					
					cars_B[i]=carsReserva_B[Random.Range(0,carsReserva_B.Length)];
					
				}
				
				
				loadedSettings.carsDrivers[i].car=cars_B[i];
				
				loadedSettings.carsDrivers[i].driverName=driverList[i];
				
			}
		
		}
		
		else if(catToRace=="Super")
		{
			
			
			for(int i=0;i<numOpponents;i++)
			{
				if(cars_C[i]==escolhido)
				{
					
					cars_C[i]=carsReserva_C[Random.Range(0,carsReserva_C.Length)];
					
				}
				
				
				loadedSettings.carsDrivers[i].car=cars_C[i];
				
				loadedSettings.carsDrivers[i].driverName=driverList[i];
				
			}
		
		}
		else if(catToRace=="Muscle")
		{
			for(int i=0;i<numOpponents;i++)
			{
				if(cars_D[i]==escolhido)
				{
					
					cars_D[i]=carsReserva_D[Random.Range(0,carsReserva_D.Length)];
					
				}
				
				
				loadedSettings.carsDrivers[i].car=cars_D[i];
				
				loadedSettings.carsDrivers[i].driverName=driverList[i];
				
			}
		
		}
		else if(catToRace=="Truck")
		{
			
			for(int i=0;i<numOpponents;i++)
			{
				if(cars_E[i]==escolhido)
				{
					
					cars_E[i]=carsReserva_E[Random.Range(0,carsReserva_E.Length)];
					
				}
				
				
				loadedSettings.carsDrivers[i].car=cars_E[i];
				
				loadedSettings.carsDrivers[i].driverName=driverList[i];
				
			}
		
		}
				else if(catToRace=="Todos")
		{
			
			
			for(int i=0;i<numOpponents;i++)
			{
				if(cars_F[i]==escolhido)
				{
					
					cars_F[i]=carsReserva_F[Random.Range(0,carsReserva_F.Length)];
					
				}
				
				
				loadedSettings.carsDrivers[i].car=cars_F[i];
				
				loadedSettings.carsDrivers[i].driverName=driverList[i];
				
			}
		
		}
	
	}
	
	void Mostra_Tabela(int windowID)
	{
		GUILayout.BeginVertical();
			GUILayout.Space(10);
			// currentTrack counts races already run, shown against the trackMax+1 total.
			GUILayout.Label("Races:   "+currentTrack+" / "+(trackMax+1));
			GUILayout.Space(10);
			GUILayout.BeginHorizontal();
				GUILayout.Label("Pos");
				GUILayout.Label("Driver");
				GUILayout.Label("Points");
			GUILayout.EndHorizontal();
			for(int i=0;i<numOpponents+1;i++)
			{
				GUILayout.BeginHorizontal();
					GUILayout.Label(""+(i+1));
					GUILayout.Label(""+pilotosCamp[i].Nome);
					GUILayout.Label(""+(pilotosCamp[i].Pontos*(-1)));
				GUILayout.EndHorizontal();
			}
		
		GUILayout.EndVertical();
	
	}
	
	/// <summary>
	/// Takes the first numOpponents+1 driver totals and sorts them ascending, so the largest number
	/// of points earned comes first; Array.Sort is not stable, so tied drivers may swap places.
	/// </summary>
	void Gera_Tabela_Pontuacao()
	{
				pilotosCamp=new ListaPilotos[numOpponents+1];
													
				for(int i=0;i<numOpponents+1;i++)
				{
					pilotosCamp[i]=new ListaPilotos(driverList[i],pontuacaoPilotos[i]);
				}
				System.Array.Sort(pilotosCamp,
					(user1,user2) => user1.Pontos.CompareTo(user2.Pontos));
	}
	/// <summary>
	/// Serializable pair of a driver name and a stored total, which stays negative in the same way
	/// as pontuacaoPilotos.
	/// </summary>
	[System.Serializable]
	public class ListaPilotos
	{
		
		public string Nome;
		public int Pontos;
		
		public ListaPilotos(string nameP,int pointsP)
		{
			Nome=nameP;
			Pontos=pointsP;
		}
	}	
	
	
	
	/// <summary>
	/// Same ascending order by stored total as the lambda in Gera_Tabela_Pontuacao.
	/// </summary>
	static System.Comparison<ListaPilotos> comparaPontos=
		delegate (ListaPilotos c1, ListaPilotos c2)
		{
			
			return c1.Pontos.CompareTo(c2.Pontos);
		};
	
	/// <summary>
	/// Plain ascending integer comparison.
	/// </summary>
	int Compara(int valor1,int valor2)
	{
		return valor1.CompareTo(valor2);
	}
	
	/// <summary>
	/// Sets the car name that PlayOrWatch stores and that Gera_Veiculos keeps out of the AI lists.
	/// </summary>
	void Set_Veiculo(string nVeiculo)
	{
		veiculo=nVeiculo;
	}
	
	void PlaySound()
	{
		// PlayOneShot on this object's AudioSource plays the click without stopping a sound that
		// is already playing.
		audio.PlayOneShot(menuSound);
	}

}
