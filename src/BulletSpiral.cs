/*
 * Moves a bullet along its own up axis at speed units per second and destroys it when it leaves
 * the camera view or hits the player ship or shield.
 */
using UnityEngine;

public class BulletSpiral : MonoBehaviour {
    public float speed;
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
// Time.deltaTime turns speed into units per second; the heading is whatever rotation the bullet
// currently has.
transform.position += transform.up * speed * Time.deltaTime;
        
        Vector2 ViewportDownLeft = Camera.main.ViewportToWorldPoint(new Vector2(0f, 0f));
        Vector2 ViewportUpperRight = Camera.main.ViewportToWorldPoint(new Vector2(1f, 1f));

        if (transform.position.x < ViewportDownLeft.x
            || transform.position.x > ViewportUpperRight.x
            || transform.position.y < ViewportDownLeft.y
            || transform.position.y > ViewportUpperRight.y
            ) {
            Destroy(gameObject);
        }
    }
void OnTriggerEnter2D(Collider2D col) {
        if (col.tag == "PlayerShipTag" || col.tag == "PlayerShieldTag") {
            Destroy(gameObject);
        }
    }
}
