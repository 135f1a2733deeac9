public class EnemyDoomTrioSpawner : EnemySpawner {
}
