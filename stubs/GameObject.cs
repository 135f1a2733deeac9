// Stands in for the Unity engine: GameObject, with its look-ups over the active scene.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class GameObject : Object
{
    public string tag = "Untagged";
    internal List<Component> components = new List<Component>();
    public bool activeSelf { get; private set; } = true;
    public Transform transform => GetComponent<Transform>();
    public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

    public GameObject(string name)
    {
        this.name = name;
        AddComponent<Transform>();
        Host.objects.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        Host.Call(component, "Awake");
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SetActive(bool value) => activeSelf = value;

    public void SendMessage(string methodName)
    {
        foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList()) Host.Call(b, methodName);
    }

    public static GameObject Find(string name) => Host.Active().FirstOrDefault(go => go.name == name);

    public static GameObject FindGameObjectWithTag(string tag) => Host.Active().FirstOrDefault(go => go.tag == tag);

    public static GameObject[] FindGameObjectsWithTag(string tag) => Host.Active().Where(go => go.tag == tag).ToArray();
}
