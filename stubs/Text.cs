// Stands in for the Unity engine: UI.Text; nothing is drawn.
namespace UnityEngine.UI;

public class Text : Component
{
    public string text = "";
}
