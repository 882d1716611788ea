// The game's scenes in their plainest working form: for each scene name, the objects, components
// and inspector values that its scripts look up or read. Missing art is a blank placeholder with a name.
using UnityEngine;
using UnityEngine.UI;

public static partial class Cenas
{
	public const string Primeira = "00_Splash";

	// every track the menus race on loads the race scene
	public static readonly string[] Pistas = {
		"Daytona", "Talladega", "Richmond", "RichmondDiaPit", "Bristol", "Martinsville", "Charlotte", "Texas", "Phoenix"
	};

	public static void Registra()
	{
		Engine.Cenas["00_Splash"] = Splash;
		Engine.Cenas["00_00_Loading"] = Loading;
		Engine.Cenas["000_DorvenixNovoMenu"] = MenuDorvenix;
		Engine.Cenas["00_01_Menu_Principal"] = MenuPrincipal;
		Engine.Cenas["00_02_Menu"] = MenuRSE;
		Engine.Cenas["00_03_EscolheCategoria"] = EscolheCategoria;
		Engine.Cenas["00_04_EscolheCarro"] = EscolheCarro;
		Engine.Cenas["00_05_CampeonatoRSE"] = CampeonatoRSE;
		Engine.Cenas["00_02_Menu_QuickRaceDEMO"] = QuickRaceDemo;
		Engine.Cenas["00_00_QuickRace"] = QuickRace;
		Engine.Cenas["00_00_Championship"] = Championship;
		Engine.Cenas["00_00_CarSelec_Champ"] = ChampionshipNovo;
		Engine.Cenas["00_00_Challenge"] = Challenge;
		Engine.Cenas["00_00_SelectTrack"] = SelectTrack;
		Engine.Cenas["00_01_CenaDemoQuick"] = DemoQuick;
		Engine.Cenas["z_Purchase"] = delegate { };
		Engine.Cenas["teste_Caldefen"] = Caldefen;
		foreach (string pista in Pistas) Engine.Cenas[pista] = Corrida;
	}

	// ---- helpers
	static GameObject Novo(string nome, GameObject pai = null, bool ativo = true)
	{
		GameObject go = new GameObject(nome);
		if (pai != null) go.transform.parent = pai.transform;
		go.SetActive(ativo);
		return go;
	}

	static GameObject[] Varios(string prefixo, int n, GameObject pai = null, bool ativo = true)
	{
		GameObject[] lista = new GameObject[n];
		for (int i = 0; i < n; i++) lista[i] = Novo(prefixo + i, pai, ativo);
		return lista;
	}

	static Texture2D Tex(string nome) { return new Texture2D { name = nome }; }
	static AudioClip Clip(string nome) { return new AudioClip { name = nome }; }
	static GUISkin Skin(string nome) { return new GUISkin { name = nome }; }

	static Text Texto(string nome, GameObject pai = null, string texto = "")
	{
		Text t = Novo(nome, pai).AddComponent<Text>();
		t.text = texto;
		return t;
	}

	static Text[] Textos(string prefixo, int n, GameObject pai = null)
	{
		Text[] lista = new Text[n];
		for (int i = 0; i < n; i++) lista[i] = Texto(prefixo + i, pai);
		return lista;
	}

	static GUIText GuiTexto(string nome, GameObject pai = null)
	{
		return Novo(nome, pai).AddComponent<GUIText>();
	}

	// the menus' music: it survives the loads until a menu destroys it
	static void Musica()
	{
		GameObject m = Novo("Musica");
		m.AddComponent<Musica>();
		m.AddComponent<AudioSource>();
	}

	// the race settings the menus write (iRDS), with the names of the computer's drivers
	static IRDSLevelLoadVariables Ajustes()
	{
		IRDSLevelLoadVariables s = Novo("LevelLoadSettings").AddComponent<IRDSLevelLoadVariables>();
		s.trackToRace = Pistas[0];
		s.driversNames = Pilotos(16);
		s.carAiColors = new[] { Color.white, Color.red, Color.yellow, Color.green, Color.cyan };
		return s;
	}

	static string[] Pilotos(int n)
	{
		string[] nomes = { "Ayrton", "Bruno", "Carlos", "Diego", "Emerson", "Felipe", "Gil", "Helio", "Ingo", "Jorge", "Kiko", "Lucas", "Mauro", "Nelson", "Otavio", "Paulo" };
		string[] lista = new string[n];
		for (int i = 0; i < n; i++) lista[i] = nomes[i % nomes.Length];
		return lista;
	}

	static bool[] Marcas(int n) { return new bool[n]; }
}
