// The rules the race jobs rest on: throttle, shortcut warnings, race order and points, grip, draft,
// wrong way, spotter and the time-to-beat challenge.
using UnityEngine;
using Xunit;
using static CorridaTests;

public class CorridaRegrasTests
{
	/// <summary>
	/// Reads one member of the player's MobileControlDorvenix and parses the printed text with F,
	/// which uses the invariant culture, so "0.6" parses the same on any machine.
	/// </summary>
	static float Entrada(Jogo j, string membro) { return F(j.Get("Player", "MobileControlDorvenix", membro)); }

	[Fact]
	public void Acelerador_limitado_em_primeira_neutro_e_troca_por_tipo_de_controle()
	{
		// Each control type stored in RSE_CA gets its own Jogo, so the prefs set in antes are in
		// place before Daytona loads; foreach gives each pass a fresh ca, so every lambda keeps
		// its own value.
		foreach (int ca in new[] { 0, 1, 2 })
		{
			Jogo j = new Jogo("Daytona", antes: () =>
			{
				PlayerPrefs.SetInt("RSE_CA", ca);
				PlayerPrefs.SetFloat("stSensit", 0.5f);
			});
			// With stSensit at 0.5, a tilt of 0.525 is expected to give a steering of 0.25 for the
			// two tilt-steered types.
			j.Run("tilt 0.525");
			Assert.Equal(ca == 2 ? "False" : "True", j.Get("Player", "Drivetrain", "automatic"));
			// tilt steers types 0 and 2; type 1 steers by the on-screen wheel
			Assert.Equal(ca == 1 ? 0f : 0.25f, Entrada(j, "steering"), 3);
			// type 0 accelerates by itself; 1 and 2 by the pedal
			Assert.Equal(ca == 0 ? 0.6f : 0f, Entrada(j, "throttle"), 3);
			j.Run("send Controles AceleradorIn");
			Assert.Equal(0.6f, Entrada(j, "throttle"), 3);
			// Gear 1 caps the throttle well below the 0.6 seen above: 0.075 for type 0 and 0.05
			// for the pedal types.
			j.Run("set Player Drivetrain gear 1", "frames 1");
			Assert.Equal(ca == 0 ? 0.075f : 0.05f, Entrada(j, "throttle"), 3);
			// An upshift cuts the throttle to 0 for a moment, and the 0.8 s wait below checks that
			// it returns at 1 in third gear.
			j.Run("set Player Drivetrain gear 3", "send GUI_RSE SobeMarcha");
			Assert.Equal(0f, Entrada(j, "throttle"));
			j.Run("wait 0.8");
			Assert.Equal(1f, Entrada(j, "throttle"));
			// type 0 brakes by a touch on the lower half (and cuts the throttle); 1 and 2 by the pedal
			j.Run("send Controles FreioIn", "touch 640 100");
			Assert.Equal(1f, Entrada(j, "brake"));
			Assert.Equal(ca == 0 ? 0f : 1f, Entrada(j, "throttle"));
		}
	}

	[Fact]
	public void Atalho_conta_uma_vez_por_gatilho_em_5_s_so_do_jogador_e_o_quarto_da_DNF()
	{
		Jogo j = Desafio(1);
		// Two entries of CarroAtalho into Atalho1 inside 5 s count as one, the Player's entry
		// counts as none, and Atalho2 counts on its own, so contWarning reads 2.
		j.Run("wait 6", "send Atalho1 OnTriggerEnter CarroAtalho", "send Atalho1 OnTriggerEnter CarroAtalho",
			"send Atalho1 OnTriggerEnter Player", "send Atalho2 OnTriggerEnter CarroAtalho");
		Assert.Equal("2", j.Get("WarningAtalho", "ShowAtalhoMessage", "contWarning"));
		// After the 5 s have passed, Atalho1 counts again as the third warning, which still brings
		// no DNF, and the throttle stays at 0.6.
		j.Run("wait 5", "send Atalho1 OnTriggerEnter CarroAtalho");
		Assert.Equal("False", j.Ativos("DnfMessage"));
		Assert.Equal(0.6f, Entrada(j, "throttle"), 3);
		j.Run("send Atalho2 OnTriggerEnter CarroAtalho");
		Assert.Equal("True", j.Ativos("DnfMessage"));
		// In the challenge, the DNF offers no RestartRaceChamp, unlike the championship race in
		// J27.
		Assert.Equal("False", j.Ativos("RestartRaceChamp"));
		Assert.Equal(0f, Entrada(j, "throttle"));
	}

	[Fact]
	public void Ordem_por_voltas_e_passagem_eliminado_por_ultimo_melhor_volta_e_pontos_pela_chegada()
	{
		Jogo j = new Jogo("Daytona");
		j.Run("wait 5.1");
		j.Run(Cruza("Bruno", 2));
		j.Run("wait 1", "send IRDSManager OnTriggerEnter Diego", "send IRDSManager OnTriggerEnter Player", "set Carlos IRDSCarControllerAI endRace true");
		// Order is by crossings first, then by who crossed first on the same lap, and the car with
		// endRace drops to last: Bruno (2) leads, Diego crossed before Player, Ayrton and Emerson
		// have none, and Carlos is last.
		Assert.Contains("label:  01    Bruno\n  label:  02    Diego\n  label:  03    Player\n  label:  04    Ayrton\n  label:  05    Emerson\n  label:  06    Carlos\n",
			j.Run("key Alpha1", "show"));
		// The second Alpha1 hides the list, and Alpha2 brings up the player's line with best lap
		// and position.
		string s = j.Run("key Alpha1", "key Alpha2", "show");
		Assert.Contains("label:    Best: 00:01.2", s);
		Assert.Contains("-       Pos: 3 / 6", s);
		// A lap of about 0.5 s replaces 1.2 s as the best lap, and the third crossing moves the
		// player to 2 of 6.
		s = j.Run("wait 0.5", "send IRDSManager OnTriggerEnter Player", "show");
		Assert.Contains("label:    Best: 00:00.6", s);
		Assert.Contains("label:    Lap: 3 / 3             -       Pos: 2 / 6", s);
		j.Run("wait 2", "send IRDSManager OnTriggerEnter Bruno", "send IRDSManager OnTriggerEnter Player");
		s = j.Show();
		// The results follow finishing order, and points go by place, 20, 17, 15, 13, 11, 10, so
		// the eliminated Carlos still takes sixth's 10.
		Assert.Contains("text NomeResultado0: Bruno\n  text NomeResultado1: Player\n  text NomeResultado2: Diego\n  text NomeResultado3: Ayrton\n  text NomeResultado4: Emerson\n  text NomeResultado5: Carlos\n", s);
		Assert.Contains("text PontosResultado0: 20\n  text PontosResultado1: 17\n  text PontosResultado2: 15\n  text PontosResultado3: 13\n  text PontosResultado4: 11\n  text PontosResultado5: 10\n", s);
	}

	[Fact]
	public void Aderencia_baixa_so_acima_de_50_volta_abaixo_e_nao_muda_no_computador()
	{
		Jogo j = new Jogo("Daytona");
		j.Run("set Player IRDSCarControllInput carSpeed 50", "set Ayrton IRDSCarControllInput carSpeed 80", "wait 1.1");
		// At exactly 50 the player keeps grip 1.1, and the computer's Ayrton keeps 1.1 even at 80.
		Assert.Equal("1.1", j.Get("Player", "IRDSWheel", "grip"));
		Assert.Equal("1.1", j.Get("Ayrton", "IRDSWheel", "grip"));
		j.Run("set Player IRDSCarControllInput carSpeed 51", "wait 1.1");
		// Only above 50, here at 51, does the player's grip drop to 1; each check waits 1.1 s
		// before reading.
		Assert.Equal("1", j.Get("Player", "IRDSWheel", "grip"));
		j.Run("set Player IRDSCarControllInput carSpeed 20", "wait 1.1");
		Assert.Equal("1.1", j.Get("Player", "IRDSWheel", "grip"));
	}

	[Fact]
	public void Vacuo_devolve_ao_computador_o_coeficiente_da_sua_dificuldade()
	{
		// Entry d holds the draft coefficients expected for cDif d.
		string[] ia = { "(0.5, 0.8, 1.1)", "(0.4, 0.7, 1.0)", "(0.2, 0.5, 0.8)" };
		for (int d = 0; d < 3; d++)
		{
			// A for loop shares one d across passes, so the copy keeps each lambda's difficulty
			// fixed even if it runs after d moves on.
			int dif = d;
			Jogo j = new Jogo("Daytona", antes: () => PlayerPrefs.SetInt("cDif", dif));
			Assert.Equal("(0.1, 0.3, 0.5)", j.Get("Ayrton", "IRDSAerodynamicResistance", "coefficients"));
			// Two frames at z 100 give Ayrton the coefficients of its difficulty, and at z -3 it
			// goes back to the base (0.1, 0.3, 0.5).
			j.Run("set Ayrton Transform position 0,0,100", "frames 2");
			Assert.Equal(ia[d], j.Get("Ayrton", "IRDSAerodynamicResistance", "coefficients"));
			j.Run("set Ayrton Transform position 0,0,-3", "frames 2");
			Assert.Equal("(0.1, 0.3, 0.5)", j.Get("Ayrton", "IRDSAerodynamicResistance", "coefficients"));
		}
	}

	[Fact]
	public void Contramao_so_depois_de_10_s_de_corrida_e_3_s_seguidos()
	{
		Jogo j = new Jogo("Daytona");
		// The warning needs both the race's first 10 s and 3 s of wrong way in a row: it is still
		// off at 12.5 s and on by 13.1 s.
		j.Run("key Alpha2", "set Player IRDSCarControllerAI wrongWay true", "wait 9.5");
		Assert.Equal("False", j.Ativos("Wrong_Way"));
		j.Run("wait 3");
		Assert.Equal("False", j.Ativos("Wrong_Way"));
		j.Run("wait 0.6");
		Assert.Equal("True", j.Ativos("Wrong_Way"));
		// Clearing wrongWay hides the warning within a frame and restarts the count, so it stays
		// off at 2.9 s and shows at 3.1 s.
		j.Run("set Player IRDSCarControllerAI wrongWay false", "frames 1");
		Assert.Equal("False", j.Ativos("Wrong_Way"));
		j.Run("set Player IRDSCarControllerAI wrongWay true", "wait 2.9");
		Assert.Equal("False", j.Ativos("Wrong_Way"));
		j.Run("wait 0.2");
		Assert.Equal("True", j.Ativos("Wrong_Way"));
	}

	[Fact]
	public void Spotter_cala_na_largada_e_por_1_5_s_depois_de_cada_carro()
	{
		Jogo j = new Jogo("Daytona");
		// During the start, cars moving along either side of the player raise no sound.
		Assert.DoesNotContain("sound:", j.Run("wait 3", "set Emerson Transform position -2,0,-30", "frames 2", "set Emerson Transform position 0,0,-24", "frames 2"));
		string e = j.Run("wait 1.6", "set Diego Transform position 2,0,-30", "frames 2");
		Assert.Contains("sound: carOutside", e);
		// Diego leaves and comes back within 1 s, inside the 1.5 s of silence after each
		// announcement, so nothing plays.
		e = j.Run("set Diego Transform position 0,0,-18", "wait 1", "set Diego Transform position 2,0,-30", "frames 2");
		Assert.DoesNotContain("sound:", e);
		e = j.Run("set Diego Transform position 0,0,-18", "wait 1.6", "set Emerson Transform position -2,0,-30", "frames 2");
		Assert.Contains("sound: carInside", e);
	}

	[Fact]
	public void Desafio_contra_o_tempo_so_abre_o_proximo_com_volta_abaixo_do_tempo()
	{
		Jogo j = Desafio(1);
		// The HUD shows the time to beat, 21.500, from the start of lap 1.
		Assert.Contains("label:   Time to Beat:  00:21.500  -  Lap: 1 / 3", j.Run("wait 5.1", "show"));
		// The player's lap takes about 21.7 s, which is above 21.5, so Continue leaves carNumbers
		// at 1001.
		j.Run("wait 21.6", "send IRDSManager OnTriggerEnter Player", "set Player IRDSCarControllerAI endRace true", "wait 10.1");
		Assert.Contains("window: Race Results\n    label:   01  -  Player   -   00:21.7", j.Show());
		Assert.Contains("scene: 000_DorvenixNovoMenu", j.Run("click Continue"));
		Assert.Equal("int\t1001", j.Pref("carNumbers"));

		j = Desafio(1);
		j.Run("wait 6");
		// Three crossings in quick succession make laps far under 21.5 s, so Continue raises
		// carNumbers by one, from 1001 to 1002.
		j.Run(Cruza("Player", 3));
		j.Run("wait 10.1", "click Continue");
		Assert.Equal("int\t1002", j.Pref("carNumbers"));

		// a computer's lap under the time opens nothing
		j = new Jogo("Daytona", antes: () =>
		{
			// These prefs set the same challenge state by hand, with tBestLapFloat as the time to
			// beat.
			PlayerPrefs.SetInt("isC", 1);
			PlayerPrefs.SetInt("mRaceType", 3);
			PlayerPrefs.SetFloat("tBestLapFloat", 21.5f);
			PlayerPrefs.SetInt("carNumbersAnT", 1);
			PlayerPrefs.SetInt("carNumbers", 1001);
			PlayerPrefs.SetInt("carNumbersAt", 1001);
		});
		// Ayrton crosses early, but the player's own lap takes about 22 s, so only the computer's
		// lap was under the time.
		j.Run("wait 6", "send IRDSManager OnTriggerEnter Ayrton", "wait 22", "send IRDSManager OnTriggerEnter Player", "set Player IRDSCarControllerAI endRace true", "wait 10.1", "click Continue");
		Assert.Equal("int\t1001", j.Pref("carNumbers"));
	}
}
