// Stands in for the Unity engine: Time, on scaled time; the host loop advances it.
namespace UnityEngine;

public static class Time
{
    public static float deltaTime, time, timeScale = 1f;
}
