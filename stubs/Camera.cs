// Stands in for the Unity engine: an orthographic Camera.
namespace UnityEngine;

public class Camera : Component
{
    public float orthographicSize = 5f;
    public float aspect = 9f / 16f;

    public static Camera main => GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();

    public Vector3 ViewportToWorldPoint(Vector3 position) => transform.position + new Vector3(
        (2f * position.x - 1f) * orthographicSize * aspect, (2f * position.y - 1f) * orthographicSize, position.z);
}
