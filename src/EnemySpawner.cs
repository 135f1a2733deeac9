/*
 * Spawns copies of EnemyGo at random points along the top edge of the camera view, on a repeating
 * timer that the two public methods start and stop.
 */
using UnityEngine;

public class EnemySpawner : MonoBehaviour {
    public GameObject EnemyGo;
    public float spawnInterval;

    void SpawnEnemy () {
        // A random x along the top edge of the camera's view.
        Vector2 min = Camera.main.ViewportToWorldPoint(new Vector2(0, 0));
        Vector2 max = Camera.main.ViewportToWorldPoint(new Vector2(1, 1));
        GameObject anEnemy = Instantiate(EnemyGo);
        anEnemy.transform.position = new Vector2(Random.Range(min.x, max.x), max.y);
    }

    public void ScheduledEnemySpawner () {
        // The first spawn comes after spawnInterval seconds, then one every spawnInterval; each
        // call adds another schedule, and CancelInvoke clears all of them.
        InvokeRepeating("SpawnEnemy", spawnInterval, spawnInterval);
    }

    public void UnscheduledEnemySpawner () {
        CancelInvoke("SpawnEnemy");
    }
}
