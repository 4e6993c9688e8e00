// Stand-in for the Unity player's frame loop: the host-facing class that runs the scripts' callbacks,
// coroutines, invokes, messages, triggers, destroys and level loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		// ---- host side ----
		public static TextWriter Output = Console.Out;
		public static Action<string> SceneBuilder;          // builds the objects of a scene by name
		public static Func<string, string> SceneAlias;      // another name a scene is loaded by -> its name in the build list
		public static string[] BuildList = new string[0];   // build index -> scene name
		public static readonly Dictionary<string, GameObject> Prefabs = new Dictionary<string, GameObject>();
		public static int FrameCount { get; private set; }

		static readonly List<GameObject> all = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		static readonly Dictionary<long, Collider[]> touching = new Dictionary<long, Collider[]>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static object pendingLevel;
		internal static double clock;

		class Invocation { public MonoBehaviour owner; public string method; public double due; public float repeat; }

		public static void Log(string line) { Output.WriteLine(line); }

		// Forget everything: a new run of the player (tests start from here).
		public static void Reset()
		{
			foreach (GameObject g in all) { g.destroyed = true; foreach (Component c in g.components) c.destroyed = true; }
			all.Clear(); coroutines.Clear(); invokes.Clear(); destroys.Clear(); touching.Clear(); Prefabs.Clear();
			pendingLevel = null; clock = 0; FrameCount = 0;
			Time.timeScale = 1; Input.Clear(); GUI.Reset(); PlayerPrefs.DeleteAll(); Random.InitState(Random.DefaultSeed);
			Application.loadedLevel = 0; Application.loadedLevelName = "";
			Application.quitRequested = false;
		}

		internal static void Register(GameObject g) { all.Add(g); }
		internal static IEnumerable<GameObject> Scene() { return all.Where(g => !g.destroyed && !g.asset).ToArray(); }
		public static IEnumerable<GameObject> Objects { get { return Scene(); } }

		// A prefab: kept out of the scene (no callbacks, not found), copied by Instantiate.
		public static GameObject MakePrefab(GameObject g)
		{
			g.asset = true;
			foreach (Transform c in g.transform.children) MakePrefab(c.gameObject);
			return g;
		}

		// Load a scene now (the host's start); scripts use Application.LoadLevel, which waits for the frame's end.
		public static void LoadNow(string name)
		{
			foreach (GameObject g in Scene().Where(g => !g.transform.root.gameObject.kept).ToArray()) Kill(g);
			touching.Clear();
			string scene = SceneAlias == null ? name : SceneAlias(name);
			int index = Array.IndexOf(BuildList, scene);
			Application.loadedLevelName = scene;
			Application.loadedLevel = index < 0 ? 0 : index;
			if (SceneBuilder != null) SceneBuilder(name);
			Flush();
		}
		internal static void RequestLoad(object level) { pendingLevel = level; }

		// Awake, then Start, for what is active and has not had them.
		static void Flush()
		{
			foreach (GameObject g in Scene()) if (g.transform.parent == null) AwakeTree(g);
		}
		internal static void AwakeTree(GameObject g)
		{
			if (g.destroyed || g.asset || !g.activeInHierarchy) return;
			foreach (Component c in g.components.ToArray())
			{
				MonoBehaviour m = c as MonoBehaviour;
				if (m == null || m.awoken || m.destroyed) continue;
				m.awoken = true;
				Call(m, "Awake", null, false);
			}
			foreach (Transform t in g.transform.children.ToArray()) AwakeTree(t.gameObject);
		}

		static bool Runs(MonoBehaviour m) { return !m.destroyed && m.enabled && m.gameObject.activeInHierarchy; }
		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> l = new List<MonoBehaviour>();
			foreach (GameObject g in Scene()) foreach (Component c in g.components) if (c is MonoBehaviour) l.Add((MonoBehaviour)c);
			return l;
		}

		// One frame of the player.
		public static void Step()
		{
			FrameCount++;
			// Every frame lasts a fixed sixtieth of a second scaled by timeScale, unlike Unity,
			// which measures the real time between frames; at timeScale 0.5 each frame adds about
			// 0.0083 s to the clock.
			Time.deltaTime = Time.timeScale / 60f;
			clock += Time.deltaTime;
			Flush();
			foreach (MonoBehaviour m in Behaviours())
				if (!m.started && m.awoken && Runs(m)) { m.started = true; Call(m, "Start", null, false); }
			List<MonoBehaviour> live = Behaviours().Where(m => m.started).ToList();
			// FixedUpdate runs once per frame here, where Unity runs it on its own fixed timestep,
			// zero or several times in one frame.
			foreach (MonoBehaviour m in live) if (Runs(m)) Call(m, "FixedUpdate", null, false);
			foreach (MonoBehaviour m in live) if (Runs(m)) Call(m, "Update", null, false);
			RunInvokes();
			RunCoroutines();
			foreach (GameObject g in Scene()) { Animation a = g.GetComponent<Animation>(); if (a != null && a.enabled && g.activeInHierarchy) a.Advance(Time.deltaTime); }
			foreach (MonoBehaviour m in live) if (Runs(m)) Call(m, "LateUpdate", null, false);
			GUI.BeginFrame();
			// OnGUI gets one call per frame here, where Unity calls it once per GUI event, layout
			// and repaint included.
			foreach (MonoBehaviour m in live) if (Runs(m)) Call(m, "OnGUI", null, false);
			GUI.EndFrame();
			Physics.Contacts(touching);
			RunDestroys();
			Input.EndFrame();
			if (pendingLevel != null)
			{
				object level = pendingLevel; pendingLevel = null;
				if (level is int)
				{
					int i = (int)level;
					if (i >= 0 && i < BuildList.Length) LoadNow(BuildList[i]);
					else Log("Level " + i + " couldn't be loaded because it is not in the build list");
				}
				else if (Array.IndexOf(BuildList, SceneAlias == null ? (string)level : SceneAlias((string)level)) >= 0) LoadNow((string)level);
				else Log("Level '" + level + "' (-1) couldn't be loaded because it has not been added to the build settings.");
			}
		}

		// ---- calls and messages ----
		internal static MethodInfo Method(Type t, string name)
		{
			string key = t.FullName + "." + name;
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type b = t; b != null && m == null && b != typeof(MonoBehaviour); b = b.BaseType)
				m = b.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderByDescending(x => x.GetParameters().Length).FirstOrDefault();
			methods[key] = m;
			return m;
		}

		internal static object Convert(object value, Type t)
		{
			if (value == null) return t.IsValueType ? Activator.CreateInstance(t) : null;
			if (t.IsInstanceOfType(value)) return value;
			if (value is IConvertible && (t.IsPrimitive || t.IsEnum || t == typeof(string)))
				return t.IsEnum ? Enum.ToObject(t, value) : System.Convert.ChangeType(value, t, System.Globalization.CultureInfo.InvariantCulture);
			return value;
		}

		// Calls a script's method by name; an exception is printed and the frame goes on.
		internal static bool Call(MonoBehaviour target, string name, object value, bool hasValue)
		{
			MethodInfo m = Method(target.GetType(), name);
			if (m == null) return false;
			ParameterInfo[] ps = m.GetParameters();
			if (ps.Length > 0 && !hasValue) { Log("Calling function " + name + " with no parameters but the function requires 1."); return true; }
			object[] args = ps.Length == 0 ? null : new object[] { Convert(value, ps[0].ParameterType) };
			try
			{
				object r = m.Invoke(target, args);
				if (r is IEnumerator) StartCoroutine(target, (IEnumerator)r);
			}
			catch (TargetInvocationException e) { Report(e.InnerException, target, name); }
			catch (ArgumentException e) { Report(e, target, name); }
			return true;
		}

		internal static void Report(Exception e, MonoBehaviour target, string name)
		{
			Log(e.GetType().Name + ": " + e.Message + " (in " + (target == null ? "?" : target.GetType().Name) + "." + name + ")");
			string frame = (e.StackTrace ?? "").Split('\n').FirstOrDefault(l => l.Contains(" in ")) ?? "";
			if (frame != "") Log("  " + frame.Trim());
		}

		internal static bool Send(GameObject g, string name, object value, bool hasValue, bool requireReceiver)
		{
			if (g == null) return false;
			bool any = false;
			foreach (Component c in g.components.ToArray())
				if (c is MonoBehaviour && !c.destroyed) any |= Call((MonoBehaviour)c, name, value, hasValue);
			if (!any && requireReceiver) NoReceiver(name);
			return any;
		}
		internal static void NoReceiver(string name) { Log("SendMessage " + name + " has no receiver!"); }

		// ---- coroutines ----
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine(owner, routine);
			if (routine == null) { c.done = true; return c; }
			if (!owner.gameObject.activeInHierarchy)
			{
				Log("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				c.done = true;
				return c;
			}
			coroutines.Add(c);
			Resume(c);
			return c;
		}

		static void Resume(Coroutine c)
		{
			object wait;
			try
			{
				if (!c.routine.MoveNext()) { Finish(c); return; }
				wait = c.routine.Current;
			}
			catch (Exception e) { Report(e, c.owner, "coroutine"); Finish(c); return; }
			c.resumeAt = -1; c.waitFor = null;
			if (wait is WaitForSeconds) c.resumeAt = clock + ((WaitForSeconds)wait).seconds - 1e-9;
			else if (wait is Coroutine) c.waitFor = (Coroutine)wait;
			else if (wait is IEnumerator) c.waitFor = StartCoroutine(c.owner, (IEnumerator)wait);
			c.frame = FrameCount;
		}
		static void Finish(Coroutine c) { c.done = true; coroutines.Remove(c); }

		static void RunCoroutines()
		{
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (c.done) continue;
				if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { Finish(c); continue; }
				if (c.frame == FrameCount) continue;
				if (c.waitFor != null && !c.waitFor.done) continue;
				if (c.resumeAt >= 0 && clock < c.resumeAt) continue;
				Resume(c);
			}
		}

		// ---- invokes ----
		internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat)
		{
			invokes.Add(new Invocation { owner = owner, method = method, due = clock + time - 1e-9, repeat = repeat });
		}
		internal static void CancelInvoke(MonoBehaviour owner, string method) { invokes.RemoveAll(i => i.owner == owner && i.method == method); }
		internal static bool IsInvoking(MonoBehaviour owner, string method) { return invokes.Any(i => i.owner == owner && i.method == method); }
		static void RunInvokes()
		{
			foreach (Invocation i in invokes.OrderBy(x => x.due).ToArray())
			{
				if (!invokes.Contains(i) || clock < i.due) continue;
				if (i.owner.destroyed) { invokes.Remove(i); continue; }
				if (i.repeat > 0) i.due += i.repeat; else invokes.Remove(i);
				if (!Call(i.owner, i.method, null, false))
					Log("Trying to Invoke method: " + i.owner.GetType().Name + "." + i.method + " couldn't be called.");
			}
		}

		// ---- destroy ----
		internal static void DestroyLater(Object o, float t) { destroys.Add(new KeyValuePair<Object, double>(o, clock + t - 1e-9)); }
		static void RunDestroys()
		{
			foreach (var d in destroys.ToArray())
			{
				if (clock < d.Value) continue;
				destroys.Remove(d);
				if (d.Key.destroyed) continue;
				if (d.Key is GameObject) Kill((GameObject)d.Key);
				else if (d.Key is Component && !(d.Key is Transform))
				{
					Component c = (Component)d.Key;
					c.destroyed = true;
					c.gameObject.components.Remove(c);
				}
			}
		}
		static void Kill(GameObject g)
		{
			if (g.destroyed) return;
			foreach (Transform t in g.transform.children.ToArray()) Kill(t.gameObject);
			g.destroyed = true;
			foreach (Component c in g.components) c.destroyed = true;
			if (g.transform.parent != null && !g.transform.parent.destroyed) g.transform.parent.children.Remove(g.transform);
			all.Remove(g);
			invokes.RemoveAll(i => i.owner.gameObject == g);
		}

		// ---- instantiate ----
		internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<object, object> map = new Dictionary<object, object>();
			GameObject copy = Copy(src, null, map);
			copy.name = src.name + "(Clone)";
			if (position.HasValue) { copy.transform.position = position.Value; copy.transform.rotation = rotation.Value; }
			foreach (object c in map.Values) if (c is Component && !(c is Transform)) Remap((Component)c, map);
			AwakeTree(copy);
			return original is GameObject ? (Object)copy : (Object)map[original];
		}

		static GameObject Copy(GameObject src, Transform parent, Dictionary<object, object> map)
		{
			GameObject g = new GameObject(src.name) { tag = src.tag, layer = src.layer, activeSelfFlag = src.activeSelfFlag };
			map[src] = g; map[src.transform] = g.transform;
			if (parent != null) { g.transform.parent = parent; }
			g.transform.localPosition = src.transform.localPosition;
			g.transform.localRotation = src.transform.localRotation;
			g.transform.localScale = src.transform.localScale;
			foreach (Component c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				// A shallow copy, unlike Unity, which copies only serialized fields and
				// deep-copies the lists among them: here every field is carried over, private ones
				// included, so a List or other reference that is neither an array nor an engine
				// Object stays shared with the original.
				Component k = (Component)CloneMethod.Invoke(c, null);
				k.Cloned();
				g.Attach(k);
				map[c] = k;
			}
			foreach (Transform t in src.transform.children) Copy(t.gameObject, g.transform, map);
			return g;
		}
		static readonly MethodInfo CloneMethod = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

		// References to objects inside the copied tree point at the copies; arrays are the copy's own.
		static void Remap(Component c, Dictionary<object, object> map)
		{
			for (Type t = c.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(c), n;
					if (v == null) continue;
					if (v is Array && !f.IsInitOnly)
					{
						Array a = (Array)((Array)v).Clone();
						for (int i = 0; i < a.Length; i++) { object e = a.GetValue(i); if (e != null && map.TryGetValue(e, out n)) a.SetValue(n, i); }
						f.SetValue(c, a);
					}
					else if (v is Object && map.TryGetValue(v, out n)) f.SetValue(c, n);
				}
		}

		// ---- contacts (called by Physics) ----
		internal static IEnumerable<Collider> Colliders()
		{
			foreach (GameObject g in Scene())
				if (g.activeInHierarchy)
					foreach (Component c in g.components) if (c is Collider && ((Collider)c).enabled && !c.destroyed) yield return (Collider)c;
		}
	}
}
