/*
 * Switches which UI panels are active, toggles the on-screen controls, and runs the fire trigger
 * countdown. While fireTriggerStart is set, Update drains the slider, and once the value falls
 * below 1 it clears the flag and calls FireArrow on the gamecontroller attached to the same
 * object.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIHandler : MonoBehaviour {

	public GameObject timer;
	//Screens
	/*
	 * 0 = LoadingScreen
	 * 1 = StartScreen
	 * 2 = Instructions
	 * 3 = Pause
	 * 4 = InGame
	 * 5 = Level complete
	 * 6 = LevelFailed
	 * 7 = LevelStart
	*/
	public GameObject[] UI;
	[HideInInspector]
	public Sprite[] startImage;
	[HideInInspector]
	public GameObject[] vehicleControll;

	public Slider fireTrigger;
	public bool fireTriggerStart=false;
	public bool fire=false;

	//Score text
	Text Score_txt;
	Text totalArrow_txt;
	Text currentArrow;
	private int textMaxSize=15;

	public void panel(int []UI_show)
	{
		// HidePanel
		for(int i=0;i<UI.Length;i++)
		{
			if(UI[i])
			{
				UI[i].SetActive(false);
			}
		}
		for(int i=0;i<UI_show.Length;i++)
		{
			// Each entry is an index into UI; an empty slot is skipped, but an index outside the
			// array throws.
			if(UI[UI_show[i]])
			{
				UI[UI_show[i]].SetActive(true);
			}
		}
	}

	public void gameControll(int state)
	{
		for(int i=0;i<vehicleControll.Length;i++)
		{
			vehicleControll[i].SetActive(state!=0);
		}
	}

	

	public void Update()
	{
		
		// fire Trigger decreased until the arrow is fired
		if(fireTriggerStart==true)
		{
			// The slider drops 10 units per second, so a starting value of 10 falls below 1 after
			// just over 0.9 seconds.
			fireTrigger.value -= 10*Time.deltaTime;
			if(fireTrigger.value<1f)
			{
				fireTriggerStart =false;
				transform.GetComponent<gamecontroller>().FireArrow();
			}
		}
	}
}
