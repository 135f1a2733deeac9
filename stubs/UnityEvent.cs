// Stands in for the Unity engine: Events.UnityEvent.
namespace UnityEngine.Events;

public class UnityEvent
{
    UnityAction listeners;

    public void AddListener(UnityAction call) => listeners += call;
    public void Invoke() => listeners?.Invoke();
}
