// Stand-in for the Unity engine's player loop (not rebuilt here): one scene run frame by frame on a
// game clock of fixed steps, with the scripts' lifecycle, Invokes, coroutines, small 2D physics and
// destroys. The example and the tests drive it through Load, Frame, Run, Tap, Quit and Reset.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		const int fps = 50;
		public const float step = 1f / fps;
		public static readonly List<Exception> errors = new List<Exception>();
		static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Timer> invokes = new List<Timer>();
		internal static readonly List<Routine> routines = new List<Routine>();
		static readonly List<(GameObject go, double time)> destroys = new List<(GameObject, double)>();
		static readonly HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();
		static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();
		static int suspended, frame;
		static double now;
		static bool tap;

		internal class Timer { public MonoBehaviour owner; public string method; public double time; public float rate; }
		internal class Routine { public MonoBehaviour owner; public IEnumerator body; public double wake; }

		/// <summary>Builds a scene: no callbacks run until build returns; then Awake and OnEnable run root by root.</summary>
		public static void Load(Action build)
		{
			suspended++;
			try { build(); } finally { suspended--; }
			foreach (GameObject root in roots.ToArray()) Refresh(root);
		}

		/// <summary>Keeps the object out of the scene, for Instantiate to copy.</summary>
		public static void MakePrefab(GameObject go) => SetRoot(go, false);

		public static IEnumerable<GameObject> SceneObjects()
		{
			var all = new List<GameObject>();
			foreach (GameObject root in roots.ToArray()) Tree(root, all);
			return all;
		}

		/// <summary>Adds the object and everything under it, parents first.</summary>
		static List<GameObject> Tree(GameObject go, List<GameObject> all)
		{
			all.Add(go);
			foreach (Transform child in go.transform.children) Tree(child.gameObject, all);
			return all;
		}

		internal static bool IsRoot(GameObject go) => roots.Contains(go);
		internal static void AddRoot(GameObject go) => SetRoot(go, true);
		internal static void SetRoot(GameObject go, bool root)
		{
			roots.Remove(go);
			if (root) roots.Add(go);
		}

		/// <summary>Runs Awake, OnEnable and OnDisable for the scripts under go whose active state changed.</summary>
		internal static void Refresh(GameObject go)
		{
			if (suspended > 0) return;
			foreach (Component c in go.components.ToArray())
			{
				if (!(c is MonoBehaviour mb)) continue;
				bool on = go.activeInHierarchy && mb.enabled;
				if (on && !mb.live)
				{
					mb.live = true;
					// In this stub Awake runs only once the script is enabled and its object is
					// active; Unity runs Awake for a disabled script on an active object too, and
					// holds back only OnEnable.
					if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake"); }
					Call(mb, "OnEnable");
				}
				else if (!on && mb.live)
				{
					mb.live = false;
					routines.RemoveAll(r => r.owner == mb);
					Call(mb, "OnDisable");
				}
			}
			foreach (Transform child in go.transform.children.ToArray()) Refresh(child.gameObject);
		}

		internal static MethodInfo Method(Type type, string name, int argc)
		{
			if (!methods.TryGetValue((type, name), out MethodInfo[] found))
				methods[(type, name)] = found = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Where(m => m.Name == name).ToArray();
			return found.FirstOrDefault(m => m.GetParameters().Length == argc) ?? found.FirstOrDefault(m => m.GetParameters().Length == 0);
		}

		/// <summary>Calls a script's method by name; an exception is logged and the game goes on, as in Unity.</summary>
		internal static bool Call(MonoBehaviour mb, string name, object arg = null, bool hasArg = false) => Call(mb, name, arg, hasArg, out _);

		static bool Call(MonoBehaviour mb, string name, object arg, bool hasArg, out object result)
		{
			result = null;
			MethodInfo m = Method(mb.GetType(), name, hasArg ? 1 : 0);
			if (m == null) return false;
			try { result = m.Invoke(mb, m.GetParameters().Length == 1 ? new[] { arg } : null); }
			catch (TargetInvocationException e) { Fail(e.InnerException, mb.GetType().Name + "." + name); }
			return true;
		}

		static void Fail(Exception e, string where)
		{
			errors.Add(e);
			Debug.Log(e.GetType().Name + " in " + where + ": " + e.Message);
		}

		internal static void AddInvoke(MonoBehaviour owner, string method, float time, float rate) =>
			invokes.Add(new Timer { owner = owner, method = method, time = now + time, rate = rate });

		internal static void Resume(Routine r)
		{
			bool more;
			try { more = r.body.MoveNext(); }
			catch (Exception e) { Fail(e, r.owner.GetType().Name + " coroutine"); more = false; }
			if (!more) { routines.Remove(r); return; }
			r.wake = r.body.Current is WaitForSeconds w ? now + w.seconds : now + step / 2;
		}

		internal static void DestroyLater(GameObject go, float t) => destroys.Add((go, now + t));

		static void DestroyNow(GameObject go)
		{
			if (go.destroyed) return;
			go.destroyed = true;
			Refresh(go);
			var gone = new HashSet<GameObject>(Tree(go, new List<GameObject>()));
			behaviours.RemoveAll(mb => gone.Contains(mb.gameObject));
			invokes.RemoveAll(i => gone.Contains(i.owner.gameObject));
			go.transform.parent?.children.Remove(go.transform);
			roots.Remove(go);
		}

		/// <summary>Copies a GameObject tree; public fields of scripts (all fields of engine parts) are copied, references inside the tree point to the copy.</summary>
		internal static GameObject Clone(GameObject original)
		{
			suspended++;
			var map = new Dictionary<Object, Object>();
			GameObject Copy(GameObject src, Transform parent)
			{
				var go = new GameObject(src.name) { tag = src.tag };
				map[src] = go;
				map[src.transform] = go.transform;
				if (parent != null) go.transform.parent = parent;
				go.transform.localPosition = src.transform.localPosition;
				go.transform.rotation = src.transform.rotation;
				if (!src.activeSelf) go.SetActive(false);
				foreach (Component c in src.components) if (!(c is Transform)) map[c] = go.AddComponent(c.GetType());
				foreach (Transform child in src.transform.children) Copy(child.gameObject, go.transform);
				return go;
			}
			GameObject copy = Copy(original, null);
			copy.name = original.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map.ToArray())
			{
				if (!(pair.Key is Component src) || src is Transform) continue;
				if (src is Behaviour b) ((Behaviour)pair.Value).enabled = b.enabled;
				for (Type t = src.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						// Only the public fields of scripts are copied here; Unity's Instantiate
						// also copies private fields marked with SerializeField.
						if (src is MonoBehaviour && !f.IsPublic) continue;
						object value = f.GetValue(src);
						if (value is Object o && map.TryGetValue(o, out Object inside)) value = inside;
						f.SetValue(pair.Value, value);
					}
			}
			suspended--;
			return copy;
		}

		/// <summary>
		/// One frame: Start for new scripts, the player's input (as Unity's event system, after Start),
		/// 2D physics, Update, due Invokes and coroutines, LateUpdate, due destroys.
		/// </summary>
		public static void Frame(Action input = null)
		{
			frame++;
			now = frame / (double)fps;
			Time.time = (float)now;
			Input.touchCount = tap ? 1 : 0;
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (mb.live && !mb.started)
				{
					mb.started = true;
					Call(mb, "Start", null, false, out object r);
					if (r is IEnumerator e) mb.StartCoroutine(e);
				}
			input?.Invoke();
			Physics2DStep();
			foreach (MonoBehaviour mb in behaviours.ToArray()) if (mb.live && mb.started) Call(mb, "Update");
			foreach (Timer i in invokes.ToArray())
			{
				if (i.time > now + 1e-6 || !invokes.Contains(i)) continue;
				if (i.rate < 0) invokes.Remove(i); else i.time += i.rate;
				Call(i.owner, i.method);
			}
			foreach (Routine r in routines.ToArray()) if (r.wake <= now + 1e-6 && routines.Contains(r)) Resume(r);
			foreach (MonoBehaviour mb in behaviours.ToArray()) if (mb.live && mb.started) Call(mb, "LateUpdate");
			foreach (var d in destroys.ToArray())
				if (d.time <= now + 1e-6) { destroys.Remove(d); DestroyNow(d.go); }
			tap = false;
			Input.touchCount = 0;
		}

		public static void Run(float seconds)
		{
			for (int n = (int)Math.Round(seconds * fps); n > 0; n--) Frame();
		}

		/// <summary>One tap on the screen during the next frame.</summary>
		public static void Tap() => tap = true;

		public static void Quit()
		{
			foreach (MonoBehaviour mb in behaviours.ToArray()) if (mb.live) Call(mb, "OnApplicationQuit");
			PlayerPrefs.Save();
		}

		/// <summary>Empties the scene and sets the clock back to 0; PlayerPrefs is read again from its file.</summary>
		public static void Reset()
		{
			roots.Clear(); behaviours.Clear(); invokes.Clear(); routines.Clear(); destroys.Clear(); contacts.Clear(); errors.Clear();
			frame = 0; now = 0; Time.time = 0; tap = false;
			AudioListener.volume = 1f;
			PlayerPrefs.Reload();
		}

		static void Physics2DStep()
		{
			var colliders = new List<Collider2D>();
			foreach (GameObject go in SceneObjects())
			{
				if (!go.activeInHierarchy) continue;
				Rigidbody2D body = go.GetComponent<Rigidbody2D>();
				if (body != null)
				{
					body.velocity = body.velocity + Physics2D.gravity * (body.gravityScale * step);
					go.transform.position = go.transform.position + (Vector3)(body.velocity * step);
				}
				Collider2D col = go.GetComponent<Collider2D>();
				if (col != null && col.enabled) colliders.Add(col);
			}
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider2D a = colliders[i], b = colliders[j];
					if (a.rigidbody == null && b.rigidbody == null) continue;
					Vector3 pa = a.transform.position, pb = b.transform.position;
					// In this stub boxes are compared at their objects' centres, with no offset,
					// rotation or scale, and solid bodies pass through each other; Unity's 2D
					// physics applies the collider's offset and rotation and pushes colliding
					// non-trigger bodies apart.
					bool overlap = Math.Abs(pa.x - pb.x) * 2 <= a.size.x + b.size.x && Math.Abs(pa.y - pb.y) * 2 <= a.size.y + b.size.y;
					if (!overlap) { contacts.Remove((a, b)); continue; }
					if (!contacts.Add((a, b))) continue;
					if (a.isTrigger || b.isTrigger) { Send(a.gameObject, "OnTriggerEnter2D", b); Send(b.gameObject, "OnTriggerEnter2D", a); }
					else
					{
						Send(a.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
						Send(b.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject });
					}
				}
		}

		static void Send(GameObject go, string method, object arg)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour mb && mb.live && !go.destroyed) Call(mb, method, arg, true);
		}
	}
}
