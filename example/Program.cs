// The start: it plays the Unity engine's part for the game's scripts. It builds the scene, runs a frame for
// each line of standard input with that line's input, and prints what the game shows whenever it changes.
using UnityEngine;

public static class Program {

	/// <summary>
	/// Usage text, printed at start and again for any line that can't be read; such a line runs no
	/// frame.
	/// </summary>
	const string Lines = "lines: (blank) | wait N | jump | down | touch began|moved|ended X Y | hide-banner | show-banner | interstitial";

	// What the scene file holds: the ground, the player, overhead obstacles ahead, the score, the ads and the screens.
	public static GameObject BuildScene(bool soundOn, bool ads) {
		// Emptying the object list and the clock lets the scene be built again in one process, as
		// the tests do.
		Engine.Clear();
		LayerMask.names = new[] { "Default", "Ground" };
		var ground = new GameObject("Ground");
		ground.layer = LayerMask.NameToLayer("Ground");
		ground.transform.position = new Vector3(0f, -1f, 0f);
		// The ground box spans y from -1.5 to -0.5, so a unit box resting on it has its centre at
		// y 0.
		ground.AddComponent<BoxCollider2D>().size = new Vector2(100f, 1f);

		var player = new GameObject("Player");
		player.tag = "Player";
		player.AddComponent<BoxCollider2D>();
		player.AddComponent<Rigidbody2D>();
		var animator = player.AddComponent<Animator>();
		// These states go back to Run after 0.8 s and 1 s, that is 40 and 50 frames of 0.02 s.
		animator.clipLengths["Jump"] = 0.8f;
		animator.clipLengths["Slide"] = 1f;
		player.AddComponent<SwipeDetector>();
		var control = player.AddComponent<PlayerControl>();
		control.jumpClip = new AudioClip { name = "jump" };
		control.slideClip = new AudioClip { name = "slide" };
		control.musicClip = new AudioClip { name = "music" };
		var groundCheck = new GameObject("groundCheck").transform;
		groundCheck.parent = player.transform;
		// The point sits 0.1 below the bottom of the player's unit box.
		groundCheck.localPosition = new Vector3(0f, -0.6f, 0f);

		for (int i = 1; i <= 3; i++) {
			var obstacle = new GameObject("Obstacle");
			// Obstacles start at x 6, 12 and 18; trigger boxes report an overlap instead of
			// stopping the player.
			obstacle.transform.position = new Vector3(6f * i, 0f, 0f);
			obstacle.AddComponent<BoxCollider2D>().isTrigger = true;
			obstacle.AddComponent<RunObjects>();
			obstacle.AddComponent<ObsUpCollisionCheck>();
		}

		var score = new GameObject("Score");
		score.AddComponent<GUIText>();
		score.AddComponent<Score>();
		var banner = new GameObject("Ads").AddComponent<MyAdmobBanner>();
		banner.ShowBanner = banner.ShowInterstitial = ads;
		new GameObject("GameScreen").AddComponent<GameScreen>().deadClip = new AudioClip { name = "dead" };
		new GameObject("MenuScreen").AddComponent<MenuScreen>().SoundOn = soundOn;
		return player;
	}

	public static void Main(string[] args) {
		var player = BuildScene(!args.Contains("--sound-off"), !args.Contains("--no-ads"));
		var obstacles = Engine.objects.Where(o => o.name == "Obstacle").Select(o => o.transform).ToList();
		var scoreText = Engine.objects.First(o => o.name == "Score").GetComponent<GUIText>();
		string shown = null;
		Console.WriteLine(Lines);
		for (string line; (line = Console.ReadLine()) != null; ) {
			// A blank line gives no words, so FirstOrDefault is null and one frame runs with no
			// input.
			var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			int frames = 1;
			try {
				switch (words.FirstOrDefault()) {
					case null: break;
					// A missing count throws IndexOutOfRangeException and a non-number
					// FormatException; 0 or less runs no frame.
					case "wait": frames = int.Parse(words[1]); break;
					case "jump": Input.buttonsDown.Add("Jump"); break;
					case "down": Input.keysHeld.Add("down"); break;
					case "touch":
						var position = new Vector2(float.Parse(words[2]), float.Parse(words[3]));
						// Parsing ignores case, so "began" works; an unknown phase throws
						// ArgumentException.
						Input.touches = new[] { new Touch { phase = Enum.Parse<TouchPhase>(words[1], true), position = position } };
						break;
					case "hide-banner": MyAdmobBanner.hideBanner(); break;
					case "show-banner": MyAdmobBanner.showBanner(); break;
					case "interstitial": MyAdmobBanner.showInterstitial(); break;
					default: throw new FormatException();
				}
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException) {
				Console.WriteLine(Lines);
				continue;
			}
			// Engine.Frame clears the input after each frame, so "wait N" runs N frames with none.
			for (; frames > 0; frames--) {
				bool first = shown == null;
				Engine.Frame();
				// Printed once, after the first frame, which runs every script's Awake and Start.
				if (first) Console.WriteLine("best: " + Score.bestNum);
				var nearest = obstacles.MinBy(o => Math.Abs(o.position.x - player.transform.position.x));
				// The "0;-0" format rounds to whole units and prints a value such as -0.3 as "0",
				// not "-0".
				var state = $"height {player.transform.position.y:0;-0}, {PlayerControl.anim.state}, sliding {PlayerControl.sliding}, " +
					$"dead {PlayerControl.isDead}, speed {PlayerControl.speed}, obstacle at x {nearest.position.x:0;-0}, {scoreText.text}, " +
					$"swipe {player.GetComponent<SwipeDetector>().lastSwipe}, banner {(MyAdmobBanner.isBannerShown() ? "on" : "off")}";
				// Only a changed state prints; the clock has already advanced, so the first line
				// shows 0.02s.
				if (state != shown) Console.WriteLine($"{Time.time:F2}s: " + (shown = state));
			}
		}
	}
}
