// Stand-in for Unity's uGUI (UnityEngine.UI Text, InputField, Toggle, Slider) and UnityEngine.Events.
// Texts hold what the scripts write; a uGUI button's onClick is the host's `send OBJECT METHOD`.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction<T0>(T0 arg0);

	public class UnityEvent<T0>
	{
		readonly List<UnityAction<T0>> ouvintes = new List<UnityAction<T0>>();

		public void AddListener(UnityAction<T0> call) { ouvintes.Add(call); }

		public void Invoke(T0 arg0)
		{
			foreach (UnityAction<T0> o in ouvintes.ToArray()) o(arg0);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text = string.Empty;
		public Color color = Color.white;
	}

	public class InputField : MonoBehaviour
	{
		public string text = string.Empty;
	}

	public class Toggle : MonoBehaviour { }

	public class Slider : MonoBehaviour
	{
		float valor;
		public Events.UnityEvent<float> onValueChanged = new Events.UnityEvent<float>();

		// as in Unity, a new value tells the listeners
		public float value
		{
			get { return valor; }
			set
			{
				if (valor == value) return;
				valor = value;
				onValueChanged.Invoke(value);
			}
		}
	}
}
