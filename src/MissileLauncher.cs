/*
 * Launches one copy of SeekingMissile from this object's current position on each call.
 */
using UnityEngine;

public class MissileLauncher : MonoBehaviour {
    public GameObject SeekingMissile;

    public void LaunchMissile () {
        GameObject missile = Instantiate(SeekingMissile);
        missile.transform.position = transform.position;
    }
}
