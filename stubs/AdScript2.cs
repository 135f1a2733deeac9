// Stands in for the ad service's interstitial: it logs what was asked and shows nothing.
using UnityEngine;

public class AdScript2 : MonoBehaviour
{
    public void ShowDelayedInterstitial() => Debug.Log("Ad stand-in: interstitial asked for, none shown");
    public void RequestNewInterstitial() => Debug.Log("Ad stand-in: new interstitial requested, none loaded");
}
