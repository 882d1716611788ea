/*
 * Runs a touch-and-IMGUI main menu for a racing game. Start loads saved settings from PlayerPrefs
 * and sizes everything relative to the screen. OnGUI draws the screen selected by menuAtual, and
 * Update hit-tests touches against the button rectangles that OnGUI last stored. The options,
 * quick race and championship windows write the player's choices back to PlayerPrefs, and the
 * launch methods store a category and target scene before loading a shared loading scene. The
 * iDome flag, set in Start from whether a named object exists, decides whether races launch
 * directly or a demo notice window appears instead, while timestamps in the tempo fields debounce
 * touches.
 */
using UnityEngine;

/// <summary>
/// Plays clicks through the AudioSource on its own GameObject (see PlaySound) and fades music
/// through the separate musica source, so both must be present for Start and the sound toggle to
/// work.
/// </summary>
public class Menu_Novo_DORVENIX : MonoBehaviour
{

    /// <summary>
    /// gSkin is used for the main screen, options and rate windows, gSkinCreditos for credits,
    /// quick race, championship and the name warning, and gSkinAviso for the three demo notices.
    /// </summary>
    public GUISkin gSkin, gSkinCreditos, gSkinAviso;
    public AudioClip menuSound;
    Rect rMainMenu;
    int tamTelaX, tamTelaY;
    public GUITexture logoDynamic, logoJogo;
    /// <summary>
    /// When sound is on, tSomOff is drawn, and the reverse when it is off, so the icon shows what a
    /// tap will switch to.
    /// </summary>
    public Texture2D tQuickRace, tChampionship, tChallenge, tOptions, tCredits, tExit, tMoreGames, tRate, tSomOn, tSomOff;
    /// <summary>
    /// Although public, both are overwritten in Start from the screen width, so inspector values
    /// never survive; using width for both makes the buttons square, e.g. 1280 wide gives
    /// (int)179.2 = 179 px each way.
    /// </summary>
    public int rButtonSizeX, rButtonSizeY;
    /// <summary>
    /// Debounce timestamps: a touch on a button only acts once Time.time has passed its value,
    /// after which it is pushed one second ahead (two for more games) so a held finger does not
    /// fire every frame.
    /// </summary>
    float tempoOptions, tempoCredits, tempoMoreGames, tempoQuickRace, tempoChampionship, tempoChallenge, tempoRate, tempoSom;
    /// <summary>
    /// Written by OnGUI in layout mode 2 every GUI call and read by Update, all in GUI coordinates
    /// with y growing downward; rChallenge is only assigned while naoTemChallenge is false and
    /// otherwise keeps its default value.
    /// </summary>
    Rect rQuickRace, rChampionship, rOptions, rChallenge, rCredits, rQuit, rMoreGames, rRate, rSom;
    public AudioSource musica;
    /// <summary>
    /// catToRace is stored under "cf" and one of the sceneToLoad strings under "sctl" by the launch
    /// methods just before the loading scene is opened.
    /// </summary>
    public string catToRace = "0_Class_B", sceneToLoadQuick = string.Empty, sceneToLoadChamp = string.Empty, sceneToLoadChall = string.Empty;

    public int meuQualJogo = 7;

    /// <summary>
    /// Mirrors the "somOn" preference, where 1 means on, 2 means off and 0 means the key was never
    /// written.
    /// </summary>
    bool somOn = true;
    // String que define qual Gui inicial o Menu vai usar
    // 0 - Gui Puro
    // 1 - Gui original com perda na resolução
    // 2 - Com imagens
    public int testGui = 2;

    //Parte do Wide (Faixas no topo e fim)
    public Texture2D wideImageTop, wideImageDown;
    /// <summary>
    /// The banners stop once atualWidePos reaches this share of the height, e.g. 0.15 of 720 px is
    /// 108 px.
    /// </summary>
    float wideMaxPorc = 0.15f;                                      // % maxima do tamanho da tela que o Wide vai ocupar.
    /// <summary>
    /// Minimum seconds between 2-pixel banner steps; because Time.time does not change within a
    /// frame, a value this small allows at most one step per frame, so a 108 px slide takes 54
    /// frames.
    /// </summary>
    public float wideSpeed = 0.0001f;
    /// <summary>
    /// Banner state machine: 0 sets up the rectangle, 1 draws both banners just off-screen, 2
    /// slides them in, 3 holds them at their final place.
    /// </summary>
    int wideState;
    Rect rectWide;
    float atualWidePos = 0;
    float currentTempoAtualWide = 0;

    //Itens Options Menu
    public bool controleTracao;
    /// <summary>
    /// One image button is drawn per entry and its index becomes the control type, so descControles
    /// needs an entry for every index used here.
    /// </summary>
    public Texture2D[] controles;
    public bool[] togControl;
    public int qualidade;
    /// <summary>
    /// Loaded from "tCtrl" and used to index descControles; the value 1 relabels the sensitivity
    /// slider as button sensitivity.
    /// </summary>
    int atualControle;
    public string[] descControles;
    /// <summary>
    /// Fraction of screen width used for fixed button sizes, e.g. 0.1 at 1280 px gives 128 px wide
    /// buttons, 128 high in options and 64 high in the rate window and on Done.
    /// </summary>
    public float porcButtonControl = 0.1f;
    /// <summary>
    /// Two radio toggles indexed by contQuali; the current one is forced back on every GUI pass.
    /// </summary>
    public bool[] qualiTog;
    public string playerName;
    /// <summary>
    /// Slider value in the range 0.1 to 1.2, saved to both "sensi" and "stSensit" when options
    /// close; a fresh save starts at 0.85.
    /// </summary>
    public float sensi = 1;
    Rect rMenuCredito, rPleaseRate;
    /// <summary>
    /// Quality level index, 0 for Medium and 1 for High, passed straight to QualitySettings.
    /// </summary>
    int contQuali = 1;
    /// <summary>
    /// Opponent choice index, where 0, 1 and 2 stand for 5, 7 and 11 opponents; also persisted as
    /// "cOp".
    /// </summary>
    int contOp;
    public bool[] opTog;
    /// <summary>
    /// Race length index 0 to 2, saved as "atSize" and used in Start to index sizeTog, so a stored
    /// value must stay within that array.
    /// </summary>
    int atualSize;
    public bool[] sizeTog;
    /// <summary>
    /// Difficulty index 0 to 2, saved as "cDif" and used in Start to index difTog.
    /// </summary>
    int contDiff;
    public bool[] difTog;
    /// <summary>
    /// Text shown by the Aviso window; cleared when the player presses OK.
    /// </summary>
    string msgAviso = string.Empty;

    /// <summary>
    /// Screen selector: 0 main, 6 options, 7 credits, 19 rate prompt, 20 quick race, 21
    /// championship, 29 to 31 demo notices, 99 warning; any other value draws only the banners.
    /// </summary>
    public int menuAtual;
    /// <summary>
    /// Screen that the Aviso window returns to when OK is pressed.
    /// </summary>
    int previousMenu;

    /// <summary>
    /// Pilot name, limited to 14 characters by the text fields; an empty name blocks every launch
    /// with a warning.
    /// </summary>
    string nomePiloto = string.Empty;
    /// <summary>
    /// Loaded from "voltcar" in Start, so on a fresh save it reads 0 until an opponent toggle sets
    /// 5, 7 or 11.
    /// </summary>
    int numOpponents = 5;
    /// <summary>
    /// linkDynamic opens from the more games button, linkJogo from the rate buttons and
    /// linkJogoFull from the buy button; an empty or null linkJogoFull loads a purchase scene
    /// instead.
    /// </summary>
    public string linkDynamic, linkJogo, linkJogoFull;
    /// <summary>
    /// Copied to the "sfp" preference in Start.
    /// </summary>
    public int showFPS;
    /// <summary>
    /// Speed unit preference, 0 for KPH and 1 for MPH.
    /// </summary>
    public int isMph;
    public bool[] veloTog;
    int contVelo;
    /// <summary>
    /// 1 when the object looked up in Start exists, enabling the demo notices and the buy button; 0
    /// lets races launch directly.
    /// </summary>
    int iDome = 1;
    /// <summary>
    /// When true, the challenge button is neither drawn nor given a hit rectangle.
    /// </summary>
    public bool naoTemChallenge;

    string textDemo = string.Empty;
    /// <summary>
    /// Only its presence matters: Start sets iDome from whether the lookup found it.
    /// </summary>
    GameObject preSkfdstras;

    /// <summary>
    /// Championship page: 0 is the new-or-continue choice, any other value is the setup form; it
    /// also picks the window size.
    /// </summary>
    int menuChampionship;

    /// <summary>
    /// Set by the notice screens: 0 makes AvisoDemo show a button that starts the race, 1 and 2
    /// show an OK button that returns to the main screen.
    /// </summary>
    int qualMsgMostrar;


    void Start()
    {
        // The result of looking up this fixed object name is the only input that decides iDome.
        preSkfdstras = GameObject.Find("kasjdhfuiKhdfaiUGIsdafa");
        if (preSkfdstras)
        {
            iDome = 1;
        }
        else
        {
            iDome = 0;
            Debug.Log("Parece que comprou");
        }
        // GetInt returns 0 for a missing key, so a fresh save shows KPH.
        isMph = PlayerPrefs.GetInt("isMph");
        contVelo = isMph;
        /* Seta se vai ou não mostrar o Frames Por Segundo */
        PlayerPrefs.SetInt("sfp", showFPS);
        // Pega o Pilot Name salvo
        nomePiloto = PlayerPrefs.GetString("pilotName");

        /*Cria a Qualidade Default caso ainda não exista, caso ja exista nao faz nada*/
        if (PlayerPrefs.GetInt("jatemQuali") == 0)
        {
            // A quality of 0 is a valid saved choice (Medium), so a separate "jatemQuali" flag
            // tells a fresh save apart from a stored 0; the first run defaults to High.
            PlayerPrefs.SetInt("quality", 1);
            PlayerPrefs.SetInt("jatemQuali", 1);
        }
        contQuali = PlayerPrefs.GetInt("quality");
        // The saved level is only applied when it differs from the current one.
        if (QualitySettings.GetQualityLevel() != contQuali)
        {
            QualitySettings.SetQualityLevel(contQuali);
        }


        /*Verifica se ja existe a variavel de som e seta ela caso nao exista ainda (som igual a 1 = ligado, 2 = desligado)*/
        int b = PlayerPrefs.GetInt("somOn");
        // Zero means the key was never written, so the first run defaults to sound on and stores
        // 1.
        if (b == 0)
        {
            PlayerPrefs.SetInt("somOn", 1);
            b = 1;
        }
        if (b == 1)
        {
            somOn = true;
            // musica must be assigned, since both branches set its volume directly.
            musica.volume = 1;
        }
        else
        {
            somOn = false;
            musica.volume = 0;
        }

        /*Cria a variavel de Tipo de Controle default caso ainda não exista, caso ja exista nao faz nada*/
        if (PlayerPrefs.GetInt("jatemCont") == 0)
        {
            // The same flag pattern as quality: control type 0 is valid, so "jatemCont" marks that
            // the defaults were written.
            PlayerPrefs.SetInt("jatemCont", 1);
            PlayerPrefs.SetInt("tCtrl", 0);
            PlayerPrefs.SetInt("RSE_CA", 0);
        }
        
        atualControle = PlayerPrefs.GetInt("tCtrl");

        // Pega o tamanho da tela para por os Gui em posicoes relativas ao tamnho da tela, assim isso vai ser melhor adaptavel.
        tamTelaX = Screen.width;
        tamTelaY = Screen.height;
        // Only used by layout mode 0 as the starting window rectangle.
        rMainMenu = new Rect(tamTelaX * 0.1f, tamTelaY * 0.1f, tamTelaX * 0.3f, tamTelaY * 0.6f);
        rButtonSizeX = (int)(tamTelaX * 0.14f);
        rButtonSizeY = (int)(tamTelaX * 0.14f);
        // The logo is 13% of the screen width square and is shifted left by half its width so it
        // centres on its transform, e.g. at 1280 px it is 166.4 px wide with an x offset of -83.2.
        logoDynamic.pixelInset = new Rect(-((tamTelaX * 0.13f)/2), -(tamTelaY * 0.75f), tamTelaX * 0.13f, tamTelaX * 0.13f);
        logoJogo.pixelInset = new Rect(tamTelaX * 0.67f, -(tamTelaY * 0.1f), tamTelaX * 0.19f, tamTelaX * 0.12f);

        // Variavel Que gurda o Dificuldade a cada cena, ela é = 0, 1, 2 na IA, logo seto toggle que representa o valor que o jogador salvou pra true
        contDiff = PlayerPrefs.GetInt("cDif");
        // The saved index is used directly, so the stored value must be within the toggle array;
        // the radio buttons only ever save 0 to 2.
        difTog[contDiff] = true;
        // Mesma coisa do atSize
        atualSize = PlayerPrefs.GetInt("atSize");
        sizeTog[atualSize] = true;
        // Verifica a Opção de Players selecionada e seta o toggle pertinente
        contOp = PlayerPrefs.GetInt("cOp");
        // Any out-of-range opponent index is reset to 0 both in memory and in the saved
        // preference.
        if (contOp < 0 || contOp > 2)
        {
            contOp = 0;
            PlayerPrefs.SetInt("cOp", 0);
        }
        numOpponents = PlayerPrefs.GetInt("voltcar");

        // The debounce and banner timing both depend on Time.time advancing, and the time scale
        // persists across scene loads, so any pause left by an earlier scene is undone here.
        Time.timeScale = 1;
        // Verifica se ja existe a variavel de sensibilidade de controle, se nao cria uma com a sensibilidade a = 0.85
        if (PlayerPrefs.GetFloat("sensi") < 0.1f)
        {
            PlayerPrefs.SetFloat("sensi", 0.85f);
            PlayerPrefs.SetFloat("stSensit", 0.85f);
            sensi = 0.85f;
        }
        else
        {
            sensi = PlayerPrefs.GetFloat("sensi");
        }

        //Variaveis de Numero dos Carros, primeiro verifica se eles ja foram setados uma vez, joga o primeiro pra 1, 
        //depois, caso as variaveis dos carros sejam igual a zero, o que só acontece no primeiro executavel, quando o save é novo.
        if (PlayerPrefs.GetInt("carNumbersAnT") == 0)
        {
        // The flag marks that the car number default has been written once.
        PlayerPrefs.SetInt("carNumbersAnT", 1);
        PlayerPrefs.SetInt("carNumbers", 1000);
        }
        // Also restores 1000 whenever "carNumbers" reads 0, even after the flag has been set.
        if (PlayerPrefs.GetInt("carNumbers") == 0)
        {
            PlayerPrefs.SetInt("carNumbers", 1000);
        }
    }

    void Update()
    {
        // Touches are hit-tested only on the main screen; the other screens rely on IMGUI buttons
        // inside their windows.
        if (menuAtual == 0)
        {
            foreach (Touch yourtouch in Input.touches)
            {
                Vector2 oPonteiro = yourtouch.position;
                // Touch positions count y from the bottom and GUI rectangles from the top, so y is
                // flipped, e.g. a touch at y 700 on a 720 px screen becomes 20, the top button
                // row.
                oPonteiro.y = Screen.height - oPonteiro.y;
                if (rQuickRace.Contains(oPonteiro) && tempoQuickRace < Time.time)
                {
                    tempoQuickRace = Time.time + 1;
                    // Quick race always opens its setup window, whatever the value of iDome.
                    menuAtual = 20;
                }
                if (rChampionship.Contains(oPonteiro) && tempoChampionship < Time.time)
                {
                    tempoChampionship = Time.time + 1;
                    // With iDome 0 the championship launches at once through VaiCampeonato; with 1
                    // it opens demo notice 30.
                    if (iDome == 0)
                        VaiCampeonato();
                    else
                        menuAtual = 30;
                }
                if (rChallenge.Contains(oPonteiro) && tempoChallenge < Time.time)
                {
                    tempoChallenge = Time.time + 1;
                    // The same split as championship, with demo notice 31 for the challenge.
                    if (iDome == 0)
                        VaiChallenge();
                    else
                        menuAtual = 31;
                }
                if (rOptions.Contains(oPonteiro) && tempoOptions < Time.time)
                {
                    tempoOptions = Time.time + 1;
                    menuAtual = 6;
                }
                if (rCredits.Contains(oPonteiro) && tempoCredits < Time.time)
                {
                    tempoCredits = Time.time + 1;
                    menuAtual = 7;
                }
                if (rQuit.Contains(oPonteiro))
                {
                    // Quit has neither a debounce nor a sound, because the application ends.
                    Application.Quit();
                }
                if (rMoreGames.Contains(oPonteiro) && tempoMoreGames < Time.time)
                {
                    Application.OpenURL(linkDynamic);
                    // The two-second lock is set after the link opens, so repeated touches while
                    // the browser takes focus do not open it again.
                    tempoMoreGames = Time.time + 2;
                }
                if (rRate.Contains(oPonteiro) && tempoRate < Time.time)
                {
                    tempoRate = Time.time + 1;
                    Application.OpenURL(linkJogo);
                }
                if (rSom.Contains(oPonteiro) && tempoSom < Time.time)
                {
                    tempoSom = Time.time + 1;
                    // Flips the music volume and stores 2 or 1, the same encoding that Start reads
                    // back.
                    if (somOn)
                    {
                        musica.volume = 0;
                        PlayerPrefs.SetInt("somOn", 2);
                        somOn = false;
                    }
                    else
                    {
                        musica.volume = 1;
                        PlayerPrefs.SetInt("somOn", 1);
                        somOn = true;
                    }
                }



            }

        }
    }
    void OnGUI()
    {
        // Os Menus Wides
        if (wideState == 0)
        {
            wideState = 1;
            rectWide = new Rect(0, 0, tamTelaX, tamTelaY * 0.2f);
        }
        else if (wideState == 1)
        {
            // The top banner is placed just above the screen (5 px plus 15% of the height) and the
            // bottom one starts at the screen's lower edge, both out of view.
            GUI.DrawTexture(new Rect(0, -5-(tamTelaY * wideMaxPorc), tamTelaX, tamTelaY * 0.15f), wideImageTop);
            GUI.DrawTexture(new Rect(0, tamTelaY, tamTelaX, tamTelaY * 0.16f), wideImageDown);
            wideState = 2;
        }
        else if (wideState == 2)
        {
            // Advances 2 px per step; e.g. at 720 px tall the target is 108 px, which is reached
            // after 54 steps.
            if (Time.time > currentTempoAtualWide)
            {
                currentTempoAtualWide = Time.time + wideSpeed;
                atualWidePos += 2;
            }
            if (atualWidePos < tamTelaY * wideMaxPorc)
            {
                GUI.DrawTexture(new Rect(0, (-5 - (tamTelaY * wideMaxPorc)) + atualWidePos, tamTelaX, tamTelaY * 0.15f), wideImageTop);
                GUI.DrawTexture(new Rect(0, tamTelaY - atualWidePos, tamTelaX, tamTelaY * 0.16f), wideImageDown);
            }
            else
            {
                // Switches to the hold state and still draws this pass at the reached position, so
                // the banners do not blink for a frame.
                wideState = 3;
                GUI.DrawTexture(new Rect(0, (-5 - (tamTelaY * wideMaxPorc)) + atualWidePos, tamTelaX, tamTelaY * 0.15f), wideImageTop);
                GUI.DrawTexture(new Rect(0, tamTelaY - atualWidePos, tamTelaX, tamTelaY * 0.16f), wideImageDown);
            }
        }
        else if (wideState == 3)
        {
            // The top offset is -7 here instead of -5, so at rest the top banner sits 2 px higher
            // than during the slide; e.g. at 720 px it rests at y = -7.
            GUI.DrawTexture(new Rect(0, (-7 - (tamTelaY * wideMaxPorc)) + atualWidePos, tamTelaX, tamTelaY * 0.15f), wideImageTop);
            GUI.DrawTexture(new Rect(0, tamTelaY - atualWidePos, tamTelaX, tamTelaY * 0.16f), wideImageDown);
        }
        // Menu Principal
        if (menuAtual == 0)
        {
            if (testGui == 0)
            {
                GUI.skin = gSkin;
                // Layout mode 0 shows a draggable layout window whose body is MainMenu.
                rMainMenu = GUILayout.Window(1, rMainMenu, MainMenu, "Main Menu", GUI.skin.GetStyle("window"));
            }
            else if (testGui == 1)
            {
                GUI.skin = gSkin;
                // Layout mode 1 stacks five image buttons, each 5 px further right and one more
                // pixel down than the one above; these buttons only play the click sound.
                if (GUI.Button(new Rect(10, tamTelaY * 0.3f + rButtonSizeY * 0 + 6, rButtonSizeX, rButtonSizeY), tQuickRace))
                {
                    PlaySound();
                }
                if (GUI.Button(new Rect(15, tamTelaY * 0.3f + rButtonSizeY * 1 + 7, rButtonSizeX, rButtonSizeY), tChampionship))
                {
                    PlaySound();
                }
                if (GUI.Button(new Rect(20, tamTelaY * 0.3f + rButtonSizeY * 2 + 8, rButtonSizeX, rButtonSizeY), tOptions))
                {
                    PlaySound();
                }
                if (GUI.Button(new Rect(25, tamTelaY * 0.3f + rButtonSizeY * 3 + 9, rButtonSizeX, rButtonSizeY), tCredits))
                {
                    PlaySound();
                }
                if (GUI.Button(new Rect(30, tamTelaY * 0.3f + rButtonSizeY * 4 + 10, rButtonSizeX, rButtonSizeY), tExit))
                {
                    PlaySound();
                }
            }
            else if (testGui == 2)
            {
                GUI.skin = gSkin;
                // Layout mode 2 rebuilds every rectangle on each GUI call so Update always tests
                // current positions; the big buttons form a bottom row starting at 21% of the
                // width, e.g. 1280x720 with 179 px buttons puts the row at y 531 and x 268.8,
                // 457.8, 646.8 and 835.8.
                rQuickRace = new Rect(tamTelaX * 0.21f, tamTelaY - (rButtonSizeY+10), rButtonSizeX, rButtonSizeY);
                GUI.DrawTexture(rQuickRace, tQuickRace);
                rChampionship = new Rect(tamTelaX * 0.21f + rButtonSizeX*1 + 10, tamTelaY - (rButtonSizeY + 10), rButtonSizeX, rButtonSizeY);
                GUI.DrawTexture(rChampionship, tChampionship);
                if (naoTemChallenge == false)
                {
                    // The challenge slot is only filled when the challenge exists; quit keeps the
                    // fourth slot either way, so a gap remains.
                    rChallenge = new Rect(tamTelaX * 0.21f + rButtonSizeX * 2 + 20, tamTelaY - (rButtonSizeY + 10), rButtonSizeX, rButtonSizeY);
                    GUI.DrawTexture(rChallenge, tChallenge);
                }
                rQuit = new Rect(tamTelaX * 0.21f + rButtonSizeX * 3 + 30, tamTelaY - (rButtonSizeY + 10), rButtonSizeX, rButtonSizeY);
                GUI.DrawTexture(rQuit, tExit);
                // The top row uses half-size buttons starting at 5% of the width, 8 px apart, e.g.
                // 89 px wide at 1280 px because of integer division.
                rOptions = new Rect(tamTelaX * 0.05f, 6, rButtonSizeX / 2, rButtonSizeY / 2);
                GUI.DrawTexture(rOptions, tOptions);
                rCredits = new Rect(tamTelaX * 0.05f + (rButtonSizeX / 2)*1 + 8, 6, rButtonSizeX / 2, rButtonSizeY / 2);
                GUI.DrawTexture(rCredits, tCredits);
                rMoreGames = new Rect(tamTelaX * 0.05f + (rButtonSizeX / 2) * 2 + 16, 6, rButtonSizeX / 2, rButtonSizeY / 2);
                GUI.DrawTexture(rMoreGames, tMoreGames);
                rRate = new Rect(tamTelaX * 0.05f + (rButtonSizeX / 2) * 3 + 24, 6, rButtonSizeX / 2, rButtonSizeY / 2);
                GUI.DrawTexture(rRate, tRate);
                // The sound icon is a quarter of the button width on both sides and sits with its
                // lower right corner at 95% of the screen width and height.
                rSom = new Rect((tamTelaX * 0.95f) - (rButtonSizeX / 4), (tamTelaY * 0.95f) - (rButtonSizeX / 4), rButtonSizeX / 4, rButtonSizeX / 4);
                if (somOn)
                    GUI.DrawTexture(rSom, tSomOff);
                else
                    GUI.DrawTexture(rSom, tSomOn);
            }
        }
        // Menu de Options
        else if (menuAtual == 6)
        {
            GUI.skin = gSkin;
            // Creating a new rectangle on every call before the window returns its result means a
            // dragged window snaps back on the next pass.
            rMainMenu = new Rect(Screen.width * 0.2f, Screen.height * 0.1f, Screen.width * 0.6f, Screen.height * 0.8f);
            rMainMenu = GUILayout.Window(6, rMainMenu, menuOptions, "- Options -", GUI.skin.GetStyle("window"));
        }
        // Menu Credits
        else if (menuAtual == 7)
        {
            GUI.skin = gSkinCreditos;
            rMenuCredito = new Rect(Screen.width * 0.2f, Screen.height * 0.2f, Screen.width * 0.6f, Screen.height * 0.6f);
            rMenuCredito = GUILayout.Window(7, rMenuCredito, MenuCredits, "- Credits -", GUI.skin.GetStyle("window"));
        }
        else if (menuAtual == 19)
        {
            GUI.skin = gSkin;
            rPleaseRate = new Rect(Screen.width * 0.3f, Screen.height * 0.3f, Screen.width * 0.4f, Screen.height * 0.4f);
            rPleaseRate = GUILayout.Window(19, rPleaseRate, MenuPleaseRate, "- Please Rate -", GUI.skin.GetStyle("window"));
        }
        // Novo Menu de Quick Race
        else if (menuAtual == 20)
        {
            GUI.skin = gSkinCreditos;
            rMenuCredito = new Rect(Screen.width * 0.25f, Screen.height * 0.12f, Screen.width * 0.5f, Screen.height * 0.55f);
            rMenuCredito = GUILayout.Window(20, rMenuCredito, Novo_QuickRace, "- Quick Race -", GUI.skin.GetStyle("window"));
        }
        // Novo Menu de Championship
        else if (menuAtual == 21)
        {
            GUI.skin = gSkinCreditos;
            // The choice page uses a narrower 30% by 40% window; the setup form gets 50% by 50%.
            if (menuChampionship == 0)
            {
                rMenuCredito = new Rect(Screen.width * 0.35f, Screen.height * 0.2f, Screen.width * 0.3f, Screen.height * 0.4f);
                }
            else
            {
                rMenuCredito = new Rect(Screen.width * 0.25f, Screen.height * 0.2f, Screen.width * 0.5f, Screen.height * 0.5f);
            }
            rMenuCredito = GUILayout.Window(21, rMenuCredito, Novo_Championship, "- Championship -", GUI.skin.GetStyle("window"));
        }
        else if (menuAtual == 29)
        {
            GUI.skin = gSkinAviso;
            rMenuCredito = new Rect(Screen.width * 0.15f, Screen.height * 0.25f, Screen.width * 0.7f, Screen.height * 0.5f);
            // All three notices and the warning use window id 99; only one is drawn per call
            // because of the else-if chain, and textDemo and qualMsgMostrar tell AvisoDemo what to
            // show.
            rMenuCredito = GUILayout.Window(99, rMenuCredito, AvisoDemo, "- Demo Version -", GUI.skin.GetStyle("window"));
            textDemo = "In this Demo version you can't select the vehicle and track, for another vehicles and tracks please Buy the Full Version";
            qualMsgMostrar = 0;
        }
        else if (menuAtual == 30)
        {
            GUI.skin = gSkinAviso;
            rMenuCredito = new Rect(Screen.width * 0.15f, Screen.height * 0.25f, Screen.width * 0.7f, Screen.height * 0.5f);
            rMenuCredito = GUILayout.Window(99, rMenuCredito, AvisoDemo, "- Demo Version -", GUI.skin.GetStyle("window"));
            textDemo = "In this Demo version you can't Race in the Championship, to Race in the Championship Mode please Buy the Full Version";
            qualMsgMostrar = 1;
        }
        else if (menuAtual == 31)
        {
            GUI.skin = gSkinAviso;
            rMenuCredito = new Rect(Screen.width * 0.15f, Screen.height * 0.25f, Screen.width * 0.7f, Screen.height * 0.5f);
            rMenuCredito = GUILayout.Window(99, rMenuCredito, AvisoDemo, "- Demo Version -", GUI.skin.GetStyle("window"));
            textDemo = "In this Demo version you can't Race in the Challenge Mode, to Race in the Challenge Mode please Buy the Full Version";
            qualMsgMostrar = 2;
        }
        
        else if (menuAtual == 99)
        {
            GUI.skin = gSkinCreditos;
            rMenuCredito = new Rect(Screen.width * 0.35f, Screen.height * 0.25f, Screen.width * 0.3f, Screen.height * 0.5f);
            rMenuCredito = GUILayout.Window(99, rMenuCredito, Aviso, "- Warning -", GUI.skin.GetStyle("window"));
        }
        
        // The buy button appears only on the main screen while iDome is 1; fixedWidth is reset
        // because other windows change it on the shared skin, and that change would otherwise
        // override the rectangle width.
        if (iDome == 1 && menuAtual == 0)
        {
            GUI.skin.button.fixedWidth = 0;
            if (GUI.Button(new Rect((tamTelaX * 0.05f), 6 + rButtonSizeY / 2 + 50, (tamTelaX * 0.3f), 100),"Buy Full Version"))
            {
                // An empty or null purchase link falls back to the in-game purchase scene.
                if (linkJogoFull == string.Empty || linkJogoFull == null)
                {
                    Application.LoadLevel("z_Purchase");
                }
                else
                {
                    Application.OpenURL(linkJogoFull);
                }
            }

        }
    }


    void MenuPleaseRate(int windowID)
    {
        // Button sizes are set on the skin itself, so they stay in force for later GUI calls until
        // something else changes them.
        GUI.skin.button.fixedWidth = Screen.width * porcButtonControl;
        GUI.skin.button.fixedHeight = Screen.width * (porcButtonControl / 2);

        GUILayout.BeginVertical();
        GUILayout.Space(30);
        GUILayout.BeginHorizontal();
        GUILayout.Space(20);
        GUILayout.Label("If you like the game, please rate!");
        GUILayout.EndHorizontal();
        GUILayout.BeginHorizontal();
        GUILayout.Space(20);
        // Rate opens linkJogo and leaves the window open; Back returns to the main screen.
        if (GUILayout.Button("Rate"))
        {
            PlaySound();
            Application.OpenURL(linkJogo);
        }
        GUILayout.Space(10);
        if (GUILayout.Button("Back"))
        {
            PlaySound();
            menuAtual = 0;
        }
        GUILayout.EndHorizontal();
        GUILayout.EndVertical();
    }


    /// <summary>
    /// Fixed credits text with Rate and Back buttons; Escape also returns to the main screen.
    /// </summary>
    void MenuCredits(int windowID)
    {
        GUILayout.BeginVertical();
        GUILayout.Space(20);
        GUILayout.Label("     Developed by: Northwind Studio");
        GUILayout.Label("     www.northwindstudio.example");
        GUILayout.Space(10);
        GUILayout.Label("     Programmer: Jordan Reyes");
        GUILayout.Label("     2D Artist : Casey Reyes");
        GUILayout.Label("     3D Artist : Morgan Lee");
        GUILayout.Space(10);
        GUILayout.BeginHorizontal();
        GUILayout.Space(20);
        if (GUILayout.Button("Rate"))
        {
            PlaySound();
            Application.OpenURL(linkJogo);
        }
        GUILayout.Space(20);
        if(GUILayout.Button("Back"))
        {
            PlaySound();
            menuAtual = 0;
        }
        GUILayout.Space(20);
        GUILayout.EndHorizontal();
        GUILayout.EndVertical();
        // GetKey stays true while the key is held, so the check also fires on every GUI pass
        // during a hold; on mobile platforms the back button reports as Escape.
        if (Input.GetKey(KeyCode.Escape))
        {
            menuAtual = 0;
        }

    }

    void menuOptions(int windowID)
    {
        // Square buttons here, sized for the control-type images below.
        GUI.skin.button.fixedWidth = Screen.width * porcButtonControl;
        GUI.skin.button.fixedHeight = Screen.width * porcButtonControl;
        GUILayout.BeginVertical();

        GUILayout.Space(25);

        GUILayout.BeginHorizontal();
        GUILayout.Space(15);
        GUILayout.Label("Texture Quality:  ");
        // The toggle's state is written back and tested; while it is on, the other choice is
        // cleared, and the sound and save happen only when the index actually changes, since this
        // runs on every GUI pass.
        if (qualiTog[0] = GUILayout.Toggle(qualiTog[0], "Medium"))
        {
            qualiTog[1] = false;
            if (contQuali != 0)
            {
                PlaySound();
                contQuali = 0;
                // Levels 0 and 1 refer to the first two entries of the project's quality settings
                // list.
                QualitySettings.SetQualityLevel(0);
                PlayerPrefs.SetInt("quality", contQuali);
            }
        }
        GUILayout.Space(70);
        if (qualiTog[1] = GUILayout.Toggle(qualiTog[1], "High"))
        {
            qualiTog[0] = false;
            if (contQuali != 1)
            {
                PlaySound();
                contQuali = 1;
                QualitySettings.SetQualityLevel(1);
                PlayerPrefs.SetInt("quality", contQuali);
            }
        }
        GUILayout.Space(70);
        // Forces the active choice back on, so clicking the selected toggle cannot leave none
        // selected, e.g. unticking High with contQuali 1 is undone within the same pass.
        qualiTog[contQuali] = true;
        GUILayout.EndHorizontal();
        GUILayout.Space(10);
        GUILayout.BeginHorizontal();
        GUILayout.Space(15);
        GUILayout.Label("Show speed as:  ");
        // Same radio pattern as quality; only the "isMph" preference and contVelo change, not the
        // isMph field.
        if (veloTog[0] = GUILayout.Toggle(veloTog[0], "KPH"))
        {
            veloTog[1] = false;
            if (contVelo != 0)
            {
                PlaySound();
                contVelo = 0;
                PlayerPrefs.SetInt("isMph", 0);
            }
        }
        GUILayout.Space(70);
        if (veloTog[1] = GUILayout.Toggle(veloTog[1], "MPH"))
        {
            veloTog[0] = false;
            if (contVelo != 1)
            {
                PlaySound();
                contVelo = 1;
                PlayerPrefs.SetInt("isMph", 1);
            }
        }
        GUILayout.Space(70);
        // Keeps the chosen unit ticked, exactly as qualiTog is kept for quality.
        veloTog[contVelo] = true;
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        GUILayout.Space(10);
        GUILayout.Label("Control Type:");
        GUILayout.EndHorizontal();
        GUILayout.BeginHorizontal();
        GUILayout.Space(5);
        // Pressing the image at index a stores a as both "tCtrl" and "RSE_CA".
        for (int a = 0; a < controles.Length; a++)
        {
            if (GUILayout.Button(controles[a]))
            {
                PlaySound();
                atualControle = a;
                PlayerPrefs.SetInt("tCtrl", a);
                PlayerPrefs.SetInt("RSE_CA", a);
            }
        }
        GUILayout.EndHorizontal();
        GUILayout.BeginHorizontal();
        GUILayout.Space(10);
        // Requires descControles to hold an entry at atualControle, including a value loaded from
        // preferences.
        GUILayout.Label("Selected control: " + descControles[atualControle]);
        GUILayout.EndHorizontal();
        GUILayout.Space(5);

        // Both branches drive the same sensi value over the same 0.1 to 1.2 range; only the label
        // depends on the control type.
        if (atualControle != 1)
        {
            GUILayout.Label("Tilt Sensibility: ");
            GUILayout.BeginHorizontal();
            GUILayout.Space(50);
            sensi = GUILayout.HorizontalSlider(sensi, 0.1f, 1.2f);
            GUILayout.Space(50);
            GUILayout.EndHorizontal();
        }
        else
        {
            GUILayout.Label("Button Sensibility: ");
            GUILayout.BeginHorizontal();
            GUILayout.Space(50);
            sensi = GUILayout.HorizontalSlider(sensi, 0.1f, 1.2f);
            GUILayout.Space(50);
            GUILayout.EndHorizontal();
        }


        GUI.skin.button.fixedWidth = Screen.width * porcButtonControl;
        // Buttons are half as tall for the Done button.
        GUI.skin.button.fixedHeight = (Screen.width * porcButtonControl) / 2;

        GUILayout.BeginHorizontal();
        GUILayout.Space(10);
        if (GUILayout.Button("Done"))
        {
            PlaySound();
            // Menu de Options
            tempoChallenge = Time.time + 1; ;
            tempoChampionship = Time.time + 1;
            tempoQuickRace = Time.time + 1;
            tempoMoreGames = Time.time + 1;
            tempoOptions = Time.time + 1;
            tempoCredits = Time.time + 1;
            menuAtual = 0;
            // Sensitivity is only written when options close, so values dragged on the slider are
            // kept only in memory until then.
            PlayerPrefs.SetFloat("sensi", sensi);
            PlayerPrefs.SetFloat("stSensit", sensi);
        }
        GUILayout.EndHorizontal();
        GUILayout.EndVertical();
        if (Input.GetKey(KeyCode.Escape))
        {
            // Escape runs the same closing steps as Done, including saving sensitivity.
            PlaySound();
            // Menu de Options
            tempoChallenge = Time.time + 1; ;
            tempoChampionship = Time.time + 1;
            tempoQuickRace = Time.time + 1;
            tempoMoreGames = Time.time + 1;
            tempoOptions = Time.time + 1;
            tempoCredits = Time.time + 1;
            menuAtual = 0;
            PlayerPrefs.SetFloat("sensi", sensi);
            PlayerPrefs.SetFloat("stSensit", sensi);
        }
    }


    /// <summary>
    /// Body of the layout-mode-0 window: a vertical stack of the five main menu labels.
    /// </summary>
    void MainMenu(int windowID)
    {
        GUILayout.BeginVertical();
        if (GUILayout.Button("Quick Race"))
        {
        }
        if (GUILayout.Button("Championship"))
        {
        }
        if (GUILayout.Button("Options"))
        {
        }
        if (GUILayout.Button("Credits"))
        {
        }
        if (GUILayout.Button("Exit Game"))
        {
        }
        GUILayout.EndVertical();
    }

    void PlaySound()
    {
        // PlayOneShot lets rapid clicks overlap instead of restarting the clip.
        audio.PlayOneShot(menuSound);

    }
    

    void VaiQuick()
    {
        PlaySound();
        // The preferences are written before the scene change, so the loading scene can read them
        // as soon as it starts.
        PlayerPrefs.SetString("cf", catToRace);
        PlayerPrefs.SetString("sctl", sceneToLoadQuick);
        PlayerPrefs.SetInt("souCh", 0);
        Application.LoadLevel("00_00_Loading");
    }


    /// <summary>
    /// Unlike the other two launchers, this one leaves "souCh" at whatever value it already holds.
    /// </summary>
    void VaiCampeonato()
    {
        PlaySound();
        PlayerPrefs.SetString("cf", catToRace);
        PlayerPrefs.SetString("sctl", sceneToLoadChamp);
        Application.LoadLevel("00_00_Loading");
    }

    void VaiChallenge()
    {
        PlaySound();
        // Challenge marks "nCMenu" as 12, while the quick race setup stores 10 before calling
        // VaiQuick.
        PlayerPrefs.SetInt("nCMenu", 12);
        PlayerPrefs.SetString("cf", catToRace);
        PlayerPrefs.SetString("sctl", sceneToLoadChall);
        PlayerPrefs.SetInt("souCh", 0);
        Application.LoadLevel("00_00_Loading");
    }


    //Novos Menus
    void Novo_QuickRace(int windowID)
    {
        GUILayout.BeginVertical();
        GUILayout.Space(20);

        GUILayout.Label("Your Name:");
        GUILayout.BeginHorizontal();
        GUILayout.Space(30);
        // The text field caps the name at 14 characters.
        nomePiloto = GUILayout.TextField(nomePiloto, 14);
        GUILayout.Space(30);
        GUILayout.EndHorizontal();
        GUILayout.Space(10);

        // Shows the stored count, which can be 0 on a fresh save until the toggles settle.
        GUILayout.Label("Number of Opponents: " + numOpponents);
        GUILayout.BeginHorizontal();
        GUILayout.Space(10);
        if (opTog[0] = GUILayout.Toggle(opTog[0], "5"))
        {
            opTog[1] = opTog[2] = false;
            contOp = 0;
            numOpponents = 5;
        }
        GUILayout.Space(80);
        if (opTog[1] = GUILayout.Toggle(opTog[1], "7"))
        {
            opTog[0] = opTog[2] = false;
            contOp = 1;
            numOpponents = 7;
        }
        GUILayout.Space(80);
        if (opTog[2] = GUILayout.Toggle(opTog[2], "11"))
        {
            opTog[0] = opTog[1] = false;
            contOp = 2;
            numOpponents = 11;
        }
        GUILayout.Space(10);
        // Forcing the saved choice on also syncs the count: e.g. with contOp 0 and opTog[0] false,
        // this pass sets it true, and on the next pass its toggle returns true and sets
        // numOpponents to 5.
        opTog[contOp] = true;
        GUILayout.EndHorizontal();
        // The lag hint appears only for 7 or 11 opponents.
        if (contOp > 0)
        {
            GUILayout.Label("If you get some lags during the races, decrease the number of Opponents");
        }
        GUILayout.Space(10);
        GUILayout.Label("Race Lenght:  ");
        GUILayout.BeginHorizontal();
        GUILayout.Space(10);
        if (sizeTog[0] = GUILayout.Toggle(sizeTog[0], "Short"))
        {
            sizeTog[1] = sizeTog[2] = false;
            atualSize = 0;
        }
        GUILayout.Space(80);
        if (sizeTog[1] = GUILayout.Toggle(sizeTog[1], "Normal"))
        {
            sizeTog[0] = sizeTog[2] = false;
            atualSize = 1;
        }
        GUILayout.Space(80);
        if (sizeTog[2] = GUILayout.Toggle(sizeTog[2], "Long"))
        {
            sizeTog[0] = sizeTog[1] = false;
            atualSize = 2;
        }
        GUILayout.Space(20);
        // Race length follows the same forced radio pattern, indexed by atualSize.
        sizeTog[atualSize] = true;
        GUILayout.EndHorizontal();
        GUILayout.Space(10);

        GUILayout.Label("Difficulty:  ");
        GUILayout.BeginHorizontal();
        GUILayout.Space(10);
        if (difTog[0] = GUILayout.Toggle(difTog[0], "Easy"))
        {
            difTog[1] = difTog[2] = false;
            contDiff = 0;
        }
        GUILayout.Space(80);
        if (difTog[1] = GUILayout.Toggle(difTog[1], "Medium"))
        {
            difTog[0] = difTog[2] = false;
            contDiff = 1;
        }
        GUILayout.Space(80);
        if (difTog[2] = GUILayout.Toggle(difTog[2], "Hard"))
        {
            difTog[1] = difTog[0] = false;
            contDiff = 2;
        }
        // Difficulty follows the same pattern, indexed by contDiff.
        difTog[contDiff] = true;
        GUILayout.Space(30);
        GUILayout.EndHorizontal();
        GUILayout.Space(10);

        GUILayout.BeginHorizontal();
        if (GUILayout.Button("Back"))
        {
            PlaySound();
            // Back resets the debounce times for the same reason as Done in options.
            tempoChallenge = Time.time + 1;
            tempoChampionship = Time.time + 1;
            tempoQuickRace = Time.time + 1;
            tempoMoreGames = Time.time + 1;
            tempoOptions = Time.time + 1;
            tempoCredits = Time.time + 1;
            menuAtual = 0;
        }
        GUILayout.Space(10);
        if (GUILayout.Button("Select Vehicle"))
        {
            PlaySound();
            if(nomePiloto == string.Empty)
            {
                // An empty name opens the warning window, and previousMenu 20 makes its OK button
                // return to this form.
                menuAtual = 99;
                previousMenu = 20;
                msgAviso = "Please set a Pilot Name";
            }
            else
            {
                if (iDome == 0)
            {
            PlayerPrefs.SetString("pilotName", nomePiloto);
            PlayerPrefs.SetInt("atSize", atualSize);
            PlayerPrefs.SetInt("cDif", contDiff);
            PlayerPrefs.SetInt("voltcar", numOpponents);
                    // "cOp" is derived from the count, e.g. 7 stores 1; a count outside 5, 7 and
                    // 11 leaves "cOp" unchanged.
                    if (numOpponents == 5)
                        PlayerPrefs.SetInt("cOp", 0);
                    else if (numOpponents == 7)
                        PlayerPrefs.SetInt("cOp", 1);
                    else if (numOpponents == 11)
                        PlayerPrefs.SetInt("cOp", 2);
            PlayerPrefs.SetInt("souCh", 0);
            PlayerPrefs.SetInt("isC", 1);
            PlayerPrefs.SetInt("mRaceType", 0);
            PlayerPrefs.SetInt("nCMenu", 10);
            // Direct launch: "isC" 1 and "nCMenu" 10, then VaiQuick stores the quick race scene
            // and loads.
            VaiQuick();
            }
            else
            {
                PlayerPrefs.SetString("pilotName", nomePiloto);
                PlayerPrefs.SetInt("atSize", atualSize);
                PlayerPrefs.SetInt("cDif", contDiff);
                PlayerPrefs.SetInt("voltcar", numOpponents);
                if (numOpponents == 5)
                    PlayerPrefs.SetInt("cOp", 0);
                else if (numOpponents == 7)
                    PlayerPrefs.SetInt("cOp", 1);
                else if (numOpponents == 11)
                    PlayerPrefs.SetInt("cOp", 2);
                PlayerPrefs.SetInt("souCh", 0);
                // With iDome 1 the same settings are saved with "isC" 0, a fixed demo scene goes
                // into "sctl", and notice 29 opens, whose race button then loads the loading
                // scene.
                PlayerPrefs.SetInt("isC", 0);
                PlayerPrefs.SetInt("mRaceType", 0);

                PlaySound();

                PlayerPrefs.SetString("cf", catToRace);
                PlayerPrefs.SetString("sctl", "00_01_CenaDemoQuick");
                PlayerPrefs.SetInt("souCh", 0);
                menuAtual = 29;
            }
            }
        }
        GUILayout.EndHorizontal();
        GUILayout.EndVertical();
    }






    void Novo_Championship(int windowID)
    {
        // With iDome 0 this window shows the two pages chosen by menuChampionship; otherwise it
        // saves demo settings and jumps to notice 30 on its first call.
        if (iDome == 0)
        {
            if (menuChampionship == 0)
            {
                GUILayout.BeginVertical();
                GUILayout.Space(30);
                GUILayout.Label("Create a New Championship or Continue?");
                GUILayout.Space(20);
                if (GUILayout.Button("New"))
                {
                    // New switches to the setup form; Continue launches with whatever settings are
                    // already saved, skipping the name check.
                    menuChampionship = 1;
                }
                GUILayout.Space(10);
                if (GUILayout.Button("Continue"))
                {
                    VaiCampeonato();
                }
                GUILayout.Space(10);
                if (GUILayout.Button("Back"))
                {
                    menuAtual = 0;
                }
                GUILayout.EndVertical();
            }
            else
            {
                GUILayout.BeginVertical();
                GUILayout.Space(20);

                GUILayout.Label("Your Name:");
                GUILayout.BeginHorizontal();
                GUILayout.Space(30);
                nomePiloto = GUILayout.TextField(nomePiloto, 14);
                GUILayout.Space(30);
                GUILayout.EndHorizontal();
                GUILayout.Space(10);

                GUILayout.Label("Number of Opponents: " + numOpponents);
                GUILayout.BeginHorizontal();
                GUILayout.Space(10);
                if (opTog[0] = GUILayout.Toggle(opTog[0], "5"))
                {
                    opTog[1] = opTog[2] = false;
                    contOp = 0;
                    numOpponents = 5;
                }
                GUILayout.Space(80);
                if (opTog[1] = GUILayout.Toggle(opTog[1], "7"))
                {
                    opTog[0] = opTog[2] = false;
                    contOp = 1;
                    numOpponents = 7;
                }
                GUILayout.Space(80);
                if (opTog[2] = GUILayout.Toggle(opTog[2], "11"))
                {
                    opTog[0] = opTog[1] = false;
                    contOp = 2;
                    numOpponents = 11;
                }
                GUILayout.Space(10);
                opTog[contOp] = true;
                GUILayout.EndHorizontal();
                GUILayout.Space(10);
                GUILayout.Label("Race Lenght:  ");
                GUILayout.BeginHorizontal();
                GUILayout.Space(10);
                if (sizeTog[0] = GUILayout.Toggle(sizeTog[0], "Short"))
                {
                    sizeTog[1] = sizeTog[2] = false;
                    atualSize = 0;
                }
                GUILayout.Space(80);
                if (sizeTog[1] = GUILayout.Toggle(sizeTog[1], "Normal"))
                {
                    sizeTog[0] = sizeTog[2] = false;
                    atualSize = 1;
                }
                GUILayout.Space(80);
                if (sizeTog[2] = GUILayout.Toggle(sizeTog[2], "Long"))
                {
                    sizeTog[0] = sizeTog[1] = false;
                    atualSize = 2;
                }
                GUILayout.Space(20);
                sizeTog[atualSize] = true;
                GUILayout.EndHorizontal();
                GUILayout.Space(10);

                GUILayout.Label("Difficulty:  ");
                GUILayout.BeginHorizontal();
                GUILayout.Space(10);
                if (difTog[0] = GUILayout.Toggle(difTog[0], "Easy"))
                {
                    difTog[1] = difTog[2] = false;
                    contDiff = 0;
                }
                GUILayout.Space(80);
                if (difTog[1] = GUILayout.Toggle(difTog[1], "Medium"))
                {
                    difTog[0] = difTog[2] = false;
                    contDiff = 1;
                }
                GUILayout.Space(80);
                if (difTog[2] = GUILayout.Toggle(difTog[2], "Hard"))
                {
                    difTog[1] = difTog[0] = false;
                    contDiff = 2;
                }
                difTog[contDiff] = true;
                GUILayout.Space(30);
                GUILayout.EndHorizontal();
                GUILayout.Space(5);
                GUILayout.BeginHorizontal();
                if (GUILayout.Button("Back"))
                {
                    PlaySound();
                    tempoChallenge = Time.time + 1;
                    tempoChampionship = Time.time + 1;
                    tempoQuickRace = Time.time + 1;
                    tempoMoreGames = Time.time + 1;
                    tempoOptions = Time.time + 1;
                    tempoCredits = Time.time + 1;
                    menuAtual = 0;
                    // Back also resets the page, so the window reopens on the choice page.
                    menuChampionship = 0;
                }
                GUILayout.Space(10);
                if (GUILayout.Button("Select Vehicle"))
                {
                    PlaySound();
                    if(nomePiloto == string.Empty)
                    {
                        menuAtual = 99;
                        // previousMenu 21 makes the warning return to the championship window,
                        // still on the form page.
                        previousMenu = 21;
                        msgAviso = "Please set a Pilot Name";
                    }
                    else
                    {
                        // The page is reset before launching; the launch goes through VaiQuick, so
                        // the quick race scene and "souCh" 0 are what get stored.
                        menuChampionship = 0;
                        PlayerPrefs.SetString("pilotName", nomePiloto);
                    PlayerPrefs.SetInt("atSize", atualSize);
                    PlayerPrefs.SetInt("cDif", contDiff);
                    PlayerPrefs.SetInt("voltcar", numOpponents);
                    if (numOpponents == 5)
                        PlayerPrefs.SetInt("cOp", 0);
                    else if (numOpponents == 7)
                        PlayerPrefs.SetInt("cOp", 1);
                    else if (numOpponents == 11)
                        PlayerPrefs.SetInt("cOp", 2);
                    PlayerPrefs.SetInt("souCh", 0);
                    PlayerPrefs.SetInt("isC", 1);
                    PlayerPrefs.SetInt("mRaceType", 0);
                    PlayerPrefs.SetInt("nCMenu", 10);
                    VaiQuick();
                }
                }
                GUILayout.EndHorizontal();
                GUILayout.EndVertical();
            }
        }
        else
        {
            PlayerPrefs.SetString("pilotName", nomePiloto);
            // This branch uses a fixed short length and medium difficulty instead of the form's
            // choices.
            PlayerPrefs.SetInt("atSize", 0);
            PlayerPrefs.SetInt("cDif", 1);
            PlayerPrefs.SetInt("voltcar", numOpponents);
            if (numOpponents == 5)
                PlayerPrefs.SetInt("cOp", 0);
            else if (numOpponents == 7)
                PlayerPrefs.SetInt("cOp", 1);
            else if (numOpponents == 11)
                PlayerPrefs.SetInt("cOp", 2);
            PlayerPrefs.SetInt("souCh", 0);
            PlayerPrefs.SetInt("isC", 0);
            PlayerPrefs.SetInt("mRaceType", 0);
            
            PlaySound();
            
            PlayerPrefs.SetString("cf", catToRace);
            PlayerPrefs.SetString("sctl", "00_01_CenaDemoQuick");
            PlayerPrefs.SetInt("souCh", 0);
            // Switching to notice 30 means this window body is not called again, so the form is
            // never drawn while iDome is 1.
            menuAtual = 30;

        }
    }

    void Aviso(int windowID)
    {
        GUILayout.BeginVertical();
        GUILayout.Space(25);
        GUILayout.Label(msgAviso);
        GUILayout.Space(20);
        if (GUILayout.Button("OK!"))
        {
            PlaySound();
            // Returns to the screen that raised the warning and clears the message for the next
            // one.
            menuAtual = previousMenu;
            msgAviso = string.Empty;
        }
        GUILayout.EndVertical();
    }

    void AvisoDemo(int windowID)
    {
        GUILayout.BeginVertical();
        GUILayout.Space(30);
        GUILayout.Label(textDemo);
        // Mode 0 comes from notice 29, after the quick race form has already stored the demo scene
        // and settings, so the button only needs to load the loading scene.
        if (qualMsgMostrar == 0)
        {
            if (GUILayout.Button("GO TO RACE!"))
            {
                PlaySound();
                Application.LoadLevel("00_00_Loading");
            }
        }
        else
        {
            if (GUILayout.Button("OK!"))
            {
                menuAtual = 0;
            }

        }
        // GetKeyDown fires once per press, so Escape returns to the main screen without repeating.
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            menuAtual = 0;
        }
        GUILayout.EndVertical();
    }
}
