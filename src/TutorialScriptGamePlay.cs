/*
 * Shows a sequence of tutorial texts, one per tap. It slides into place and waits 2 seconds before
 * accepting a tap. Each tap swaps the text, shows or hides the aim and shoot arrows, and locks
 * touch for 1 second. After the last text it records the tutorial as shown in PlayerPrefs and
 * destroys itself.
 */
using UnityEngine;

public class TutorialScriptGamePlay : MonoBehaviour {

   public static TutorialScriptGamePlay instance = null;
	
	public TextMesh infoText;
	public TextMesh tapToCont;
	
	public string[] instructionText;
	
	public GameObject arrowAim;
	public GameObject arrowShoot;
	internal static int instructionShown;
	public int instructionIndex;
	
	void Awake()
	{
		instance = this;
	}
	
	// Use this for initialization
	void Start ()
	{
		transform.position = new Vector3(0,40,3);
		// This sets iTween's shared default, so later tweens without their own ease type also use
		// it.
		iTween.Defaults.easeType = iTween.EaseType.easeOutExpo;
		
		iTween.MoveFrom(this.gameObject,transform.position - new Vector3(0,4,0),1);		
		
		infoText.text = instructionText[0];
		
		PlayerPrefs.SetInt("Instruction Shown Game Play",0);
		
		instructionIndex = 0;
		
		Invoke("EnableTouch",2);
	}
	
	bool enableTouch;
	
	void EnableTouch()
	{
	  enableTouch = true;
	  tapToCont.gameObject.SetActive(true);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetMouseButtonDown(0))
		{
			Debug.Log("Call");
			if (!enableTouch)
			  return;
			
			instructionIndex++;
			ChangeInstruction();
			Invoke("EnableTouch",1);
		}
		
	}
	
	public GameObject stripGo;
	
	void ChangeInstruction()
	{
	  if (instructionIndex >= instructionText.Length)
	  {
		PlayerPrefs.SetInt("Instruction Shown Game Play",1);
		Destroy(this.gameObject);
		return;
	  }
	  iTween.PunchScale(infoText.gameObject,new Vector3(0.2f,0.2f,0.2f),1);
	  SoundFxManager.instance.instructionChageSound.Play();
	  infoText.text = instructionText[instructionIndex];
	  tapToCont.gameObject.SetActive(false);
	  enableTouch = false;
	
      // Index 1 shows the aim arrow, 2 swaps it for the shoot arrow, and 3 hides the shoot arrow.
      if (instructionIndex == 1)
	   {
		 arrowAim.SetActive(true);
	   }
	
	   if (instructionIndex == 2)
	   {
		 arrowAim.SetActive(false);
		 arrowShoot.SetActive(true);
	   }
	   else if (instructionIndex == 3)
	   {
		  arrowShoot.SetActive(false);
	   }
	}
}
