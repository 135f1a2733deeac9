/*
 * Fires the first bullet as soon as the pointer goes down and, when the pointer lifts after at
 * least chargeTime, a second, charged shot. holdStart carries the press time from one handler to
 * the other.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class OnHoldButton : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {
    public GameObject PlayerBulletGo1;
    public GameObject PlayerBulletGo;
    public float chargeTime;
    float holdStart;

    public void OnPointerDown (PointerEventData eventData) {
        holdStart = Time.time;
        Fire(PlayerBulletGo1);
    }

    public void OnPointerUp (PointerEventData eventData) {
        // Only a hold of at least chargeTime fires the charge blade.
        if (Time.time - holdStart >= chargeTime) {
            Fire(PlayerBulletGo);
        }
    }

    void Fire (GameObject bulletGo) {
        GameObject bullet = Instantiate(bulletGo);
        // The shot starts at the object named PlayerGo, which is looked up again on every shot.
        bullet.transform.position = GameObject.Find("PlayerGo").transform.position;
    }
}
