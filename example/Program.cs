// The host example: starts the engine stand-in, marks the game as unpaid (billing here answers
// unpaid), loads the first scene and reads the commands of DESIGN.md from standard input.
using System;
using System.IO;
using UnityEngine;

static class Program
{
	static void Main(string[] args)
	{
		Engine.Reinicia(Environment.TickCount);
		Cenas.Registra();
		PlayerPrefs.Carrega(Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt");
		Engine.Saida = Console.WriteLine;
		UnityEngine.Object.DontDestroyOnLoad(new GameObject("kasjdhfuiKhdfaiUGIsdafa"));
		Comandos comandos = new Comandos();
		comandos.Executa("load " + (args.Length > 0 ? args[0] : Cenas.Primeira));
		string linha;
		while (!Engine.Saiu && (linha = Console.ReadLine()) != null)
		{
			foreach (string saida in comandos.Executa(linha)) Console.WriteLine(saida);
		}
		PlayerPrefs.Save();
	}
}
