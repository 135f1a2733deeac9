/*
 * Moves and fires the player ship and handles what it touches: enemy ships and bullets cost a life
 * and, at zero, end the run through GameManager and hide the ship; pickups add lives, stars or the
 * missile button. Init must run before each run, since it refills lives from MaxLives.
 */
using UnityEngine;

public class PlayerControl : MonoBehaviour {
    public GameObject GameManagerGO;
    public GameObject PlayerBulletGo;
    public GameObject MissileButton;
    public float speed;
    public int MaxLives;
    int lives;

    public void Init () {
        lives = MaxLives;
        transform.position = new Vector2(0, -3f);
        gameObject.SetActive(true);
    }

    void Update () {
        if (Input.GetKeyDown("space")) {
            GameObject bullet = Instantiate(PlayerBulletGo);
            bullet.transform.position = transform.position;
        }

        float x = Input.GetAxisRaw("Horizontal");
        float y = Input.GetAxisRaw("Vertical");
        // Normalizing keeps diagonal moves no faster than straight ones: input (1, 1) becomes
        // about (0.71, 0.71).
        Vector2 direction = new Vector2(x, y).normalized;
        Vector2 position = transform.position;
        position += direction * speed * Time.deltaTime;
        transform.position = position;
    }

    void OnTriggerEnter2D (Collider2D col) {
        if (col.tag == "EnemyShipTag" || col.tag == "EnemyBulletTag") {
            lives--;
            if (lives == 0) {
                GameManagerGO.GetComponent<GameManager>().SetGameManagerState(GameManager.GameManagerState.GameOver);
                gameObject.SetActive(false);
            }
        } else if (col.tag == "ExtraLifeTag") {
            // Raising MaxLives as well carries the extra life into the next Init.
            MaxLives++;
            lives++;
        } else if (col.tag == "SilverStarTag") {
            // PlayerPrefs keeps the count after the run ends; a missing key reads as 0.
            PlayerPrefs.SetInt("StarCurrency", PlayerPrefs.GetInt("StarCurrency") + 1);
            Destroy(col.gameObject);
        } else if (col.tag == "MissileOrbTag") {
            // The orb the first boss leaves gives the missile button for the rest of the run.
            MissileButton.SetActive(true);
            Destroy(col.gameObject);
        }
    }
}
