// Stands in for the ad service's rewarded video: it logs what was asked, shows nothing and grants nothing.
using UnityEngine;

public class RewardedVideoScript : MonoBehaviour
{
    public void ShowDelayedVideo() => Debug.Log("Ad stand-in: rewarded video asked for, none shown");
    public void RequestNewRewardedVideo() => Debug.Log("Ad stand-in: new rewarded video requested, none loaded");
}
