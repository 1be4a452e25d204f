using UnityEngine;

/// <summary>
/// A gun in the gun selection list; tapping it selects the gun.
/// </summary>
public class GunItemScript : MonoBehaviour
{
	public TextMesh gunName;
	public GameObject lockImage;
	int gunIndex;

	/// <summary>
	/// A gun is unlocked once bought, or once the unlocked level count reaches its threshold.
	/// </summary>
	internal static bool IsGunUnlocked(int index)
	{
		return Game.playerUnlockedStatus[index] == 1 || Game.numberOfLevelsUnlocked >= GameConstant.unlockingGunLevelNo[index];
	}

	internal void ApplySettings(int index)
	{
		gunIndex = index;
		// Named after the gun so that each item of the list can be told apart.
		name = "Gun " + (index + 1);
		gunName.text = SelectedGunScript.instance.gunNames[index];
		lockImage.SetActive(!IsGunUnlocked(index));
	}

	void ItemClicked()
	{
		Game.selectedPlayerIndex = gunIndex;
		Game.currentPlayerIndex = gunIndex;
		Game.SaveGameSettings();
		Game.currentGunIndexForUnlock = gunIndex;
		SelectedGunScript.instance.SetGunImage();
	}
}
