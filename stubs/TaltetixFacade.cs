// Stand-in for the Taltetix SDK's facade: not its code. Its quit prompt is not here: OnQuit
// quits the application.
using UnityEngine;

public class TaltetixFacade
{
	public static readonly TaltetixFacade Instance = new TaltetixFacade();

	public void OnQuit()
	{
		Debug.Log("Taltetix: quit");
		Application.Quit();
	}
}
