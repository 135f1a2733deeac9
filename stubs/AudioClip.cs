// Stands in for the Unity engine: AudioClip, a named placeholder with no content.
namespace UnityEngine;

public class AudioClip : Object
{
}
