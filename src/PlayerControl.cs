using UnityEngine;

/// <summary>
/// Touch and keyboard input are latched in Update and applied in FixedUpdate. The static fields are
/// shared with the obstacle and scrolling scripts.
/// </summary>
public class PlayerControl : MonoBehaviour {

    public bool jump;
	private bool slide;
	public static bool sliding;
	private bool grounded;
	private bool leftTap;
	private bool rightTap;
	public static bool isDead;
	public float jumpForce = 450f;
	
	private Transform groundCheck;
	public static Animator anim;
	
	/// <summary>
	/// Negative so RunObjects moves scenery to the left; obstacles set it to 0 on death.
	/// </summary>
	public static float speed = -2f;
	
	private SwipeDetector swipeDetector;
	
	public AudioClip jumpClip;
	public AudioClip slideClip;
	public AudioClip musicClip;
	private AudioSource jumpSource;
	private AudioSource slideSource;
	public static AudioSource musicSource;

	void Awake () {
		groundCheck = transform.Find("groundCheck");
		anim = GetComponent<Animator>();
	}

	// Use this for initialization
	void Start () {
		swipeDetector = (SwipeDetector)transform.GetComponent(typeof(SwipeDetector));
		//Reset tap bools
		leftTap = false;
		rightTap = false;
		
		//Jump audio
		jumpSource = gameObject.AddComponent<AudioSource>();
		jumpSource.playOnAwake = false;
		jumpSource.rolloffMode = AudioRolloffMode.Linear;
		jumpSource.clip = jumpClip;
		
		slideSource = gameObject.AddComponent<AudioSource>();
		slideSource.playOnAwake = false;
		slideSource.rolloffMode = AudioRolloffMode.Linear;
		slideSource.clip = slideClip;
		
		//Music audio
		musicSource = gameObject.AddComponent<AudioSource>();
		musicSource.playOnAwake = false;
		musicSource.volume = 0.25f;
		musicSource.loop = true;
		musicSource.rolloffMode = AudioRolloffMode.Linear;
		musicSource.clip = musicClip;
		if(MenuScreen.isSoundOn)
		{
			musicSource.Play();
		}
		isDead = false;
	}
	
	// Update is called once per frame
	void Update () {
        // grounded is true when the line from the player to the groundCheck child hits the Ground
        // layer. Awake needs a child named exactly groundCheck.
        grounded = Physics2D.Linecast(transform.position, groundCheck.position, 1 << LayerMask.NameToLayer("Ground"));
	
		//Android Jump and slide and reset
		if(Input.touchCount > 0){
			Touch touch = Input.GetTouch(0);
			
			//Left side of the screen tap
			if(touch.phase == TouchPhase.Ended){
				//Anything to the left of the screen (half)
				if(touch.position.x < Screen.width/2){
					//Player must be on ground to slide
					if(grounded){
						leftTap = true;
						rightTap = false;
					}
				}
			}
			
			//Right side of the screen tap
			if(touch.phase == TouchPhase.Ended){
				//Anything to the right of the screen to jump
				if(touch.position.x > Screen.width/2){
					//Player must be on groune to jump
					if(grounded){
						leftTap = false;
						rightTap = true;
					}
				}
			}
		}
		
		//If jump is pressed and on grounded (Jump - space, up, left click, right tap)
		if((Input.GetButtonDown("Jump")) || rightTap){
			if(grounded){
				jump = true;
				rightTap = false;
			}
		}
		
		//Slide - down, left tap
		if((Input.GetKey("down") || leftTap)){
			if(grounded){
				slide = true;
                leftTap = false;
			}
		}
		
		
		//This controlls the state of the character. The conditional games the slide state
		if(anim.GetCurrentAnimatorStateInfo(0).IsName("Slide")){
			sliding = true;
		}
		else if(sliding){
			sliding = false;
		}
	}
	
	void FixedUpdate(){
		// A jump asked for during a slide stays pending in jump and fires once the Slide state
		// ends.
		if(jump && !sliding){
            anim.SetTrigger("Jump");
			
			//play jump sound
			if(MenuScreen.isSoundOn)
			{
				jumpSource.Play();
			}
			rigidbody2D.AddForce(new Vector2(0f, jumpForce));
			jump = false;
			// Clears the swipe so the same gesture is not read twice.
			swipeDetector.lastSwipe = SwipeDetector.SwipeDirection.None;
		}
		
		//player cannot slide or jump at the same time
		if(slide && !sliding){
			anim.SetTrigger("Slide");
			
			//play slide sound
			if(MenuScreen.isSoundOn)
			{
				slideSource.Play();
			}
			slide = false;
			swipeDetector.lastSwipe = SwipeDetector.SwipeDirection.None;
		}
	}
}
