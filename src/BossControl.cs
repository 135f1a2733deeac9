/*
 * Tracks a boss's armor as player bullets hit its trigger. At 1200 armor or less it speeds up the
 * linked BossGun. At zero it spawns an explosion, adds 25000 to the tagged GameScore and destroys
 * the boss.
 */
using UnityEngine;

public class BossControl : MonoBehaviour {
    private GameObject scoreUITextGo;
    public GameObject BossGun;
    public GameObject BossGun2;
    public GameObject ExplosionGo;
    public float armor;

    void Start () {
        // Start overwrites any inspector value, so every boss begins at 2000 armor.
        armor = 2000;
        scoreUITextGo = GameObject.FindGameObjectWithTag("ScoreTextTag");
    }

    void Update () {

    }
void OnTriggerEnter2D(Collider2D col) {
        if (col.tag == "PlayerBulletTag" && armor > 0) {
            armor--;
            if (armor <= 1200 && armor > 0) {
BossGun.GetComponent<BossGun>().fireRate = 0.5f;
                
            }
            else if (armor <= 0) {
                PlayExplosion();
                scoreUITextGo.GetComponent<GameScore>().Score += 25000;
                Destroy(gameObject);
            }
        } else if (col.tag == "ChargeBulletTag" && armor > 0) {
            // A charged shot costs 50 armor, so 40 of them empty a full 2000 armor bar.
            armor = armor - 50;
            if (armor <= 1200 && armor > 0) {
BossGun.GetComponent<BossGun>().fireRate = 0.5f;
                
            }
            else if (armor <= 0) {
                PlayExplosion();
                scoreUITextGo.GetComponent<GameScore>().Score += 25000;
                Destroy(gameObject);
            }
        }
}
    public void PlayExplosion() {
        GameObject explosion = Instantiate(ExplosionGo);
        explosion.transform.position = transform.position;
    }
}
