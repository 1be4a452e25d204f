/*
 * Start builds the gun list: one prefab copy per gun, added to the scroll list, set up for its
 * index, turned half round about y and kept in gunItems at that index. Back goes to the main
 * screen, or to game type selection once a tournament was found.
 */
using UnityEngine;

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
        // Sized from totalNoOfGuns, so AddItem's index runs 0 to totalNoOfGuns - 1 within it.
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
        gunItems[index] = go.GetComponent<GunItemScript>();
    }
    void BackButtonClicked()
    {
        if (Game.isTournamentFound== false)
        {
            // Clearing this lets the menu's gunshot sound play again.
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
