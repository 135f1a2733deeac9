/*
 * Fires bullets from this object toward the world origin every 0.8 seconds while a player ship
 * exists.
 */
using UnityEngine;

public class BossLaser : MonoBehaviour {
    public GameObject EnemyBulletGo;
    private float fireRate = 0.8f;
    void Start () {
        InvokeRepeating("FireEnemyBullet", 1f, fireRate);
    }

    // Update is called once per frame
    void Update () {

    }

    void FireEnemyBullet () {
        GameObject playerShip = GameObject.Find("PlayerGo");

        if (playerShip != null) {
            gameObject.GetComponent<AudioSource>().Play();
            GameObject bulletEnemy = Instantiate(EnemyBulletGo);
            bulletEnemy.transform.position = transform.position;
            // Points from here to the origin: at (3, 4) the bullet heads along (-3, -4).
            Vector2 direction = - transform.position;
            bulletEnemy.GetComponent<EnemyBullet>().SetDirection(direction);
        }
    }
}
