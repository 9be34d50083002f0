/*
 * Plays a click or final clip one-shot through an AudioSource assigned beforehand.
 */
using UnityEngine;

public class SoundManager : Singleton<SoundManager> {

	public AudioSource audioSource;
	public AudioClip buttonClickSound, finalSound;

	public void PlayButtonClickSound(){
		audioSource.PlayOneShot(buttonClickSound);
	}

	public void PlayFinalSound(){
		audioSource.PlayOneShot(finalSound);
	}
}
