using UnityEngine;
using UnityEngine.UI;

public class TimeCounter : MonoBehaviour {
    Text timeUI;
    float startTime;
    bool startCounter;

    void Start () {
        timeUI = GetComponent<Text>();
    }

    public void StartTimeCounter () {
        startTime = Time.time;
        startCounter = true;
    }

    public void StopTimeCounter () {
        startCounter = false;
    }

    void Update () {
        if (startCounter) {
            int elapsed = (int)(Time.time - startTime);
            timeUI.text = string.Format("{0:00}:{1:00}", elapsed / 60, elapsed % 60);
        }
    }
}
