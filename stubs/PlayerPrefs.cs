// Stands in for the Unity engine: PlayerPrefs, kept in a file in the working folder.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine;

public static class PlayerPrefs
{
    const string FileName = "PlayerPrefs.txt";
    static Dictionary<string, string> values = File.Exists(FileName)
        ? File.ReadAllLines(FileName).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => p[1])
        : new Dictionary<string, string>();

    public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out string v) ? int.Parse(v) : defaultValue;
    public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out string v) ? v : defaultValue;
    public static void SetInt(string key, int value) => SetString(key, value.ToString());

    public static void SetString(string key, string value)
    {
        values[key] = value;
        // Saves each change at once; Unity saves only on Save() or quit.
        Save();
    }

    public static void DeleteKey(string key)
    {
        values.Remove(key);
        Save();
    }

    public static void DeleteAll()
    {
        values.Clear();
        Save();
    }

    static void Save() => File.WriteAllLines(FileName, values.Select(p => p.Key + "\t" + p.Value));
}
