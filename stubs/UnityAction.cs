// Stands in for the Unity engine: Events.UnityAction.
namespace UnityEngine.Events;

public delegate void UnityAction();
