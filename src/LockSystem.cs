using UnityEngine;
using UnityEngine.UI;

public class LockSystem : MonoBehaviour {
    public GameObject StarKillerButton;
    public GameObject StarBusterButton;
    public int StarKillerPrice;
    public int StarBusterPrice;

    public void LockItem () {
        StarKillerButton.GetComponent<Button>().interactable = PlayerPrefs.GetInt("StarCurrency") >= StarKillerPrice;
    }

    public void LockedBuster () {
        StarBusterButton.GetComponent<Button>().interactable = PlayerPrefs.GetInt("StarCurrency") >= StarBusterPrice;
    }
}
