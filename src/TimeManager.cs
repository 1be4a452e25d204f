/*
 * Runs a countdown bar. The time starts at half of 30, drains every 0.1 seconds once
 * StartUpdatingTime is called, grows on each right jump, and ends the game when it reaches zero.
 */
using UnityEngine;

public class TimeManager : MonoBehaviour {
	
	public static TimeManager instance;
	
	private float currentTime;
	private float maxTime = 30;
	
	public UISlider slider;
	
	public GameObject whiteImage;
	
	void Awake () {
	
	  instance = this;		
	}
	
	// Use this for initialization
	void Start () 
	{
		whiteImage.SetActive(false);
		currentTime = (int)(maxTime * 0.5f);
		Invoke("SetSlider",0.1f);
	}
	
	void SetSlider()
	{
		slider.Value = currentTime/maxTime;
	}
	
	internal void StartUpdatingTime()
	{
		InvokeRepeating("UpdateTime",0.5f,0.1f);
	}
	
	void UpdateTime()
	{
	 	if (Game.gameState != Game.GameState.Playing)
		  return;
		
		// The drain grows with score and caps at 0.4 per tick from score 200 on; at score 0 the
		// starting 15 lasts 5 seconds.
		currentTime -= (0.3f + Mathf.Min(0.1f,GameManager.instance.currentScore * 0.0005f));
		
		slider.Value = currentTime/maxTime;
		
		if (currentTime <= 0)
		{
			CancelInvoke("UpdateTime");
		    GameManager.instance.GameIsOver();
		}
	}
	
	
	internal void OnRightJump()
	{
		currentTime += 0.9f;
		currentTime = Mathf.Min(currentTime,maxTime);
		whiteImage.SetActive(true);
	    Invoke("HideWhiteImage",0.1f);
	}
	
	void HideWhiteImage()
	{
		 whiteImage.SetActive(false);
	}
}
