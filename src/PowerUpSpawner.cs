public class PowerUpSpawner : EnemySpawner {
    public void ScheduledPowerUpSpawner () {
        ScheduledEnemySpawner();
    }

    public void UnscheduledPowerUpSpawner () {
        UnscheduledEnemySpawner();
    }
}
