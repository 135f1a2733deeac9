// Stands in for the Unity engine: EventSystems.IPointerDownHandler.
namespace UnityEngine.EventSystems;

public interface IPointerDownHandler
{
    void OnPointerDown(PointerEventData eventData);
}
