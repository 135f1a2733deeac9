// Stands in for the Unity engine: EventSystems.PointerEventData.
namespace UnityEngine.EventSystems;

public class PointerEventData
{
}
