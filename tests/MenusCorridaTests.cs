/*
 * Drives the quick race, championship, challenge, track select and demo menu scenes with a fresh
 * Jogo per case. Each case checks the windows shown, the scenes loaded, the PlayerPrefs written
 * and the race settings left on the LevelLoadSettings object. Saved state is seeded through Prefs
 * inside Jogo's antes callback, so it is in PlayerPrefs before the scene loads and its start logic
 * reads it. Run returns events before command output, so scene loads show up as ordered "scene:"
 * lines. Ajustes and Jogo.Prefs turn several reads into one space-separated string, so a single
 * assert covers them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenusCorridaTests
{
	// the race settings the menu wrote (they outlive the loads)
	static string Ajustes(Jogo j, params string[] membros)
	{
		// Issues one get per member on the IRDSLevelLoadVariables component and joins the values
		// in the order asked, so the expected string must list them in that order. Values come as
		// the host prints them, arrays in brackets for example.
		return string.Join(" ", membros.Select(m => j.Get("LevelLoadSettings", "IRDSLevelLoadVariables", m)));
	}

	/// <summary>
	/// An int goes through SetInt and any other value is cast to string. A value of another type
	/// throws InvalidCastException. A key repeated in one call keeps its last value.
	/// </summary>
	static void Prefs(params (string, object)[] valores)
	{
		foreach ((string chave, object valor) in valores)
		{
			if (valor is int i) PlayerPrefs.SetInt(chave, i);
			else PlayerPrefs.SetString(chave, (string)valor);
		}
	}

	// a finger that moves 400 pixels to the left: the carousel's next item
	static readonly string[] swipe = { "touch 900 300", "touch 500 300", "frames 1" };

	[Fact]
	public void J12_Corrida_rapida_formulario_veiculo_e_Play_carrega_a_corrida()
	{
		// After the form's clicks choose 11 opponents, Long and Hard, Next, Next and Previous in
		// the vehicle window leave NA2 shown.
		Jogo j = new Jogo("00_00_QuickRace", antes: () => Prefs(("voltcar", 5)));
		Assert.Contains("window: New Race", j.Run("click \"New Quick Race\"", "show"));
		j.Run("type Ana", "click 11", "click Long", "click Hard", "click \"Select Vehicle\"");
		Assert.Contains("window: Select your vehicle", j.Show());
		j.Run("click Next", "click Next", "click Previous");
		Assert.Equal("True False", j.Ativos("NA2", "NA1"));
		Assert.Contains("window: Play or Watch?", j.Run("click Done", "show"));
		// Play goes through 00_00_Loading to the track, and a single Run reports both loads in
		// that order.
		Assert.Contains("scene: 00_00_Loading\nscene: Daytona", j.Run("click \"Play Race\""));
		// Long gives volt 15, which also becomes the race's laps, and jW 0 marks a race that is
		// played rather than watched.
		Assert.Equal("Ana 2 2 0 15 2", j.Prefs("pilotName", "atSize", "cDif", "jW", "volt", "cOp"));
		// The 11 opponents chosen on the form become numberOfAiCars, while autoThrottle stays off
		// for a played race.
		Assert.Equal("Daytona NA2 15 11 False", Ajustes(j, "trackToRace", "selectedCar", "laps", "numberOfAiCars", "autoThrottle"));
		Assert.Equal(0, Engine.Erros);
	}

	[Fact]
	public void Sem_nome_avisa_Back_volta_ao_formulario_e_Watch_deixa_o_computador()
	{
		Jogo j = new Jogo("00_00_QuickRace", antes: () => Prefs(("voltcar", 5)));
		// Select Vehicle with no name typed opens a Warning window instead of the vehicle list,
		// and OK! returns to the form.
		string tela = j.Run("click \"New Quick Race\"", "click \"Select Vehicle\"", "show");
		Assert.Contains("window: Warning!\n    label: Please set a Pilot Name", tela);
		Assert.Contains("window: New Race", j.Run("click OK!", "show"));
		j.Run("type Ana", "click \"Select Vehicle\"", "click Done");
		// Back from Play or Watch returns to the form, not to the vehicle window.
		Assert.Contains("window: New Race", j.Run("click Back", "show"));
		j.Run("click \"Select Vehicle\"", "click Done");
		Assert.Contains("scene: Daytona", j.Run("click \"Watch Race\""));
		// Watch writes jW 1 and turns on both autoThrottle and autoSteering, so the computer
		// drives the player's car.
		Assert.Equal("1 True True", j.Prefs("jW") + " " + Ajustes(j, "autoThrottle", "autoSteering"));
	}

	[Fact]
	public void QuickRace_aparelho_demo_corre_logo_a_corrida_curta()
	{
		// androidDevice 1 makes the scene skip its menus: one frame later it loads a fixed short
		// race at Daytona with 3 laps, NA5 and 5 AI cars.
		Jogo j = new Jogo("00_00_QuickRace", antes: () => Prefs(("androidDevice", 1)));
		Assert.Contains("scene: Daytona", j.Run("frames 1"));
		Assert.Equal("Daytona 3 NA5 5", Ajustes(j, "trackToRace", "laps", "selectedCar", "numberOfAiCars"));
	}

	[Fact]
	public void J14_Novo_campeonato_zera_placar_veiculo_tabela_e_Play()
	{
		// a new save (no "voltcar") with the form's 5 opponents: each driver once on the grid
		Jogo j = new Jogo("00_00_Championship", antes: () => Prefs(("zPosC_2", -30)));
		string tela = j.Run("click \"New Championship\"", "click \"Select Vehicle\"", "show");
		Assert.Contains("label: Please set a Pilot Name", tela);
		j.Run("click OK!", "type Ana", "click \"Select Vehicle\"", "click Next", "click Done");
		// With 5 opponents the table lists 6 drivers at 0 points and 0 of 7 races, with Ayrton in
		// row 1 and Ana in row 6.
		tela = j.Show();
		Assert.Contains("window: Continue Championship", tela);
		Assert.Contains("label: Races:   0 / 7", tela);
		Assert.Contains("label: 1\n    label: Ayrton\n    label: 0", tela);
		Assert.Contains("label: 6\n    label: Ana\n    label: 0", tela);
		// New Championship zeroes every driver's score, so the seeded -30 on zPosC_2 reads 0.
		Assert.Equal("0", j.Prefs("zPosC_2"));
		Assert.Contains("window: Play or Watch?", j.Run("click \"Next Race\"", "show"));
		Assert.Contains("scene: 00_00_Loading\nscene: Daytona", j.Run("click \"Play Race\""));
		// souCh 1 marks a championship race, voltcar takes the form's 5 opponents, and pisCont
		// stays 0 before any race is counted.
		Assert.Equal("1 NA2 0 5 0", j.Prefs("souCh", "nVeiculo", "pisCont", "voltcar", "jW"));
		Assert.Equal("NA2 True", Ajustes(j, "selectedCar", "assignCarsToAIDrivers"));
	}

	[Fact]
	public void Volta_da_corrida_conta_os_pontos_pela_ordem_e_reordena()
	{
		// With compPont 1, the scene counts a finished race as it opens, taking the finishing
		// order from zPos_0, zPos_1 and zPos_2. Scores are stored negated: zPosC_5 is the player's
		// slot and zPosC_0 is Ayrton's.
		Jogo j = new Jogo("00_00_Championship", antes: () => Prefs(("prVz", "n"), ("vDiretoC", 1), ("compPont", 1), ("pilotName", "Ana"), ("voltcar", 5),
			("pisCont", 1), ("nVeiculo", "NA3"), ("zPosC_0", -25), ("zPosC_5", -20), ("zPos_0", "Ana"), ("zPos_1", "Carlos"), ("zPos_2", "Ayrton")));
		string tela = j.Show();
		Assert.Contains("label: Races:   1 / 7", tela);
		// Worked points: Ana, first, gains 25 and goes from 20 to 45. Carlos, second, gains 20 and
		// goes from 0 to 20. Ayrton, third, gains 16 and goes from 25 to 41. The table is then
		// sorted by total.
		Assert.Contains("label: 1\n    label: Ana\n    label: 45\n    label: 2\n    label: Ayrton\n    label: 41\n    label: 3\n    label: Carlos\n    label: 20", tela);
		// Totals are written back negated, compPont drops to 0 and zPos_0 is emptied.
		Assert.Equal("-45 -41 0 ", j.Prefs("zPosC_5", "zPosC_0", "compPont", "zPos_0"));
		Assert.Equal("True", j.Get("NA3", "GameObject", "activeSelf"));
	}

	[Fact]
	public void Continue_depois_da_ultima_pista_mostra_o_campeao()
	{
		// pisCont 7 means all seven races are done, so Continue shows the champion. Diego, in slot
		// 3 with 150, beats Ana's 140. No race is added, because compPont is not set.
		Jogo j = new Jogo("00_00_Championship", antes: () => Prefs(("pilotName", "Ana"), ("voltcar", 5), ("pisCont", 7), ("zPosC_3", -150), ("zPosC_5", -140)));
		string tela = j.Run("click Continue", "show");
		Assert.Contains("window: End of Championship\n    label: Champion:   Diego", tela);
		Assert.Contains("label: 2\n    label: Ana\n    label: 140", tela);
		// Ok returns to the first screen and its New Championship button.
		Assert.Contains("button: New Championship", j.Run("click Ok", "show"));
	}

	[Fact]
	public void J15_Novo_campeonato_carrossel_de_carros_tabela_e_Play()
	{
		// This scene picks the car with a swipe carousel and bStart and bBack buttons, instead of
		// the Next and Previous window.
		Jogo j = new Jogo("00_00_CarSelec_Champ");
		string tela = j.Run("click \"New Championship\"", "type Ana", "click \"Select Vehicle\"", "show");
		Assert.Contains("button: bStart", tela);
		Assert.Equal("True False", j.Ativos("CarSelect", "FundoMenu"));
		// One swipe moves the carousel from NA1 to NA2.
		j.Run(swipe);
		Assert.Equal("True False", j.Ativos("NA2", "NA1"));
		tela = j.Run("click bStart", "show");
		Assert.Contains("window: Continue Championship", tela);
		Assert.Contains("label: 1\n    label: Ayrton\n    label: 0", tela);
		Assert.Contains("label: 6\n    label: Ana\n    label: 0", tela);
		j.Run("click \"Next Race\"");
		Assert.Contains("scene: 00_00_Loading\nscene: Daytona", j.Run("click \"Play Race\""));
		// isC 0 and raceModes Single are checked in addition to the values J14 checks.
		Assert.Equal("1 0 NA2 0 0", j.Prefs("souCh", "isC", "nVeiculo", "pisCont", "jW"));
		Assert.Equal("NA2 Single", Ajustes(j, "selectedCar", "raceModes"));
	}

	[Fact]
	public void Botoes_Back_voltam_um_passo_e_ao_menu_principal()
	{
		Jogo j = new Jogo("00_00_CarSelec_Champ");
		// bBack on the carousel returns to the form and brings FundoMenu back. Back on the form
		// returns to the first screen, whose bBack leaves for the main menu through the Loading
		// scene.
		j.Run("click \"New Championship\"", "type Ana", "click \"Select Vehicle\"");
		Assert.Contains("window: New Championship", j.Run("click bBack", "show"));
		Assert.Equal("False True", j.Ativos("CarSelect", "FundoMenu"));
		Assert.Contains("button: bBack", j.Run("click Back", "show"));
		Assert.Contains("scene: 00_00_Loading\nscene: 000_DorvenixNovoMenu", j.Run("click bBack"));
	}

	[Fact]
	public void Volta_da_ultima_corrida_conta_os_pontos_e_mostra_o_campeao()
	{
		// pisCont 7 makes the counted race the last one. Bruno, in slot 1 and second for 20, goes
		// from 100 to 120. Ana, first for 25, goes from 90 to 115, so Bruno is champion.
		Jogo j = new Jogo("00_00_CarSelec_Champ", antes: () => Prefs(("prVz", "n"), ("vDiretoC", 1), ("compPont", 1), ("pilotName", "Ana"), ("voltcar", 5),
			("pisCont", 7), ("zPosC_1", -100), ("zPosC_5", -90), ("zPos_0", "Ana"), ("zPos_1", "Bruno")));
		string tela = j.Show();
		Assert.Contains("window: End of Championship\n    label: Champion:   Bruno", tela);
		Assert.Contains("label: 1\n    label: Bruno\n    label: 120\n    label: 2\n    label: Ana\n    label: 115", tela);
		Assert.Equal("-115 0", j.Prefs("zPosC_5", "compPont"));
	}

	[Fact]
	public void J16_Lista_os_desafios_e_Escape_volta_ao_menu()
	{
		Jogo j = new Jogo("00_00_Challenge");
		Assert.Contains("window: Select your challenge\n    button: Challenge 1 - Daytona Sprint\n    button: Challenge 2 - Richmond Time Attack\n    button: Challenge 3 - Bristol Last Man Standing", j.Show());
		Assert.Contains("scene: 000_DorvenixNovoMenu", j.Run("key Escape"));
		// its Play or Watch window races Richmond as the other menus do: not three wide
		j = new Jogo("00_00_Challenge");
		// A new Jogo is needed because Escape left the challenge scene. The set commands write
		// ChallengeMenu fields directly, and one frame lets the menu act on them before Play.
		j.Run("set ChallengeMenu Challenge_Menu_DORVENIX currentTrack 1", "set ChallengeMenu Challenge_Menu_DORVENIX qualMenu 92", "frames 1", "click \"Play Race\"");
		Assert.Equal("Richmond False", Ajustes(j, "trackToRace", "threeWideStyle"));
	}

	[Fact]
	public void Desafios_aparelho_demo_corre_logo_a_corrida_curta()
	{
		// A demo device gets the same fixed short race here as in the quick race scene.
		Jogo j = new Jogo("00_00_Challenge", antes: () => Prefs(("androidDevice", 1)));
		Assert.Contains("scene: Daytona", j.Run("frames 1"));
		Assert.Equal("Daytona 3 NA5 5", Ajustes(j, "trackToRace", "laps", "selectedCar", "numberOfAiCars"));
	}

	[Fact]
	public void J17_Carro_pista_e_Play_com_o_carro_e_a_pista_escolhidos()
	{
		// nCMenu 10 opens on the car menu, and atSize 1 with voltcar 7 yields 20 laps and 7 AI
		// cars.
		Jogo j = new Jogo("00_00_SelectTrack", antes: () => Prefs(("nCMenu", 10), ("atSize", 1), ("voltcar", 7), ("pilotName", "Ana")));
		Assert.Equal("True False", j.Ativos("MenuCarros", "MenuPistas"));
		j.Run(swipe);
		// bNext moves to the track menu, and a finger moving 400 pixels to the right picks
		// Bristol.
		j.Run("click bNext", "touch 300 300", "touch 700 300");
		Assert.Equal("False True True", j.Ativos("MenuCarros", "MenuPistas", "Bristol"));
		Assert.Contains("window: Play or Watch?", j.Run("click bStart", "show"));
		Assert.Contains("scene: 00_00_Loading\nscene: Bristol", j.Run("click \"Play Race\""));
		Assert.Equal("Bristol 20 NA2 7 False Ana", Ajustes(j, "trackToRace", "laps", "selectedCar", "numberOfAiCars", "threeWideStyle", "playerName"));
		// isC 0 and mRaceType 0 are written for a race from this menu.
		Assert.Equal("NA2 20 0 0 0", j.Prefs("nVeiculo", "volt", "jW", "isC", "mRaceType"));
		Assert.Equal(0, Engine.Erros);
		// started at the track menu (nCMenu 11), its track list shows
		j = new Jogo("00_00_SelectTrack", antes: () => Prefs(("nCMenu", 11)));
		Assert.Equal("False True", j.Ativos("MenuCarros", "MenuPistas"));
	}

	[Fact]
	public void Back_volta_as_pistas_e_aos_carros_e_Watch_deixa_o_computador()
	{
		Jogo j = new Jogo("00_00_SelectTrack", antes: () => Prefs(("nCMenu", 10)));
		// Back from Play or Watch stays on the track menu, and bBack there returns to the car
		// menu.
		j.Run("click bNext", "click bStart", "click Back");
		Assert.Equal("True", j.Get("MenuPistas", "GameObject", "activeSelf"));
		j.Run("click bBack");
		Assert.Equal("True False", j.Ativos("MenuCarros", "MenuPistas"));
		Assert.Contains("scene: Daytona", j.Run("click bNext", "click bStart", "click \"Watch Race\""));
		// With no pilotName seeded, the race uses the name Player.
		Assert.Equal("1 True Player", j.Prefs("jW") + " " + Ajustes(j, "autoThrottle", "playerName"));
	}

	[Fact]
	public void Desafio_ainda_fechado_nao_corre_e_Bloqueia_Challenges_mostra_cada_um()
	{
		// nCMenu 12 opens the challenge list. With no saved carNumbers the pref reads 1000, and
		// the first challenge shows as open.
		Jogo j = new Jogo("00_00_SelectTrack", antes: () => Prefs(("nCMenu", 12)));
		Assert.Equal("1000 True", j.Prefs("carNumbers") + " " + j.Get("Aberto", "GameObject", "activeInHierarchy"));
		j.Run(swipe);
		// After one swipe the second challenge shows Fechado. bStart then loads nothing and writes
		// no carNumbersAt.
		Assert.Equal("True False", j.Get("Fechado", "GameObject", "activeInHierarchy") + " " + j.Get("Aberto", "GameObject", "activeInHierarchy"));
		Assert.DoesNotContain("scene:", j.Run("click bStart"));
		Assert.Equal("(none)", j.Pref("carNumbersAt"));
		Assert.Contains("scene: 00_00_Loading\nscene: 000_DorvenixNovoMenu", j.Run("click bBack"));
	}

	[Theory]
	[InlineData(0, "Daytona 3 Circuit False", "0 0 0 1000 (none)")]
	[InlineData(1, "Richmond 3 Circuit False", "3 0 1 1001 00:21.500")]
	[InlineData(2, "Bristol 8 LastManStanding False", "2 1 1 1002 (none)")]
	[InlineData(3, "Talladega 10 LastManStanding True", "21 1 2 1003 (none)")]
	public void Desafio_aberto_define_o_tipo_de_corrida_e_carrega(int swipes, string ajustes, string prefs)
	{
		// carNumbers 1004 opens all four challenges. Each swipe moves one challenge on, and the
		// chosen one is saved as carNumbersAt 1000 plus its index: two swipes give Bristol and
		// 1002.
		Jogo j = new Jogo("00_00_SelectTrack", antes: () => Prefs(("nCMenu", 12), ("carNumbersAnT", 1), ("carNumbers", 1004)));
		for (int i = 0; i < swipes; i++) j.Run(swipe);
		Assert.Contains("scene: 00_00_Loading\nscene: " + ajustes.Split(' ')[0], j.Run("click bStart"));
		Assert.Equal(ajustes, Ajustes(j, "trackToRace", "laps", "raceModes", "lastManStandingIsByTime"));
		// Only the Richmond challenge writes a tBestLap, 00:21.500. The others leave it as (none).
		Assert.Equal(prefs, j.Prefs("mRaceType", "lms", "cDif", "carNumbersAt", "tBestLap"));
	}

	[Fact]
	public void J18_DemoRace_sorteia_o_carro_e_da_as_voltas_pelo_tamanho()
	{
		// atSize 2 gives 27 laps in this demo race, not the form's 15. The car is drawn at random,
		// so only its pattern NA1 to NA14 is checked.
		Jogo j = new Jogo("00_01_CenaDemoQuick", antes: () => Prefs(("atSize", 2), ("voltcar", 7), ("pilotName", "Ana")));
		Assert.Contains("scene: Daytona", j.Run("frames 1"));
		Assert.Equal("Daytona 27 7 Ana", Ajustes(j, "trackToRace", "laps", "numberOfAiCars", "playerName"));
		Assert.Matches("^NA([1-9]|1[0-4])$", Ajustes(j, "selectedCar"));
		Assert.Equal("27 0", j.Prefs("volt", "jW"));
	}

	[Fact]
	public void DemoVersion_corre_a_corrida_fixa_e_Volta_vai_ao_menu()
	{
		Jogo j = new Jogo("00_02_Menu");
		// Inicia_Corrida on DemoVersion starts a fixed RichmondDiaPit race: 15 laps, 9 AI cars, a
		// set car from the SM2_Nascar15 folder, and isArcade 0.
		Assert.Contains("scene: 00_00_Loading\nscene: RichmondDiaPit", j.Run("send DemoVersion Inicia_Corrida"));
		Assert.Equal("9 15 0", j.Prefs("voltcar", "numLapsRSE", "isArcade"));
		Assert.Equal("Nascar14_Toyo_3 [SM2_Nascar15] 15 9 Player", Ajustes(j, "selectedCar", "carsFolders", "laps", "numberOfAiCars", "playerName"));
		// Musica does not exist after the race scene loads, so the host reports a missing object
		// instead of a value.
		Assert.StartsWith("host: no object named Musica", j.Get("Musica", "GameObject", "activeSelf"));
		// Volta reloads 00_02_Menu itself.
		j = new Jogo("00_02_Menu");
		Assert.Contains("scene: 00_02_Menu", j.Run("send DemoVersion Volta"));
	}
}
