/*
 * Moves the pickup straight down at 2.5 world units per second. It destroys itself once it falls
 * below the bottom edge of the main camera, or when it touches a collider tagged PlayerShipTag.
 */
using UnityEngine;

public class ExtraLife : MonoBehaviour {

    float speed = 2.5f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        Vector2 temp = transform.position;
        temp = new Vector2(temp.x, temp.y - speed * Time.deltaTime);
        transform.position = temp;

        Vector2 lowerCorner = Camera.main.ViewportToWorldPoint(new Vector2(0, 0));
        if (transform.position.y < lowerCorner.y)
        {
            Destroy(gameObject);
        }
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "PlayerShipTag")
        {
            Destroy(gameObject);
        }
    }
}
