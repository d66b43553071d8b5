using UnityEngine;

public class GameScreen : MonoBehaviour {

	public AudioClip deadClip;
	public static AudioSource deadSource;
	
	private float distance;
	
	// Use this for initialization
	void Start () {
		//Dead audio
		deadSource = gameObject.AddComponent<AudioSource>();
		deadSource.playOnAwake = false;
		deadSource.rolloffMode = AudioRolloffMode.Linear;
		deadSource.clip = deadClip;
	}
	
	// Update is called once per frame
	void Update () {
		// The score is the distance the scenery moved, so it stops when the player dies.
		distance += -PlayerControl.speed * Time.deltaTime;
		Score.scoreNum = (int)distance;
		if(PlayerControl.isDead && Score.scoreNum > Score.bestNum){
			Score.bestNum = Score.scoreNum;
			PlayerPrefs.SetInt("Score", Score.bestNum);
		}
	}
}
