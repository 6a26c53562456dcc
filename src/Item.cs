/*
 * Scrolls a level's ground texture vertically each frame and plays its two action sounds through
 * BondAudioPlayer.Instance; groundSpeed scales the scroll, and ResetLevel restores speed 1 and
 * offset 0.
 */
using UnityEngine;

public class Item : MonoBehaviour {

	public UITexture groundTexture;
	public AudioClip action1Sound;
	public AudioClip action2Sound;
	public float groundSpeed = 1;

	// Update is called once per frame
	void Update ()
	{
		Rect rect = groundTexture.uvRect;
		// At speed 3 one 0.02 s frame adds 0.03, so five frames reach 0.15; once y reaches 1 or -1
		// it is set to 0, dropping the overshoot.
		rect.y += Time.deltaTime * groundSpeed * 0.5f;
		if(rect.y <= -1 || rect.y >= 1) {
			rect.y = 0;
		}
		groundTexture.uvRect = rect;
	}

	public void SetGroundTexture(Texture2D texture)
	{
		groundTexture.mainTexture = texture;
	}

	public void SetGroundSpeed(int speed)
	{
		groundSpeed = speed;
	}

	public void PlayAction1()
	{
		BondAudioPlayer.Instance.PlaySound(action1Sound);
	}

	public void PlayAction2()
	{
		BondAudioPlayer.Instance.PlaySound(action2Sound);
	}

	public void ResetLevel()
	{
		groundSpeed = 1;
		Rect rect = groundTexture.uvRect;
		rect.y = 0;
		groundTexture.uvRect = rect;
	}

}
