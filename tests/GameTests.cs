/*
 * Builds the example's scene through Program.BuildScene, runs fixed 0.02 s frames through
 * Engine.Frame with the input set beforehand, and checks the player's height, the animator state,
 * statics of the game scripts and the lines written to a captured console. Each helper sets one
 * frame's input and then runs frames, because the frame runner clears input at the end of every
 * frame. Script statics and the PlayerPrefs file outlive a test and a rebuilt scene, so Start
 * resets the scroll speed and the score test sets the saved best first.
 */
using UnityEngine;
using Xunit;

// Each test starts the game on the example's scene and drives it through the frame runner.
public class GameTests {

	readonly StringWriter console = new();
	GameObject player;

	/// <summary>
	/// Speed is a static that a death leaves at 0, so it is reset before each build; the frame run
	/// here does every script's Awake and Start. The console is not cleared, so counts take in
	/// earlier builds in the same test.
	/// </summary>
	void Start(bool soundOn = true, bool ads = true) {
		PlayerControl.speed = -2f; // as the scripts load
		Console.SetOut(console);
		player = Program.BuildScene(soundOn, ads);
		Run(1);
	}

	static void Run(int frames) {
		for (; frames > 0; frames--) Engine.Frame();
	}

	/// <summary>
	/// The button is down only in the first of the two frames.
	/// </summary>
	static void Press(string button) {
		Input.buttonsDown.Add(button);
		Run(2);
	}

	static void HoldDown() {
		Input.keysHeld.Add("down");
		Run(2);
	}

	static void Touch(TouchPhase phase, float x, float y) {
		Input.touches = new[] { new Touch { phase = phase, position = new Vector2(x, y) } };
		Run(1);
	}

	/// <summary>
	/// Began, Moved and Ended fall in three frames in a row, 0.04 s from first to last.
	/// </summary>
	SwipeDetector.SwipeDirection Swipe(float x0, float y0, float x1, float y1) {
		Touch(TouchPhase.Began, x0, y0);
		Touch(TouchPhase.Moved, x1, y1);
		Touch(TouchPhase.Ended, x1, y1);
		return player.GetComponent<SwipeDetector>().lastSwipe;
	}

	/// <summary>
	/// Splitting on the text gives one piece more than its occurrences: two occurrences give three
	/// pieces.
	/// </summary>
	int Count(string text) => console.ToString().Split(text).Length - 1;
	float Height => player.transform.position.y;
	static string State => PlayerControl.anim.state;

	[Fact]
	public void SceneryScrollsLeftTwoUnitsASecondAndStopsAtSpeedZero() {
		Start();
		var obstacle = Engine.objects.First(o => o.name == "Obstacle").transform;
		float x = obstacle.position.x;
		Run(50);
		// 50 frames of 0.02 s are 1 s, so at speed -2 the obstacle moves 2 units left.
		Assert.Equal(x - 2f, obstacle.position.x, 3);
		PlayerControl.speed = 0f;
		Run(10);
		Assert.Equal(x - 2f, obstacle.position.x, 3);
	}

	[Fact]
	public void JumpRisesWithItsSoundAndLands() {
		Start();
		Press("Jump");
		Assert.Equal("Jump", State);
		Assert.Equal(1, Count("sound: jump"));
		Run(10);
		Assert.True(Height > 1f);
		Run(90);
		// 102 frames after the press the player is back at rest on the ground at y 0.
		Assert.Equal(0f, Height, 3);
	}

	[Fact]
	public void NoJumpOrSlideInTheAir() {
		Start();
		Press("Jump");
		Run(40);
		float velocity = player.GetComponent<Rigidbody2D>().velocity.y;
		Press("Jump");
		HoldDown();
		// Gravity takes about 0.196 from the vertical velocity each frame, so a lower velocity
		// after these four frames shows no new jump force.
		Assert.True(player.GetComponent<Rigidbody2D>().velocity.y < velocity);
		Assert.Equal(1, Count("sound: jump"));
		Assert.Equal(0, Count("sound: slide"));
		Assert.False(PlayerControl.sliding);
	}

	[Fact]
	public void SlideLastsItsStateWithItsSound() {
		Start();
		HoldDown();
		Assert.True(PlayerControl.sliding);
		Assert.Equal(1, Count("sound: slide"));
		// The Slide state lasts 50 frames; 2 plus 52 is past that.
		Run(52);
		Assert.False(PlayerControl.sliding);
	}

	[Fact]
	public void TapEndedOnTheLeftHalfSlidesAndOnTheRightHalfJumps() {
		Start();
		// Screen.width is 800, so x 100 is left of the 400 midline and x 700 right of it.
		Touch(TouchPhase.Ended, 100f, 200f);
		Run(1);
		Assert.Equal("Slide", State);
		Run(60);
		Touch(TouchPhase.Ended, 700f, 200f);
		Run(1);
		Assert.Equal("Jump", State);
	}

	[Fact]
	public void JumpAskedForDuringASlideFiresAfterIt() {
		Start();
		HoldDown();
		Press("Jump");
		Assert.Equal("Slide", State);
		Assert.Equal(0f, Height, 3);
		// The slide's 50 frames end within these 60, and the held jump then fires.
		Run(60);
		Assert.Equal("Jump", State);
		Assert.True(Height > 0.5f);
	}

	[Fact]
	public void SlidingPlayerPassesAnObstacleAndAnUprightOneDies() {
		Start();
		// At 2 units a second, the first obstacle from x 6 overlaps the player's unit box at x 0
		// once its centre passes x 1, about 125 frames in, during the slide begun at frame 117;
		// the second, from x 12, gets there about 275 frames in, with the player upright.
		Run(115);
		HoldDown();
		Run(60);
		Assert.False(PlayerControl.isDead);
		Run(150);
		Assert.True(PlayerControl.isDead);
		Assert.Equal(0f, PlayerControl.speed);
		Assert.Equal("Die", State);
		Assert.Equal(1, Count("sound: dead"));
	}

	[Fact]
	public void ObstacleKillsOnlyOnce() {
		Start();
		// After 131 frames the first obstacle has passed x 1 while the player runs upright.
		Run(130);
		Assert.True(PlayerControl.isDead);
		Press("Jump"); // up out of the obstacle and back into it
		Run(100);
		Assert.Equal(0f, Height, 3);
		// The new trigger enter on falling back plays no second dead sound.
		Assert.Equal(1, Count("sound: dead"));
	}

	[Fact]
	public void SwipesUpDownRightAndLeft() {
		Start();
		Assert.Equal(SwipeDetector.SwipeDirection.Up, Swipe(400f, 100f, 400f, 200f));
		Assert.Equal(SwipeDetector.SwipeDirection.Down, Swipe(400f, 200f, 400f, 100f));
		// A 30-pixel rise with 2 sideways still reads as Up.
		Assert.Equal(SwipeDetector.SwipeDirection.Up, Swipe(400f, 100f, 402f, 130f));
		Assert.Equal(SwipeDetector.SwipeDirection.Right, Swipe(400f, 100f, 600f, 100f));
		Assert.Equal(SwipeDetector.SwipeDirection.Left, Swipe(400f, 100f, 200f, 100f));
	}

	[Fact]
	public void TooSlowTooShortOrDriftingIsNoSwipe() {
		Start();
		Touch(TouchPhase.Began, 400f, 100f);
		Run(30);
		// Over 30 frames between Began and Ended the touch is too slow.
		Touch(TouchPhase.Ended, 400f, 200f);
		Assert.Equal(SwipeDetector.SwipeDirection.None, player.GetComponent<SwipeDetector>().lastSwipe);
		// A 10-pixel move is too short, and 70 sideways against 100 up drifts.
		Assert.Equal(SwipeDetector.SwipeDirection.None, Swipe(400f, 100f, 400f, 110f));
		Assert.Equal(SwipeDetector.SwipeDirection.None, Swipe(400f, 100f, 470f, 200f));
	}

	[Fact]
	public void RightAndLeftSwipesCoolDownApart() {
		Start();
		Assert.Equal(SwipeDetector.SwipeDirection.Right, Swipe(400f, 100f, 600f, 100f));
		// A second right swipe at once gives None, though a left one right after still counts;
		// after 50 frames, 1 s, right works again.
		Assert.Equal(SwipeDetector.SwipeDirection.None, Swipe(400f, 100f, 600f, 100f));
		Assert.Equal(SwipeDetector.SwipeDirection.Left, Swipe(400f, 100f, 200f, 100f));
		Run(50);
		Assert.Equal(SwipeDetector.SwipeDirection.Right, Swipe(400f, 100f, 600f, 100f));
	}

	[Fact]
	public void RunCountsTheScoreAndKeepsTheBest() {
		// The saved best lives in a file across runs, so it is reset first.
		PlayerPrefs.SetInt("Score", 0);
		Start();
		Run(200);
		var text = Engine.objects.First(o => o.name == "Score").GetComponent<GUIText>();
		Assert.True(PlayerControl.isDead);
		// The player dies about 125 frames in; 125 frames at 0.04 units each is 5, so the score is
		// 5.
		Assert.Equal("Score: 5", text.text);
		Start();
		Assert.Equal(0, Score.scoreNum);
		// The rebuilt scene resets the score but keeps 5 as the best.
		Assert.Equal(5, Score.bestNum);
		PlayerPrefs.SetInt("Score", 100);
		Start();
		Run(200);
		// A run scoring 5 leaves a saved best of 100 alone.
		Assert.Equal(100, PlayerPrefs.GetInt("Score", 0));
	}

	[Fact]
	public void SoundSwitchOnPlaysMusicAndOffSilencesAll() {
		Start();
		Assert.True(PlayerControl.musicSource.isPlaying && PlayerControl.musicSource.loop);
		Assert.Equal(0.25f, PlayerControl.musicSource.volume);
		// Clearing the captured console makes the count below cover only the silent run.
		console.GetStringBuilder().Clear();
		Start(soundOn: false);
		HoldDown();
		Run(60);
		Press("Jump");
		Run(300);
		Assert.True(PlayerControl.isDead);
		Assert.Equal(0, Count("sound:"));
	}

	[Fact]
	public void AdsShowAndHideOnlyWhenOn() {
		Start();
		Assert.True(MyAdmobBanner.isBannerShown());
		MyAdmobBanner.hideBanner();
		Assert.False(MyAdmobBanner.isBannerShown());
		MyAdmobBanner.showBanner();
		Assert.True(MyAdmobBanner.isBannerShown());
		MyAdmobBanner.showInterstitial();
		MyAdmobBanner.showInterstitial();
		// The stub prints an interstitial only after a load, so two lines need a load before each
		// show.
		Assert.Equal(2, Count("ad: interstitial YOUR_ADMOB_INTERSTITIAL_UNIT_ID"));
		Start(ads: false);
		MyAdmobBanner.showBanner();
		MyAdmobBanner.showInterstitial();
		Assert.False(MyAdmobBanner.isBannerShown());
		// With ads off no interstitial prints, so the count stays at the first build's 2.
		Assert.Equal(2, Count("ad: interstitial"));
	}
}
