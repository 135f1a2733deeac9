/*
 * Provides a DestroyGameObject method that removes this game object when invoked.
 */
using UnityEngine;

public class Destroyer : MonoBehaviour
{
    void DestroyGameObject () {
        Destroy(gameObject);

    }
}
