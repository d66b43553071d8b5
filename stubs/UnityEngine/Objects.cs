// Stand-in for the Unity engine: scene objects, components, time and the frame runner.
using System.Reflection;

namespace UnityEngine {

	public class GameObject {
		public string name, tag = "Untagged";
		public int layer;
		public readonly Transform transform;
		internal readonly List<Component> components = new();

		// A new object joins the scene.
		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		/// <summary>
		/// Awake waits for the next Engine.Frame here, unlike Unity, which calls it during
		/// AddComponent on an active object.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public void SendMessage(string methodName, object value) {
			foreach (var script in components.OfType<MonoBehaviour>().ToList()) script.Call(methodName, value);
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
		public GUIText guiText => GetComponent<GUIText>();
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
	}

	public class MonoBehaviour : Component {
		internal bool awake, started;

		// Messages reach private methods by name, as in the engine.
		internal void Call(string methodName, params object[] args) =>
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
	}

	public class Transform : Component {
		/// <summary>
		/// Setting parent leaves localPosition as it is, so the world position moves, unlike
		/// Unity's parent setter, which keeps the world position.
		/// </summary>
		public Transform parent;
		public Vector3 localPosition;

		public Vector3 position {
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		public Transform Find(string name) => Engine.objects.FirstOrDefault(o => o.transform.parent == this && o.name == name)?.transform;
		public void Translate(Vector3 translation) => localPosition += translation;
	}

	public static class Time {
		/// <summary>
		/// Fixed here, unlike Unity, where deltaTime varies from frame to frame.
		/// </summary>
		public const float deltaTime = 0.02f;
		public static float time { get; internal set; }
	}

	// The stand-in's frame runner: each call is one fixed frame, with the messages in the engine's order.
	public static class Engine {
		public static readonly List<GameObject> objects = new();

		public static void Clear() {
			objects.Clear();
			Time.time = 0f;
		}

		public static void Frame() {
			var scripts = Components<MonoBehaviour>();
			foreach (var script in scripts.Where(s => !s.awake)) { script.awake = true; script.Call("Awake"); }
			foreach (var script in scripts.Where(s => !s.started)) { script.started = true; script.Call("Start"); }
			foreach (var script in scripts) script.Call("FixedUpdate");
			Physics2D.Step();
			foreach (var script in scripts) script.Call("Update");
			foreach (var animator in Components<Animator>()) animator.Advance(Time.deltaTime);
			Time.time += Time.deltaTime;
			Input.Clear();
		}

		internal static List<T> Components<T>() => objects.SelectMany(o => o.components).OfType<T>().ToList();
	}
}
