using UnityEngine;

public class Score : MonoBehaviour {

	public static int scoreNum;
	public static int bestNum;
	
	// Use this for initialization
	void Start () {
		scoreNum = 0;
		// Best is read from the "Score" key, which is 0 when nothing is saved; the current score
		// restarts at 0 each scene.
		bestNum = PlayerPrefs.GetInt("Score", 0);
	}
	
	// Update is called once per frame
	void Update () {
        guiText.text = "Score: " + scoreNum;
	}
}
