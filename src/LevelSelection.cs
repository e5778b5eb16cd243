/*
 * Builds the level-select grid from saved progress and turns button presses into scene loads.
 * Start numbers each button, unlocks those up to the saved LevelCompleted value, hides every
 * button from index 10 on, and paints saved medals and stars white. The arrow buttons move
 * LevelNumber between 0 and 1 to show either the first ten buttons or the rest. bttnDown saves the
 * chosen level number in PlayerPrefs and then loads the play scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class LevelSelection : MonoBehaviour
{


	public static int LevelCompleted;
	public Image btnContainer;
	int LevelNumber;
	int player_name;
	private int btnLength;
	int bttnCount;

	// Use this for initialization
	void Start ()
	{
		// Audio is unpaused only when the saved sound setting is 0; otherwise the current pause
		// state stays as it is.
		if(PlayerPrefs.GetInt("soundOnOff")==0)
		{
			if(AudioListener.pause==true)
			{
				AudioListener.pause=false;
			}
		}
		btnLength=PlayerPrefs.GetInt("LevelCompleted");
		Debug.Log (btnLength);


		transform.GetComponent<AudioSource>().volume=PlayerPrefs.GetFloat("VolumeLevel");
		transform.GetComponent<AudioSource>().enabled=true;
		for(int i=0;i<btnContainer.gameObject.transform.childCount;i++)
		{
			btnContainer.gameObject.transform.GetChild(i).transform.GetChild(0).GetComponent<Text>().text=(i+1).ToString();
			if(i!=0)
			{
				btnContainer.gameObject.transform.GetChild(i).GetComponent<Button>().interactable=false;
			}
			if(i>=10)
			{
				btnContainer.gameObject.transform.GetChild(i).gameObject.SetActive(false);
			}
			// This check overrides the lock set above, so with btnLength 3 the buttons at indices
			// 0 to 3 become interactable.
			if(btnLength>=i)
			{
				btnContainer.gameObject.transform.GetChild(i).GetComponent<Button>().interactable=true;

			}
			Debug.Log(PlayerPrefs.GetInt("Medal_"+i));
			if(PlayerPrefs.GetInt("Medal_"+i)==1)
			{
				btnContainer.gameObject.transform.GetChild(i).transform.GetChild(2).GetComponent<Image>().color=Color.white;
			}
			// Star_i holds a count, so the star holder (child 1) needs at least that many images.
			for(int j=0;j<PlayerPrefs.GetInt("Star_"+i);j++)
			{
				btnContainer.gameObject.transform.GetChild(i).transform.GetChild(1).transform.GetChild(j).GetComponent<Image>().color=Color.white;
			}
		}

	}
	void levelBttn(int level)
	{
		for(int i=0;i<btnContainer.gameObject.transform.childCount;i++)
		{
			btnContainer.gameObject.transform.GetChild(i).gameObject.SetActive(false);
			if(level==1)
			{
				if(i<10)
				{
					btnContainer.gameObject.transform.GetChild(i).gameObject.SetActive(true);
				}
			}
			else if(level==2)
			{
				if(i>=10 )
				{
					btnContainer.gameObject.transform.GetChild(i).gameObject.SetActive(true);
				}
			}
		}
	}

	// Update is called once per frame
	void Update ()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("MainMenu");
		}
	}


	public void left_bttn()
	{
		if(LevelNumber>0)
		{

			LevelNumber--;
			levelBttn(1);
		}
	}

	public void right_bttn()
	{
		if(LevelNumber<1)
		{
			
			LevelNumber++;
			levelBttn(2);
		}
	}

	public void bttnDown(BaseEventData eventData)
	{
		if (eventData.selectedObject == null) {
			return;
		}
	
		string name = eventData.selectedObject.name;
		string[] parts = name.Split ('_');
		// The button name must start with an integer followed by an underscore, so "7_btn" stores
		// level 7; if the name does not start with an integer, int.Parse throws.
		int level = int.Parse (parts [0]);
		PlayerPrefs.SetInt("CurrentLevel",level);
		Application.LoadLevel("Level1");
	}
	public void LevelSelection_Back()
	{
		Debug.Log ("Load Velect Selection Screen");
		Application.LoadLevel("MainMenu");
	}
}
