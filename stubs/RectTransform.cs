// Stands in for the Unity engine: RectTransform.
namespace UnityEngine;

public class RectTransform : Transform
{
    public Vector2 anchoredPosition;
}
