/*
 * Keeps unlock flags as static ints, 1 for unlocked and 0 for locked. Reset restores the defaults,
 * LoadIAPs reads them from PlayerPrefs and SaveIAPs writes them.
 */
using UnityEngine;

public class IAPList : MonoBehaviour
{
    public static int isFluDoorUnlocked = 0;
    public static int isEarDoorUnlocked = 0;
    public static int isStomachDoorUnlocked = 0;
    public static int isPainDoorUnlocked = 0;
    public static int isRobotUnlocked = 0;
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
        // The current field values serve as defaults, so a key never saved keeps whatever the
        // field holds. Only five of the seven flags go through PlayerPrefs; the bone and teeth
        // doors are set only by the initialisers and Reset.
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
