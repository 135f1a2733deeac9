using UnityEngine;

public class BackgroundMusicManager : MonoBehaviour {
    public AudioSource audio1;
    public AudioClip[] otherClip;

    void Start () {
        audio1.clip = otherClip[0];
        audio1.Play();
    }
}
