// Test helper: a fresh engine with the real scenes, driven by the host's own commands.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Jogo
{
	/// <summary>
	/// Each helper keeps its own command runner, but the engine it drives is static and shared.
	/// </summary>
	readonly Comandos comandos = new Comandos();

	// demo: the unpaid-game marker that the host creates at every start; antes: prefs set before the load
	public Jogo(string cena, bool demo = false, System.Action antes = null)
	{
		// The engine state is static, so it is reset before anything else. This shared state is
		// why the assembly disables test parallelization.
		Engine.Reinicia();
		Cenas.Registra();
		// DontDestroyOnLoad keeps the marker alive across the load on the next line.
		if (demo) Object.DontDestroyOnLoad(new GameObject("kasjdhfuiKhdfaiUGIsdafa"));
		// This runs after the reset and scene registration but before the load, so the first scene
		// reads these prefs. A swapped scene builder also stays in place.
		antes?.Invoke();
		Run("load " + cena);
	}

	// the output of the commands, with the events the game wrote meanwhile
	public string Run(params string[] linhas)
	{
		// Only events raised by these commands are returned. Earlier ones, including those of the
		// constructor load, are skipped.
		int antes = Engine.Eventos.Count;
		List<string> saida = new List<string>();
		foreach (string l in linhas) saida.AddRange(comandos.Executa(l));
		// Game events come before the command outputs, so scene changes lead the returned text.
		return string.Join("\n", Engine.Eventos.Skip(antes).Concat(saida));
	}

	public string Show() { return Run("show"); }
	/// <summary>
	/// This takes the text after the last " = ". A reply without one, such as a host error, comes
	/// back whole.
	/// </summary>
	public string Get(string obj, string comp, string membro) { return Run("get " + obj + " " + comp + " " + membro).Split(" = ").Last(); }
	public string Cena { get { return Engine.Cena; } }

	// what `prefs KEY` prints after the key: type and value, or (none)
	public string Pref(string chave) { return Run("prefs " + chave).Substring(chave.Length + 1); }

	// the values of some prefs, space separated
	public string Prefs(params string[] chaves) { return string.Join(" ", chaves.Select(c => Pref(c).Split('\t').Last())); }

	// whether each object is active (True/False), space separated
	public string Ativos(params string[] objetos) { return string.Join(" ", objetos.Select(o => Get(o, "GameObject", "activeSelf"))); }
}
