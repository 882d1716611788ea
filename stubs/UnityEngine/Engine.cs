// Stand-in for the Unity player itself: the frame loop (Start, Update, LateUpdate, OnGUI), scene
// loading by name (scenes/ registers a builder a name), messages, and the input that the host gives
// (clicks, typing, sliders, keys, touches, tilt). It keeps what the game did as a list of events.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly Dictionary<string, Action> Cenas = new Dictionary<string, Action>();
		public static readonly List<string> Eventos = new List<string>();
		public static readonly List<GuiItem> Gui = new List<GuiItem>();
		public static Action<string> Saida;
		public static string Cena = string.Empty;
		public static bool Saiu;
		public static int Erros;

		static readonly List<GameObject> objetos = new List<GameObject>();
		static readonly Dictionary<(Type, string), MethodInfo> metodos = new Dictionary<(Type, string), MethodInfo>();
		static readonly List<string> novidades = new List<string>();
		static string cenaPedida;
		static bool emQuadro;
		internal static bool Carregando;
		internal static string clique, digitado;
		internal static float? deslize;

		public static void Reinicia(int semente = 0)
		{
			foreach (GameObject go in objetos) go.destruido = true;
			objetos.Clear();
			Eventos.Clear();
			novidades.Clear();
			Gui.Clear();
			PlayerPrefs.Limpa();
			Time.time = 0f;
			Time.timeScale = 1f;
			Input.acceleration = new Vector3();
			LimpaEntrada();
			Random.gerador = new System.Random(semente);
			QualitySettings.SetQualityLevel(1);
			Cena = string.Empty;
			cenaPedida = null;
			Saiu = false;
			Erros = 0;
		}

		// ---- what the game does
		internal static void Evento(string texto)
		{
			Eventos.Add(texto);
			novidades.Add(texto);
			Saida?.Invoke(texto);
		}

		internal static void Erro(string texto)
		{
			Erros++;
			Evento("error: " + texto);
		}

		internal static void Som(string clip) { Evento("sound: " + clip); }

		// ---- objects
		internal static void Registra(GameObject go) { objetos.Add(go); }

		internal static IEnumerable<GameObject> Objetos()
		{
			return objetos.Where(o => !o.destruido).ToList();
		}

		internal static IEnumerable<T> Componentes<T>()
		{
			return Objetos().Where(o => o.activeInHierarchy).SelectMany(o => o.Componentes.OfType<T>()).ToList();
		}

		// the object of that name, inactive ones too (the host's set/get/send); of several active ones,
		// the one that has the component asked for (tipo)
		public static GameObject Acha(string nome, string tipo = null)
		{
			return Objetos().FirstOrDefault(o => o.name == nome && o.activeInHierarchy && tipo != null && Componente(o, tipo) != null)
				?? GameObject.Find(nome) ?? Objetos().FirstOrDefault(o => o.name == nome);
		}

		// a component of the object by its type's name (the host's set/get)
		public static Component Componente(GameObject go, string tipo)
		{
			return go.Componentes.FirstOrDefault(c => c.GetType().Name == tipo);
		}

		internal static void Acorda(GameObject go)
		{
			if (!go.activeInHierarchy) return;
			foreach (Component c in go.Componentes.ToList())
			{
				if (c is MonoBehaviour mb && !mb.acordado && !mb.destruido)
				{
					mb.acordado = true;
					Chama(mb, "Awake");
				}
			}
			foreach (Transform filho in go.transform.filhos.ToList()) Acorda(filho.gameObject);
		}

		// ---- scenes
		internal static void PedeCena(string nome)
		{
			if (emQuadro) cenaPedida = nome;
			else Carrega(nome);
		}

		public static void Carrega(string nome)
		{
			if (!Cenas.TryGetValue(nome, out Action constroi))
			{
				Erro("Scene '" + nome + "' couldn't be loaded because it has not been added to the build settings");
				return;
			}
			foreach (GameObject go in Objetos())
				if (go.transform.parent == null && !go.persistente) go.Destroi();
			objetos.RemoveAll(o => o.destruido);
			Cena = nome;
			Evento("scene: " + nome);
			Carregando = true;
			try { constroi(); }
			finally { Carregando = false; }
			foreach (GameObject go in Objetos()) Acorda(go);
		}

		// ---- the frame loop
		static IEnumerable<MonoBehaviour> Comportamentos()
		{
			return Objetos().SelectMany(o => o.Componentes.OfType<MonoBehaviour>()).ToList();
		}

		static bool Vivo(MonoBehaviour mb)
		{
			return !mb.destruido && mb.enabled && mb.gameObject.activeInHierarchy;
		}

		public static void Quadro()
		{
			emQuadro = true;
			Gui.Clear();
			Time.time += Time.deltaTime;
			bool houve = true;
			while (houve)
			{
				houve = false;
				foreach (MonoBehaviour mb in Comportamentos())
				{
					if (!Vivo(mb) || !mb.acordado || mb.iniciado) continue;
					mb.iniciado = true;
					houve = true;
					Chama(mb, "Start");
				}
			}
			foreach (string fase in new[] { "Update", "LateUpdate", "OnGUI" })
			{
				foreach (MonoBehaviour mb in Comportamentos())
				{
					if (!Vivo(mb) || !mb.iniciado) continue;
					if (fase == "OnGUI") GUI.Reinicia();
					Chama(mb, fase);
				}
			}
			emQuadro = false;
			if (clique != null) Evento("host: nothing named '" + clique + "' to click");
			LimpaEntrada();
			objetos.RemoveAll(o => o.destruido);
			if (cenaPedida != null)
			{
				string c = cenaPedida;
				cenaPedida = null;
				Carrega(c);
			}
		}

		public static void Quadros(int n)
		{
			for (int i = 0; i < n && !Saiu; i++) Quadro();
		}

		// seconds of real time: a paused game (timeScale 0) still draws its frames
		public static void Espera(float segundos)
		{
			Quadros((int)Math.Ceiling(segundos / Time.passo - 0.001));
		}

		// ---- input from the host, taken by the next frame
		static void LimpaEntrada()
		{
			Input.teclas.Clear();
			Input.toques = new Touch[0];
			clique = null;
			digitado = null;
			deslize = null;
		}

		// a button or toggle by its label or texture name; a drawn texture is tapped at its centre
		public static void Clica(string texto)
		{
			GuiItem item = Gui.FirstOrDefault(g => g.texto == texto && (g.tipo == "button" || g.tipo == "toggle"))
				?? Gui.FirstOrDefault(g => g.texto == texto && g.tipo == "texture");
			if (item != null && item.tipo == "texture")
				Toca(item.rect.x + item.rect.width / 2, Screen.height - (item.rect.y + item.rect.height / 2));
			else clique = texto;
		}

		public static void Digita(string texto) { digitado = texto ?? string.Empty; }
		public static void Desliza(float valor) { deslize = valor; }
		public static void Tecla(KeyCode tecla) { Input.teclas.Add(tecla); }
		public static void Inclina(float x) { Input.acceleration = new Vector3(x, 0f, 0f); }

		// Unity's screen coordinates: origin at the bottom left
		public static void Toca(float x, float y)
		{
			Input.toques = new[] { new Touch { position = new Vector2(x, y) } };
		}

		// ---- messages
		internal static void Mensagem(GameObject go, string nome, object valor, bool temValor)
		{
			bool achou = false;
			foreach (MonoBehaviour mb in go.Componentes.OfType<MonoBehaviour>().ToList())
			{
				MethodInfo m = Metodo(mb.GetType(), nome);
				if (m == null) continue;
				achou = true;
				ParameterInfo[] ps = m.GetParameters();
				Invoca(mb, m, ps.Length == 0 ? null : new[] { temValor ? Converte(valor, ps[0].ParameterType) : null });
			}
			if (!achou) Erro("SendMessage " + nome + " has no receiver!");
		}

		static MethodInfo Metodo(Type tipo, string nome)
		{
			if (metodos.TryGetValue((tipo, nome), out MethodInfo m)) return m;
			for (Type t = tipo; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == nome && x.GetParameters().Length <= 1);
			return metodos[(tipo, nome)] = m;
		}

		static void Chama(MonoBehaviour mb, string nome)
		{
			MethodInfo m = Metodo(mb.GetType(), nome);
			if (m != null && m.GetParameters().Length == 0) Invoca(mb, m, null);
		}

		// as Unity does, an exception in a script is logged and the frame goes on
		static void Invoca(MonoBehaviour mb, MethodInfo m, object[] args)
		{
			try { m.Invoke(mb, args); }
			catch (TargetInvocationException e)
			{
				Exception x = e.InnerException ?? e;
				Erro(x.GetType().Name + ": " + x.Message + " (" + mb.GetType().Name + "." + m.Name + ")\n" + x.StackTrace);
			}
		}

		// a value given as text by the host: numbers, true/false, text, x,y,z vectors, or an object's name
		public static object Converte(object valor, Type tipo)
		{
			if (valor == null || tipo.IsInstanceOfType(valor)) return valor;
			string s = valor.ToString();
			CultureInfo ci = CultureInfo.InvariantCulture;
			if (tipo == typeof(int)) return int.Parse(s, ci);
			if (tipo == typeof(float)) return float.Parse(s, ci);
			if (tipo == typeof(bool)) return bool.Parse(s);
			if (tipo == typeof(string)) return s;
			if (tipo.IsEnum) return Enum.Parse(tipo, s);
			if (tipo == typeof(Vector3))
			{
				float[] v = s.Split(',').Select(p => float.Parse(p, ci)).ToArray();
				return new Vector3(v[0], v[1], v[2]);
			}
			GameObject go = Acha(s);
			if (go == null) throw new ArgumentException("no object named " + s);
			if (tipo == typeof(GameObject)) return go;
			return go.Componentes.FirstOrDefault(tipo.IsInstanceOfType) ?? throw new ArgumentException(s + " has no " + tipo.Name);
		}

		// ---- what the screen shows: the IMGUI of the last frame, the texts, and what happened since
		public static List<string> Mostra()
		{
			List<string> linhas = new List<string> { "scene: " + Cena };
			foreach (GuiItem g in Gui)
			{
				string linha = (g.naJanela ? "    " : "  ") + g.tipo + ": " + g.texto;
				if (g.valor != null) linha += (g.texto.Length > 0 ? " = " : string.Empty) + g.valor;
				if (g.tipo == "texture") linha += " " + g.rect;
				linhas.Add(linha);
			}
			foreach (GameObject go in Objetos().Where(o => o.activeInHierarchy))
			{
				foreach (Component c in go.Componentes)
				{
					if (c is UI.Text t && t.enabled) linhas.Add("  text " + go.name + ": " + t.text);
					if (c is GUIText gt && gt.enabled) linhas.Add("  guitext " + go.name + ": " + gt.text);
				}
			}
			linhas.AddRange(novidades.Where(e => e.StartsWith("sound: ") || e.StartsWith("url: ")).Select(e => "  " + e));
			novidades.Clear();
			return linhas;
		}
	}
}
