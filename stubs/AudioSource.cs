// Stands in for the Unity engine: AudioSource; nothing is heard, it only keeps what plays.
namespace UnityEngine;

public class AudioSource : Component
{
    public AudioClip clip;
    public bool isPlaying { get; private set; }

    public void Play() => isPlaying = true;
    public void Stop() => isPlaying = false;
}
