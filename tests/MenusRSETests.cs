/*
 * Covers the RSE menus by sending method names to scene objects: the 00_02_Menu start screen and
 * its options, the class choice, the car and color choice, and the RSE championship. The demo
 * edition is the scene as loaded. Completo wraps the registered scene builder to remove
 * DemoVersion, which gives the full edition. Seeded prefs go in through Jogo's antes callback.
 * Several cases reload a scene in the same Jogo to check that saved values are read back.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenusRSETests
{
	// the full RSE edition: 00_02_Menu without its "DemoVersion" object, destroyed before the first frame
	static Jogo Completo(Action antes = null)
	{
		return new Jogo("00_02_Menu", antes: () =>
		{
			// The builder is captured before its entry is replaced, so the wrapper runs the
			// registered scene and not itself, then destroys DemoVersion. The caller's seeding
			// runs after the swap.
			Action cena = Engine.Cenas["00_02_Menu"];
			Engine.Cenas["00_02_Menu"] = () => { cena(); UnityEngine.Object.Destroy(GameObject.Find("DemoVersion")); };
			antes?.Invoke();
		});
	}

	[Fact]
	public void J07_Opcoes_mostradas_guardadas_por_SaiOpcoes_e_lidas_de_novo()
	{
		Jogo j = new Jogo("00_02_Menu");
		// The options panel opens on the defaults: name Player, shadows off, simulation mode,
		// stability and traction off, Low texture and the Chase camera.
		string tela = j.Run("send MenuRSE Opcoes", "show");
		Assert.Contains("text NomeJogador: Player\n  text TextShadow: OFF\n  text TextSteerAssist: \n  text TextArcade: Simulation Mode ON\n  text TextEstab: Stability OFF\n  text TextTract: Traction OFF\n  text TextTextura: Low\n  text TextCamAtual: Chase", tela);
		j.Run("send MenuRSE EnableShadows", "send MenuRSE QualityMax", "send MenuRSE ArcadeModeOn", "send MenuRSE SteerAssistanceOn",
			"send MenuRSE EstabON", "send MenuRSE TracOn", "send MenuRSE SobreControle", "send MenuRSE SobeCamera", "set SliderSensit Slider value 0.9");
		Assert.Equal("True False", j.Ativos("Controle1", "Controle0"));
		// Changes only touch the panel until SaiOpcoes. It closes options, shows MainMenu and
		// writes every option, including the slider's 0.9 as stSensit.
		j.Run("send MenuRSE SaiOpcoes");
		Assert.Equal("True False", j.Ativos("MainMenu", "OptionsMenu"));
		Assert.Equal("1 1 1 1 1 1 1 1 Cockpit 0.9", j.Prefs("ligaSombra", "mQuali", "isArcade", "steerAssist", "estab", "tract", "RSE_CA", "rse_CamPref", "rse_camPrefName", "stSensit"));
		// Reloading the scene and opening options again shows the saved values, Controle1 and the
		// slider position included.
		tela = j.Run("load 00_02_Menu", "send MenuRSE Opcoes", "show");
		Assert.Contains("text TextShadow: ON\n  text TextSteerAssist: \n  text TextArcade: Arcade Mode ON\n  text TextEstab: Stability ON\n  text TextTract: Traction ON\n  text TextTextura: Max\n  text TextCamAtual: Cockpit", tela);
		Assert.Equal("True 0.9", j.Get("Controle1", "GameObject", "activeSelf") + " " + j.Get("SliderSensit", "Slider", "value"));
		Assert.Equal(0, Engine.Erros);
	}

	[Fact]
	public void Controle_e_camera_param_nos_limites()
	{
		Jogo j = new Jogo("00_02_Menu");
		// Stepping down from the first control and the first camera stays at Controle0 and Chase.
		j.Run("send MenuRSE Opcoes", "send MenuRSE DesceControle", "send MenuRSE DesceCamera");
		Assert.Equal("True Chase", j.Get("Controle0", "GameObject", "activeSelf") + " " + j.Get("TextCamAtual", "Text", "text"));
		// From Controle0, three steps up stop at Controle2. Four camera steps stop at TV, index 3,
		// where J07's single step from Chase reached Cockpit at 1.
		j.Run("send MenuRSE SobreControle", "send MenuRSE SobreControle", "send MenuRSE SobreControle");
		j.Run("send MenuRSE SobeCamera", "send MenuRSE SobeCamera", "send MenuRSE SobeCamera", "send MenuRSE SobeCamera");
		Assert.Equal("False False True TV", j.Ativos("Controle0", "Controle1", "Controle2") + " " + j.Get("TextCamAtual", "Text", "text"));
		j.Run("send MenuRSE SaiOpcoes");
		Assert.Equal("2 3 TV", j.Prefs("RSE_CA", "rse_CamPref", "rse_camPrefName"));
	}

	[Fact]
	public void Edicao_demo_corrida_rapida_demo_texto_do_campeonato_link_e_sair()
	{
		Jogo j = new Jogo("00_02_Menu");
		// As loaded, the demo edition shows BotaoFull and hides TextoDemo. GoChampionshipMenu
		// shows TextoDemo instead of loading a scene, FullVersion opens a store page, and
		// GoQuickRaceMenu goes to the demo quick race scene.
		Assert.Equal("True False", j.Ativos("BotaoFull", "TextoDemo"));
		Assert.DoesNotContain("scene:", j.Run("send MenuRSE GoChampionshipMenu"));
		Assert.Equal("True", j.Get("TextoDemo", "GameObject", "activeSelf"));
		Assert.Contains("url: market://details?id=com.northwindstudio.rsefull", j.Run("send MenuRSE FullVersion"));
		Assert.Contains("scene: 00_00_Loading\nscene: 00_02_Menu_QuickRaceDEMO", j.Run("send MenuRSE GoQuickRaceMenu"));
		j = new Jogo("00_02_Menu");
		// Sair asks the host to quit, and the host reports it as a quit line.
		Assert.Contains("quit", j.Run("send MenuRSE Sair"));
	}

	[Theory]
	[InlineData("GoQuickRaceMenu", "00_03_EscolheCategoria")]
	[InlineData("GoChampionshipMenu", "00_05_CampeonatoRSE")]
	[InlineData("CarregaCenaTres", "00_04_EscolheCarro")]
	[InlineData("CarregaCenaQuatro", "00_02_Menu_QuickRaceDEMO")]
	[InlineData("CarregaCenaCinco", "teste_Caldefen")]
	[InlineData("CarregaCenaSeis", "000_DorvenixNovoMenu")]
	[InlineData("CarregaCenaSete", "00_01_Menu_Principal")]
	public void Edicao_completa_carrega_as_cenas_pelo_Loading(string metodo, string cena)
	{
		// In the full edition BotaoFull is hidden, and each MenuRSE method loads its scene through
		// 00_00_Loading.
		Jogo j = Completo();
		Assert.Equal("False", j.Get("BotaoFull", "GameObject", "activeSelf"));
		Assert.Contains("scene: 00_00_Loading\nscene: " + cena, j.Run("send MenuRSE " + metodo));
		Assert.Equal(0, Engine.Erros);
	}

	[Fact]
	public void J08_Classe_guarda_fld_e_mSh_destaca_o_texto_e_EscolheCarro_carrega()
	{
		Jogo j = new Jogo("00_03_EscolheCategoria");
		// Choosing a class writes its folder to fld and its shader property to mSh, and turns its
		// label yellow. Choosing another class turns the earlier label white again.
		j.Run("send EscolheCat Muscle");
		Assert.Equal("RSE_Muscle _Color", j.Prefs("fld", "mSh"));
		Assert.Equal("RGBA(1.000, 0.920, 0.016, 1.000)", j.Get("TextoMuscle", "Text", "color"));
		j.Run("send EscolheCat Truck");
		Assert.Equal("RSE_TruckNascar _ColorNao", j.Prefs("fld", "mSh"));
		Assert.Equal("RGBA(1.000, 1.000, 1.000, 1.000)", j.Get("TextoMuscle", "Text", "color"));
		// EscolheCarro opens the car choice on the class's first car, RSE_TruckNascar_1.
		Assert.Contains("scene: 00_00_Loading\nscene: 00_04_EscolheCarro", j.Run("send EscolheCat EscolheCarro"));
		Assert.Equal("RSE_TruckNascar_1", j.Get("TextoCarro", "Text", "text"));
	}

	[Fact]
	public void Campeonato_tranca_a_classe_nao_ganha()
	{
		// With rseChampAb_1 at 1, Proibe1 is hidden while Proibe2 stays. Super then leaves fld
		// unwritten, and Muscle is accepted.
		Jogo j = new Jogo("00_05_CampeonatoRSE", antes: () => PlayerPrefs.SetInt("rseChampAb_1", 1));
		j.Run("send MenuCampeonato VaiClasse");
		Assert.Equal("False True", j.Ativos("Proibe1", "Proibe2"));
		j.Run("send EscolheCat Super");
		Assert.Equal("(none)", j.Pref("fld"));
		j.Run("send EscolheCat Muscle");
		Assert.Equal("RSE_Muscle", j.Prefs("fld"));
	}

	[Fact]
	public void Sem_classe_EscolheCarro_usa_LeMansNovo_e_Volta_vai_ao_menu()
	{
		// With no class chosen, the car choice uses LeMansNovo and _ColorNao. Volta returns to
		// 00_02_Menu.
		Jogo j = new Jogo("00_03_EscolheCategoria");
		Assert.Contains("scene: 00_04_EscolheCarro", j.Run("send EscolheCat EscolheCarro"));
		Assert.Equal("LeMansNovo _ColorNao", j.Prefs("fld", "mSh"));
		j = new Jogo("00_03_EscolheCategoria");
		Assert.Contains("scene: 00_02_Menu", j.Run("send EscolheCat Volta"));
	}

	[Fact]
	public void J09_Carro_e_cor_da_classe_guardados_e_a_corrida_rapida_os_usa()
	{
		// Seeding fld and mSh before load makes CarregaCenaTres open on the Muscle class.
		Jogo j = Completo(() => { PlayerPrefs.SetString("fld", "RSE_Muscle"); PlayerPrefs.SetString("mSh", "_Color"); });
		Assert.Contains("text TextoCarro: RSE_Muscle_1\n  text TextoCor: 1", j.Run("send MenuRSE CarregaCenaTres", "show"));
		// Cars wrap around: next goes from 1 to 2, previous from 2 to 1, and previous again from 1
		// to 3, so the class has three cars. Colors wrap the same way, with previous from 1 giving
		// 4. Each step is written to RSE_Car_M and RSE_Car_Mc at once.
		j.Run("send EscolheCarro ProximoCarro", "send EscolheCarro CarroAnterior", "send EscolheCarro CarroAnterior", "send EscolheCarro CorAnterior");
		Assert.Equal("RSE_Muscle_3 4", j.Prefs("RSE_Car_M", "RSE_Car_Mc"));
		// Two more color steps go 4, 1, 2, and after reloading the scene shows car 3 and color 2,
		// read back from those prefs.
		j.Run("send EscolheCarro ProximaCor", "send EscolheCarro ProximaCor");
		Assert.Contains("text TextoCarro: RSE_Muscle_3\n  text TextoCor: 2", j.Run("load 00_04_EscolheCarro", "show"));
		Assert.Contains("scene: 00_00_Loading\nscene: Daytona", j.Run("send EscolheCarro Inicia_Corrida"));
		// The race takes the saved car, the class folder and shader property as one-element
		// arrays, and a color.
		Assert.Equal("RSE_Muscle_3 [RSE_Muscle] [_Color] [RGBA(1.000, 0.000, 0.000, 1.000)]", string.Join(" ",
			new[] { "selectedCar", "carsFolders", "shaderColorPropertyName", "selectedCarColor" }.Select(m => j.Get("LevelLoadSettings", "IRDSLevelLoadVariables", m))));
		// Musica is also gone after this race scene loads.
		Assert.StartsWith("host: no object named Musica", j.Get("Musica", "GameObject", "activeSelf"));
	}

	[Fact]
	public void J10_Opcoes_sobem_e_descem_nos_limites_e_GravaPrefsOptions_guarda()
	{
		Jogo j = new Jogo("00_05_CampeonatoRSE");
		// SobeLaps twice reaches Long, DesceOpp twice gives 3 opponents and DesceDiff gives Easy.
		// Five more rounds of each end at Short, 11 and Hard.
		j.Run("send MenuCampeonato MostraTelaOptions", "send MenuCampeonato SobeLaps", "send MenuCampeonato SobeLaps", "send MenuCampeonato DesceOpp",
			"send MenuCampeonato DesceOpp", "send MenuCampeonato DesceDiff");
		Assert.Contains("text TextNumLaps: Long\n  text TextNumOpp: 3\n  text TextDiff: Easy", j.Show());
		for (int i = 0; i < 5; i++) j.Run("send MenuCampeonato SobeOpp", "send MenuCampeonato SobeDiff", "send MenuCampeonato DesceLaps");
		Assert.Contains("text TextNumLaps: Short\n  text TextNumOpp: 11\n  text TextDiff: Hard", j.Show());
		// GravaPrefsOptions writes the choices as numbers: laps 0, opponents 11, difficulty 2.
		j.Run("send MenuCampeonato GravaPrefsOptions");
		Assert.Equal("0 11 2", j.Prefs("rse_nNumLap", "rse_nNumOpp", "rse_nDif"));
	}

	[Fact]
	public void Paineis_de_classe_novo_tabela_continue_e_carro_e_Escape_volta()
	{
		// fld RSE_Muscle decides which table VaiTabela shows: TabelaMuscle, not TabelaTouring.
		Jogo j = new Jogo("00_05_CampeonatoRSE", antes: () => PlayerPrefs.SetString("fld", "RSE_Muscle"));
		j.Run("send MenuCampeonato VaiClasse");
		Assert.Equal("True False", j.Ativos("Classe", "Novo"));
		j.Run("send MenuCampeonato VaiNovo", "send MenuCampeonato VaiTabela");
		Assert.Equal("False False True", j.Ativos("Novo", "TabelaTouring", "TabelaMuscle"));
		j.Run("send MenuCampeonato VaiEscolheCarro");
		Assert.Equal("True False RSE_Muscle_1", j.Ativos("EscolheCarroPanel", "TodosCamp") + " " + j.Get("TextoCarro", "Text", "text"));
		// VaiTabelaContinue sets fromContinue 1 and returns to Classe. After that, VaiEscolheCarro
		// opens TabelaMuscle rather than the car panel.
		j.Run("send MenuCampeonato VaiTabelaContinue");
		Assert.Equal("True False 1", j.Ativos("Classe", "EscolheCarroPanel") + " " + j.Prefs("fromContinue"));
		j.Run("send MenuCampeonato VaiEscolheCarro");
		Assert.Equal("False True", j.Ativos("EscolheCarroPanel", "TabelaMuscle"));
		Assert.Contains("scene: 00_02_Menu", j.Run("key Escape"));
	}

	[Fact]
	public void J11_Novo_campeonato_zera_os_pilotos_mostra_a_tabela_e_GoToRace_corre()
	{
		// A new championship copies these rse_ options under the class prefix rset_ and zeroes
		// each driver, so Bruno's seeded -40 reads 0.
		Jogo j = new Jogo("00_05_CampeonatoRSE", antes: () =>
		{
			PlayerPrefs.SetString("pilotName", "Ana");
			PlayerPrefs.SetInt("rse_nNumOpp", 5);
			PlayerPrefs.SetInt("rse_nNumLap", 1);
			PlayerPrefs.SetInt("rse_nDif", 2);
			PlayerPrefs.SetInt("rset_Bruno_C", -40);
			PlayerPrefs.SetString("RSE_Car_T", "RSE_Touring_2");
			PlayerPrefs.SetInt("RSE_Car_Tc", 1);
		});
		j.Run("send MenuCampeonato VaiTabela");
		string tela = j.Show();
		// With 5 opponents there are labels Piloto0 to Piloto5, six scores at 0, and a season of 3
		// races.
		Assert.Contains("text Piloto5: ", tela);
		Assert.DoesNotContain("Piloto6", tela);
		Assert.Contains("text Corridas: Races: 0/3", tela);
		Assert.Equal(6, tela.Split('\n').Count(l => l.StartsWith("  text Pontos") && l.EndsWith(": 0")));
		Assert.Equal("0 5 2", j.Prefs("rset_Bruno_C", "rset_nNumOpp", "rset_nDifAtual"));
		// GoToRace sets souCh 1, 5 AI cars, 6 laps for lap option 1, and the class prefix as
		// nomeChampAtual. It also uses the saved Touring car and its color.
		Assert.Contains("scene: 00_00_Loading\nscene: Daytona", j.Run("send TabelaTouring GoToRace"));
		Assert.Equal("1 5 6 rset_ RSE_Touring_2 0", j.Prefs("souCh", "voltcar", "numLapsRSE", "nomeChampAtual", "rset_Veiculo", "isArcade"));
		Assert.Equal("RSE_Touring_2 6 5 [RGBA(1.000, 0.000, 0.000, 1.000)]", string.Join(" ",
			new[] { "selectedCar", "laps", "numberOfAiCars", "selectedCarColor" }.Select(m => j.Get("LevelLoadSettings", "IRDSLevelLoadVariables", m))));
		// a quick race from the car choice after it is not counted as a championship race
		j.Run("load 00_04_EscolheCarro", "send EscolheCarro Inicia_Corrida", "frames 2", "send GUI_RSE ExitGameChamp");
		// After ExitGameChamp, souCh is back at 0 and rset_pisCont stays 0.
		Assert.Equal("0 0", j.Prefs("souCh", "rset_pisCont"));
	}

	[Fact]
	public void Depois_da_corrida_soma_os_pontos_e_ordena_a_tabela()
	{
		// Once VaiEscolheCarro has run, the last race is on the table. Each total is rset_Name_C
		// negated plus rset_Name: Ayrton 25 + 4 = 29, Bruno 1 + 25 = 26, Ana 5 + 20 = 25, Carlos 0
		// + 16 = 16.
		Jogo j = new Jogo("00_05_CampeonatoRSE", antes: () =>
		{
			PlayerPrefs.SetInt("fromContinue", 1);
			PlayerPrefs.SetString("pilotName", "Ana");
			PlayerPrefs.SetString("fld", "RSE_Touring");
			PlayerPrefs.SetInt("rset_nNumOpp", 5);
			PlayerPrefs.SetInt("rset_geraDat", 1);
			PlayerPrefs.SetInt("rset_pisCont", 2);
			PlayerPrefs.SetInt("rset_Ayrton_C", -25);
			PlayerPrefs.SetInt("rset_Bruno_C", -1);
			PlayerPrefs.SetInt("rset_Ana_C", -5);
			PlayerPrefs.SetInt("rset_Bruno", 25);
			PlayerPrefs.SetInt("rset_Ana", 20);
			PlayerPrefs.SetInt("rset_Carlos", 16);
			PlayerPrefs.SetInt("rset_Ayrton", 4);
		});
		j.Run("send MenuCampeonato VaiEscolheCarro");
		string tela = j.Show();
		Assert.Contains("text Piloto0: Ayrton\n  text Piloto1: Bruno\n  text Piloto2: Ana\n  text Piloto3: Carlos", tela);
		Assert.Contains("text Pontos0: 29\n  text Pontos1: 26\n  text Pontos2: 25\n  text Pontos3: 16", tela);
		Assert.Contains("text Lider: Ayrton\n  text SuaPosicao: 3rd\n  text CorridasFeitas: 2\n  text CorridasFaltam: 1", tela);
		// Totals are stored back negated and rset_geraDat drops to 0. With two of three races
		// done, Ana is 3rd.
		Assert.Equal("-29 -25 0", j.Prefs("rset_Ayrton_C", "rset_Ana_C", "rset_geraDat"));
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void Depois_da_ultima_corrida_campeao_abre_a_classe_seguinte_ou_perdeu(bool campeao)
	{
		// rset_pisCont 3 is the last race, so the table ends the season. Ana with 60 beats
		// Ayrton's 50, but with 40 she loses to him.
		Jogo j = new Jogo("00_05_CampeonatoRSE", antes: () =>
		{
			PlayerPrefs.SetInt("fromContinue", 1);
			PlayerPrefs.SetString("pilotName", "Ana");
			PlayerPrefs.SetString("fld", "RSE_Touring");
			PlayerPrefs.SetInt("rset_nNumOpp", 5);
			PlayerPrefs.SetInt("rset_pisCont", 3);
			PlayerPrefs.SetInt("rset_Ayrton_C", -50);
			PlayerPrefs.SetInt("rset_Ana_C", campeao ? -60 : -40);
		});
		j.Run("send MenuCampeonato VaiEscolheCarro");
		Assert.Equal(campeao + " " + !campeao, j.Ativos("Campeao", "PerdeuCampeonato"));
		// A title sets rseChampAb_1 to 1, which lets Muscle be chosen. After a loss the key stays
		// absent and fld keeps RSE_Touring.
		j.Run("send MenuCampeonato VaiClasse", "send EscolheCat Muscle");
		Assert.Equal(campeao ? "1 RSE_Muscle" : "(none) RSE_Touring", j.Pref("rseChampAb_1").Split('\t').Last() + " " + j.Prefs("fld"));
	}

	[Fact]
	public void J13_Demo_RSE_corrida_rapida_de_um_aparelho_demo_corre_logo()
	{
		// androidDevice 1 chains two loads: the demo quick race scene, then, one frame later, a
		// fixed Richmond race with 3 laps, 5 AI cars and NA5.
		Jogo j = new Jogo("00_02_Menu", antes: () => PlayerPrefs.SetInt("androidDevice", 1));
		string eventos = j.Run("send MenuRSE GoQuickRaceMenu", "frames 1");
		Assert.Contains("scene: 00_00_Loading\nscene: 00_02_Menu_QuickRaceDEMO\nsound: menuSound\nscene: 00_00_Loading\nscene: Richmond", eventos);
		Assert.Equal("Richmond 3 5 NA5", string.Join(" ", new[] { "trackToRace", "laps", "numberOfAiCars", "selectedCar" }.Select(m => j.Get("LevelLoadSettings", "IRDSLevelLoadVariables", m))));
		// Loaded directly, with no androidDevice pref, the demo quick race scene loads nothing
		// over two frames.
		j = new Jogo("00_02_Menu_QuickRaceDEMO");
		Assert.DoesNotContain("scene:", j.Run("frames 2"));
	}
}
