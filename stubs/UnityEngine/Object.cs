// Stand-in for the game engine's object model (UnityEngine): scene objects, components and
// transforms, with only the members the game's scripts use. No engine runs here; Engine.cs
// plays its part.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }
		internal bool destroyed;

		public static implicit operator bool (Object o) { return !ReferenceEquals (o, null) && !o.destroyed; }

		/// <summary>A GameObject leaves the scene with its children at once; a component is removed.</summary>
		public static void Destroy (Object o) {
			if (o is GameObject g) {
				g.transform.SetParent (null, false);
				g.Kill ();
			} else if (o is Component c && !(c is Transform)) {
				c.destroyed = true;
				c.gameObject.components.Remove (c);
			}
		}

		/// <summary>Copies a GameObject with its children and components; references into the copied
		/// hierarchy point at the copies. The copy is named name + "(Clone)" and joins the scene.</summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			var source = (GameObject)original;
			var map = new Dictionary<object, object> ();
			var copy = source.CloneTree (null, map);
			foreach (var pair in map)
				if (pair.Key is Component from && !(from is Transform))
					CopyFields (from, (Component)pair.Value, map);
			copy.name = source.name + "(Clone)";
			copy.transform.localPosition = position;
			copy.transform.rotation = rotation;
			// The clone is always made active here, whereas Unity keeps the original's active
			// state.
			copy.active = true;
			return copy;
		}

		/// <summary>
		/// Every instance field is copied, private and unserialized ones included, where Unity
		/// copies only serialized fields.
		/// </summary>
		static void CopyFields (Component from, Component to, Dictionary<object, object> map) {
			for (var type = from.GetType (); type != typeof (MonoBehaviour) && type != typeof (Behaviour) && type != typeof (Component); type = type.BaseType)
				foreach (var field in type.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					var value = field.GetValue (from);
					field.SetValue (to, value != null && map.TryGetValue (value, out var mapped) ? mapped : value);
				}
			if (from is Behaviour b) ((Behaviour)to).enabled = b.enabled;
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		internal bool active = true;
		internal bool prefab;
		public readonly Transform transform;
		public string tag = "Untagged";
		public int layer;

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add (transform);
			Engine.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		internal bool inScene { get { return !destroyed && !(transform.root.gameObject.prefab); } }

		public void SetActive (bool value) { active = value; }

		/// <summary>The first scene object with that name that is active with all its parents.</summary>
		public static GameObject Find (string name) {
			return Engine.objects.FirstOrDefault (g => g.name == name && g.inScene && g.activeInHierarchy);
		}

		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }
		public T[] GetComponents<T> () { return components.OfType<T> ().ToArray (); }

		public T AddComponent<T> () where T : Component, new () {
			var c = new T { gameObject = this };
			components.Add (c);
			return c;
		}

		/// <summary>Calls the method on every component that has it; an IEnumerator runs as a coroutine.</summary>
		public void SendMessage (string methodName) { Engine.Send (this, methodName, null, false); }
		public void SendMessage (string methodName, object value) { Engine.Send (this, methodName, value, true); }

		internal void Kill () {
			destroyed = true;
			foreach (var c in components) c.destroyed = true;
			foreach (var child in transform.children) child.gameObject.Kill ();
		}

		internal GameObject CloneTree (Transform parent, Dictionary<object, object> map) {
			var copy = new GameObject (name) { tag = tag, layer = layer, active = active };
			map[this] = copy;
			map[transform] = copy.transform;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localEulerAngles = transform.localEulerAngles;
			copy.transform.rotation = transform.rotation;
			if (parent != null) copy.transform.SetParent (parent, false);
			foreach (var c in components.Where (c => !(c is Transform))) {
				var made = (Component)Activator.CreateInstance (c.GetType ());
				made.gameObject = copy;
				copy.components.Add (made);
				map[c] = made;
			}
			foreach (var child in transform.children.ToList ()) child.gameObject.CloneTree (copy.transform, map);
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
		public T[] GetComponents<T> () { return gameObject.GetComponents<T> (); }
		public void SendMessage (string methodName) { gameObject.SendMessage (methodName); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
	}

	public class Transform : Component {
		internal readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 localEulerAngles;
		public Quaternion rotation = Quaternion.identity;

		public Transform parent { get { return parentTransform; } }
		internal Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		/// <summary>
		/// World position only adds the parents' positions; Unity's also applies their rotation and
		/// scale.
		/// </summary>
		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public void SetParent (Transform p) { SetParent (p, true); }

		public void SetParent (Transform p, bool worldPositionStays) {
			var world = position;
			if (parentTransform != null) parentTransform.children.Remove (this);
			parentTransform = p;
			if (p != null) p.children.Add (this);
			if (worldPositionStays) position = world;
		}

		public Transform GetChild (int index) { return children[index]; }
		public Transform FindChild (string childName) { return children.FirstOrDefault (c => c.gameObject.name == childName); }
		/// <summary>
		/// Only the Euler angles change and rotation stays as it was, unlike Unity, where both
		/// describe one orientation.
		/// </summary>
		public void Rotate (float x, float y, float z) { localEulerAngles += new Vector3 (x, y, z); }
	}
}
