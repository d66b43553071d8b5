using UnityEngine;

public class RunObjects : MonoBehaviour {

	// Use this for initialization
	void Start () {
	      
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 moveX = new Vector3(1f, 0f, 0f);
		
		// At the default speed of -2, objects move 2 units left per second, independent of frame
		// rate.
		transform.Translate(moveX * PlayerControl.speed * Time.deltaTime);
	}
}
