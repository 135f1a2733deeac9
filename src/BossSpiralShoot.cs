/*
 * Spawns the bullet prefab at this object's position and rotation every shotDelay seconds.
 */
using UnityEngine;

public class BossSpiralShoot : MonoBehaviour
{
    public GameObject bullet;
    public float shotDelay;
    void Start()
    {
        Invoke("Shoot", shotDelay);
    }

    // Update is called once per frame
    void Update()
    {
    }

    void Shoot()
    {
        Instantiate(bullet, transform.position, transform.rotation);
        // Rescheduling itself repeats the firing until this object is destroyed.
        Invoke("Shoot", shotDelay);
    }
}
