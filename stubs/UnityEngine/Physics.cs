// Stand-in for the Unity engine: plain 2D physics of boxes, layers and line casts.
namespace UnityEngine {

	public class Rigidbody2D : Component {
		public float mass = 1f;
		public Vector2 velocity;

		// The force acts over one fixed step.
		public void AddForce(Vector2 force) => velocity += force * (Time.deltaTime / mass);
	}

	public class Collider2D : Component {
		public bool isTrigger;
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2(1f, 1f);
		internal Vector2 min => (Vector2)transform.position - size * 0.5f;
		internal Vector2 max => (Vector2)transform.position + size * 0.5f;
		internal bool Overlaps(BoxCollider2D other) => min.x < other.max.x && other.min.x < max.x && min.y < other.max.y && other.min.y < max.y;
	}

	public static class LayerMask {
		// The layer names of the project's settings, set by the scene.
		public static string[] names = { "Default" };
		public static int NameToLayer(string layerName) => Array.IndexOf(names, layerName);
	}

	public static class Physics2D {
		public static Vector2 gravity = new Vector2(0f, -9.81f);
		static readonly HashSet<(Collider2D, Collider2D)> touching = new();

		public static bool Linecast(Vector2 start, Vector2 end, int layerMask) =>
			Engine.Components<BoxCollider2D>().Any(box => (layerMask & 1 << box.gameObject.layer) != 0 && Meets(start, end, box.min, box.max));

		// The segment meets the box when the parts of it within the box's x and y spans overlap.
		static bool Meets(Vector2 start, Vector2 end, Vector2 min, Vector2 max) {
			float from = 0f, to = 1f;
			for (int i = 0; i < 2; i++) {
				float d = end[i] - start[i], lo = min[i] - start[i], hi = max[i] - start[i];
				if (d == 0f) {
					if (lo > 0f || hi < 0f) return false;
					continue;
				}
				from = Math.Max(from, Math.Min(lo / d, hi / d));
				to = Math.Min(to, Math.Max(lo / d, hi / d));
			}
			return from <= to;
		}

		// Gravity and velocity move each body; a falling body rests on top of a solid box, and a trigger
		// box it starts to overlap tells the scripts on both objects.
		internal static void Step() {
			var boxes = Engine.Components<BoxCollider2D>();
			foreach (var body in Engine.Components<Rigidbody2D>()) {
				var t = body.transform;
				body.velocity += gravity * Time.deltaTime;
				t.position += (Vector3)(body.velocity * Time.deltaTime);
				var box = body.GetComponent<BoxCollider2D>();
				if (box == null) continue;
				foreach (var other in boxes.Where(b => b.gameObject != body.gameObject)) {
					if (!box.Overlaps(other)) touching.Remove((box, other));
					else if (other.isTrigger) {
						if (!touching.Add((box, other))) continue;
						other.gameObject.SendMessage("OnTriggerEnter2D", box);
						body.gameObject.SendMessage("OnTriggerEnter2D", other);
					}
					else if (body.velocity.y <= 0f) {
						t.position = new Vector3(t.position.x, other.max.y + box.size.y / 2, t.position.z);
						body.velocity = new Vector2(body.velocity.x, 0f);
					}
				}
			}
		}
	}
}
