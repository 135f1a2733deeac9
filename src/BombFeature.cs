using UnityEngine;
using UnityEngine.UI;

public class BombFeature : MonoBehaviour {
    public GameObject BombButton;
    public int maxBombs;
    int bombs;

    public void Init () {
        bombs = maxBombs;
        BombButton.GetComponent<Button>().interactable = true;
    }

    public void DropBomb () {
        if (bombs > 0) {
            foreach (GameObject enemy in GameObject.FindGameObjectsWithTag("EnemyShipTag")) {
                Destroy(enemy);
            }
            foreach (GameObject bullet in GameObject.FindGameObjectsWithTag("EnemyBulletTag")) {
                Destroy(bullet);
            }
            bombs--;
        }
        if (bombs == 0) {
            BombButton.GetComponent<Button>().interactable = false;
        }
    }
}
