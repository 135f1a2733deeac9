using UnityEngine;

public class BulletDestroyer : MonoBehaviour {

    void Start () {
    }

    // Update is called once per frame
    void Update () {
    }
    /// <summary>
    /// Either player bullet type removes this object. The bullet itself is not destroyed here.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col) {
        if (col.tag == "PlayerBulletTag" || col.tag == "ChargeBulletTag") {
            Destroy(gameObject);
        }
    }
}
