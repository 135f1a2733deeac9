/*
 * Moves an enemy bullet at 5 units per second along a direction given by SetDirection, destroying
 * it off screen or on hitting the player ship or shield.
 */
using UnityEngine;

public class EnemyBullet : MonoBehaviour {
    private float speed;
    private Vector2 _direction;
    private bool isReady;

    void Awake () {
        speed = 5f;
    
        // Until SetDirection runs, Update does nothing, so the bullet stays where it was spawned.
        isReady = false;
    }

    void Start () {
    }

    public void SetDirection(Vector2 direction) {

        // Normalizing keeps speed independent of the vector's length; a zero vector stays zero and
        // the bullet never moves.
        _direction = direction.normalized;
        isReady = true;
    }

    void Update () {
        if (isReady) {
            Vector2 position = transform.position;
            position += _direction * speed * Time.deltaTime;
            transform.position = position;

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
    }
    void OnTriggerEnter2D (Collider2D col) {
        if (col.tag == "PlayerShipTag" || col.tag == "PlayerShieldTag") {
            Destroy(gameObject);
        }

    }
}
