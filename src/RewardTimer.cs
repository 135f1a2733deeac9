using UnityEngine;
using UnityEngine.UI;

public class RewardTimer : MonoBehaviour {
    public int timeLeft;
    public bool isActiveClick;
    public GameObject RewardButton;
    public GameObject RewardText;

    void Start () {
        // Takes up a countdown saved before the game was closed.
        timeLeft = System.Convert.ToInt32(PlayerPrefs.GetString("RewardTimer", "0"));
        isActiveClick = timeLeft > 0;
        InvokeRepeating("CountDown", 1f, 1f);
    }

    void CountDown () {
        if (isActiveClick) {
            timeLeft--;
            PlayerPrefs.SetString("RewardTimer", timeLeft.ToString());
            RewardText.GetComponent<Text>().text = string.Format("{0:00}:{1:00}", timeLeft / 60, timeLeft % 60);
            if (timeLeft <= 0) {
                isActiveClick = false;
                RewardButton.GetComponent<Button>().interactable = true;
                RewardText.SetActive(false);
            }
        }
    }
}
