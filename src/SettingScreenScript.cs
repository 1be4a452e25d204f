/*
 * BringItForward slides the panel to the origin over one second; Back snaps it to x = -20 and
 * keeps its z; restore passes to InAppController.
 */
using UnityEngine;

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
        transform.position = new Vector3(-20, 0, transform.position.z);
    }

    void RestoreAllPurchasesClicked()
    {
        InAppController.instance.InitiateRestoreProduct();
    }
}
