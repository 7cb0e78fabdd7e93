// The typed lines that play the player's and the engine's part: taps, contacts, time passing,
// saved values, the phone's tilt, and a look at the scene.
using System.Collections;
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
	/// <summary>Trigger stays that last: each is sent on every frame until it ends.</summary>
	static readonly List<(GameObject target, Collider2D other)> stays = new List<(GameObject, Collider2D)> ();

	/// <summary>Runs one typed line and returns what it prints.</summary>
	public static string Do (string line) {
		var words = line.Trim ().Split (' ', System.StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return "";
		var number = CultureInfo.InvariantCulture;
		switch (words[0]) {
		case "wait":
			Engine.Run (float.Parse (words[1], number), Stay);
			return "";
		case "look":
			return Look (line.Trim ().Substring (4).Trim ());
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

	/// <summary>A contact as the physics would report it: a Collider2D for a trigger, else a Collision2D.
	/// It needs the other's collider, and a trigger on one of the two for a trigger contact.</summary>
	static string Contact (GameObject target, string method, string otherName) {
		var other = GameObject.Find (otherName);
		if (!other) return "no active object named " + otherName + "\n";
		var theirs = other.GetComponent<Collider2D> ();
		if (!theirs) return "nothing sent: " + otherName + " has no collider\n";
		if (method.StartsWith ("OnTrigger")) {
			if (!Triggers (target, theirs)) return "nothing sent: neither " + target.name + " nor " + otherName + " has a trigger\n";
			if (method != "OnTriggerEnter2D") stays.Remove ((target, theirs));
			if (method == "OnTriggerStay2D") stays.Add ((target, theirs));
			else target.SendMessage (method, theirs);
		} else {
			var mine = target.GetComponent<Rigidbody2D> ();
			var body = other.GetComponent<Rigidbody2D> ();
			Vector2 relative = (body ? body.velocity : new Vector2 ()) - (mine ? mine.velocity : new Vector2 ());
			target.SendMessage (method, new Collision2D { gameObject = other, relativeVelocity = relative });
		}
		return "";
	}

	static bool Triggers (GameObject target, Collider2D theirs) {
		var mine = target.GetComponent<Collider2D> ();
		return theirs.isTrigger || mine && mine.isTrigger;
	}

	/// <summary>Sends each lasting stay whose object is still in the scene and still a trigger.</summary>
	static void Stay () {
		stays.RemoveAll (s => !s.target || !s.other || !Triggers (s.target, s.other));
		foreach (var (target, other) in stays.ToList ()) target.SendMessage ("OnTriggerStay2D", other);
	}

	/// <summary>Each scene object of that name, with its components' public fields; or, with no name,
	/// the top-level scene objects.</summary>
	static string Look (string name) {
		var text = new StringBuilder ();
		foreach (var g in Engine.scene.Where (g => name == "" ? g.transform.parent == null : g.name == name)) {
			text.Append (g.name).Append (g.activeSelf ? ": active" : ": inactive").Append (", at ").Append (Value (g.transform.position));
			if (name == "") {
				text.Append ('\n');
				continue;
			}
			text.Append (", angles ").Append (Value (g.transform.localEulerAngles)).Append (", parent ").Append (Value (g.transform.parent)).Append ('\n');
			foreach (var c in g.GetComponents<Component> ().Where (c => !(c is Transform))) {
				var members = c.GetType ().GetMembers (BindingFlags.Instance | BindingFlags.Public)
					.Where (m => (m is FieldInfo || m is PropertyInfo p && p.GetIndexParameters ().Length == 0) && m.DeclaringType.IsSubclassOf (typeof (Component)));
				text.Append ("  ").Append (c.GetType ().Name).Append (": ")
					.Append (string.Join (", ", members.Select (m => m.Name + " " + Value (m is FieldInfo f ? f.GetValue (c) : ((PropertyInfo)m).GetValue (c))))).Append ('\n');
			}
		}
		return text.Length == 0 ? "no scene object named " + name + "\n" : text.ToString ();
	}

	/// <summary>Numbers as plain text, objects by name, structs and lists by their parts.</summary>
	static string Value (object value) {
		if (value is Object o) return o ? o.name : "none";
		if (value == null) return "none";
		if (value is float f) return f.ToString ("0.###", CultureInfo.InvariantCulture);
		if (value is IEnumerable items && !(value is string)) return "[" + string.Join (", ", items.Cast<object> ().Select (Value)) + "]";
		var type = value.GetType ();
		if (!type.IsValueType || type.IsPrimitive || type.IsEnum) return value.ToString ();
		return "(" + string.Join (", ", type.GetFields ().Select (part => Value (part.GetValue (value)))) + ")";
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
