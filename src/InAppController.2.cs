using System;
using UnityEngine;

public class MainMenuGunFireScript : MonoBehaviour
{
    public static MainMenuGunFireScript instance;

    public GameObject sparkGo;
    public AudioSource gunFireSound;

    internal bool onMainScreen = false;

	// Use this for initialization

	void Awake ()
    {
        instance = this;
	}

    void ShowSpark()
    {
        sparkGo.SetActive(true);
    }
    void HideSpark()
    {        
        sparkGo.SetActive(false);
    }

    void PlayGunFireSound()
    {
        // The shot sound is skipped while onMainScreen is true; the spark is not affected.
        if (onMainScreen)
            return;
        gunFireSound.Play();
    }

}



public class ScrollGunSelectionScript : MonoBehaviour
{
    public static ScrollGunSelectionScript instance;

    public GameObject gunItemPrefab;
    public UIScrollList scrollList;
    public GunItemScript[] gunItems;

    public TextMesh gamePoint;

    // Use this for initialization
    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        PopulateScrollList();
        gamePoint.text = Game.totalXpPoint.ToString();
    }

    void PopulateScrollList()
    {        
        // The array is sized to the gun count and refilled by index, one item per gun.
        gunItems = new GunItemScript[Game.totalNoOfGuns];
        
        for (int i=0; i< Game.totalNoOfGuns; i++)
             AddItem(i);
    }

    void AddItem(int index)
    {
        GameObject go = (GameObject)Instantiate(gunItemPrefab, Vector3.zero, Quaternion.identity);        
        scrollList.AddItem(go);
        go.GetComponent<GunItemScript>().ApplySettings(index);
        go.transform.localEulerAngles = new Vector3(0, 180, 0);
        // The stored reference lets other code reach each gun's item by its index.
        gunItems[index] = go.GetComponent<GunItemScript>();
    }
    void BackButtonClicked()
    {
        if (Game.isTournamentFound== false)
        {
            MainMenuGunFireScript.instance.onMainScreen = false;
            MainMenuCameraMovement.instance.MoveCameraTo("Main Screen");
        }
        else
            MainMenuCameraMovement.instance.MoveCameraTo("Game Type Selection");
    }
    internal void UpdateGamepoint()
    {
        gamePoint.text = Game.totalXpPoint.ToString();
    }
    internal void Refresh()
    {
        for (int i = 0; i < Game.totalNoOfGuns; i++)
        {            
        }
    }

}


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



public class SettingScreenScript : MonoBehaviour
{
    public static SettingScreenScript instance;
    public GameObject[] restoreStuffs;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
    }

    internal void BringItForward()
    {
        iTween.MoveTo(gameObject, new Vector3(0, 0, 0), 1);
    }

    void BackButtonClicked()
    {
        // The panel jumps to x -20 and keeps its z; BringItForward tweens it back to the origin
        // over one second.
        transform.position = new Vector3(-20, 0, transform.position.z);
    }

    void RestoreAllPurchasesClicked()
    {
        InAppController.instance.InitiateRestoreProduct();
    }
}


public class IAPList : MonoBehaviour
{
    /// <summary>
    /// Flags are ints, 1 for unlocked and 0 for locked, to match PlayerPrefs.GetInt and SetInt.
    /// </summary>
    public static int isFluDoorUnlocked = 0;
    public static int isEarDoorUnlocked = 0;
    public static int isStomachDoorUnlocked = 0;
    public static int isPainDoorUnlocked = 0;
    public static int isRobotUnlocked = 0;
    /// <summary>
    /// Bone and Teeth are never loaded or saved; they only get 1 from these initializers or from
    /// Reset.
    /// </summary>
    public static int isBoneDoorUnlocked = 1;
    public static int isTeethDoorUnlocked = 1;

    public static void Reset()
    {
        isTeethDoorUnlocked = 1;
        isBoneDoorUnlocked = 1;
        isFluDoorUnlocked = 0;
        isEarDoorUnlocked = 0;
        isStomachDoorUnlocked = 0;
        isPainDoorUnlocked = 0;
        isRobotUnlocked = 0;
    }

    public static void LoadIAPs()
    {
        // A missing key falls back to the flag's current value, so whatever Reset or an earlier
        // load set is kept.
        isFluDoorUnlocked = PlayerPrefs.GetInt("Flu Door", isFluDoorUnlocked);
        isEarDoorUnlocked = PlayerPrefs.GetInt("Ear Door", isEarDoorUnlocked);
        isStomachDoorUnlocked = PlayerPrefs.GetInt("Stomach Door", isStomachDoorUnlocked);
        isPainDoorUnlocked = PlayerPrefs.GetInt("Pain Door", isPainDoorUnlocked);
        isRobotUnlocked = PlayerPrefs.GetInt("Robot", isRobotUnlocked);
    }

    public static void SaveIAPs()
    {
        PlayerPrefs.SetInt("Flu Door", isFluDoorUnlocked);
        PlayerPrefs.SetInt("Ear Door", isEarDoorUnlocked);
        PlayerPrefs.SetInt("Stomach Door", isStomachDoorUnlocked);
        PlayerPrefs.SetInt("Pain Door", isPainDoorUnlocked);
        PlayerPrefs.SetInt("Robot", isRobotUnlocked);
    }
}


public class StoreItemScript : MonoBehaviour
{
    UIListButton myButton;
    PackedSprite buyIcon;
    public InAppType inAppType;
    BoxCollider boxColl;

    void Awake()
    {
        // The store item expects its parent to carry the UIListButton, the BoxCollider and a child
        // named "Buy".
        myButton = transform.parent.GetComponent<UIListButton>();
        boxColl = transform.parent.GetComponent<BoxCollider>();
        buyIcon = transform.parent.FindChild("Buy").GetComponent<PackedSprite>();
    }
    // Use this for initialization
    void Start()
    {
        FigureSkatingIAPSetting();
    }

    void FigureSkatingIAPSetting()
    {
        bool isThatThemeUnlocked = false;

        if (isThatThemeUnlocked)
        {
            print(inAppType);
            // A zero-size collider stops the item from taking taps, and buy icon frame 1 is shown.
            boxColl.size = Vector3.zero;
            buyIcon.PlayAnim(1);
        }
    }

    void ItemClicked()
    {
        iTween.PunchScale(transform.parent.gameObject, new Vector3(0.1f, 0.1f, 0.1f), 1);
    }

    internal void Refresh()
    {
        FigureSkatingIAPSetting();
    }
}

public class StoreScreenScript : MonoBehaviour
{

    public enum IAPCategory { Stunts, Themes }
    public static IAPCategory currentIAPCategory;
    public static string currentlyRequestedIAP = "none";
    internal static StoreScreenScript instance;

    public UIScrollList itemScrollList;
    AudioSource buttonAudio;

    public GameObject[] FSThemePrefabs;
    public GameObject[] FSOtherPrefabs;

    internal GameObject[] scrollListItemsArray;

    public Transform themeButton;
    public Transform stuntButton;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        buttonAudio = GameObject.Find("Button Tap Sound").GetComponent<AudioSource>();
        PopulateStore();
        // A purchase queued by another screen in currentlyRequestedIAP is started one second after
        // this screen starts. "none" means nothing is queued.
        Invoke("CheckForRequestedIAP", 1);
    }

    void CheckForRequestedIAP()
    {
        if (currentlyRequestedIAP != "none")
            InAppController.instance.PurchaseProduct(currentlyRequestedIAP);
        // The request is cleared whether or not a purchase was started, so it fires at most once.
        currentlyRequestedIAP = "none";
    }

    internal void PopulateStore()
    {
        if (currentIAPCategory == IAPCategory.Themes)
        {
            // The active tab sits at y 2 and the other at 1.8, which marks the selection.
            themeButton.localPosition = new Vector3(themeButton.localPosition.x, 2f, themeButton.localPosition.z);
            stuntButton.localPosition = new Vector3(stuntButton.localPosition.x, 1.8f, stuntButton.localPosition.z);
            iTween.PunchScale(themeButton.gameObject, new Vector3(0.2f, 0.2f, 0.2f), 1);
            PopulateFigureSkatingThemesIAPs();
        }
        else if (currentIAPCategory == IAPCategory.Stunts)
        {
            themeButton.localPosition = new Vector3(themeButton.localPosition.x, 1.8f, themeButton.localPosition.z);
            stuntButton.localPosition = new Vector3(stuntButton.localPosition.x, 2, stuntButton.localPosition.z);
            iTween.PunchScale(stuntButton.gameObject, new Vector3(0.2f, 0.2f, 0.2f), 1);
            PopulateFigureSkatingOthersIAPs();
        }
    }

    internal void ThemeButtonClicked()
    {
        // Tapping the tab that is already active does nothing, so its items are not rebuilt.
        if (currentIAPCategory == IAPCategory.Themes)
            return;
        currentIAPCategory = IAPCategory.Themes;

        // The list has to be emptied before PopulateStore, since populating replaces
        // scrollListItemsArray. Emptying afterwards would remove the new items instead of the old
        // ones.
        EmptyScrollList();
        PopulateStore();
    }

    internal void StuntsButtonClicked()
    {
        if (currentIAPCategory == IAPCategory.Stunts)
            return;
        currentIAPCategory = IAPCategory.Stunts;

        EmptyScrollList();
        PopulateStore();
    }

    void PopulateFigureSkatingThemesIAPs()
    {
        scrollListItemsArray = new GameObject[FSThemePrefabs.Length];

        for (int i = 0; i < FSThemePrefabs.Length; i++)
        {
            // Every item is created with the same "Level1" argument, and its click sound is the
            // shared "Button Tap Sound" source.
            UIListItem uIListItem = (UIListItem)itemScrollList.CreateItem(FSThemePrefabs[i], "Level1");
            uIListItem.soundOnClick = buttonAudio;
            scrollListItemsArray[i] = uIListItem.gameObject;
        }
    }

    void PopulateFigureSkatingOthersIAPs()
    {
        scrollListItemsArray = new GameObject[FSOtherPrefabs.Length];
        for (int i = 0; i < FSOtherPrefabs.Length; i++)
        {
            UIListItem uIListItem = (UIListItem)itemScrollList.CreateItem(FSOtherPrefabs[i], "Level1");
            uIListItem.soundOnClick = buttonAudio;
            scrollListItemsArray[i] = uIListItem.gameObject;
        }
    }

    void EmptyScrollList()
    {
        // Expects scrollListItemsArray to have been set by an earlier populate call.
        for (int i = 0; i < scrollListItemsArray.Length; i++)
        {
            // Index 0 is removed on every pass because the list shifts after each removal. After
            // one pass per stored item, that many leading entries are gone and each stored object
            // is destroyed.
            itemScrollList.RemoveItem(0, true);
            Destroy(scrollListItemsArray[i]);
        }
    }

    internal void RefreshStore()
    {
        // Before the first populate there is nothing to refresh.
        if (scrollListItemsArray == null)
            return;

        for (int i = 0; i < scrollListItemsArray.Length; i++)
        {
            // A destroyed Unity object tests false, so entries already destroyed are skipped.
            if (scrollListItemsArray[i])
                scrollListItemsArray[i].transform.FindChild("StoreItemScript").GetComponent<StoreItemScript>().Refresh();
        }
    }

    void BackButtonClicked()
    {
        // The camera starts moving at once; the store items are cleared 0.2 seconds later.
        Invoke("EmptyScrollList", 0.2f);
        MainMenuCameraMovement.instance.MoveCameraTo("Main Screen");
    }
}
