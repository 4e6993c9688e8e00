// Stand-in for the Unity engine's built-in components and assets: renderers, textures, lights, cameras, audio, GUI elements, animation.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object { }

	public class Material : Object
	{
		public Texture mainTexture;
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>(), scales = new Dictionary<string, Vector2>();
		public void SetTextureOffset(string prop, Vector2 offset) { offsets[prop] = offset; }
		public Vector2 GetTextureOffset(string prop) { Vector2 v; offsets.TryGetValue(prop, out v); return v; }
		public void SetTextureScale(string prop, Vector2 scale) { scales[prop] = scale; }
		internal Material Copy() { Material m = new Material { mainTexture = mainTexture }; foreach (var p in offsets) m.offsets[p.Key] = p.Value; foreach (var p in scales) m.scales[p.Key] = p.Value; return m; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
		internal override void Cloned() { material = material.Copy(); }
	}
	public class MeshRenderer : Renderer { }

	public class LineRenderer : Renderer { }

	public class Light : Behaviour
	{
		public Color color = Color.white;
	}

	public class AudioSource : Behaviour
	{
		/// <summary>
		/// Play does nothing in this stub, unlike Unity, where it starts the source's clip.
		/// </summary>
		public void Play() { }
	}

	public class Camera : Behaviour
	{
		public const float PixelsPerUnit = 20f;
		public static Camera main { get { GameObject g = GameObject.FindWithTag("MainCamera"); return g == null ? null : g.GetComponent<Camera>(); } }
		public static Camera current { get { return main; } }
		public float aspect { get { return (float)Screen.width / Screen.height; } }
		// A plain fixed mapping: the camera looks down on the x-z plane, its position at the screen's centre.
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			// The camera's rotation and projection are ignored here, unlike Unity: a point 2 units
			// along x from the camera lands 40 pixels right of the screen's centre, whatever the
			// camera's angle or field of view.
			return new Vector3(Screen.width / 2f + (p.x - c.x) * PixelsPerUnit, Screen.height / 2f + (p.z - c.z) * PixelsPerUnit, Math.Abs(c.y - p.y));
		}
		public Ray ScreenPointToRay(Vector3 s)
		{
			Vector3 c = transform.position;
			return new Ray(new Vector3(c.x + (s.x - Screen.width / 2f) / PixelsPerUnit, c.y, c.z + (s.y - Screen.height / 2f) / PixelsPerUnit), Vector3.down);
		}
	}

	public class GUIElement : Behaviour
	{
		// Its rect on the screen: the object's position in viewport units plus the pixel inset.
		internal Rect ScreenRect(Rect inset)
		{
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + inset.x, p.y * Screen.height + inset.y, inset.width, inset.height);
		}
	}

	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Rect pixelInset;
		public bool HitTest(Vector3 screenPosition) { return enabled && gameObject.activeInHierarchy && ScreenRect(pixelInset).Contains(screenPosition); }
	}

	public class GUIText : GUIElement
	{
		public string text = "";
	}

	public enum WrapMode { Once = 1, Loop = 2 }

	public class AnimationEvent
	{
		public float time;
		public string functionName;
		public object parameter;
	}

	public class AnimationState
	{
		public string name;
		public float length = 1, speed = 1, time;
		public int layer;
		public bool enabled;
		public WrapMode wrapMode = WrapMode.Once;
		public List<AnimationEvent> events = new List<AnimationEvent>();
		internal AnimationState Copy() { AnimationState s = (AnimationState)MemberwiseClone(); s.events = new List<AnimationEvent>(events); return s; }
	}

	// Clips by name (made on first use, 1 s long, unless the prefab gave them); events fire through SendMessage.
	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> clips = new Dictionary<string, AnimationState>();
		public string clip;
		public bool playAutomatically = true;   // the default clip plays when the object comes to life
		bool autoPlayed;

		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				// An unknown name makes a new one-second clip here, where Unity's indexer gives
				// null.
				if (!clips.TryGetValue(name, out s)) clips[name] = s = new AnimationState { name = name };
				return s;
			}
		}
		public AnimationState AddClip(string name, float length, WrapMode mode, params AnimationEvent[] events)
		{
			AnimationState s = this[name];
			s.length = length; s.wrapMode = mode; s.events.AddRange(events);
			return s;
		}
		public bool IsPlaying(string name) { AnimationState s; return clips.TryGetValue(name, out s) && s.enabled; }
		public bool Play() { return clip != null && Play(clip); }
		public bool Play(string name)
		{
			AnimationState s = this[name];
			bool playing = s.enabled; // a clip already playing is not rewound
			foreach (AnimationState o in clips.Values) if (o.layer == s.layer) o.enabled = false;
			s.enabled = true; if (!playing) s.time = 0;
			return true;
		}
		public void CrossFade(string name) { CrossFade(name, 0.3f); }
		/// <summary>
		/// No fade takes place: the fade length is ignored and the clip just plays, where Unity
		/// blends the clips over that time.
		/// </summary>
		public void CrossFade(string name, float fadeLength) { if (!IsPlaying(name)) Play(name); }
		public void Stop() { foreach (AnimationState s in clips.Values) s.enabled = false; }
		public void Stop(string name) { this[name].enabled = false; }

		internal void Advance(float dt)
		{
			if (!autoPlayed) { autoPlayed = true; if (playAutomatically) Play(); }
			foreach (AnimationState s in clips.Values.Where(c => c.enabled).ToArray())
			{
				float from = s.time;
				s.time += dt * s.speed;
				foreach (AnimationEvent e in s.events)
					if (e.time >= from && e.time < s.time || (e.time >= s.length && s.time >= s.length && from < s.length))
						if (e.parameter == null) SendMessage(e.functionName); else SendMessage(e.functionName, e.parameter);
				if (s.time >= s.length)
				{
					if (s.wrapMode == WrapMode.Loop) s.time -= s.length;
					else { s.enabled = false; s.time = 0; }
				}
			}
		}
		internal override void Cloned() { clips = clips.ToDictionary(p => p.Key, p => p.Value.Copy()); }
	}
}
