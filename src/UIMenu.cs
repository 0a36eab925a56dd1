/*
 * Runs the main menu screen. On start, and again when Escape is pressed, it spawns an object
 * carrying an AdmobInterstitial component. It matches the sound toggle and the main camera's music
 * to the saved Sound preference, and it maps button operation strings to scene loads or a store
 * page.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class UIMenu : MonoBehaviour {

	public Toggle sound;
	void Start () {
		GameObject admob = new GameObject ();
		admob.AddComponent ("AdmobInterstitial");
		// A Sound value of 1 means on; any other value, including the 0 returned for a key never
		// saved, means off.
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			sound.isOn = true;
			Camera.main.SendMessage("MusicOn");
		}
		else
		{
			sound.isOn=false;
			Camera.main.SendMessage("MusicFalse");
		}
	}
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			GameObject admob = new GameObject ();
			admob.AddComponent ("AdmobInterstitial");
			// Quitting is deferred two seconds through Wait, so the new AdmobInterstitial object
			// exists until the app closes.
			StartCoroutine(Wait(2));
		}
	}

	IEnumerator Wait(float wait){
		yield return new WaitForSeconds (wait);
		Application.Quit ();
	}

	public void PointerDown(string operation) {
		if (operation == "Shop") {
			Camera.main.SendMessage("SoundEffect","Click");
			Application.LoadLevel ("Shop");
		} else if (operation == "Option") {
			Camera.main.SendMessage("SoundEffect","Click");
			Application.LoadLevel ("Option");
		} else if (operation == "MoreGames") {
			Camera.main.SendMessage("SoundEffect","Click");
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=QuavoNix+World");
		} else if (operation == "QuickRace") {
			Camera.main.SendMessage("SoundEffect","Click");
			Application.LoadLevel ("LevelSelection");
		} else if (operation == "CareerMode") {
			Camera.main.SendMessage("SoundEffect","Click");
			Application.LoadLevel ("LevelSelection");
		}
	}

	/// <summary>
	/// Saves the toggle state as 1 or 0 under Sound, the value Start reads back.
	/// </summary>
	public void manageSound()
	{
		if(sound.isOn)
		{
			PlayerPrefs.SetInt("Sound", 1);
			Camera.main.SendMessage("MusicOn");
		}
		else
		{
			PlayerPrefs.SetInt("Sound", 0);
			Camera.main.SendMessage("MusicFalse");
		}
	}
}
