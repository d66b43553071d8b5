// Stand-in for the Unity engine: animator states, audio, GUI text and saved preferences. A clip is a blank
// placeholder with a name; a line on the console stands for the speaker.
namespace UnityEngine {

	public class Animator : Component {
		// The clip length of each state that returns to Run when it ends; other states stay.
		public readonly Dictionary<string, float> clipLengths = new();
		public string state { get; private set; } = "Run";
		float stateTime;

		public void SetTrigger(string name) {
			state = name;
			stateTime = 0f;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(state);

		internal void Advance(float deltaTime) {
			stateTime += deltaTime;
			if (clipLengths.TryGetValue(state, out var length) && stateTime >= length) SetTrigger("Run");
		}
	}

	public readonly struct AnimatorStateInfo {
		readonly string state;
		public AnimatorStateInfo(string state) { this.state = state; }
		public bool IsName(string name) => name == state;
	}

	public enum AudioRolloffMode { Linear }

	public class AudioClip {
		public string name;
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public bool playOnAwake = true, loop;
		public float volume = 1f;
		public AudioRolloffMode rolloffMode;
		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
			Console.WriteLine($"sound: {clip?.name}, volume {volume}{(loop ? ", looping" : "")}");
		}
	}

	public class GUIText : Component {
		public string text;
	}

	public enum TextAnchor { LowerCenter }

	// Kept in a small file in the working folder, so the values last from one run to the next.
	public static class PlayerPrefs {
		const string path = "PlayerPrefs.txt";

		static Dictionary<string, int> Load() => File.Exists(path)
			? File.ReadLines(path).Select(line => line.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
			: new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue) => Load().TryGetValue(key, out var value) ? value : defaultValue;

		public static void SetInt(string key, int value) {
			var prefs = Load();
			prefs[key] = value;
			File.WriteAllLines(path, prefs.Select(p => p.Key + "=" + p.Value));
		}
	}
}
