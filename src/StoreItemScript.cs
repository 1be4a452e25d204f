/*
 * Lives on a child of a store list button: Awake takes the button, its box collider and its Buy
 * child's sprite from the parent, so the parent needs all three.
 */
using UnityEngine;

public class StoreItemScript : MonoBehaviour
{
    UIListButton myButton;
    PackedSprite buyIcon;
    public InAppType inAppType;
    BoxCollider boxColl;

    void Awake()
    {
        myButton = transform.parent.GetComponent<UIListButton>();
        boxColl = transform.parent.GetComponent<BoxCollider>();
        buyIcon = transform.parent.FindChild("Buy").GetComponent<PackedSprite>();
    }
    // Use this for initialization
    void Start()
    {
        ApplyIAPSetting();
    }

    void ApplyIAPSetting()
    {
        bool isThatThemeUnlocked = false;

        if (isThatThemeUnlocked)
        {
            print(inAppType);
            boxColl.size = Vector3.zero;
            buyIcon.PlayAnim(1);
        }
    }

    void ItemClicked()
    {
        // Punches the parent button's scale, not this child's, for one second.
        iTween.PunchScale(transform.parent.gameObject, new Vector3(0.1f, 0.1f, 0.1f), 1);
    }

    internal void Refresh()
    {
        ApplyIAPSetting();
    }
}
