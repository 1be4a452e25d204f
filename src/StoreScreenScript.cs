/*
 * Fills the store scroll list with the items of one category, themes or stunts, held in the static
 * currentIAPCategory, which outlives the screen. Switching tab empties the list and refills it,
 * raises the active tab's button to y 2 and lowers the other to 1.8. A product put in
 * currentlyRequestedIAP before Start is bought a second after Start.
 */
using UnityEngine;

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
        // GameObject.Find sees only active objects, so Button Tap Sound must be active when Start
        // runs.
        buttonAudio = GameObject.Find("Button Tap Sound").GetComponent<AudioSource>();
        PopulateStore();
        Invoke("CheckForRequestedIAP", 1);
    }

    void CheckForRequestedIAP()
    {
        if (currentlyRequestedIAP != "none")
            InAppController.instance.PurchaseProduct(currentlyRequestedIAP);
        // Reset whether or not a product was named, so each request is bought at most once.
        currentlyRequestedIAP = "none";
    }

    internal void PopulateStore()
    {
        if (currentIAPCategory == IAPCategory.Themes)
        {
            themeButton.localPosition = new Vector3(themeButton.localPosition.x, 2f, themeButton.localPosition.z);
            stuntButton.localPosition = new Vector3(stuntButton.localPosition.x, 1.8f, stuntButton.localPosition.z);
            iTween.PunchScale(themeButton.gameObject, new Vector3(0.2f, 0.2f, 0.2f), 1);
            PopulateThemesIAPs();
        }
        else if (currentIAPCategory == IAPCategory.Stunts)
        {
            themeButton.localPosition = new Vector3(themeButton.localPosition.x, 1.8f, themeButton.localPosition.z);
            stuntButton.localPosition = new Vector3(stuntButton.localPosition.x, 2, stuntButton.localPosition.z);
            iTween.PunchScale(stuntButton.gameObject, new Vector3(0.2f, 0.2f, 0.2f), 1);
            PopulateOthersIAPs();
        }
    }

    internal void ThemeButtonClicked()
    {
        if (currentIAPCategory == IAPCategory.Themes)
            return;
        currentIAPCategory = IAPCategory.Themes;

        // Must run before PopulateStore, which replaces scrollListItemsArray with the new
        // category's items.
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

    void PopulateThemesIAPs()
    {
        // Sized to the prefab count on every fill, so the array holds only the current category's
        // items.
        scrollListItemsArray = new GameObject[FSThemePrefabs.Length];

        for (int i = 0; i < FSThemePrefabs.Length; i++)
        {
            UIListItem listItem = (UIListItem)itemScrollList.CreateItem(FSThemePrefabs[i], "Level1");
            listItem.soundOnClick = buttonAudio;
            scrollListItemsArray[i] = listItem.gameObject;
        }
    }

    void PopulateOthersIAPs()
    {
        scrollListItemsArray = new GameObject[FSOtherPrefabs.Length];
        for (int i = 0; i < FSOtherPrefabs.Length; i++)
        {
            UIListItem listItem = (UIListItem)itemScrollList.CreateItem(FSOtherPrefabs[i], "Level1");
            listItem.soundOnClick = buttonAudio;
            scrollListItemsArray[i] = listItem.gameObject;
        }
    }

    void EmptyScrollList()
    {
        // Removal is by position, always at index 0, since each removal shifts the rest up: with 3
        // items, three passes clear the first 3. The list's front items must therefore be this
        // array's.
        for (int i = 0; i < scrollListItemsArray.Length; i++)
        {
            itemScrollList.RemoveItem(0, true);
            Destroy(scrollListItemsArray[i]);
        }
    }

    internal void RefreshStore()
    {
        // Null before the first fill; a refresh then does nothing.
        if (scrollListItemsArray == null)
            return;

        for (int i = 0; i < scrollListItemsArray.Length; i++)
        {
            // Destroyed items test false and are skipped; each live one needs a child named
            // StoreItemScript with that script.
            if (scrollListItemsArray[i])
                scrollListItemsArray[i].transform.FindChild("StoreItemScript").GetComponent<StoreItemScript>().Refresh();
        }
    }

    void BackButtonClicked()
    {
        Invoke("EmptyScrollList", 0.2f);
        MainMenuCameraMovement.instance.MoveCameraTo("Main Screen");
    }
}
