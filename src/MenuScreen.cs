using UnityEngine;

public class MenuScreen : MonoBehaviour {

	public bool SoundOn = true;
	public static bool isSoundOn;
	
	void Awake(){
		// The static flag copies the inspector toggle, so other scripts read it without a reference.
		isSoundOn = SoundOn;
	}
}
