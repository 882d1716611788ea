// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): plain objects that keep the engine rules of DESIGN.md
// (Awake/Start, active objects, Find, SendMessage, Destroy, DontDestroyOnLoad).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string nome = string.Empty;
		internal bool destruido;
		internal bool persistente;

		public virtual string name { get { return nome; } set { nome = value ?? string.Empty; } }

		/// <summary>
		/// Destruction takes effect at once here, while Unity delays it until after the current
		/// frame's update loop.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj == null) return;
			if (obj is GameObject go) go.Destroi();
			else if (obj is Component c) c.gameObject.Remove(c);
			else obj.destruido = true;
		}

		/// <summary>
		/// Unity keeps only root objects and warns when given a child; this stub marks the child's
		/// root instead.
		/// </summary>
		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.persistente = true;
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in Engine.Objetos())
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.Componentes)
					if (type.IsInstanceOfType(c)) return c;
			}
			return null;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return FindObjectOfType(typeof(T)) as T;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool nulA = ReferenceEquals(a, null) || a.destruido;
			bool nulB = ReferenceEquals(b, null) || b.destruido;
			if (nulA || nulB) return nulA && nulB;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return o != null; }

		public override string ToString() { return name; }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> Componentes = new List<Component>();
		bool ativo = true;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			Componentes.Add(new Transform { go = this });
			Engine.Registra(this);
		}

		public Transform transform { get { return (Transform)Componentes[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return ativo; } }
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		public bool activeInHierarchy
		{
			get { return !destruido && ativo && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			ativo = value;
			if (value && !Engine.Carregando) Engine.Acorda(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.go = this;
			Componentes.Add(c);
			if (!Engine.Carregando && activeInHierarchy) Engine.Acorda(this);
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in Componentes)
				if (c is T t && !c.destruido) return t;
			return null;
		}

		public void SendMessage(string methodName) { Engine.Mensagem(this, methodName, null, false); }
		public void SendMessage(string methodName, object value) { Engine.Mensagem(this, methodName, value, true); }

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.Objetos())
				if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		internal void Remove(Component c)
		{
			c.destruido = true;
			Componentes.Remove(c);
		}

		internal void Destroi()
		{
			destruido = true;
			foreach (Component c in Componentes) c.destruido = true;
			foreach (Transform filho in transform.filhos.ToArray()) filho.gameObject.Destroi();
			if (transform.parent != null) transform.parent.filhos.Remove(transform);
		}
	}

	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }

		public T GetComponent<T>() where T : class { return go.GetComponent<T>(); }

		public T[] GetComponentsInChildren<T>() where T : class
		{
			List<T> lista = new List<T>();
			Junta(transform, lista);
			return lista.ToArray();
		}

		static void Junta<T>(Transform t, List<T> lista) where T : class
		{
			if (!t.gameObject.activeInHierarchy) return;
			foreach (Component c in t.gameObject.Componentes)
				if (c is T x) lista.Add(x);
			foreach (Transform filho in t.filhos) Junta(filho, lista);
		}

		// the legacy shortcuts the scripts still use
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool acordado, iniciado;
	}

	public class Transform : Component
	{
		Vector3 posicao, angulos;
		Transform pai;
		internal readonly List<Transform> filhos = new List<Transform>();

		public Vector3 position
		{
			get { return posicao; }
			set
			{
				Vector3 delta = value - posicao;
				posicao = value;
				foreach (Transform f in filhos) f.position = f.position + delta;
			}
		}

		/// <summary>
		/// Local position is just the offset from the parent's position here; Unity also applies
		/// the parent's rotation and scale, and the same holds for localEulerAngles below.
		/// </summary>
		public Vector3 localPosition
		{
			get { return pai == null ? posicao : posicao - pai.posicao; }
			set { position = pai == null ? value : pai.posicao + value; }
		}

		public Vector3 eulerAngles { get { return angulos; } set { angulos = Vector3.Angulos(value); } }

		public Vector3 localEulerAngles
		{
			get { return pai == null ? angulos : Vector3.Angulos(angulos - pai.angulos); }
			set { eulerAngles = pai == null ? value : pai.angulos + value; }
		}

		public Quaternion rotation { get { return new Quaternion(angulos); } set { eulerAngles = value.euler; } }

		public Transform parent
		{
			get { return pai; }
			set
			{
				if (pai != null) pai.filhos.Remove(this);
				pai = value;
				if (pai != null) pai.filhos.Add(this);
			}
		}

		public Transform root { get { return pai == null ? this : pai.root; } }

		/// <summary>
		/// Angles are added to the Euler angles here, whereas Unity composes the rotation in local
		/// space, so the results differ once more than one axis is turned.
		/// </summary>
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			eulerAngles = angulos + new Vector3(xAngle, yAngle, zAngle);
		}

		// moves along the object's own axes, as Unity's default Space.Self
		public void Translate(float x, float y, float z)
		{
			position = posicao + new Quaternion(angulos).Gira(new Vector3(x, y, z));
		}
	}
}
