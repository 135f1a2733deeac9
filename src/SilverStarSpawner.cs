public class SilverStarSpawner : EnemySpawner {
    public void ScheduledSilverStarSpawner () {
        ScheduledEnemySpawner();
    }

    public void UnscheduledSilverStarSpawner () {
        UnscheduledEnemySpawner();
    }
}
