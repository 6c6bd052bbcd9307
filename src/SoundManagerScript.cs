/*
 * Plays once each clip whose name equals the name asked for; duplicates each play, and a name with
 * no match plays nothing.
 */
using UnityEngine;

public class SoundManagerScript : MonoBehaviour {

	public	AudioSource	audioSource;
	public	AudioClip[]	audioClips;

	public void PlayAudioClip(string clipName){
		for (int i = 0; i < audioClips.Length; i++) {
			if (audioClips [i].name == clipName) {
				audioSource.PlayOneShot (audioClips [i]);
			}
		}
	}
}
