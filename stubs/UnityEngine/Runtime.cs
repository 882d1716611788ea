// Stand-in for Unity's runtime services: Time, Application, Screen, QualitySettings, Debug,
// PlayerPrefs, Input (keys, touches, tilt given by the host), and the inspector attributes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public const float passo = 0.02f;
		public static float time;
		public static float timeScale = 1f;
		/// <summary>
		/// Each frame lasts a fixed step here, whereas Unity measures the real time since the last
		/// frame.
		/// </summary>
		public static float deltaTime { get { return passo * timeScale; } }
	}

	public static class Application
	{
		public static void LoadLevel(string name) { Engine.PedeCena(name); }
		/// <summary>
		/// Loading is requested as with LoadLevel and nothing is returned, whereas Unity gives back
		/// an AsyncOperation.
		/// </summary>
		public static void LoadLevelAsync(string name) { Engine.PedeCena(name); }
		public static float GetStreamProgressForLevel(string levelName) { return 1f; }
		public static void OpenURL(string url) { Engine.Evento("url: " + url); }

		public static void Quit()
		{
			Engine.Saiu = true;
			Engine.Evento("quit");
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class QualitySettings
	{
		static int nivel = 1;
		public static int GetQualityLevel() { return nivel; }
		public static void SetQualityLevel(int index) { nivel = index; }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Evento("log: " + message); }
	}

	// kept in memory; the host loads them from a file and writes them at Save and at quit
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> valores = new Dictionary<string, object>();
		public static string arquivo;

		public static int GetInt(string key, int defaultValue = 0) { return valores.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static float GetFloat(string key, float defaultValue = 0f) { return valores.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { return valores.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static void SetInt(string key, int value) { valores[key] = value; }
		public static void SetFloat(string key, float value) { valores[key] = value; }
		public static void SetString(string key, string value) { valores[key] = value ?? string.Empty; }

		public static void Save()
		{
			if (arquivo != null) File.WriteAllLines(arquivo, Lista(null));
		}

		// one line a key: key, type and value, tab separated
		public static IEnumerable<string> Lista(string[] chaves)
		{
			foreach (string k in (chaves == null || chaves.Length == 0 ? valores.Keys.OrderBy(x => x, StringComparer.Ordinal).ToArray() : chaves))
			{
				if (!valores.TryGetValue(k, out object v)) { yield return k + "\t(none)"; continue; }
				string tipo = v is int ? "int" : v is float ? "float" : "string";
				yield return k + "\t" + tipo + "\t" + Convert.ToString(v, CultureInfo.InvariantCulture);
			}
		}

		public static void Carrega(string caminho)
		{
			arquivo = caminho;
			valores.Clear();
			if (!File.Exists(caminho)) return;
			foreach (string linha in File.ReadAllLines(caminho))
			{
				string[] p = linha.Split('\t');
				if (p.Length < 3) continue;
				if (p[1] == "int") valores[p[0]] = int.Parse(p[2], CultureInfo.InvariantCulture);
				else if (p[1] == "float") valores[p[0]] = float.Parse(p[2], CultureInfo.InvariantCulture);
				else valores[p[0]] = string.Join("\t", p.Skip(2));
			}
		}

		internal static void Limpa()
		{
			valores.Clear();
			arquivo = null;
		}
	}

	public enum KeyCode { Alpha1, Alpha2, Alpha3, Alpha4, Escape, L, O }

	public struct Touch
	{
		public Vector2 position;
	}

	// a key given by the host is pressed and released within the next frame
	public static class Input
	{
		internal static readonly HashSet<KeyCode> teclas = new HashSet<KeyCode>();
		internal static Touch[] toques = new Touch[0];

		public static Vector3 acceleration;
		public static Touch[] touches { get { return toques; } }
		public static bool GetKey(KeyCode key) { return teclas.Contains(key); }
		/// <summary>
		/// Down and Up report the same as GetKey here; in Unity they are true only in the frame of
		/// the press or the release.
		/// </summary>
		public static bool GetKeyDown(KeyCode key) { return teclas.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return teclas.Contains(key); }
	}

	public class TouchScreenKeyboard { }

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }
}
