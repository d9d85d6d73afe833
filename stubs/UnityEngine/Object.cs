// Stand-in for the Unity engine (not rebuilt here): the scene's objects, components and scripts,
// with only the members the game's scripts and the example call. Engine.cs runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static void Destroy(Object obj, float t = 0f)
		{
			// Only a GameObject is destroyed here, so a component passed in is ignored in this
			// stub, unlike Unity, which removes that component from its object.
			if (obj is GameObject go) Engine.DestroyLater(go, t);
		}

		/// <summary>Copies the GameObject with its children and components into the scene, as Unity does.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// In this stub any original that is not a GameObject throws an InvalidCastException,
			// while Unity also clones a component's object and returns the copied component.
			GameObject clone = Engine.Clone((GameObject)original);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Engine.Refresh(clone);
			return clone;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;
		public string tag = "Untagged";
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;
		public GameObject gameObject => this;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.AddRoot(this);
		}

		public bool activeInHierarchy =>
			!destroyed && activeSelf && (transform.parent != null ? transform.parent.gameObject.activeInHierarchy : Engine.IsRoot(this));

		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			activeSelf = value;
			Engine.Refresh(this);
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components) if (c is T t) return t;
			return null;
		}

		public T[] GetComponents<T>() where T : class => components.OfType<T>().ToArray();

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour mb) Engine.behaviours.Add(mb);
			Engine.Refresh(this);
			return c;
		}

		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();

		/// <summary>Calls the method on every script of this object; with no receiver it logs an error, as Unity does.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour mb) received |= Engine.Call(mb, methodName, value, value != null);
			if (!received) Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name)
		{
			// Only the object's own name is compared, so a path such as "Parent/Child" finds
			// nothing here, unlike Unity's GameObject.Find, which accepts paths.
			foreach (GameObject go in Engine.SceneObjects()) if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			GameObject[] all = FindGameObjectsWithTag(tag);
			return all.Length > 0 ? all[0] : null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			var found = new List<GameObject>();
			foreach (GameObject go in Engine.SceneObjects()) if (go.tag == tag && go.activeInHierarchy) found.Add(go);
			return found.ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
		public ParticleSystem particleSystem => GetComponent<ParticleSystem>();
	}

	public class Behaviour : Component
	{
		bool _enabled = true;
		public bool enabled
		{
			get => _enabled;
			set { if (_enabled == value) return; _enabled = value; if (gameObject != null) Engine.Refresh(gameObject); }
		}
	}

	public class Coroutine { }

	/// <summary>A script: its Awake, OnEnable, Start, Update, LateUpdate, OnDisable and OnApplicationQuit are found by name.</summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, live, started;

		public void Invoke(string methodName, float time) => Engine.AddInvoke(this, methodName, time, -1f);
		public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.AddInvoke(this, methodName, time, repeatRate);
		public void CancelInvoke(string methodName) => Engine.invokes.RemoveAll(i => i.owner == this && i.method == methodName);
		public bool IsInvoking(string methodName) => Engine.invokes.Exists(i => i.owner == this && i.method == methodName);

		public Coroutine StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Engine.Method(GetType(), methodName, 0).Invoke(this, null));

		/// <summary>Runs at once to its first yield; an inactive object starts none, as in Unity.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (!gameObject.activeInHierarchy) { Debug.Log("Coroutine couldn't be started because the game object '" + name + "' is inactive!"); return null; }
			var co = new Engine.Routine { owner = this, body = routine };
			Engine.routines.Add(co);
			Engine.Resume(co);
			return new Coroutine();
		}
	}

	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform _parent;
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position
		{
			// The parent's position is simply added, ignoring its rotation and scale, which
			// Unity's Transform applies.
			get => _parent == null ? localPosition : _parent.position + localPosition;
			set => localPosition = _parent == null ? value : value - _parent.position;
		}

		public Transform parent
		{
			get => _parent;
			set
			{
				Vector3 world = position;
				_parent?.children.Remove(this);
				_parent = value;
				value?.children.Add(this);
				Engine.SetRoot(gameObject, value == null);
				position = world;
				Engine.Refresh(gameObject);
			}
		}

		public Transform FindChild(string name) => children.Find(c => c.gameObject.name == name);
		public void Translate(Vector3 translation) => position = position + translation;
		public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();
	}
}
