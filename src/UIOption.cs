using UnityEngine;

public class UIOption : MonoBehaviour {
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Loads this scene whichever control is pressed.
	/// </summary>
	public void PointerDown() {
		Application.LoadLevel ("TestingAnimationOfMenu");
	}
}
