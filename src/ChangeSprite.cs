/*
 * Switches the player between three ship types: principal, starkiller and starbuster. Each public
 * change method swaps the sprite, sets the PlayerControl speed and normal bullet, gives the shoot
 * button its normal and charged bullets, points the missile launcher at a matching seeking
 * missile, and closes the character panel through GameManager. Every referenced object and
 * component must be assigned before a change method runs, and the sprite renderer is only fetched
 * in Start.
 */
using UnityEngine;
public class ChangeSprite : MonoBehaviour {

    public Sprite principal, starkiller, starbuster;
    public SpriteRenderer spriteRenderer;
    public GameObject StarKillerBullet;
    public GameObject ChargeKillerBlade;
    public GameObject PlayerBulletGo;
    public GameObject ChargeBlade;

    public GameObject StarBusterBullet;
    public GameObject ChargeBusterBlade;

    public GameObject ShootButton;
    public GameObject GameManager;

    public GameObject MissileController;
    public GameObject StarKillerMissile;
    public GameObject PrincipalMissile;
    public GameObject StarBusterSeeker;

    private float speedChange;
	void Start () {
        // Overwrites any inspector value with this object's own renderer, so the sprite swap
        // targets this ship.
        spriteRenderer = GetComponent<SpriteRenderer>();
	}

    // Update is called once per frame
    void Update () {

	}
	public void changeStarKiller(){
        spriteRenderer.sprite = starkiller;
        // Starkiller is the fastest of the three at 7, against 5.2 for principal and 5.5 for
        // starbuster.
        GetComponent<PlayerControl>().speed = 7f;
        GetComponent<PlayerControl>().PlayerBulletGo = StarKillerBullet;
        // On the button, PlayerBulletGo1 takes the normal shot while PlayerBulletGo takes the
        // charge blade.
        ShootButton.GetComponent<OnHoldButton>().PlayerBulletGo1 = StarKillerBullet;
        ShootButton.GetComponent<OnHoldButton>().PlayerBulletGo = ChargeKillerBlade;
        GameManager.GetComponent<GameManager>().CloseCharacterPanel();
        MissileController.GetComponent<MissileLauncher>().SeekingMissile = StarKillerMissile;
    }
    public void changePrincipal() {
        spriteRenderer.sprite = principal;
        GetComponent<PlayerControl>().speed = 5.2f;
        GetComponent<PlayerControl>().PlayerBulletGo = PlayerBulletGo;
        ShootButton.GetComponent<OnHoldButton>().PlayerBulletGo1 = PlayerBulletGo;
        ShootButton.GetComponent<OnHoldButton>().PlayerBulletGo = ChargeBlade;
        GameManager.GetComponent<GameManager>().CloseCharacterPanel();
        MissileController.GetComponent<MissileLauncher>().SeekingMissile = PrincipalMissile;
    }
    public void changeStarBuster() {
        spriteRenderer.sprite = starbuster;
        GetComponent<PlayerControl>().speed = 5.5f;
        GetComponent<PlayerControl>().PlayerBulletGo = StarBusterBullet;
        ShootButton.GetComponent<OnHoldButton>().PlayerBulletGo1 = StarBusterBullet;
        ShootButton.GetComponent<OnHoldButton>().PlayerBulletGo = ChargeBusterBlade;
        GameManager.GetComponent<GameManager>().CloseCharacterPanel();
        MissileController.GetComponent<MissileLauncher>().SeekingMissile = StarBusterSeeker;

    }
}
