/*
 * Drives the start-up and menu scenes through Jogo's commands and checks the scenes loaded, the
 * prefs stored and the objects shown: the splash, options, credits and sound, the quick race form
 * in the full and demo builds, the championship and challenge entries, the purchase button, the
 * main menu's messages and exit, ads at start and the Caldefen date screen. Each test builds its
 * own Jogo, and antes sets prefs before the first scene. The assertions search the text that Run
 * returns for lines such as scene, url and quit.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class InicioTests
{
	[Fact]
	public void J01_Splash_conta_e_carrega_o_menu_pelo_Loading_e_a_musica_vive_ate_a_corrida()
	{
		// a "sctl" stored and never loaded (the demo notice left by Escape) does not win at the next start
		Jogo j = new Jogo("00_Splash", antes: () => PlayerPrefs.SetString("sctl", "00_01_CenaDemoQuick"));
		// The splash counts from 4, and 5 s later it loads the menu through Loading.
		Assert.Contains("guitext Contagem: Count: 4", j.Show());
		Assert.Contains("scene: 00_00_Loading\nscene: 000_DorvenixNovoMenu", j.Run("wait 5"));
		j.Run("click tQuickRace", "type Ana", "click \"Select Vehicle\"");
		Assert.Equal("00_00_SelectTrack", j.Cena);
		// The music object is still alive in SelectTrack, but once Play Race loads Daytona the
		// host finds no Musica.
		Assert.Equal("True", j.Get("Musica", "GameObject", "activeSelf"));
		Assert.Contains("scene: Daytona", j.Run("click bNext", "click bStart", "click \"Play Race\""));
		Assert.StartsWith("host: no object named Musica", j.Get("Musica", "GameObject", "activeSelf"));
		Assert.Equal(0, Engine.Erros);
	}

	[Fact]
	public void J02_Barras_entram_e_Opcoes_guardam_qualidade_KPH_controle_e_sensibilidade()
	{
		Jogo j = new Jogo("000_DorvenixNovoMenu", antes: () => PlayerPrefs.SetInt("isMph", 1));
		// The top bar is absent at first and has slid in by 2 s.
		Assert.DoesNotContain("wideImageTop", j.Show());
		Assert.Contains("texture: wideImageTop (x:0, y:-5,", j.Run("wait 2", "show"));
		Assert.Contains("toggle: MPH = on", j.Run("click tOptions", "show"));
		// KPH stores isMph 0 at once, before Done.
		j.Run("click KPH");
		Assert.Equal("int\t0", j.Pref("isMph"));
		j.Run("click MPH", "click Medium", "click ctrlWheel", "slide 0.5");
		Assert.Contains("label: Selected control: Steering Wheel", j.Show());
		Assert.Contains("texture: tQuickRace", j.Run("click Done", "show"));
		// The four prefs are read back in the order named, after MPH, Medium, the wheel and slider
		// 0.5.
		Assert.Equal("1 0 1 0.5", j.Prefs("isMph", "quality", "tCtrl", "sensi"));
		// the race shows the player's speed in the unit chosen (160 km/h)
		j.Run("wait 1", "click tQuickRace", "type Ana", "click \"Select Vehicle\"", "click bNext", "click bStart", "click \"Play Race\"", "frames 2");
		// In MPH mode a speed of 160 km/h reads 99, since 160 × 0.621 ≈ 99.4.
		Assert.Equal("MPH 99", j.Run("set Ana IRDSCarControllInput carSpeed 160", "frames 1", "get IRDSCarGUI IRDSCarGUI digitalOdometerType").Split(" = ")[1] + " " + j.Get("Kph", "GUIText", "text"));
	}

	[Fact]
	public void Escape_fecha_as_Opcoes_e_Creditos_som_links_e_sair()
	{
		// somOn 2 starts the menu with the music at volume 0.
		Jogo j = new Jogo("000_DorvenixNovoMenu", antes: () => PlayerPrefs.SetInt("somOn", 2));
		Assert.Equal("0", j.Get("Musica", "AudioSource", "volume"));
		// Escape closes Options and still stores the slider's 0.3.
		j.Run("click tOptions", "slide 0.3", "key Escape");
		Assert.Equal("float\t0.3", j.Pref("sensi"));
		Assert.Contains("window: - Credits -", j.Run("wait 1", "click tCredits", "show"));
		Assert.Contains("url: market://details?id=com.northwindstudio.stockcar", j.Run("click Rate"));
		// tSomOn sets volume 1 and stores somOn 1, and tSomOff sets volume 0 and stores 2.
		j.Run("click Back", "wait 1", "click tSomOn");
		Assert.Equal("1 1", j.Get("Musica", "AudioSource", "volume") + " " + j.Prefs("somOn"));
		j.Run("wait 1", "click tSomOff");
		Assert.Equal("0 2", j.Get("Musica", "AudioSource", "volume") + " " + j.Prefs("somOn"));
		Assert.Contains("url: https://www.northwindstudio.example/games", j.Run("click tMoreGames"));
		Assert.Contains("url: market://details?id=com.northwindstudio.stockcar", j.Run("wait 1", "click tRate"));
		Assert.Contains("quit", j.Run("click tExit"));
	}

	[Fact]
	public void J03_Corrida_rapida_completo_guarda_o_formulario_e_vai_a_SelectTrack()
	{
		Jogo j = new Jogo("000_DorvenixNovoMenu");
		Assert.Contains("window: - Quick Race -", j.Run("click tQuickRace", "show"));
		// Clicking 7 sets the laps, and the prefs are then read back in the order named.
		string eventos = j.Run("type Ana", "click 7", "click Long", "click Hard", "click \"Select Vehicle\"", "frames 1");
		Assert.Contains("scene: 00_00_Loading\nscene: 00_00_SelectTrack", eventos);
		Assert.Equal("Ana 2 2 7 1 0 1 0 10", j.Prefs("pilotName", "atSize", "cDif", "voltcar", "cOp", "souCh", "isC", "mRaceType", "nCMenu"));
		Assert.Equal("True", j.Get("MenuCarros", "GameObject", "activeSelf"));
		Assert.Equal(0, Engine.Erros);
	}

	[Fact]
	public void Corrida_rapida_demo_mostra_o_aviso_e_GO_TO_RACE_corre_a_demo()
	{
		Jogo j = new Jogo("000_DorvenixNovoMenu", demo: true);
		// In the demo build the form stores the name and laps, then shows the notice instead of
		// the vehicle menu.
		string tela = j.Run("click tQuickRace", "type Ana", "click 11", "click \"Select Vehicle\"", "frames 1", "show");
		Assert.Contains("label: In this Demo version you can't select the vehicle and track", tela);
		Assert.Equal("Ana 11 2 0", j.Prefs("pilotName", "voltcar", "cOp", "isC"));
		string eventos = j.Run("click \"GO TO RACE!\"", "frames 2");
		// GO TO RACE! passes through the demo scene before Daytona, each load going through
		// Loading.
		Assert.Contains("scene: 00_00_Loading\nscene: 00_01_CenaDemoQuick\nscene: 00_00_Loading\nscene: Daytona", eventos);
		Assert.Equal(0, Engine.Erros);
	}

	[Fact]
	public void Sem_nome_avisa_e_OK_volta_ao_formulario()
	{
		Jogo j = new Jogo("000_DorvenixNovoMenu", antes: () => PlayerPrefs.SetString("pilotName", "Bob"));
		// A name left empty brings the warning, and OK returns to the form with the stored Bob
		// unchanged.
		string tela = j.Run("click tQuickRace", "type", "click \"Select Vehicle\"", "show");
		Assert.Contains("window: - Warning -\n    label: Please set a Pilot Name", tela);
		Assert.Contains("window: - Quick Race -", j.Run("click OK!", "show"));
		Assert.Equal("000_DorvenixNovoMenu Bob", j.Cena + " " + j.Prefs("pilotName"));
	}

	[Fact]
	public void J04_Demo_campeonato_e_desafio_mostram_o_aviso_e_voltam()
	{
		Jogo j = new Jogo("000_DorvenixNovoMenu", demo: true);
		// Both entries show a demo notice, and OK or Escape leaves the menu scene in place.
		Assert.Contains("can't Race in the Championship", j.Run("click tChampionship", "show"));
		Assert.Contains("texture: tChallenge", j.Run("click OK!", "show"));
		Assert.Contains("can't Race in the Challenge Mode", j.Run("wait 1", "click tChallenge", "show"));
		Assert.Contains("texture: tChallenge", j.Run("key Escape", "show"));
		Assert.Equal("000_DorvenixNovoMenu", j.Cena);
	}

	[Fact]
	public void Completo_campeonato_e_desafio_carregam_suas_cenas()
	{
		Jogo j = new Jogo("000_DorvenixNovoMenu");
		Assert.Contains("scene: 00_00_Loading\nscene: 00_00_CarSelec_Champ", j.Run("click tChampionship"));
		j = new Jogo("000_DorvenixNovoMenu");
		Assert.Contains("scene: 00_00_Loading\nscene: 00_00_SelectTrack", j.Run("click tChallenge", "frames 1"));
		// The challenge entry stores nCMenu 12, the same value Desafio sets, together with cf
		// Nascar.
		Assert.Equal("12 Nascar", j.Prefs("nCMenu", "cf"));
		Assert.Equal("True", j.Get("MenuChallenges", "GameObject", "activeSelf"));
		Assert.Equal(0, Engine.Erros);
	}

	[Fact]
	public void J05_Comprar_versao_completa_no_demo_abre_o_link_ou_z_Purchase()
	{
		Jogo j = new Jogo("000_DorvenixNovoMenu", demo: true);
		Assert.Contains("url: market://details?id=com.northwindstudio.stockcarfull", j.Run("click \"Buy Full Version\""));
		// With an empty link, Buy Full Version loads z_Purchase instead of opening a url.
		j.Run("set Menu Menu_Novo_DORVENIX linkJogoFull \"\"");
		Assert.Contains("scene: z_Purchase", j.Run("click \"Buy Full Version\""));
		j = new Jogo("00_01_Menu_Principal", demo: true);
		Assert.Contains("scene: z_Purchase", j.Run("click \"Buy Full Version\""));
	}

	[Fact]
	public void Versao_completa_nao_mostra_Comprar()
	{
		Assert.DoesNotContain("Buy Full Version", new Jogo("000_DorvenixNovoMenu").Show());
		Assert.DoesNotContain("Buy Full Version", new Jogo("00_01_Menu_Principal").Run("frames 1", "show"));
	}

	[Theory]
	[InlineData(false, 0, "Cars")]
	[InlineData(true, 7, "Nascar")]
	public void J06_QualJogo_liga_o_menu_do_jogo_em_maos_e_avisa_menu_e_SwipeControl(bool demo, int jogo, string cf)
	{
		Jogo j = new Jogo("00_01_Menu_Principal", demo);
		// 7 - jogo names the other menu, so exactly one of MenuJogo0 and MenuJogo7 is active in
		// each build.
		Assert.Equal("True False", j.Get("MenuJogo" + jogo, "GameObject", "activeSelf") + " " + j.Get("MenuJogo" + (7 - jogo), "GameObject", "activeSelf"));
		Assert.Equal(cf + " " + (demo ? 1 : 0), j.Prefs("cf", "androidDevice"));
		Assert.Equal(demo.ToString(), j.Get("SwipeControl", "SwipeControl", "souDemo"));
		Assert.Equal(jogo.ToString(), j.Get("MainMenu", "Menu_Principal", "meuQualJogo"));
		// the menu stores the category QualJogo stored
		j.Run("send MainMenu VaiQuick");
		Assert.Equal(cf, j.Prefs("cf"));
	}

	[Fact]
	public void Mensagens_guardam_prefs_e_carregam()
	{
		Jogo j = new Jogo("00_01_Menu_Principal");
		// The messages store the control and the category, which VaiQuick keeps as souCh 0.
		j.Run("send MainMenu QualControle 2", "send MainMenu Categoria Truck");
		Assert.Contains("scene: 00_00_Loading\nscene: 00_00_QuickRace", j.Run("send MainMenu VaiQuick"));
		Assert.Equal("2 Truck 0", j.Prefs("tCtrl", "cf", "souCh"));
		j = new Jogo("00_01_Menu_Principal");
		Assert.Contains("scene: 00_00_Loading\nscene: 00_00_Championship", j.Run("send MainMenu VaiCampeonato"));
		Assert.Equal(0, Engine.Erros);
	}

	[Fact]
	public void Escape_pergunta_Exit_Game_No_volta_Yes_limpa_e_sai()
	{
		// The seeded zPos_3 and compPont show that Yes clears them.
		Jogo j = new Jogo("00_01_Menu_Principal", antes: () => { PlayerPrefs.SetString("zPos_3", "Ana"); PlayerPrefs.SetInt("compPont", 1); });
		Assert.Contains("window: Exit Game?", j.Run("key Escape", "show"));
		// SwipeControl is hidden while the exit window is open and comes back on No.
		Assert.Equal("False", j.Get("SwipeControl", "GameObject", "activeSelf"));
		Assert.DoesNotContain("Exit Game?", j.Run("click No", "show"));
		Assert.Equal("True", j.Get("SwipeControl", "GameObject", "activeSelf"));
		Assert.Contains("quit", j.Run("key Escape", "click Yes"));
		Assert.Equal("string\t 0", j.Pref("zPos_3") + " " + j.Prefs("compPont"));
	}

	[Fact]
	public void J33_Ads_inicia_pede_anuncio_e_guarda_o_resultado()
	{
		Jogo j = new Jogo("00_Splash");
		// After the menu loads, ads are initialized, and with no ad available resultAds is stored
		// as Failed.
		Assert.Contains("scene: 000_DorvenixNovoMenu\nads: initialize YOUR_UNITY_ADS_GAME_ID\nads: no ad for YOUR_UNITY_ADS_GAME_ID", j.Run("wait 5"));
		Assert.Equal("Failed", j.Get("Ads", "AdsUn", "resultAds"));
	}

	[Fact]
	public void J34_Caldefen_mostra_a_data_calcula_e_Escape_sai()
	{
		Jogo j = new Jogo("teste_Caldefen");
		DateTime hoje = DateTime.Now;
		Assert.Contains("text MostraData: " + hoje.ToString("dd/MM/yyyy"), j.Show());
		// The field starts at DayOfWeek + 1, so Sunday, which is 0, shows as 1.
		Assert.Equal(((int)hoje.DayOfWeek + 1).ToString(), j.Get("DiaSemana", "InputField", "text"));
		j.Run("set DiaSemana InputField text 3", "send Caldefen Calcular");
		// The result is day × 9 × month + year × 3, divided by 9 in integers.
		Assert.Contains("text Resultado: " + (hoje.Day * 9 * hoje.Month + hoje.Year * 3) / 9, j.Show());
		Assert.Contains("quit", j.Run("key Escape"));
	}

	[Fact]
	public void Da_oitava_execucao_em_diante_mostra_a_tela_expirada()
	{
		Jogo j = new Jogo("teste_Caldefen");
		// Six reloads make seven runs with the normal canvas, and the eighth load shows the
		// expired one.
		for (int i = 2; i <= 7; i++) j.Run("load teste_Caldefen");
		Assert.Equal("True False", j.Get("CanvasNormal", "GameObject", "activeSelf") + " " + j.Get("CanvasExpirado", "GameObject", "activeSelf"));
		j.Run("load teste_Caldefen");
		Assert.Equal("False True", j.Get("CanvasNormal", "GameObject", "activeSelf") + " " + j.Get("CanvasExpirado", "GameObject", "activeSelf"));
		Assert.Contains("quit", j.Run("send Caldefen Sair"));
	}
}
