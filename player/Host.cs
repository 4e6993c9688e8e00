// The host's part: runs the frame loop and turns the player's commands into the engine's input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

namespace Player
{
	/// <summary>
	/// All state here is static and shared by every command (the tap record and loadedAt), so Start
	/// must run first: it installs the scene hooks the other methods rely on.
	/// </summary>
	public static class Host
	{
		// Every scene name the game asked for, in order (a mission's map name as asked).
		public static readonly List<string> Loads = new List<string>();

		/// <summary>
		/// Start clears the engine and the load record, then installs a builder that records each
		/// requested name, marks its frame in loadedAt and builds the aliased scene; LoadNow then
		/// runs that builder for the first scene.
		/// </summary>
		public static void Start(string scene)
		{
			Engine.Reset();
			Loads.Clear();
			taps = 0;
			Engine.BuildList = Scenes.BuildList;
			Engine.SceneAlias = Scenes.Alias;
			Engine.SceneBuilder = name =>
			{
				Loads.Add(name);
				// Send compares the frame count with this to step once before messaging a scene
				// that was just built.
				loadedAt = Engine.FrameCount;
				// For example, "M1-1" builds "AIMap1", and the log line shows both names.
				string scene = Scenes.Alias(name);
				Engine.Log("scene: " + name + (scene != name ? " (" + scene + ")" : ""));
				Scenes.Build(scene);
			};
			Engine.LoadNow(scene);
		}

		/// <summary>
		/// Invariant culture makes "0.5" parse the same under any locale.
		/// </summary>
		static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }
		static int I(string s) { return int.Parse(s, CultureInfo.InvariantCulture); }

		public static void Frames(int n) { for (int i = 0; i < n; i++) Engine.Step(); }
		/// <summary>
		/// This counts 60 frames per second, so 1.5 s becomes Math.Round(90) = 90 frames.
		/// </summary>
		public static void Seconds(float s) { Frames((int)Math.Round(s * 60)); }

		// A touch at a point given as the screen command prints it (origin top left).
		// A touch that begins within 0.5 s of the last one, near it, counts one more tap (a double tap is two taps).
		static int taps;
		static float tapTime;
		static Vector2 tapAt;
		static Touch At(float x, float y, TouchPhase phase, Vector2 delta)
		{
			// Commands use a top-left origin and touches a bottom-left one, so on a 768-pixel-high
			// screen y 100 becomes 668.
			Vector2 p = new Vector2(x, Screen.height - y);
			if (phase == TouchPhase.Began)
			{
				// A second touch 0.3 s after the first and 5 pixels right and 5 down (distance 5 +
				// 5 = 10, under 20) gets tapCount 2; one 25 pixels away starts again at 1.
				taps = taps > 0 && Time.time - tapTime < 0.5f && Math.Abs(p.x - tapAt.x) + Math.Abs(p.y - tapAt.y) < 20 ? taps + 1 : 1;
				tapTime = Time.time; tapAt = p;
			}
			return new Touch { position = p, deltaPosition = delta, phase = phase, tapCount = taps };
		}
		static void TouchFrame(Touch t, bool tap)
		{
			// A touch lasts exactly one frame: it is cleared after the step, so the next frame
			// sees no touch unless another TouchFrame sets one.
			Input.touches = new[] { t };
			// GUI.Tap is set only on the Began frame and gets top-left coordinates back, the same
			// as the command's.
			if (tap) GUI.Tap = new Vector2(t.position.x, Screen.height - t.position.y);
			Engine.Step();
			Input.touches = new Touch[0];
		}
		public static void Tap(float x, float y)
		{
			TouchFrame(At(x, y, TouchPhase.Began, Vector2.zero), true);
			TouchFrame(At(x, y, TouchPhase.Ended, Vector2.zero), false);
		}
		public static void Hold(float x, float y, int n)
		{
			TouchFrame(At(x, y, TouchPhase.Began, Vector2.zero), true);
			// Hold with n takes n + 1 frames: Began, then n - 1 Stationary frames, then Ended; an
			// n of 1 or less gives no Stationary frame.
			for (int i = 1; i < n; i++) TouchFrame(At(x, y, TouchPhase.Stationary, Vector2.zero), false);
			TouchFrame(At(x, y, TouchPhase.Ended, Vector2.zero), false);
		}
		public static void Drag(float x, float y, float dx, float dy, int n)
		{
			TouchFrame(At(x, y, TouchPhase.Began, Vector2.zero), true);
			// Each Moved frame reports the same delta, with y negated for the flipped screen; dy
			// 100 over n 4 moves y by 25 each frame with a delta y of -25.
			Vector2 step = new Vector2(dx / n, -dy / n);
			// The last Moved frame reaches the end point, and Ended repeats it there, so a drag
			// takes n + 2 frames.
			for (int i = 1; i <= n; i++) TouchFrame(At(x + dx * i / n, y + dy * i / n, TouchPhase.Moved, step), false);
			TouchFrame(At(x + dx, y + dy, TouchPhase.Ended, Vector2.zero), false);
		}

		// A scene takes input once it is shown: after its first frame (Awake, Start, Update).
		static int loadedAt;
		public static void Send(string obj, string function, string arg)
		{
			// If no frame has run since the load, one step runs Awake, Start and Update before the
			// message arrives.
			if (Engine.FrameCount == loadedAt) Engine.Step();
			GameObject g = GameObject.Find(obj);
			if (g == null) { Engine.Log("no active object " + obj); return; }
			// NGUI clicks only an enabled collider; the Got… handlers take what a paid purchase gives (InappPaid calls them).
			if (function == "OnClick" && g.collider != null && !g.collider.enabled) { Engine.Log("button " + obj + " is disabled"); return; }
			// A Got… message to an object with UpShop or InappShop is logged and dropped.
			if (function.StartsWith("Got") && (g.GetComponent<UpShop>() != null || g.GetComponent<InappShop>() != null)) { Engine.Log(function + ": only a paid purchase calls it"); return; }
			// With no argument the message goes without a parameter; otherwise Value converts the
			// text first.
			if (arg == null) g.SendMessage(function);
			else g.SendMessage(function, Value(arg));
		}

		static object Value(string s)
		{
			int i; float f;
			// An integer is tried first, so "5" gives int 5 and "5.0" float 5; "1e3" has no dot
			// and stays a string.
			if (int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) return i;
			if (s.Contains('.') && float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out f)) return f;
			return s;
		}

		// What only a paid purchase writes.
		static readonly string[] paid = { "gemStore", "Lifegem", "DBCoinss" };
		public static void Set(string key, string value)
		{
			if (paid.Contains(key)) { Engine.Log(key + ": only a paid purchase writes it"); return; }
			object v = Value(value);
			// The stored type follows Value: "3" gives SetInt, "0.5" SetFloat, and "abc" SetString
			// with the raw text.
			if (v is int) PlayerPrefs.SetInt(key, (int)v);
			else if (v is float) PlayerPrefs.SetFloat(key, (float)v);
			else PlayerPrefs.SetString(key, value);
		}

		public static void Prefs()
		{
			// Ordinal sorting keeps the listing stable, and floats show at most three decimals, so
			// 0.12345 prints as 0.123.
			foreach (var p in PlayerPrefs.All.OrderBy(p => p.Key, StringComparer.Ordinal))
				Engine.Log("  " + p.Key + " = " + (p.Value is float ? ((float)p.Value).ToString("0.###", CultureInfo.InvariantCulture) : p.Value));
		}

		public static void Objects()
		{
			// Only root objects start a walk; Show recurses through the children and indents each
			// level by two more spaces.
			foreach (GameObject g in Engine.Objects.Where(g => g.transform.parent == null)) Show(g, "  ");
		}
		static void Show(GameObject g, string indent)
		{
			string comps = string.Join(",", g.GetComponents<Component>().Where(c => !(c is Transform)).Select(c => c.GetType().Name));
			// A w near ±1 means no rotation, so the angles are printed only for objects that are
			// turned.
			string turned = Math.Abs(g.transform.rotation.w) < 0.99999f ? " turned " + g.transform.eulerAngles : "";
			Engine.Log(indent + g.name + (g.activeInHierarchy ? "" : " (inactive)") + (g.tag != "Untagged" ? " #" + g.tag : "") + " at " + g.transform.position + turned + (comps == "" ? "" : " [" + comps + "]"));
			foreach (Transform c in g.transform) Show(c.gameObject, indent + "  ");
		}

		// What the player sees: what OnGUI drew in the last frame, the texts of the visible labels and the sliders' values.
		public static void Shown()
		{
			// The OnGUI draws are listed first, then the labels, texts and sliders of active
			// objects only, with slider values to two decimals.
			foreach (string d in GUI.Drawn) Engine.Log("  " + d);
			foreach (GameObject g in Engine.Objects.Where(g => g.activeInHierarchy))
			{
				foreach (UILabel l in g.GetComponents<UILabel>()) Engine.Log("  label " + g.name + ": \"" + l.text + "\"");
				foreach (GUIText t in g.GetComponents<GUIText>()) Engine.Log("  text " + g.name + ": \"" + t.text + "\"");
				foreach (UISlider b in g.GetComponents<UISlider>()) Engine.Log("  slider " + g.name + ": " + b.sliderValue.ToString("0.##", CultureInfo.InvariantCulture));
			}
		}

		public static void Run(string line)
		{
			int hash = line.IndexOf('#');
			// A '#' starts a comment even inside quotes.
			if (hash >= 0) line = line.Substring(0, hash);
			// Quoted text stays one word with its quotes trimmed, so send "Main Camera" OnClick
			// splits into send, Main Camera, OnClick.
			string[] w = System.Text.RegularExpressions.Regex.Matches(line, "\"[^\"]*\"|\\S+").Select(m => m.Value.Trim('"')).ToArray();
			if (w.Length == 0) return;
			try
			{
				switch (w[0])
				{
					case "frames": Frames(I(w[1])); break;
					case "seconds": Seconds(F(w[1])); break;
					case "tap": Tap(F(w[1]), F(w[2])); break;
					case "drag": Drag(F(w[1]), F(w[2]), F(w[3]), F(w[4]), I(w[5])); break;
					case "hold": Hold(F(w[1]), F(w[2]), I(w[3])); break;
					case "tilt": Input.acceleration = new Vector3(F(w[1]), F(w[2]), F(w[3])); break;
					case "key": Key(w[1], w.Length > 2 ? I(w[2]) : 1); break;
					case "send": Send(w[1], w[2], w.Length > 3 ? w[3] : null); break;
					// The remaining words are joined with single spaces, so "load store 1" loads
					// "store 1".
					case "load": Engine.LoadNow(string.Join(" ", w.Skip(1))); break;
					case "set": Set(w[1], w[2]); break;
					case "prefs": Prefs(); break;
					case "objects": Objects(); break;
					case "screen": Shown(); break;
					default: Engine.Log("unknown command: " + w[0]); break;
				}
			}
			catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
			{
				// A missing argument, an unparsable number or an argument error is logged here and
				// the command loop goes on; other exceptions are not caught.
				Engine.Log("bad command: " + line.Trim());
			}
		}

		public static void Key(string name, int frames)
		{
			KeyCode k;
			// Matching ignores case, so "space" finds KeyCode.Space.
			if (!Enum.TryParse(name, true, out k)) { Engine.Log("unknown key " + name); return; }
			Input.Press(k);
			// The key stays held for the given number of frames and is released only after they
			// have run.
			Input.Hold(k, true);
			Frames(frames);
			Input.Hold(k, false);
		}
	}
}
