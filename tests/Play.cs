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
		UnityEngine.Random.InitState (1);
		foreach (var (key, value) in saved) {
			if (value is int i) PlayerPrefs.SetInt (key, i);
			else if (value is float f) PlayerPrefs.SetFloat (key, f);
			else PlayerPrefs.SetString (key, (string)value);
		}
		Engine.loader = level => Scene0.Build ();
		Engine.LoadScene (0);
	}

	/// <summary>Runs typed lines, one a line, as the example does.</summary>
	public static void Do (string lines) {
		foreach (var line in lines.Split ('\n')) Commands.Do (line);
	}

	public static GameObject Find (string name) { return GameObject.Find (name); }
	public static T Get<T> (string name) { return GameObject.Find (name).GetComponent<T> (); }
	public static string Text (string name) { return Get<Text> (name).text; }
	public static int Coins { get { return PlayerPrefs.GetInt ("coins"); } }
}
