/*
 * Drives the scrolling-road game. Each frame it scrolls the ground texture and checks whether
 * speed should follow the score. ChangeScore updates the label and plays a sound. GameOver saves a
 * new best score, shows the result, swaps the driving loop for the game-over sound and stops
 * scrolling by clearing isStart. It depends on UI.Instance, taken in Start, and on
 * BondAudioPlayer.Instance.
 */
using UnityEngine;

public class BondGame2 : MonoBehaviour {

	public static BondGame2 Instance;

	public float gameSpeed = 10;
	public bool isStart = true;

	//ТЕКСТУРЫ И ЗВУКИ
	public int playerScore;
	public int playerBestScore;
	public UITexture groundTexture;
	public AudioClip gameOverSound;
	public AudioClip changeScoreSound;
	public AudioClip drivingLoopSound;


	//ССЫЛКИ
	private UI ui;

	void Awake()
	{
		Instance = this;
		playerBestScore = Settings.GetBestScore();
	}

	// Use this for initialization
	void Start ()
    {
		ui = UI.Instance;
		ui.UpdateScoreLabel(playerScore);
	}

	// Update is called once per frame
	void Update ()
    {
		AnimateGround();
		ChangeSpeed();
	}

	//АНИМАЦИЯ ЗЕМЛИ
	void AnimateGround()
	{
		if(isStart)
		{
			Rect rect = groundTexture.uvRect;
			// For example, speed 10 at 0.02 s per frame moves the UV offset 0.1 per frame;
			// resetting it to 0 at 1 or -1 keeps the offset bounded.
			rect.y += Time.deltaTime * gameSpeed * 0.5f;
			if(rect.y <= -1 || rect.y >= 1) {
				rect.y = 0;
			}
			groundTexture.uvRect = rect;
		}
	}

	//ИЗМЕНЕНИЕ СКОРОСТИ ПО ОЧКАМ
	void ChangeSpeed()
	{
		// Speed is only recalculated while below 2. A score of 50 gives 1.5, and once a score of
		// 100 gives 2 the speed stops changing; the default of 10 never enters this branch.
		if(gameSpeed < 2)
		{
			gameSpeed = 1 + playerScore * 0.01f;
		}
	}

	//ИЗМЕНЕНИЕ ОЧКОВ
	public void ChangeScore(int value)
	{
		playerScore += value;
		// The score is clamped at 0, so a large negative value cannot take it below zero.
		if(playerScore < 0)
        {
			playerScore = 0;
        }
		ui.UpdateScoreLabel(playerScore);

		if(value != 0)
        {
			BondAudioPlayer.Instance.PlaySound(changeScoreSound);
		}
	}

	//КОНЕЦ ИГРЫ
	public void GameOver()
	{
		CheckScore();
		ui.ShowResult();

		BondAudioPlayer.Instance.StopLoopSound();
		BondAudioPlayer.Instance.PlaySound(gameOverSound);

		isStart = false;
	}

	//ПРОВЕРКА НАБРАННЫХ ОЧКОВ
	void CheckScore()
	{
		if(playerScore > playerBestScore)
		{
			Settings.SaveNewBestScore(playerScore);
		}
	}

	public void LoadLevel(int[] menuArgs)
    {
		Time.timeScale = 1;
	}

	public void ShowBanner()
    {
		if (AdMob.Instance)
		{
			AdMob.Instance.ShowInterstitialBanner();
		}
	}

}
