using System;
using UnityEngine;

public class SelectedGunScript : MonoBehaviour
{

    public static SelectedGunScript instance;

    public string[] gunNames;

    public PackedSprite gunImage;
    public TextMesh gunName;
    public GameObject lockImage;
    public GameObject startButton;
    public GameObject unlockGunButton;
    public TextMesh damageText;
    public TextMesh fireRateText;
    public TextMesh capacity;

    // Use this for initialization    
    void Awake()
    {
        instance = this;
        lockImage.SetActive(false);
        unlockGunButton.SetActive(false);
        startButton.SetActive(true);
    }

    void Start()
    {
        // The panel starts on the gun tapped last, kept in the settings.
        Game.selectedPlayerIndex = Game.currentPlayerIndex;
        SetGunImage();
    }

    void Update()
    {             
    }

    void StartButtonClicked()
    {
        iTween.PunchScale(startButton, new Vector3(0.2f, 0.2f, 0.2f), 1);
        UIManager.instance.blockInput = false;
        MainMenuCameraMovement.instance.MoveCameraTo("Level Selection Screen");
    }
    void UnlockGunButtonClicked()
    {
        iTween.PunchScale(startButton, new Vector3(0.2f, 0.2f, 0.2f), 1);
        InAppController.instance.PurchaseProduct(InAppController.unlockagun);        
    }
    void BackButtonClicked()
    {
        UIManager.instance.blockInput = false;
        MainMenuCameraMovement.instance.MoveCameraTo("Gun Selection Screen");
    }

    internal void SetGunImage()
    {
        // A gun is unlocked once bought or once the unlocked level count reaches its threshold.
        // gunNames and every GameConstant array are read at selectedPlayerIndex, so each needs an
        // entry for every gun.
        if (GunItemScript.IsGunUnlocked(Game.selectedPlayerIndex))
        {
            lockImage.SetActive(false);
            startButton.SetActive(true);
            unlockGunButton.SetActive(false);
        }
        else
        {
            lockImage.SetActive(true);
            startButton.SetActive(false);
            unlockGunButton.SetActive(true);
        }

        gunImage.PlayAnim(Game.selectedPlayerIndex);

        gunName.text = gunNames[Game.selectedPlayerIndex];

        SetgunProp();
    }

    void SetgunProp()
    {
        damageText.text = "DAMAGE                   " + GameConstant.gunDamage[Game.selectedPlayerIndex];
        // gunFireRate holds the seconds between shots, and its reciprocal is the rate, rounded to
        // two decimals. For example, 0.15 gives 6.67 / sec.
        fireRateText.text = "FIRE RATE                 " + Math.Round(1 / GameConstant.gunFireRate[Game.selectedPlayerIndex], 2) + " / sec";
        capacity.text = "CARTRIDGE              " + GameConstant.capacity[Game.selectedPlayerIndex];
    }

}
