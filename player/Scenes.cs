// The scenes: each builder makes only the objects, names, tags, prefabs and wired fields that its scripts use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Player
{
	// Marks a static method that builds the scene (or scenes) named.
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
	public sealed class SceneAttribute : Attribute
	{
		public readonly string Name;
		public SceneAttribute(string name) { Name = name; }
	}

	public static partial class Scenes
	{
		static Dictionary<string, MethodInfo> builders;

		public static IEnumerable<string> Names { get { Find(); return builders.Keys; } }

		static void Find()
		{
			if (builders != null) return;
			builders = new Dictionary<string, MethodInfo>();
			foreach (Type t in typeof(Scenes).Assembly.GetTypes())
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					foreach (SceneAttribute a in m.GetCustomAttributes<SceneAttribute>()) builders[a.Name] = m;
		}

		public static void Build(string name)
		{
			Find();
			MethodInfo m;
			if (!builders.TryGetValue(name, out m)) { Engine.Log("scene " + name + " is not in this build: it loads empty"); return; }
			m.Invoke(null, m.GetParameters().Length == 0 ? null : new object[] { name });
		}

		// ---- what the builders use ----
		public static GameObject Obj(string name, GameObject parent = null, string tag = null)
		{
			GameObject g = new GameObject(name);
			if (tag != null) g.tag = tag;
			if (parent != null) g.transform.parent = parent.transform;
			return g;
		}
		public static GameObject Obj(string name, Vector3 position, GameObject parent = null, string tag = null)
		{
			GameObject g = Obj(name, parent, tag);
			g.transform.position = position;
			return g;
		}
		public static T Add<T>(GameObject g, Action<T> init = null) where T : Component, new()
		{
			T c = g.AddComponent<T>();
			if (init != null) init(c);
			return c;
		}
		// A prefab: out of the scene, copied by Instantiate.
		public static GameObject Prefab(string name, string tag = null, float radius = -1, bool trigger = true)
		{
			GameObject g = Engine.MakePrefab(Obj(name, null, tag));
			if (radius >= 0) Add<SphereCollider>(g, c => { c.radius = radius; c.isTrigger = trigger; });
			return g;
		}
		// A prefab that Resources.Load finds under its path.
		public static GameObject Resource(string path, GameObject prefab) { Engine.Prefabs[path] = prefab; return prefab; }

		public static GameObject MainCamera(Vector3 position)
		{
			GameObject g = Obj("Main Camera", position, null, "MainCamera");
			Add<Camera>(g);
			return g;
		}
		public static UILabel Label(string name, GameObject parent = null, string text = "")
		{
			return Add<UILabel>(Obj(name, parent), l => l.text = text);
		}
		// An NGUI button: a click (send NAME OnClick) sends function to target.
		public static GameObject Button(string name, GameObject target, string function, GameObject parent = null)
		{
			GameObject g = Obj(name, parent);
			Add<BoxCollider>(g);
			return Message(g, target, function);
		}
		// One more message the click on g sends (an NGUI button may carry several).
		public static GameObject Message(GameObject g, GameObject target, string function)
		{
			Add<UIButtonMessage>(g, b => { b.target = target; b.functionName = function; });
			return g;
		}
		public static GUITexture GuiTexture(string name, Rect inset, GameObject parent = null)
		{
			return Add<GUITexture>(Obj(name, parent), t => t.pixelInset = inset);
		}
		public static Texture2D Texture(string name) { return new Texture2D { name = name }; }
	}
}
