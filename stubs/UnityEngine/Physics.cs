// Stand-in for the game engine's 2D physics (UnityEngine): bodies under force and gravity that
// stop on the top of boxes and report the contact; joints are data only, and nothing rotates.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public enum ForceMode2D { Force }

	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float mass = 1f;
		public float gravityScale = 1f;
		public bool freezeRotation;
		public float angularVelocity;
		public bool isKinematic;
		internal Vector2 force;
		internal List<BoxCollider2D> contacts = new List<BoxCollider2D> ();

		public void AddForce (Vector2 amount, ForceMode2D mode) {
			force += amount;
		}
	}

	public struct JointMotor2D {
		public float motorSpeed;
		public float maxMotorTorque;
	}

	public class HingeJoint2D : Behaviour {
		public Rigidbody2D connectedBody;
		public bool useMotor;
		public bool useLimits;
		public JointMotor2D motor;
	}

	public class SpringJoint2D : Behaviour {
		public Rigidbody2D connectedBody;
		public float frequency;
		public float dampingRatio;
	}

	public class Collider2D : Behaviour {
		public bool isTrigger;
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2 (1f, 1f);
		public Vector2 offset;

		internal bool Touches (Vector2 point, float radius) {
			Vector2 centre = (Vector2)transform.position + offset;
			float dx = System.Math.Max (System.Math.Abs (point.x - centre.x) - size.x / 2f, 0f);
			float dy = System.Math.Max (System.Math.Abs (point.y - centre.y) - size.y / 2f, 0f);
			return dx * dx + dy * dy <= radius * radius;
		}

		internal float top { get { return transform.position.y + offset.y + size.y / 2f; } }
	}

	public class Collision2D {
		public GameObject gameObject;
		public Vector2 relativeVelocity;
	}

	public static class Physics2D {
		public static Vector2 gravity = new Vector2 (0f, -9.81f);

		/// <summary>A box on an active object whose layer is in the mask and that touches the circle.</summary>
		public static Collider2D OverlapCircle (Vector2 point, float radius, int layerMask) {
			return Boxes (null).FirstOrDefault (b => (layerMask & (1 << b.gameObject.layer)) != 0 && b.Touches (point, radius));
		}

		static IEnumerable<BoxCollider2D> Boxes (List<GameObject> live) {
			return (live ?? Engine.objects.Where (g => g.inScene && g.activeInHierarchy)).SelectMany (g => g.components.OfType<BoxCollider2D> ()).Where (b => !b.destroyed && b.enabled);
		}

		/// <summary>One step: velocity from forces and gravity, movement, and landing on boxes.</summary>
		internal static void Simulate (List<GameObject> live) {
			var solid = Boxes (live).Where (b => !b.isTrigger).ToList ();
			foreach (var body in live.SelectMany (g => g.components.OfType<Rigidbody2D> ()).ToList ()) {
				if (body.isKinematic || body.destroyed) continue;
				body.velocity += (body.force / body.mass + gravity * body.gravityScale) * Engine.Step;
				body.force = new Vector2 ();
				var before = body.velocity;
				Vector2 p = (Vector2)body.transform.position + body.velocity * Engine.Step;
				var touching = new List<BoxCollider2D> ();
				foreach (var box in solid.Where (b => b.gameObject != body.gameObject && b.Touches (p, 0f))) {
					p.y = box.top;
					body.velocity.y = 0f;
					touching.Add (box);
				}
				body.transform.position = new Vector3 (p.x, p.y, body.transform.position.z);
				foreach (var box in touching.Where (b => !body.contacts.Contains (b)))
					body.gameObject.SendMessage ("OnCollisionEnter2D", new Collision2D { gameObject = box.gameObject, relativeVelocity = before });
				body.contacts = touching;
			}
		}
	}
}
