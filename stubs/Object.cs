// Stands in for the Unity engine: UnityEngine.Object, with Instantiate, Destroy and Unity's null.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;
    internal bool destroyed;

    // A destroyed object compares equal to null, as in Unity.
    public static bool operator ==(Object a, Object b)
    {
        bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
        return aNull || bNull ? aNull == bNull : ReferenceEquals(a, b);
    }

    public static bool operator !=(Object a, Object b) => !(a == b);

    public static T Instantiate<T>(T original) where T : Object => (T)(Object)Clone((GameObject)(Object)original);

    public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
    {
        GameObject clone = Clone((GameObject)(Object)original);
        clone.transform.position = position;
        clone.transform.rotation = rotation;
        return (T)(Object)clone;
    }

    public static void Destroy(Object obj, float t = 0f) => Host.destroys.Add(((GameObject)obj, Time.time + t));

    // Copies the object with its children; fields that pointed inside the original point at the copy's own parts.
    static GameObject Clone(GameObject original)
    {
        var map = new Dictionary<Object, Object>();
        void Copy(GameObject go)
        {
            var copy = (GameObject)go.MemberwiseClone();
            map[go] = copy;
            copy.components = go.components.Select(c => { var n = (Component)c.MemberwiseClone(); map[c] = n; return n; }).ToList();
            foreach (Transform child in go.transform.children) Copy(child.gameObject);
        }
        Copy(original);
        foreach (Object o in map.Values)
        {
            for (var type = o.GetType(); type != typeof(Object); type = type.BaseType)
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (field.GetValue(o) is Object value && map.TryGetValue(value, out Object inside)) field.SetValue(o, inside);
            if (o is Transform t) t.children = t.children.Select(c => (Transform)map[c]).ToList();
            if (o is GameObject g) Host.objects.Add(g);
        }
        foreach (MonoBehaviour b in map.Values.OfType<MonoBehaviour>()) Host.Call(b, "Awake");
        var root = (GameObject)map[original];
        root.name += "(Clone)";
        return root;
    }
}
