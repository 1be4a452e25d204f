// Stand-in for EZ GUI (the UI library the menus are built with): not its code. Panels, buttons,
// lists and sprites keep the state the scripts set; nothing is drawn. The host presses buttons by
// sending their message, and ignores presses while UIManager.instance.blockInput is true.
using System.Collections.Generic;
using UnityEngine;

public class UIManager : MonoBehaviour
{
	public static UIManager instance;
	public bool blockInput;

	void Awake()
	{
		instance = this;
	}
}

public class UIPanelManager
{
	public enum SHOW_MODE { BringInForward, BringInBack, DismissForward, FADE_IN, FADE_OUT, BLINK }
}

public class EZAnimationParams
{
	public float duration = 0.5f;
}

public class EZTransition
{
	public EZAnimationParams[] animParams = { new EZAnimationParams() };
}

public class EZTransitionList
{
	/// <summary>One transition for each show mode, in the order of SHOW_MODE.</summary>
	public EZTransition[] list = { new EZTransition(), new EZTransition(), new EZTransition(), new EZTransition(), new EZTransition(), new EZTransition(), new EZTransition() };
}

public class UIPanel : MonoBehaviour
{
	public EZTransitionList transitions = new EZTransitionList();
	internal UIPanelManager.SHOW_MODE lastTransition;

	public void StartTransition(UIPanelManager.SHOW_MODE mode)
	{
		lastTransition = mode;
	}
}

public class UIStateToggleBtn : MonoBehaviour
{
	internal int state;

	public void SetState(int s)
	{
		state = s;
	}
}

public class UISlider : MonoBehaviour
{
	public float Value;
}

public class PackedSprite : MonoBehaviour
{
	internal int animation;
	internal bool paused;

	public void PlayAnim(int index)
	{
		animation = index;
		paused = false;
	}

	public void PauseAnim()
	{
		paused = true;
	}

	public void UnpauseAnim()
	{
		paused = false;
	}
}

public class UIListButton : MonoBehaviour
{
}

public class UIListItem : UIListButton
{
	public AudioSource soundOnClick;
}

/// <summary>Its items are children of the list, one under another.</summary>
public class UIScrollList : MonoBehaviour
{
	internal readonly List<GameObject> items = new List<GameObject>();

	public void AddItem(GameObject item)
	{
		item.transform.parent = transform;
		item.transform.localPosition = new Vector3(0, -items.Count, 0);
		items.Add(item);
	}

	public UIListItem CreateItem(GameObject prefab, string text)
	{
		GameObject go = (GameObject)Instantiate(prefab);
		AddItem(go);
		return go.GetComponent<UIListItem>();
	}

	public void RemoveItem(int index, bool destroy)
	{
		if (index >= items.Count)
			return;
		GameObject item = items[index];
		items.RemoveAt(index);
		if (destroy)
			Destroy(item);
	}
}
