/*
 * Starts or stops the music source, and plays every clip whose name matches as a one-shot on it.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

	public AudioSource music;
	public AudioClip[] clips;

	void MusicOn () {
		music.Play ();
	}

	void MusicFalse () {
		music.Stop ();
	}

	void SoundEffect (string clipName) {
		foreach (AudioClip clip in clips) {
			if (clip.name == clipName)
				music.PlayOneShot (clip);
		}
	}
}
