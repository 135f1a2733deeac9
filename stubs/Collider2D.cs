// Stands in for the Unity engine: Collider2D.
namespace UnityEngine;

public class Collider2D : Component
{
}
