public class EnemyAssaultSpawner : EnemySpawner {
}
