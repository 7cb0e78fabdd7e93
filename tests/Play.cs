// Drives the example's scene 0 on the engine stand-in, as a player would: saved values, taps,
// contacts and time passing.
using System.Linq;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public static class Play {
	/// <summary>A fresh process's state: no saved values, scores, events or tilt; then scene 0.</summary>
	public static void Load (params (string key, object value)[] saved) {
		PlayerPrefs.DeleteAll ();
		Social.scores.Clear ();
		Social.localUser.refuse = false;
		Analytics.events.Clear ();
		Engine.errors.Clear ();
		Input.acceleration = new Vector3 ();
		System.Environment.SetEnvironmentVariable ("WWW_HOST", "127.0.0.1:1");
		UnityEngine.Random.InitState (1);
		foreach (var (key, value) in saved) {
			if (value is int i) PlayerPrefs.SetInt (key, i);
			else if (value is float f) PlayerPrefs.SetFloat (key, f);
			else PlayerPrefs.SetString (key, (string)value);
		}
		Engine.loader = level => Scene0.Build ();
		Engine.LoadScene (0);
	}

	/// <summary>Runs typed lines, one a line, as the example does; no script may throw meanwhile.</summary>
	public static void Do (string lines) {
		foreach (var line in lines.Split ('\n')) Commands.Do (line);
		Assert.Empty (Engine.errors);
	}

	/// <summary>Runs frames until the condition holds, for at most the given simulated time.</summary>
	public static bool Until (System.Func<bool> done, float seconds = 30f) {
		for (int n = (int)(seconds / Engine.Step); n > 0 && !done (); n--) Engine.Frame ();
		return done ();
	}

	public static GameObject Find (string name) { return GameObject.Find (name); }
	public static T Get<T> (string name) { return GameObject.Find (name).GetComponent<T> (); }
	public static string Text (string name) { return Get<Text> (name).text; }
	/// <summary>Whether a coin popup with that text is on the screen.</summary>
	public static bool Popup (string text) {
		return Engine.scene.Any (g => g.name == "coinpopup(Clone)" && g.GetComponent<Text> ().text == text);
	}

	public static int Coins { get { return PlayerPrefs.GetInt ("coins"); } }
}
