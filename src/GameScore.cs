/*
 * Stores the run's score, and every time Score is set it rewrites the attached Text, zero-padded
 * to at least seven digits: 4500 is shown as 0004500.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameScore : MonoBehaviour {
    Text scoreTextUI;
    int score;

	public int Score
    {   get
        {
            return score;
        }
        set
        {
            score = value;
            UpdateScoreTextUI();
        }
    }

	// Use this for initialization
	void Start () {
        scoreTextUI = GetComponent<Text>();
	}

    void UpdateScoreTextUI()
    {
        scoreTextUI.text = string.Format("{0:0000000}", score);
    }

    // Update is called once per frame
    void Update () {
		
	}
}
