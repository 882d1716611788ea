// The race jobs (J19-J32): races started from the real menus, driven with the host's commands.
using System.Globalization;
using UnityEngine;
using Xunit;

public class CorridaTests
{
	// the challenge at index n of Select_Track's carousel (n swipes to the left), open as if the ones before it were
	// won, started as the main menu's Challenge entry opens the list (nCMenu 12)
	internal static Jogo Desafio(int n)
	{
		// The antes callback stores the prefs before SelectTrack starts, so carNumbers is 1000 +
		// n; for example, Desafio(2) stores 1002 and swipes twice.
		Jogo j = new Jogo("00_00_SelectTrack", antes: () =>
		{
			PlayerPrefs.SetInt("nCMenu", 12);
			PlayerPrefs.SetInt("carNumbersAnT", 1);
			PlayerPrefs.SetInt("carNumbers", 1000 + n);
		});
		// Each pass is one left swipe, a touch at x 700 and then x 500 at the same height, and the
		// frame lets the carousel move before the next swipe.
		for (int i = 0; i < n; i++) j.Run("touch 700 360", "touch 500 360", "frames 1");
		// bStart loads the race, and the two frames let it begin before the caller's commands run.
		j.Run("click bStart", "frames 2");
		return j;
	}

	// an RSE championship race (Touring, 3 opponents, short: 3 laps) from the championship menu's panels
	internal static Jogo CampeonatoRSE()
	{
		Jogo j = new Jogo("00_05_CampeonatoRSE");
		// GravaPrefsOptions comes after the single steps down on opponents and laps, so the stored
		// options hold them before the table's GoToRace starts the race; J19 then sees 4 cars and
		// 3 laps.
		j.Run("send MenuCampeonato MostraTelaOptions", "send MenuCampeonato DesceOpp", "send MenuCampeonato DesceLaps",
			"send MenuCampeonato GravaPrefsOptions", "send MenuCampeonato VaiTabela", "send TabelaTouring GoToRace", "frames 2");
		return j;
	}

	// the Dorvenix menu's quick race in the demo game: the form, the demo notice's "GO TO RACE!", the demo race
	internal static readonly string[] CorridaDemo = { "click tQuickRace", "type Ana", "click \"Select Vehicle\"", "frames 1", "click \"GO TO RACE!\"", "frames 3" };

	/// <summary>
	/// Parses with InvariantCulture, so the host's dot-separated numbers read the same on any
	/// locale; a malformed string throws and fails the test.
	/// </summary>
	internal static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }
	// "(x, y, z)" as printed by get
	internal static float[] V(string s) { return System.Array.ConvertAll(s.Trim('(', ')').Split(", "), F); }
	// "mm:ss.fff" in seconds
	internal static float Seg(string t) { return int.Parse(t.Substring(0, 2)) * 60 + F(t.Substring(3)); }

	// the driver crosses the finish line n times
	internal static string[] Cruza(string piloto, int n)
	{
		// Builds n identical sends, each one crossing of the finish line, so Cruza("Bruno", 2)
		// gives two crossings in a row.
		string[] l = new string[n];
		for (int i = 0; i < n; i++) l[i] = "send IRDSManager OnTriggerEnter " + piloto;
		return l;
	}

	[Fact]
	public void J19_HUD_RSE_luzes_tempos_pausa_resultado_e_pontos_do_campeonato()
	{
		Jogo j = CampeonatoRSE();
		// One second after the message, the first red lamp is on, the second is not yet on, and
		// the opening panel is gone.
		j.Run("wait 1.5", "send GUI_RSE IniciaStartLights", "wait 1");
		Assert.Equal("False", j.Ativos("Abertura"));
		Assert.Equal("True", j.Ativos("LuzVermelha0"));
		Assert.Equal("False", j.Ativos("LuzVermelha1"));
		// After 2.6 s more the green lamp is on, but the lap and position labels are not shown
		// yet.
		j.Run("wait 2.6");
		Assert.Equal("True", j.Ativos("LuzVerde0"));
		Assert.DoesNotContain("VoltaAtual", j.Show());
		j.Run("wait 1", "set Player Drivetrain rpm 6000", "set Player Drivetrain velo 25", "send GUI_RSE SobeMarcha");
		// Speed reads velo times 3.6, so 25 gives 090; rpm 6000 lights the rpm bars up to the
		// sixth and not the seventh.
		Assert.Contains("text VoltaAtual: lap 1/3\n  text PosAtual: pos 4/4\n  text Marcha: 2\n  text Velocidade: 090", j.Show());
		Assert.Equal("True", j.Ativos("BarraRpm6"));
		Assert.Equal("False", j.Ativos("BarraRpm7"));
		Assert.Equal("Player", j.Get("Main_Camera", "CameraControll", "alvo"));
		j.Run("send GUI_RSE ChangeViewEg");
		Assert.Equal("1", j.Get("Main_Camera", "CameraControll", "vistaAtual"));

		// Pausing shows TelaPause, hides the HUD labels and freezes LapTime for the second of
		// wait; the second PauseGame brings the labels back.
		j.Run("send IRDSManager OnTriggerEnter Player", "send GUI_RSE PauseGame");
		string volta = j.Get("LapTime", "Text", "text");
		Assert.Equal("True", j.Ativos("TelaPause"));
		Assert.DoesNotContain("VoltaAtual", j.Run("wait 1", "show"));
		Assert.Equal(volta, j.Get("LapTime", "Text", "text"));
		// The player is the only car that has crossed, so it is lap 2/3 and position 1 of 4.
		Assert.Contains("text VoltaAtual: lap 2/3\n  text PosAtual: pos 1/4", j.Run("send GUI_RSE PauseGame", "show"));

		// Bruno finishes with three crossings, and the player's two more make three, which opens
		// TelaResults; the fifth slot stays empty with four cars.
		j.Run(Cruza("Bruno", 3));
		j.Run(Cruza("Player", 2));
		Assert.Equal("True", j.Ativos("TelaResults"));
		string s = j.Show();
		Assert.Contains("text NomeResultado0: Bruno\n  text NomeResultado1: Player\n  text NomeResultado2: Ayrton\n  text NomeResultado3: Carlos\n  text NomeResultado4: \n", s);
		Assert.Contains("text PontosResultado0: 20\n  text PontosResultado1: 17\n  text PontosResultado2: 15\n  text PontosResultado3: 13\n  text PontosResultado4: \n", s);
		// ExitGameChamp goes to the menu and stores each driver's points under the rset_ name:
		// Bruno 20, Player 17, and Carlos, fourth, 13.
		Assert.Contains("scene: 00_02_Menu", j.Run("send GUI_RSE ExitGameChamp"));
		Assert.Equal("int\t20", j.Pref("rset_Bruno"));
		Assert.Equal("int\t17", j.Pref("rset_Player"));
		Assert.Equal("int\t13", j.Pref("rset_Carlos"));
		Assert.Equal("int\t1", j.Pref("rset_pisCont"));
		Assert.Equal("int\t1", j.Pref("rset_geraDat"));
		Assert.Equal(0, Engine.Erros);

		// Restart in a race started from the Dorvenix menus reloads its track
		j = new Jogo("000_DorvenixNovoMenu", demo: true);
		j.Run(CorridaDemo);
		Assert.Contains("scene: 00_00_Loading\nscene: Daytona", j.Run("send GUI_RSE RestartGame"));
	}

	[Fact]
	public void J20_HUD_IMGUI_lista_tempos_contramao_resultados_e_Continue_do_campeonato()
	{
		// voltcar 5 is stored before the scene starts, and the race later shows Lap 1 / 5.
		Jogo j = new Jogo("00_00_CarSelec_Champ", antes: () =>
		{
			PlayerPrefs.SetString("cf", "Nascar");
			PlayerPrefs.SetInt("voltcar", 5);
		});
		// The clicks start a new championship as Ana and play its first race; the 10 s wait lets
		// the start go by.
		j.Run("click \"New Championship\"", "type Ana", "click \"Select Vehicle\"", "click bStart", "click \"Next Race\"", "click \"Play Race\"", "frames 2", "wait 10");
		// With no crossings yet, the computers keep their order and Ana is sixth.
		Assert.Contains("label:  01    Ayrton\n  label:  02    Bruno\n  label:  03    Carlos\n  label:  04    Diego\n  label:  05    Emerson\n  label:  06    Ana\n", j.Run("key Alpha1", "show"));
		// The second Alpha1 hides the list, and Alpha2 shows Ana's line, whose best is still zero
		// because no lap has been completed.
		string s = j.Run("key Alpha1", "key Alpha2", "show");
		Assert.DoesNotContain("Ayrton", s);
		Assert.Contains("label:    Best: 00:00.000    -    Time:  00:05.", s);
		Assert.Contains("label:    Lap: 1 / 5             -       Pos: 6 / 6", s);
		// Well past the race's first 10 s, 3.1 s of wrong way is enough to show the warning.
		j.Run("set Ana IRDSCarControllerAI wrongWay true", "wait 3.1");
		Assert.Equal("True", j.Ativos("Wrong_Way"));

		// Five crossings end the 5-lap race, and the Please Wait window stays until the results
		// come about 10 s later.
		j.Run(Cruza("Ana", 5));
		s = j.Show();
		Assert.Contains("window: Please Wait\n    label: Please wait for Race Results", s);
		s = j.Run("wait 10", "show");
		Assert.Contains("window: Race Results!\n    label:   01  -  Ana   -   00:0", s);
		Assert.Contains("label:   06  -  Emerson   -   00:", s);
		// Continue returns to car selection with the standings; this championship gives 25 and 20
		// for the first two places, not RSE's 20 and 17.
		s = j.Run("click Continue", "show");
		Assert.Contains("scene: 00_00_CarSelec_Champ", s);
		Assert.Contains("label: Races:   1 / 7\n    label: Pos\n    label: Driver\n    label: Points\n    label: 1\n    label: Ana\n    label: 25\n    label: 2\n    label: Ayrton\n    label: 20\n", s);
		Assert.Equal(0, Engine.Erros);
	}

	[Fact]
	public void J21_Pausa_para_o_relogio_No_retoma_O_e_L_Restart_e_Yes()
	{
		Jogo j = Desafio(1);
		// Pausa_Jogo opens the Exit Race? window, and TempoVolta is then frozen over the second of
		// wait.
		j.Run("wait 6", "send Menu_Game_IN Pausa_Jogo");
		Assert.Contains("window: Exit Race?\n    button: Yes\n    button: No\n    button:  Restart Race? \n", j.Show());
		string t = j.Get("TempoVolta", "Text", "text");
		j.Run("wait 1");
		Assert.Equal(t, j.Get("TempoVolta", "Text", "text"));
		// After No and O, one second of wait adds 3 to 3.2 s to the clock; after L it adds 1 to
		// 1.2 s.
		j.Run("click No", "key O", "wait 1");
		Assert.DoesNotContain("Exit Race?", j.Show());
		Assert.InRange(Seg(j.Get("TempoVolta", "Text", "text")) - Seg(t), 3f, 3.2f);
		t = j.Get("TempoVolta", "Text", "text");
		j.Run("key L", "wait 1");
		Assert.InRange(Seg(j.Get("TempoVolta", "Text", "text")) - Seg(t), 1f, 1.2f);

		// Restart Race? reloads this challenge's track, Richmond, through Loading.
		Assert.Contains("scene: 00_00_Loading\nscene: Richmond", j.Run("send Menu_Game_IN Pausa_Jogo", "click \" Restart Race? \"", "frames 1"));
		j.Run("send Menu_Game_IN Pausa_Jogo");
		// Yes leaves for the Dorvenix menu and leaves zPos_0 as an empty string and compPont as 0.
		Assert.Contains("scene: 00_00_Loading\nscene: 000_DorvenixNovoMenu", j.Run("click Yes", "frames 1"));
		Assert.Equal("string\t", j.Pref("zPos_0"));
		Assert.Equal("int\t0", j.Pref("compPont"));
		Assert.Equal(0, Engine.Erros);
	}

	[Fact]
	public void J22_Rotulo_do_tempo_de_volta()
	{
		Jogo j = Desafio(1);
		Assert.Contains("text TempoVolta: 00:00.000", j.Show());
		// After 7 s of wait the label reads about 2 s, so the clock starts about 5 s into the
		// scene; the player's crossing sets it back to zero.
		Assert.Contains("text TempoVolta: 00:02.0", j.Run("wait 7", "show"));
		Assert.Contains("text TempoVolta: 00:00.0", j.Run("send IRDSManager OnTriggerEnter Player", "show"));
		// with other cars on the track, the player's
		j = Desafio(0);
		Assert.Contains("text TempoVolta: 00:00.0", j.Run("wait 7", "send IRDSManager OnTriggerEnter Player", "show"));
		Assert.Equal(0, Engine.Erros);
	}

	[Fact]
	public void J23_Controle_do_carro_volante_pedais_marchas_barra_vitoria_e_DNF()
	{
		// from the Dorvenix menu on a fresh save: tilt steers (sensitivity 0.85); then the wheel chosen in Options
		Jogo j = new Jogo("000_DorvenixNovoMenu", demo: true);
		j.Run(CorridaDemo);
		j.Run("tilt 0.6");
		Assert.Equal(0.492f, F(j.Get("Ana", "MobileControlDorvenix", "steering")), 3);
		// Yes leaves the race, and Options then stores the wheel control before the demo race
		// starts again.
		j.Run("send Menu_Game_IN Pausa_Jogo", "click Yes", "frames 1", "click tOptions", "click ctrlWheel", "click Done", "wait 1");
		j.Run(CorridaDemo);
		Assert.Equal("True", j.Ativos("ControleVolante"));
		Assert.Equal("False", j.Ativos("ControleTilt"));
		// A touch at (265, 190) steers 0.5 and turns the wheel model to 190 degrees about z.
		j.Run("touch 265 190");
		Assert.Equal(0.5f, F(j.Get("Ana", "MobileControlDorvenix", "steering")), 3);
		Assert.Equal("(0.0, 0.0, 190.0)", j.Get("VolanteModelo", "Transform", "localEulerAngles"));
		j.Run("send Controles AceleradorIn");
		Assert.Equal(0.6f, F(j.Get("Ana", "MobileControlDorvenix", "throttle")), 3);
		// The upshift cuts the throttle to 0, and after 1 s, at rpm 4000 and velo 30, it is back
		// at 1.
		j.Run("send GUI_RSE SobeMarcha");
		Assert.Equal("0", j.Get("Ana", "MobileControlDorvenix", "throttle"));
		j.Run("wait 1", "set Ana Drivetrain rpm 4000", "set Ana Drivetrain velo 30", "frames 2");
		Assert.Equal("1", j.Get("Ana", "MobileControlDorvenix", "throttle"));
		// 30 times 3.6 shows speed 108 in gear 2, with the rpm segments lit up to the fourth.
		Assert.Contains("text BarraVeloc: 108\n  text BarraMarcha: 2\n", j.Show());
		Assert.Equal("True", j.Ativos("Segmento4"));
		Assert.Equal("False", j.Ativos("Segmento5"));

		j.Run("send GUI_RSE DesceMarcha", "wait 6");
		// Nine crossings end the race with the winner screen, the throttle stays at 1 there, and
		// SetDnf drops it to 0.
		j.Run(Cruza("Ana", 9));
		Assert.Equal("True", j.Ativos("TelaWinner"));
		Assert.Equal("1", j.Get("Ana", "MobileControlDorvenix", "throttle"));
		j.Run("send GUI_RSE SetDnf");
		Assert.Equal("0", j.Get("Ana", "MobileControlDorvenix", "throttle"));
		Assert.Contains("scene: 00_02_Menu", j.Run("send GUI_RSE ExitGame"));
		Assert.Equal(0, Engine.Erros);
	}

	[Fact]
	public void J24_Ponteiros_seguem_o_rpm_no_carro_do_jogador()
	{
		Jogo j = Desafio(0);
		// The two rpm members get different values, so each gauge is checked against its own:
		// CuboPonteiro0 and Agulha at 120 degrees, CuboPonteiro1 at 60.
		j.Run("set Player IRDSDrivetrain rpm 8200", "set Player Drivetrain rpm 6000", "frames 1");
		Assert.Equal("(0.0, 0.0, 120.0)", j.Get("CuboPonteiro0", "Transform", "eulerAngles"));
		Assert.Equal("(0.0, 0.0, 60.0)", j.Get("CuboPonteiro1", "Transform", "eulerAngles"));
		Assert.Equal("(0.0, 0.0, 120.0)", j.Get("Agulha", "Transform", "eulerAngles"));
		// On computer cars both gauge components are disabled.
		Assert.Equal("False", j.Get("Ayrton", "Ponteiro", "enabled"));
		Assert.Equal("False", j.Get("Emerson", "PonteiroUnityCar", "enabled"));
		Assert.Equal(0, Engine.Erros);
	}

	[Fact]
	public void J25_Velocidade_em_mph_e_quadros_por_segundo()
	{
		Jogo j = Desafio(1);
		string s = j.Run("set Player IRDSCarControllInput carSpeed 160", "wait 1", "show");
		// A carSpeed of 160 shows Mph 100 and no Kph label, and isMph and sfp are both stored as
		// 1.
		Assert.Contains("guitext HUD_FPS: 50.00 FPS\n  guitext Mph: 100", s);
		Assert.DoesNotContain("Kph", s);
		Assert.Equal("int\t1", j.Pref("isMph"));
		Assert.Equal("int\t1", j.Pref("sfp"));
		Assert.Equal(0, Engine.Erros);
	}

	[Fact]
	public void J26_Luzes_de_largada_e_replay_a_partir_do_3()
	{
		Jogo j = Desafio(1);
		// Nothing is recorded in the first 1.5 s; by 2.5 s recording has started and Light3 is
		// lit.
		Assert.DoesNotContain("EZReplay", j.Run("wait 1.5"));
		Assert.Equal("False", j.Get("Light3", "Light", "enabled"));
		Assert.Contains("log: EZReplay: recording", j.Run("wait 1"));
		Assert.Equal("True", j.Get("EZReplayManager", "EZReplayManager", "gravando"));
		Assert.Equal("True", j.Get("Light3", "Light", "enabled"));
		Assert.Equal("False", j.Get("Light2", "Light", "enabled"));
		// Each second the next lamp lights, from Light3 down to Light0, and each step turns off
		// the one before, as Light1 shows; the 3D start lights are then disabled.
		j.Run("wait 1");
		Assert.Equal("True", j.Get("Light2", "Light", "enabled"));
		j.Run("wait 1");
		Assert.Equal("True", j.Get("Light1", "Light", "enabled"));
		Assert.Equal("False", j.Get("Light0", "Light", "enabled"));
		j.Run("wait 1");
		Assert.Equal("True", j.Get("Light0", "Light", "enabled"));
		Assert.Equal("False", j.Get("Light1", "Light", "enabled"));
		Assert.Equal("False", j.Get("StartLights3D", "StartLights_Dorvenix", "enabled"));
		Assert.Equal(0, Engine.Erros);
	}

	[Fact]
	public void J27_Avisos_de_atalho_o_quarto_da_DNF_e_reinicio_no_campeonato()
	{
		Jogo j = CampeonatoRSE();
		// The first shortcut shows WarningAtalho, which hides again after 3 s.
		j.Run("wait 6", "send Atalho1 OnTriggerEnter CarroAtalho");
		Assert.Equal("True", j.Ativos("WarningAtalho"));
		j.Run("wait 3");
		Assert.Equal("False", j.Ativos("WarningAtalho"));
		// These make three warnings, each more than 5 s after the last entry on the same trigger,
		// and still no DNF.
		j.Run("send Atalho2 OnTriggerEnter CarroAtalho", "wait 3", "send Atalho1 OnTriggerEnter CarroAtalho", "wait 2");
		Assert.Equal("False", j.Ativos("DnfMessage"));
		Assert.Equal("False", j.Get("Player", "MobileControlDorvenix", "dnf"));
		// The fourth warning sets dnf and shows the DNF message with RestartRaceChamp, and
		// RestartGame reloads Daytona.
		j.Run("send Atalho2 OnTriggerEnter CarroAtalho");
		Assert.Equal("True", j.Ativos("DnfMessage"));
		Assert.Equal("True", j.Ativos("RestartRaceChamp"));
		Assert.Equal("True", j.Get("Player", "MobileControlDorvenix", "dnf"));
		Assert.Contains("scene: 00_00_Loading\nscene: Daytona", j.Run("send GUI_RSE RestartGame"));
		Assert.Equal(0, Engine.Erros);
	}

	[Fact]
	public void J28_Ultimo_de_pe_estaciona_o_eliminado_e_conta_os_que_restam()
	{
		Jogo j = Desafio(2);
		Assert.Contains("label:    Pos: 8 of 8    -    Lap: 1 / 8", j.Run("wait 5.1", "show"));
		// About 4 s after endRace, the eliminated car is parked off track and the count drops by
		// one; the next one is parked 10 further along z.
		j.Run("set Bruno IRDSCarControllerAI endRace true", "wait 4.1");
		Assert.Equal("(-40.0, 0.0, 0.0)", j.Get("Bruno", "Transform", "position"));
		Assert.Contains("label:    Pos: 7 of 7    -    Lap: 1 / 8", j.Show());
		j.Run("set Carlos IRDSCarControllerAI endRace true", "wait 4.1");
		Assert.Equal("(-40.0, 0.0, 10.0)", j.Get("Carlos", "Transform", "position"));
		Assert.Contains("label:    Pos: 6 of 6    -    Lap: 1 / 8", j.Show());
		Assert.Equal(0, Engine.Erros);
	}

	[Fact]
	public void J29_Vacuo_troca_os_coeficientes_e_os_devolve_pela_dificuldade()
	{
		// Texas Lap Record: hard
		Jogo j = Desafio(4);
		Assert.Equal("(0.1, 0.3, 0.5)", j.Get("Player", "IRDSAerodynamicResistance", "coefficients"));
		// The player at z -200 takes the draft coefficients (0.3, 0.6, 0.9).
		j.Run("set Player Transform position 0,0,-200", "frames 2");
		Assert.Equal("(0.3, 0.6, 0.9)", j.Get("Player", "IRDSAerodynamicResistance", "coefficients"));
		// Ayrton takes the hard difficulty's (0.2, 0.5, 0.8), the same as cDif 2 in the Vacuo
		// test, while Bruno keeps the base.
		j.Run("set Ayrton Transform position 0,0,200", "frames 2");
		Assert.Equal("(0.2, 0.5, 0.8)", j.Get("Ayrton", "IRDSAerodynamicResistance", "coefficients"));
		Assert.Equal("(0.1, 0.3, 0.5)", j.Get("Bruno", "IRDSAerodynamicResistance", "coefficients"));
		// At z -30 the player is back on the base coefficients.
		j.Run("set Player Transform position 0,0,-30", "frames 2");
		Assert.Equal("(0.1, 0.3, 0.5)", j.Get("Player", "IRDSAerodynamicResistance", "coefficients"));
		Assert.Equal(0, Engine.Erros);
	}

	[Fact]
	public void J30_Spotter_anuncia_carro_por_dentro_e_por_fora_so_no_jogador()
	{
		Jogo j = Desafio(0);
		// The 7.5 s wait takes the race past the start, when the spotter is silent.
		j.Run("wait 7.5");
		string e = j.Run("set Emerson Transform position -2,0,-30", "frames 2");
		Assert.Contains("sound: carInside", e);
		Assert.Contains("log: Car Inside ", e);
		// Emerson moves away, and after 2 s Diego on the +x side is announced as outside only.
		e = j.Run("set Emerson Transform position 0,0,-24", "wait 2", "set Diego Transform position 2,0,-30", "frames 2");
		Assert.Contains("sound: carOutside", e);
		Assert.DoesNotContain("carInside", e);
		// Ayrton at (-2, 0, -6) is expected to raise no sound.
		Assert.DoesNotContain("sound:", j.Run("set Diego Transform position 0,0,-18", "wait 2", "set Ayrton Transform position -2,0,-6", "frames 2"));
		// a side cleared after the pause: the sensors' message, each with its own clip
		Assert.Contains("sound: clearInside", j.Run("set Ayrton Transform position 0,0,-6", "wait 2", "send Spotter Receive_ClearInside"));
		Assert.Contains("sound: clearOutside", j.Run("wait 2", "send Spotter Receive_ClearOutside"));
		Assert.Equal(0, Engine.Erros);
	}

	[Fact]
	public void J31_Interior_do_jogador_aderencia_em_velocidade_e_tecla_3()
	{
		Jogo j = Desafio(0);
		// Only the player's car shows the interior parts and has LoD disabled, while the
		// computer's Ayrton keeps LoD enabled.
		foreach (string o in new[] { "Volante", "Painel", "Retrovisor", "CameraRadar" }) Assert.Equal("True", j.Ativos(o));
		Assert.Equal("False", j.Ativos("z_Acelerador"));
		Assert.Equal("False", j.Get("Player", "Dorvenix_LoD", "enabled"));
		Assert.Equal("True", j.Get("Ayrton", "Dorvenix_LoD", "enabled"));
		Assert.Equal("1.1", j.Get("Player", "IRDSWheel", "grip"));
		// At rest the player's grip is 1.1; at 80 it drops to 1, and Alpha3 hides CameraRadar.
		j.Run("set Player IRDSCarControllInput carSpeed 80", "wait 1.1");
		Assert.Equal("1", j.Get("Player", "IRDSWheel", "grip"));
		j.Run("key Alpha3");
		Assert.Equal("False", j.Ativos("CameraRadar"));
		Assert.Equal(0, Engine.Erros);
	}

	[Fact]
	public void J32_Cenario_camera_de_abertura_radar_trofeu_carros_e_fundo_do_menu()
	{
		Jogo j = new Jogo("000_DorvenixNovoMenu");
		int fundos = 0;
		// Exactly one of the three menu backgrounds is active.
		for (int i = 0; i < 3; i++) fundos += j.Ativos("Fundo" + i) == "True" ? 1 : 0;
		Assert.Equal(1, fundos);
		j.Run("frames 10");
		Assert.Equal("(0.0, 1.0, 2.0)", j.Get("Cube_CameraIntro", "Transform", "position"));
		Assert.Equal("(0.0, 0.9, 1.8)", j.Get("CameraIntro", "Transform", "position"));
		Assert.Equal("(0.0, 0.0, 19.0)", j.Get("CarroMenu", "Transform", "position"));
		// past z -30 the menu car starts again
		Assert.Equal("(0.0, 0.0, 30.0)", j.Run("frames 50", "get CarroMenu Transform position").Split(" = ")[1]);
		j.Run("wait 5");
		string camera = j.Get("CameraIntro", "Transform", "position");
		// Five seconds in, the intro camera has stopped, so five more frames leave its position
		// unchanged.
		Assert.Equal(camera, j.Run("frames 5", "get CameraIntro Transform position").Split(" = ")[1]);
		float y = V(j.Get("Trofeu", "Transform", "eulerAngles"))[1];
		j.Run("wait 1");
		// The trophy turns 45 degrees in a second; adding 360 before % 360 keeps the turn positive
		// across the wrap, for example from 350 to 35: (35 - 350 + 360) % 360 = 45.
		Assert.Equal(45f, (V(j.Get("Trofeu", "Transform", "eulerAngles"))[1] - y + 360f) % 360f, 1);

		j.Run("load Daytona", "set Player Transform position 10,0,5", "frames 1");
		// The radar camera sits 30 above the player at the same x and z: a player at (10, 0, 5)
		// puts it at (10, 30, 5).
		Assert.Equal("(10.0, 30.0, 5.0)", j.Get("CameraRadar", "Transform", "position"));
		Assert.Equal(0, Engine.Erros);
	}
}
