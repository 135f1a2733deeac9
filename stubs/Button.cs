// Stands in for the Unity engine: UI.Button; the host clicks it.
using UnityEngine.Events;

namespace UnityEngine.UI;

public class Button : Component
{
    public bool interactable = true;
    public UnityEvent onClick = new UnityEvent();
}
