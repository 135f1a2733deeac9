// Stands in for the Unity engine: Input; the host sets the axes and the keys pressed this frame.
using System.Collections.Generic;

namespace UnityEngine;

public static class Input
{
    static Dictionary<string, float> axes = new Dictionary<string, float>();
    static HashSet<string> keysDown = new HashSet<string>();

    public static float GetAxisRaw(string axisName) => axes.GetValueOrDefault(axisName);
    public static bool GetKeyDown(string name) => keysDown.Contains(name);

    public static void SetAxisRaw(string axisName, float value) => axes[axisName] = value;
    public static void PressKey(string name) => keysDown.Add(name);

    internal static void Reset() => keysDown.Clear();
}
