// Stands in for the Unity engine: Sprite, a named placeholder with no content.
namespace UnityEngine;

public class Sprite : Object
{
}
