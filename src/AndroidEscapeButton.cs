/*
 * Each frame, Escape loads the main menu while a gameplay GUI instance exists; otherwise it calls
 * the quit handler and ignores Escape for one second.
 */
using UnityEngine;

public class AndroidEscapeButton : MonoBehaviour 
{
	bool takeEscape = true;
	void Start()
	{
		print(name);
	}
	void Update () 
	{
		if (!takeEscape) 
		{
			return;
		}
		
		if (Input.GetKey (KeyCode.Escape)) 
		{
			
			if (GamePlayGUI.instance) 
			{
				Application.LoadLevel ("Main Menu");
			}
			else
			{
				TaltetixFacade.Instance.OnQuit();
				takeEscape = false;
				Invoke("EnableEscape",1f);
			}
		}
	}

	void EnableEscape()
	{
		takeEscape = true;
	}

}
