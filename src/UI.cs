/*
 * Shows the score on scoreLabel and opens the result panel; Awake publishes the static Instance.
 */
using UnityEngine;

public class UI : MonoBehaviour {

	public static UI Instance;

	public UILabel scoreLabel;
	public GameObject resultPanel;

	void Awake()
	{
		Instance = this;
	}

	public void UpdateScoreLabel(int score)
	{
		scoreLabel.text = score.ToString();
	}

	public void ShowResult()
	{
		resultPanel.SetActive(true);
	}

}
