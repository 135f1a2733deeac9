/*
 * Gives an enemy one aimed shot at the player ship, one second after it starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EnemyGun : MonoBehaviour {
public GameObject EnemyBulletGo;
    void Start () {
        Invoke("FireEnemyBullet", 1f);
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
            // Vector from the spawn point to the player's current position, so the shot aims where
            // the player is now rather than leading it.
            Vector2 direction = playerShip.transform.position - bulletEnemy.transform.position;
            bulletEnemy.GetComponent<EnemyBullet>().SetDirection(direction);
        }
    }
}
