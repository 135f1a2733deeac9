// Stands in for the Unity engine: Random, seeded so that a run repeats.
namespace UnityEngine;

public static class Random
{
    static System.Random random;

    internal static void Reset() => random = new System.Random(1);

    public static float Range(float minInclusive, float maxInclusive) => minInclusive + (float)random.NextDouble() * (maxInclusive - minInclusive);
}
