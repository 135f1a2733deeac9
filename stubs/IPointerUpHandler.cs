// Stands in for the Unity engine: EventSystems.IPointerUpHandler.
namespace UnityEngine.EventSystems;

public interface IPointerUpHandler
{
    void OnPointerUp(PointerEventData eventData);
}
