/*
 * When a Player-tagged collider enters the trigger while the player is not sliding, ends the run
 * with the death sound, the Die animation and zero speed.
 */
using UnityEngine;

public class ObsUpCollisionCheck : MonoBehaviour {

	private bool collided;
	private bool isDead;
	
	private Transform sideCheck;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTriggerEnter2D(Collider2D c){
		if((c.gameObject.tag == "Player") && (!PlayerControl.sliding) && (!isDead)){
			
			if(MenuScreen.isSoundOn)
			{
				GameScreen.deadSource.Play ();
			}
            PlayerControl.anim.SetTrigger("Die");
			PlayerControl.speed = 0f;
			// This local flag makes the death sequence run at most once per obstacle.
			isDead = true;
			PlayerControl.isDead = true;
		}
	}
}
