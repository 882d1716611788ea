// Stand-in for the Anti-Cheat Toolkit (CodeStage.AntiCheat.ObscuredTypes): a small working replacement.
// Values are kept obscured in memory (xor with a random key) and in PlayerPrefs (obscured key and value).
using System;
using System.Text;
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	public struct ObscuredInt
	{
		static readonly int chaveNova = new System.Random().Next(1, int.MaxValue);
		readonly int chave, oculto;

		ObscuredInt(int valor)
		{
			chave = chaveNova;
			oculto = valor ^ chave;
		}

		int Valor { get { return oculto ^ chave; } }

		public static implicit operator ObscuredInt(int valor) { return new ObscuredInt(valor); }
		public static implicit operator int(ObscuredInt o) { return o.Valor; }
		public static ObscuredInt operator ++(ObscuredInt o) { return new ObscuredInt(o.Valor + 1); }
		public override string ToString() { return Valor.ToString(); }
	}

	public struct ObscuredString
	{
		static readonly char chave = (char)new System.Random().Next(1, 0xD000);
		readonly string oculto;

		ObscuredString(string valor) { oculto = Xor(valor ?? string.Empty, chave); }

		internal static string Xor(string s, char k)
		{
			StringBuilder sb = new StringBuilder(s.Length);
			foreach (char c in s) sb.Append((char)(c ^ k));
			return sb.ToString();
		}

		public static implicit operator ObscuredString(string valor) { return new ObscuredString(valor); }
		public static implicit operator string(ObscuredString o) { return Xor(o.oculto ?? string.Empty, chave); }
	}

	public static class ObscuredPrefs
	{
		const char chave = (char)0x5A;

		static string Oculta(string s) { return Convert.ToBase64String(Encoding.UTF8.GetBytes(ObscuredString.Xor(s, chave))); }

		public static void SetInt(string key, int value) { PlayerPrefs.SetString(Oculta(key), Oculta(value.ToString())); }

		public static int GetInt(string key)
		{
			string guardado = PlayerPrefs.GetString(Oculta(key));
			if (guardado == string.Empty) return 0;
			return int.Parse(ObscuredString.Xor(Encoding.UTF8.GetString(Convert.FromBase64String(guardado)), chave));
		}
	}
}
