using UnityEngine;

/// <summary>
/// Only the first touch is read. A gesture counts when it ends within maxSwipeTime and after moving
/// more than minSwipeDist pixels.
/// </summary>
public class SwipeDetector : MonoBehaviour {

	public enum SwipeDirection{
		None, Up, Down, Right, Left
	}
	
	/// <summary>
	/// Pixels of drift allowed off the main axis: a touch that moves 60 px sideways can no longer
	/// count as vertical.
	/// </summary>
	public float comfortZone = 50f;			//Different directions than the main one
	public float minSwipeDist = 15f;			//min when you want to jump - can be short
	public float maxSwipeTime = 0.5f;		//our movement gestures are short - no long swipes
	
	private float startTime;					//for timing of the swipe
	private Vector2 startPos;					//position of the swipe
	private bool couldBeSwipe;				//this will check for vertical swipe
	private bool couldBeHorSwipe;

	public bool swipeRightCD;
	public bool swipeLeftCD;
	private float swipeRightTime = 1f;
	private float swipeRightTimeReset = 1f;
	private float swipeLeftTime = 1f;
	private float swipeLeftTimeReset = 1f;
	
	//acturall swipe we have
	public SwipeDirection lastSwipe;
	public float lastSwipeTime;
	
	void Update(){
		//If we touch the screen - main 
		if(Input.touchCount > 0){
			//active touch - where you can read from
			Touch touch = Input.touches[0];
			
			//Handle touch phases
			switch(touch.phase){
				case TouchPhase.Began:
					//no swipe
					lastSwipe = SwipeDirection.None;
					lastSwipeTime = 0f;
					couldBeSwipe = true;
					couldBeHorSwipe = true;
					// TouchPhase.Began starts position on 0 = Positions where it ended or started
					startPos = touch.position;
					//remember time in order to compare it
					startTime = Time.time;
					break;
				case TouchPhase.Moved:
					//program will detect different between a vertical swipe and a horizontal swipe
					//Check the difference between up and sideways
					if(Mathf.Abs(touch.position.x - startPos.x) > comfortZone){
						//Movement is too much side-ways - not a swipe
						couldBeSwipe = false;
					}
					if(Mathf.Abs(touch.position.y - startPos.y) > comfortZone){
						//Movement is too much up-down - not a swipe
						couldBeHorSwipe = false;
					}
					break;
					
				//Finishes when touch is over
				case TouchPhase.Ended:
					//Checking if it's a swipe - these 2 conditions
					//a short swipe can keep both flags: then the longer axis decides
					if(couldBeSwipe && couldBeHorSwipe){
						couldBeHorSwipe = Mathf.Abs(touch.position.x - startPos.x) > Mathf.Abs(touch.position.y - startPos.y);
					}
					
					//Vertical Swipe - up and down
					if(couldBeSwipe){
						//How long does the touch last
						float swipeTime = Time.time - startTime;
						//length of our swipe
						float swipeDist = (touch.position - startPos).magnitude;
						
						//Check if it's fast enough and long enough
						if((swipeTime < maxSwipeTime) && (swipeDist > minSwipeDist) ){
							//up or down
							float swipeDirection = Mathf.Sign(touch.position.y - startPos.y);
							//up
							if(swipeDirection > 0f){
								lastSwipe = SwipeDirection.Up;
							}
							
							//down - greater than 0 it's up : once it's less than 0 it's down
							else if(swipeDirection < 0f){
								lastSwipe = SwipeDirection.Down;
							}
							
							lastSwipeTime = Time.time;
						}
					}
					
					//Side swipe - right and left
					if(couldBeHorSwipe) {
						//How long does the touch last
						float swipeTime = Time.time - startTime;
						//length of our swipe
						float swipeDist = (touch.position - startPos).magnitude;
						
						//Check if it's fast enough and long enough
						if((swipeTime < maxSwipeTime) && (swipeDist > minSwipeDist) ){
							//right or left
							float swipeDirection = Mathf.Sign(touch.position.x - startPos.x);
							
							//swipe right
							if(swipeDirection > 0f && (!swipeRightCD)){
								lastSwipe = SwipeDirection.Right;
								swipeRightCD = true;
							}
							
							//swipe left
							else if(swipeDirection < 0f && (!swipeLeftCD)){
								lastSwipe = SwipeDirection.Left;
								swipeLeftCD = true;
							}
							
							lastSwipeTime = Time.time;
						}
					}
					break;
			}
		}
		
		// The cooldown lasts about one second of frame time. Clamping to 0 makes the equality test
		// reachable: 0.02 left minus a 0.033 frame gives -0.013, which becomes 0 and clears in
		// that same frame.
		if(swipeRightCD){
			if(swipeRightTime > 0f){
				swipeRightTime -= Time.deltaTime;
			}
			if(swipeRightTime < 0f){
				swipeRightTime = 0f;
			}
			if(swipeRightTime == 0f){
				swipeRightCD = false;
				// Restoring the timer gives the next swipe a full cooldown.
				swipeRightTime = swipeRightTimeReset;
			}
		}
		
		if(swipeLeftCD){
			if(swipeLeftTime > 0f){
				swipeLeftTime -= Time.deltaTime;
			}
			if(swipeLeftTime < 0f){
				swipeLeftTime = 0f;
			}
			if(swipeLeftTime == 0f){
				swipeLeftCD = false;
				swipeLeftTime = swipeLeftTimeReset;
			}
		}
	}
}
