// Stand-in for the game engine's runtime (UnityEngine): the frame loop, messages, coroutines,
// scene loading, saved values, input and randomness. Engine's public members are stand-in-only:
// the host (example/) uses them to play the engine's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public const float Step = 0.02f;
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		/// <summary>The scene's objects, in the order they were made.</summary>
		public static IEnumerable<GameObject> scene { get { return objects.Where (g => g.inScene); } }
		static readonly List<Routine> routines = new List<Routine> ();
		static int pendingLevel = -1;
		static int frame;
		/// <summary>The simulated time, in seconds.</summary>
		internal static float time { get { return frame * Step; } }
		/// <summary>Builds scene n; registered by the host.</summary>
		public static Action<int> loader;
		/// <summary>Exceptions thrown by the scripts' methods, as the engine logs them.</summary>
		public static readonly List<Exception> errors = new List<Exception> ();

		class Routine {
			public IEnumerator steps;
			public Component owner;
			public int resumeFrame;
		}

		/// <summary>A prefab: Find never returns it or its children, and the loop never runs them.</summary>
		public static GameObject Prefab (string name) {
			return new GameObject (name) { prefab = true };
		}

		/// <summary>Every scene object leaves the scene and the loader builds scene n.</summary>
		public static void LoadScene (int level) {
			pendingLevel = -1;
			foreach (var g in objects) g.Kill ();
			objects.Clear ();
			routines.Clear ();
			loader (level);
		}

		internal static void RequestLoad (int level) { pendingLevel = level; }

		/// <summary>Runs frames for the given simulated time, calling back after each.</summary>
		public static void Run (float seconds, Action eachFrame) {
			for (int n = (int)Math.Round (seconds / Step); n > 0; n--) {
				Frame ();
				eachFrame ();
			}
		}

		public static void Frame () {
			var behaviours = objects.Where (g => g.inScene && g.activeInHierarchy).SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToList ();
			foreach (var b in behaviours)
				if (!b.started && Runs (b)) {
					b.started = true;
					Call (b, "Start", null, false);
				}
			foreach (var b in behaviours) if (b.started && Runs (b)) Call (b, "FixedUpdate", null, false);
			Physics2D.Simulate (objects.Where (g => g.inScene && g.activeInHierarchy).ToList ());
			foreach (var b in behaviours) if (b.started && Runs (b)) Call (b, "Update", null, false);
			frame++;
			foreach (var r in routines.ToList ())
				if (r.resumeFrame <= frame) {
					routines.Remove (r);
					if (!r.owner.destroyed && r.owner.gameObject.inScene) Resume (r);
				}
			if (pendingLevel >= 0) LoadScene (pendingLevel);
		}

		static bool Runs (Behaviour b) {
			return b.enabled && !b.destroyed && b.gameObject.inScene && b.gameObject.activeInHierarchy;
		}

		internal static void Send (GameObject target, string methodName, object value, bool withValue) {
			if (!target) return;
			foreach (var c in target.components.ToList ()) Call (c, methodName, value, withValue);
		}

		static void Call (Component c, string methodName, object value, bool withValue) {
			var method = c.GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault (m => m.Name == methodName && m.GetParameters ().Length == (withValue ? 1 : 0));
			if (method == null) return;
			try {
				var result = method.Invoke (c, withValue ? new[] { value } : null);
				if (result is IEnumerator steps) Resume (new Routine { steps = steps, owner = c });
			} catch (TargetInvocationException e) {
				Log (e.InnerException);
			}
		}

		static void Resume (Routine r) {
			try {
				if (!r.steps.MoveNext ()) return;
			} catch (Exception e) {
				Log (e);
				return;
			}
			var wait = r.steps.Current as WaitForSeconds;
			r.resumeFrame = frame + (wait == null ? 1 : Math.Max (1, (int)Math.Round (wait.seconds / Step)));
			routines.Add (r);
		}

		static void Log (Exception e) {
			errors.Add (e);
			Console.Error.WriteLine (e.GetType ().Name + ": " + e.Message + "\n" + e.StackTrace);
		}
	}

	public static class Application {
		/// <summary>The level is loaded at the end of the frame.</summary>
		public static void LoadLevel (int level) { Engine.RequestLoad (level); }
	}

	public sealed class WaitForSeconds {
		public readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class Debug {
		public static void Log (object message) { Console.Error.WriteLine (message); }
	}

	public static class Random {
		static System.Random source = new System.Random ();
		public static void InitState (int seed) { source = new System.Random (seed); }
		/// <summary>The max is exclusive.</summary>
		public static int Range (int min, int max) { return max <= min ? min : source.Next (min, max); }
		public static float Range (float min, float max) { return min + (float)source.NextDouble () * (max - min); }
	}

	public sealed class Gyroscope {
		public bool enabled;
	}

	public static class Input {
		public static readonly Gyroscope gyro = new Gyroscope ();
		/// <summary>The phone's tilt; settable by the host.</summary>
		public static Vector3 acceleration;
	}

	/// <summary>Saved values, in memory for the process, typed: a getter of another type gives the default.</summary>
	public static class PlayerPrefs {
		static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object> ();
		public static IReadOnlyDictionary<string, object> All { get { return values; } }

		public static int GetInt (string key) { return GetInt (key, 0); }
		public static int GetInt (string key, int defaultValue) { return values.TryGetValue (key, out var v) && v is int i ? i : defaultValue; }
		public static float GetFloat (string key) { return values.TryGetValue (key, out var v) && v is float f ? f : 0f; }
		public static string GetString (string key) { return values.TryGetValue (key, out var v) && v is string s ? s : ""; }
		public static void SetInt (string key, int value) { values[key] = value; }
		public static void SetFloat (string key, float value) { values[key] = value; }
		public static void SetString (string key, string value) { values[key] = value; }
		public static bool HasKey (string key) { return values.ContainsKey (key); }
		public static void DeleteAll () { values.Clear (); }
	}
}
