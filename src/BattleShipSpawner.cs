public class BattleShipSpawner : EnemySpawner {
}
