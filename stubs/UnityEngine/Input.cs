// Stand-in for the Unity engine: the frame's input, set by the example or a test before a frame, and the screen.
namespace UnityEngine {

	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static readonly HashSet<string> buttonsDown = new(), keysHeld = new();

		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];
		public static bool GetButtonDown(string buttonName) => buttonsDown.Contains(buttonName);
		public static bool GetKey(string name) => keysHeld.Contains(name);

		// A frame's input lasts that frame.
		internal static void Clear() {
			touches = new Touch[0];
			buttonsDown.Clear();
			keysHeld.Clear();
		}
	}

	public static class Screen {
		public static int width = 800;
	}
}
