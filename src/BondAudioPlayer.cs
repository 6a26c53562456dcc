/*
 * Plays sounds for other scripts through the static Instance set in Awake: one-shot clips on
 * soundSource, one replaceable looping clip on loopSource.
 */
using UnityEngine;

public class BondAudioPlayer : MonoBehaviour {

	public static BondAudioPlayer Instance;

	public AudioSource soundSource;
	public AudioSource loopSource;

	void Awake()
	{
		Instance = this;
	}

	public void PlaySound(AudioClip clip)
	{
		soundSource.PlayOneShot(clip);
	}

	public void PlayLoopSound(AudioClip clip)
	{
		loopSource.clip = clip;
		loopSource.Play();
	}

	public void StopLoopSound()
	{
		loopSource.Stop();
	}

}
