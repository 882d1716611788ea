// Stand-in for Unity's immediate-mode GUI (GUI, GUILayout, GUISkin, GUIStyle): each call records
// what it draws in the current frame; a button returns true, and a toggle flips, in the frame in which
// the host clicks its label or texture name; a text field or slider returns what the host typed.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TextAnchor { MiddleLeft }

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class GUIStyle
	{
		public float fixedWidth, fixedHeight;
		public Font font;
		public int fontSize;
		public TextAnchor alignment;
		public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState();
	}

	public class GUISkin : Object
	{
		readonly Dictionary<string, GUIStyle> estilos = new Dictionary<string, GUIStyle>();
		public GUIStyle button = new GUIStyle();
		public GUIStyle label = new GUIStyle();

		public GUIStyle GetStyle(string styleName)
		{
			if (!estilos.TryGetValue(styleName, out GUIStyle s)) estilos[styleName] = s = new GUIStyle();
			return s;
		}
	}

	public sealed class GUILayoutOption { }

	// what one IMGUI call drew in the last frame
	public class GuiItem
	{
		public string tipo, texto, valor;
		public Rect rect;
		public bool naJanela;
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		static GUISkin skinAtual;
		internal static readonly GUISkin padrao = new GUISkin { name = "default" };
		internal static bool naJanela;

		public static GUISkin skin { get { return skinAtual ?? padrao; } set { skinAtual = value; } }
		public static Color contentColor = Color.white;

		internal static void Reinicia()
		{
			skinAtual = null;
			contentColor = Color.white;
		}

		internal static void Anota(string tipo, string texto, Rect rect, string valor = null)
		{
			Engine.Gui.Add(new GuiItem { tipo = tipo, texto = texto ?? string.Empty, rect = rect, naJanela = naJanela, valor = valor });
		}

		internal static bool Clicado(string texto)
		{
			if (Engine.clique == null || Engine.clique != (texto ?? string.Empty)) return false;
			Engine.clique = null;
			return true;
		}

		public static bool Button(Rect position, string text)
		{
			Anota("button", text, position);
			return Clicado(text);
		}

		public static bool Button(Rect position, Texture2D image)
		{
			return Button(position, image == null ? string.Empty : image.name);
		}

		public static void DrawTexture(Rect position, Texture2D image)
		{
			Anota("texture", image == null ? string.Empty : image.name, position);
		}

		public static void Label(Rect position, string text) { Anota("label", text, position); }
	}

	public static class GUILayout
	{
		static readonly Rect semRect = new Rect();

		public static Rect Window(int id, Rect clientRect, GUI.WindowFunction func, string text)
		{
			GUI.Anota("window", text, clientRect);
			GUI.naJanela = true;
			try { func(id); }
			finally { GUI.naJanela = false; }
			// The rect comes back unchanged, whereas Unity returns where the window ended up after
			// layout and dragging.
			return clientRect;
		}

		/// <summary>
		/// The style is ignored in this stub, whereas Unity draws the window with it.
		/// </summary>
		public static Rect Window(int id, Rect clientRect, GUI.WindowFunction func, string text, GUIStyle style)
		{
			return Window(id, clientRect, func, text);
		}

		public static bool Button(string text) { return GUI.Button(semRect, text); }
		public static bool Button(Texture2D image) { return GUI.Button(semRect, image); }
		public static void Label(string text) { GUI.Label(semRect, text); }

		public static bool Toggle(bool value, string text)
		{
			if (GUI.Clicado(text)) value = !value;
			GUI.Anota("toggle", text, semRect, value ? "on" : "off");
			return value;
		}

		public static string TextField(string text, int maxLength)
		{
			if (Engine.digitado != null)
			{
				text = Engine.digitado.Length > maxLength ? Engine.digitado.Substring(0, maxLength) : Engine.digitado;
				Engine.digitado = null;
			}
			GUI.Anota("textfield", string.Empty, semRect, text);
			return text;
		}

		public static float HorizontalSlider(float value, float leftValue, float rightValue)
		{
			if (Engine.deslize.HasValue)
			{
				value = System.Math.Clamp(Engine.deslize.Value, leftValue, rightValue);
				Engine.deslize = null;
			}
			GUI.Anota("slider", string.Empty, semRect, value.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
			return value;
		}

		/// <summary>
		/// Spacing and the layout groups do nothing in this stub, while Unity uses them to place
		/// the controls that follow; scroll views keep their position, and Width and Height ignore
		/// their argument.
		/// </summary>
		public static void Space(float pixels) { }
		public static void BeginVertical() { }
		public static void EndVertical() { }
		public static void BeginHorizontal() { }
		public static void EndHorizontal() { }
		public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) { return scrollPosition; }
		public static void EndScrollView() { }
		public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }
		public static GUILayoutOption Height(float height) { return new GUILayoutOption(); }
	}
}
