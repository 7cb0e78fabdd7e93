// The typed lines that play the player's and the engine's part: taps, contacts, time passing,
// saved values, the phone's tilt, and a look at the scene.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;

public static class Commands {
	/// <summary>Buttons whose handler sits on another object, as the scene wires them.</summary>
	static readonly Dictionary<string, string> wiring = new Dictionary<string, string> {
		["gearbutton"] = "gasbutton",
		["breakbutton"] = "takarengas",
	};

	/// <summary>Runs one typed line and returns what it prints.</summary>
	public static string Do (string line) {
		var words = line.Trim ().Split (' ', System.StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return "";
		var number = CultureInfo.InvariantCulture;
		switch (words[0]) {
		case "wait":
			Engine.Run (float.Parse (words[1], number));
			return "";
		case "load":
			Engine.LoadScene (0);
			return "";
		case "tilt":
			Input.acceleration = new Vector3 (float.Parse (words[1], number), 0f, 0f);
			return "";
		case "set":
			Set (words[1], string.Join (" ", words.Skip (2)));
			return "";
		case "show":
			return Show ();
		}
		if (words.Length < 2) return "usage: <object> <method> [<other object>]\n";
		if (words[1] == "givemoney") return "givemoney is the store's grant after a purchase; no typed line reaches it\n";
		var target = GameObject.Find (words[0]);
		if (!target) return "no active object named " + words[0] + "\n";
		if (words.Length > 2) return Contact (target, words[1], words[2]);
		var button = target.GetComponent<Button> ();
		if (button && !button.interactable) return "";
		var toggle = target.GetComponent<Toggle> ();
		if (toggle) toggle.isOn = !toggle.isOn;
		if (wiring.TryGetValue (words[0], out var handler)) target = GameObject.Find (handler);
		if (!target || !Handles (target, words[1])) return words[0] + " has no handler " + words[1] + "\n";
		target.SendMessage (words[1]);
		return "";
	}

	static bool Handles (GameObject target, string method) {
		return target.GetComponents<MonoBehaviour> ().Any (c => c.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) != null);
	}

	/// <summary>A contact as the physics would report it: a Collider2D for a trigger, else a Collision2D.</summary>
	static string Contact (GameObject target, string method, string otherName) {
		var other = GameObject.Find (otherName);
		if (!other) return "no active object named " + otherName + "\n";
		if (method.StartsWith ("OnTrigger")) {
			target.SendMessage (method, other.GetComponent<Collider2D> ());
		} else {
			var mine = target.GetComponent<Rigidbody2D> ();
			var theirs = other.GetComponent<Rigidbody2D> ();
			Vector2 relative = (theirs ? theirs.velocity : new Vector2 ()) - (mine ? mine.velocity : new Vector2 ());
			target.SendMessage (method, new Collision2D { gameObject = other, relativeVelocity = relative });
		}
		return "";
	}

	/// <summary>Keeps the type the key already has; else a whole number is an int, one with a point a float.</summary>
	static void Set (string key, string value) {
		PlayerPrefs.All.TryGetValue (key, out var old);
		var number = CultureInfo.InvariantCulture;
		if (old is string || !(old is int) && !(old is float) && !float.TryParse (value, NumberStyles.Float, number, out _))
			PlayerPrefs.SetString (key, value);
		else if (old is float || old == null && value.Contains ('.'))
			PlayerPrefs.SetFloat (key, float.Parse (value, number));
		else
			PlayerPrefs.SetInt (key, int.Parse (value, number));
	}

	static string Show () {
		var text = new StringBuilder ();
		foreach (var label in Engine.scene.Where (g => g.activeInHierarchy).Select (g => g.GetComponent<Text> ()).Where (t => t))
			text.Append ("text ").Append (label.gameObject.name).Append (": ").Append (label.text.Replace ("\n", " ")).Append ('\n');
		foreach (var saved in PlayerPrefs.All) text.Append ("saved ").Append (saved.Key).Append (" = ").Append (saved.Value).Append ('\n');
		foreach (var score in Social.scores) text.Append ("score ").Append (score.Key).Append (" = ").Append (score.Value).Append ('\n');
		foreach (var e in Analytics.events)
			text.Append ("event ").Append (e.Key).Append (' ').Append (string.Join (", ", e.Value.Select (p => p.Key + "=" + p.Value))).Append ('\n');
		return text.ToString ();
	}
}
