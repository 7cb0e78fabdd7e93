// Stand-in for the game engine's 2D physics (UnityEngine): bodies under force, gravity and drag
// that stop on the top of boxes and report the contact; of the joints only the spring acts, and
// nothing rotates.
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
		public float drag;
		internal Vector2 force;
		internal List<BoxCollider2D> contacts = new List<BoxCollider2D> ();

		public void AddForce (Vector2 amount, ForceMode2D mode) {
			force += amount;
		}

		/// <summary>Its own velocity on top of the moving bodies it is a child of.</summary>
		internal Vector2 worldVelocity {
			get {
				var parent = transform.parent;
				var carrier = parent == null ? null : parent.gameObject.GetComponent<Rigidbody2D> ();
				return (isKinematic ? new Vector2 () : velocity) + (carrier ? carrier.worldVelocity : new Vector2 ());
			}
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

	/// <summary>A damped spring that pulls the connected body back to the offset from this body
	/// that it had when the joint first acted.</summary>
	public class SpringJoint2D : Behaviour {
		public Rigidbody2D connectedBody;
		public float frequency;
		public float dampingRatio;
		internal Vector2? rest;

		internal void Pull () {
			var own = GetComponent<Rigidbody2D> ();
			if (!enabled || !own || !connectedBody || connectedBody.isKinematic) return;
			Vector2 offset = connectedBody.transform.position - own.transform.position;
			rest = rest ?? offset;
			float omega = 2f * (float)System.Math.PI * frequency, mass = connectedBody.mass;
			connectedBody.force += (offset - rest.Value) * (-mass * omega * omega)
				- (connectedBody.worldVelocity - own.worldVelocity) * (2f * dampingRatio * mass * omega);
		}
	}

	public class Collider2D : Behaviour {
		public bool isTrigger;
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2 (1f, 1f);
		public Vector2 offset;

		Vector2 centre { get { return (Vector2)transform.position + offset; } }

		internal bool Touches (Vector2 point, float radius) {
			Vector2 middle = centre;
			float dx = System.Math.Max (System.Math.Abs (point.x - middle.x) - size.x / 2f, 0f);
			float dy = System.Math.Max (System.Math.Abs (point.y - middle.y) - size.y / 2f, 0f);
			return dx * dx + dy * dy <= radius * radius;
		}

		internal float top { get { return centre.y + size.y / 2f; } }

		/// <summary>Whether a point moving from one place to another ends inside or crosses the top.</summary>
		internal bool Stops (Vector2 from, Vector2 to) {
			return Touches (to, 0f) || from.y >= top && to.y < top && System.Math.Abs (to.x - centre.x) <= size.x / 2f;
		}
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

		/// <summary>One step: the springs' pull, velocity from forces, gravity and drag, movement, and
		/// landing on boxes.</summary>
		internal static void Simulate (List<GameObject> live) {
			var solid = Boxes (live).Where (b => !b.isTrigger).ToList ();
			foreach (var spring in live.SelectMany (g => g.components.OfType<SpringJoint2D> ()).ToList ()) spring.Pull ();
			foreach (var body in live.SelectMany (g => g.components.OfType<Rigidbody2D> ()).ToList ()) {
				if (body.isKinematic || body.destroyed) continue;
				body.velocity += (body.force / body.mass + gravity * body.gravityScale) * Engine.Step;
				body.velocity *= 1f / (1f + body.drag * Engine.Step);
				body.force = new Vector2 ();
				var before = body.velocity;
				Vector2 from = body.transform.position;
				Vector2 p = from + body.velocity * Engine.Step;
				var touching = new List<BoxCollider2D> ();
				foreach (var box in solid.Where (b => b.gameObject != body.gameObject && b.Stops (from, p))) {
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
