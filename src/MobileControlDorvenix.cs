using UnityEngine;

/// <summary>
/// Turns touch, accelerometer or on-screen pedal input into the CarController inputs. controleAtual
/// 0 uses tilt steering with automatic throttle and tap-to-brake, 1 uses the virtual wheel with GUI
/// pedals, and 2 uses tilt with GUI pedals and a manual gearbox.
/// </summary>
public class MobileControlDorvenix : CarController
{
	[System.Serializable]
	public class TouchButton
	{
		public GUITexture texture;
		public float alphaButtonDown = 0.2f;
		public float alphaButtonReleased = 0.3f;
	}
	
	//controle particular de cada botao
	public TouchButton throttleButton;
	public TouchButton brakeButton;
	public TouchButton handbrakeButton;
	
	public TouchButton gearUpButton;
	public TouchButton gearDownButton;
	
	//parte do c-bass
	private IRDSCarControllerAI carInputs;
	/// <summary>
	/// 0 = not yet checked, 1 = player car, 9 = AI car. The lookup below runs only on the first
	/// call.
	/// </summary>
	private int ePlayer = 0;
	
	//momentum bar
	public GameObject 					acel;
	public GameObject 					freio;
	
	//as duas partes que recebem, do script do accel no touch
	public float			meuSteer;
	
	//parte do drivetrain ede carregar trecho de grafico
	public UIBarScript		barra;
	public Drivetrain 		mDrivetrain;
	
	//carregar trecho da corrida
	public GameObject		paraAtalho;
	
	//carregar efeito de chuva
	public GameObject		chuva;
	
	//qual controle de DNF
	public bool				dnf;
	
	//seletor de controle mobile
	public int				controleAtual;
	
	//script que atualiza o volante virtual
	public SteeringWheelMob		volanteVirtual;
	
	//novo gui pra trocar tudo de uma vez
	public NovaGuiControles			guiControles;
	
	//atual gear
	public int 				atualGear;
	//se estiver trocando marcha, desativado a aceleracao
	public bool				statusTrocaMarcha;
	
	//se ganhou corrida
	public bool				raceWinner;
	
	//sensibilidade
	public float sensit = .65f;
	
	//sensivilidade do aceler
	public float deadzoneAcelerometer = 0.05f;
	public bool normalizeAcelerometer = true;
	
	//percentagem de acel no gear 1
	public float		maxAcelOnFirst = 0.6f;
	
	//intervalo taxa marcha para o hack
	public float		intervaloTrocaMarcha = 0.5f;

	protected override void GetInput
		(out float throttleInput, 
		 out float brakeInput, 
		 out float steerInput, 
		 out float handbrakeInput, 
		 out float clutchInput, 
		 out bool startEngineInput, 
		 out int targetGear)
	{
		
		//o rect q ativa a pausa
		Rect touchRect = new Rect(0, Screen.height/2f, Screen.width, Screen.height/2f);

		//achando sem c-bass
		if(ePlayer == 0)
		{
			//back
			carInputs = GetComponent<IRDSCarControllerAI>();
			//ve se eh player ou nao
			if(!carInputs.IsPlayer)
			{
				ePlayer = 9;
			}
			else
			{
				ePlayer = 1;

				//carrega meu controle atual
				controleAtual = PlayerPrefs.GetInt("RSE_CA");

				// Only mode 2 uses a manual gearbox.
				if(controleAtual == 2)
					drivetrain.automatic = false;
				else
					drivetrain.automatic = true;

				// FuncoesGUI and an Arcader component must exist for the player car, or these
				// lines throw. The other lookups may come back null and are checked before use.
				barra =	FindObjectOfType(typeof(UIBarScript)) as UIBarScript;
				mDrivetrain	=	GetComponent<Drivetrain>();

				//descobrir qual carro eh o player, e colocar no script abaixo, pra chuva e N2O
				FuncoesGUI myPlayer = FindObjectOfType(typeof(FuncoesGUI)) as FuncoesGUI;

				//seta no script FuncoesGUI o gameobject do player
				myPlayer.carroPlayer = this.gameObject;

				//atribui ciclo
				myPlayer.drivetrain = this.gameObject.GetComponent<Drivetrain>();
				
				//acha o volante virtual
				volanteVirtual = FindObjectOfType(typeof(SteeringWheelMob)) as SteeringWheelMob;
				
				guiControles = FindObjectOfType(typeof(NovaGuiControles)) as NovaGuiControles;

				//controles mobile nao suportam suavizacao dos inputs, eh tudo eletronico
				smoothInput = false;
				steerAssistance = false;

				//se n for pra habilitar arcader, desativa ela
				if(PlayerPrefs.GetInt("isArcade") == 0)
				{
					GetComponent<Arcader>().enabled = false;
				}
				else
				{
					GetComponent<Arcader>().enabled = true;
				}

				//pega qual a sensibilidade de turn input escolhida
				sensit = PlayerPrefs.GetFloat("stSensit");


				//pega o carro que vai ser carregado na troca de camera, caso tenha algum salvo
				paraAtalho = GameObject.Find("CarroAtalho");

				//coloca como filho e na sua posicao de player
				if(paraAtalho)
				{
					paraAtalho.transform.position = transform.position;
					paraAtalho.transform.rotation = transform.rotation;
					// The car's pose is copied first so the object stays aligned once parented.
					paraAtalho.transform.parent = transform;
				}


				//pega chuva, e atribui ao carro player, se tiver
				chuva = GameObject.Find("Rain Storm Parent Mobile");

				if(chuva)
				{
					chuva.transform.parent = transform;
					// Centres the rain on the car after parenting.
					chuva.transform.localPosition = new Vector3(0, 0, 0);
				}

			}//fim else ve se eh player
		}//fim de ePlayer
		
	

		clutchInput = 0;
		startEngineInput = false;
		
		
		//faz a apresentacao da barra
		if(barra)
		{
			// Bar fill is the rpm fraction from 0 to 1. The 3.6 factor treats velo as m/s and
			// shows km/h, e.g. 25 gives 90.
			barra.NewValue = mDrivetrain.rpm/mDrivetrain.maxRPM;
			barra.mVeloc = (int)(mDrivetrain.velo * 3.6f);
			barra.mGear = mDrivetrain.gear;
		}
		
		

		//steering
		steerInput = 0f;

		//verificando qual dos controles esta setado
		if(controleAtual == 0 || controleAtual == 2)
		{
			float acc = Mathf.Abs(Input.acceleration.x);
        
        	if ( acc < deadzoneAcelerometer )
        	    steerInput = 0f;
        	else if ( normalizeAcelerometer == true )
        	{
        		float p = Input.acceleration.x;
        	    // Rescales past the deadzone so output starts at 0 instead of jumping. With
        	    // deadzone 0.05 and x = 0.525, (0.525-0.05)/0.95 = 0.5, times sensit 0.65 gives
        	    // 0.325.
        	    p =  Mathf.Sign( p ) * (acc - deadzoneAcelerometer) / ( 1f - deadzoneAcelerometer );
        	    steerInput = p * sensit;
        	}
			
			SetSteerDorvenix(steerInput);
		}
		else if(controleAtual == 1)
		{
			if(volanteVirtual)
			{
				//atribui o novo valor do steering no gui virtual
				steerInput = volanteVirtual.GetInput();	
			}
			
			SetSteerDorvenix(steerInput);
		}



		/**************************************************************************************/
		/**								Calculo do Brake + Throttle																		  */
		/**************************************************************************************/

		//handbrake. inicializa desativado pra n bugar
		handbrakeInput = 0.0f;
		
		
		//por padrao nenhum toque
		bool	handbrake = false;

		if(controleAtual == 0)
		{
			//os toques do jogo
			foreach (Touch t in Input.touches) 
			{
				//posiciona o toque
				Vector2 position = t.position;
				// Touch y grows upward while Rect y grows downward, so the flip makes touchRect
				// the lower half of the screen.
				position.y = Screen.height - position.y;
				
				if(touchRect.Contains(position))
				{
					handbrake = true;
				}
				
			}//fim foreach
		}//fim touchs

		//inicializando valores de brake e throttle
		throttleInput = 0f;
		brakeInput = 0f;
		
		//um hack se necessario, pra resetar o booleano: qdo a físca n o reseta sozinha
		if(Time.time > intervaloTrocaMarcha)
		{
			// Ends the throttle cut once the time set by a gear change has passed. With the
			// starting value of 0.5 the first clear happens after half a second.
			statusTrocaMarcha = false;
		}
		
		/**************************  CONTROLES PRO GUI MOBILE  ********************************/
		
			if(controleAtual == 0)
			{
				//se n for dnf
				if(!dnf)
				{
					//nao ta trocando de marcha, entao acelera normalmente
						//se for a primeira marcha
						if(drivetrain.gear == drivetrain.first)
						{
							//se n ganhar corrida, entao mantem a aceleraco na primeira 0.6
							if(!raceWinner)
								throttleInput = maxAcelOnFirst;
							else
								throttleInput = 1f;
						}
						else if(drivetrain.gear == drivetrain.neutral)
						{
							// Neutral gets a small fixed throttle of 0.075; the pedal modes below
							// use 0.05 of the pedal.
							throttleInput = 1f * 0.075f;
						}
						else if(!statusTrocaMarcha)
						{
							throttleInput = 1f;
						}
						else
						{
							throttleInput = 0f;
						}
				}
		
		
				/**************************************************************************************/
				/**								Calculo do Brake 												  */
				if (handbrake)
				{
					// In DNF the throttle is left as it is, but the brake still applies.
					if(!dnf)
						throttleInput = 0f;
					
					brakeInput = 1f;
				}
				else
				{
					//se n for dnf
					if(!dnf)
					{
						//nao ta trocando de marcha, entao acelera normalmente
							//se for a primeira marcha
							if(drivetrain.gear == drivetrain.first)
							{
								//se n ganhar corrida, entao mantem a aceleraco na primeira 0.6
								if(!raceWinner)
									throttleInput = maxAcelOnFirst;
								else
									throttleInput = 1f;
							}
							else if(drivetrain.gear == drivetrain.neutral)
							{
									throttleInput = 1f * 0.075f;
							}
							else if(!statusTrocaMarcha)
							{
								throttleInput = 1f;
							}
							else
							{
								throttleInput = 0f;
							}
					}
					
					brakeInput = 0f;
				}
			}
			else if(controleAtual == 1 || controleAtual == 2)
			{
				//se n for dnf
				if(!dnf)
				{
					//esquimavo
					throttleInput = guiControles.acel;
						
						//se for a primeira marcha
						if(drivetrain.gear == drivetrain.first)
						{
							//se n ganhar corrida, entao mantem a aceleraco na primeira 0.6
							if(!raceWinner)
								throttleInput = guiControles.acel * maxAcelOnFirst;
							else
								throttleInput = guiControles.acel * 1f;
						}
						else if(drivetrain.gear == drivetrain.neutral)
						{
							throttleInput = guiControles.acel * 0.05f;
						}
						else if(!statusTrocaMarcha)
						{
							throttleInput = guiControles.acel;
						}
						else
						{
							throttleInput = 0f;
						}

				}
				//fim verifica se eh dnf
				
				//normal
				brakeInput = guiControles.brake;
			}

			

		//fim throttle	
		
		targetGear = drivetrain.gear;
	}//fim getinputs
	
	
	/**************************************************************************************/
	/**				Trocar as marchas com o novo sound script							  */
	/**************************************************************************************/
	public void SobeMarchaGui()
	{
		
		// Gear indexes gearRatios, so it stays between 0 and Length-1.
		if (drivetrain.gear < drivetrain.gearRatios.Length - 1)
		{
			drivetrain.gear ++;
			
			//desativa a aceleracao por 0.75 segundos, mimetizando a troca física de marchas
			//as chave abaixo sao, pra ambos os controles usados no Mobile:
			//ctrl accel e ctrl arrow
			statusTrocaMarcha = true;
			//intervalo de troca de marcha pra eliminar o bug
			intervaloTrocaMarcha = Time.time + .75f;
		}
	}
	
	public void DesceMarchaGui()
	{
		
		if (drivetrain.gear > 0)
		{
			drivetrain.gear --;
			
			//desativa a aceleracao por 0.75 segundos, mimetizando a troca física de marchas
			//as chave abaixo sao, pra ambos os controles usados no Mobile:
			//ctrl accel e ctrl arrow
			statusTrocaMarcha = true;
			//intervalo de troca de marcha pra eliminar o bug
			intervaloTrocaMarcha = Time.time + .75f;
		}
	}
	
	/**************************************************************************************/
	/**				Steer Solutions														  */
	/**************************************************************************************/
	//set steering
	private void SetSteerDorvenix(float getMeuSteer)
	{
		meuSteer = getMeuSteer;
	}

	//inclusao para final de corrida, desativando o autodrive
	private void SetFinalRace()
	{
		//desativa arcader
		GetComponent<Arcader>().enabled = false;
		
		//desativando esp e tcs
		TCS = false;
		// Switches to mode 0 with raceWinner set, so the car drives itself at full throttle,
		// including first gear.
		ESP = false;
		
		//mudando o controle pra pad esquerdo
		controleAtual = 0;
		raceWinner = true;
	}//fim final de corrida
	
	//sinaliza no DNF pra acabar corrida
	private void SetDNF()
	{
		dnf = true;
	}
	//fim de dnf
	
}//fim da classe touch control
