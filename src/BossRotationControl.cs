/*
 * Spins the boss at rotationSpeed degrees per second around Z. Player bullet hits count armor down
 * to an explosion worth 25000 points.
 */
using UnityEngine;

public class BossRotationControl : MonoBehaviour {
    private GameObject scoreUITextGo;
    public float rotationSpeed;

    public GameObject ExplosionGo;
    public float armor;

    void Start () {
        scoreUITextGo = GameObject.FindGameObjectWithTag("ScoreTextTag");
    }

    void Update () {
transform.Rotate(0f, 0f, Time.deltaTime * rotationSpeed);
    }
void OnTriggerEnter2D(Collider2D col) {
        if (col.tag == "PlayerBulletTag") {
            armor -= 1;
            if (armor <= 1200 && armor > 0) {
                
            }
            else if (armor == 0 ) {
                PlayExplosion();
                scoreUITextGo.GetComponent<GameScore>().Score += 25000;
                Destroy(gameObject);
            }
        }
    }
    public void SpeedRotation() {
        // A negative speed reverses the spin direction.
        rotationSpeed = -250;
    }
    public void NormalizeRotation() {
        rotationSpeed = 60;
    }
    public void PlayExplosion() {
        GameObject explosion = Instantiate(ExplosionGo);
explosion.transform.position = transform.position;
    }
}
