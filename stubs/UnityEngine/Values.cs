// Stand-in for the game engine's value types and assets (UnityEngine), with only the members the
// game's scripts use. Art and sound are blank placeholders.
using System;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y); } }
		public static Vector2 operator + (Vector2 a, Vector2 b) { return new Vector2 (a.x + b.x, a.y + b.y); }
		public static Vector2 operator - (Vector2 a, Vector2 b) { return new Vector2 (a.x - b.x, a.y - b.y); }
		public static Vector2 operator * (Vector2 a, float d) { return new Vector2 (a.x * d, a.y * d); }
		public static Vector2 operator / (Vector2 a, float d) { return new Vector2 (a.x / d, a.y / d); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0f); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
	}

	/// <summary>
	/// Unity's Vector3 compares with a small tolerance through ==; this one has no ==, so Equals
	/// and Assert.Equal compare the floats exactly.
	/// </summary>
	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static float Distance (Vector3 a, Vector3 b) { return (a - b).magnitude; }
	}

	public struct Quaternion {
		public float x, y, z, w;
		public static Quaternion identity { get { return new Quaternion { w = 1f }; } }
	}

	public struct Color {
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color (1f, 1f, 1f, 1f); } }
		public static Color blue { get { return new Color (0f, 0f, 1f, 1f); } }
		public static Color yellow { get { return new Color (1f, 0.92f, 0.016f, 1f); } }
		public static Color green { get { return new Color (0f, 1f, 0f, 1f); } }
	}

	public struct LayerMask {
		public int value;
		public static implicit operator int (LayerMask mask) { return mask.value; }
		public static implicit operator LayerMask (int value) { return new LayerMask { value = value }; }
	}

	public class Sprite : Object { }

	public class AudioClip : Object { }

	public class Material : Object {
		public Color color = Color.white;
	}
}
