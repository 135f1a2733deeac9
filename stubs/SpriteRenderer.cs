// Stands in for the Unity engine: SpriteRenderer; nothing is drawn.
namespace UnityEngine;

public class SpriteRenderer : Component
{
    public Sprite sprite;
}
