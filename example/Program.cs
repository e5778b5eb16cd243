/*
 * Plays one scripted session through the splash, the level selection screen and the first level,
 * calling Scenes and the scripts' handlers between frames and printing what each screen shows.
 * Saved progress is seeded first so the level selection screen has something to show. After each
 * load, frames must run before the new scene's objects exist.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// Plays one session as a Unity player would, with the scenes that Scenes builds standing in for the game's.
Player.buildScene = Scenes.Build;
// LevelCompleted of 2 leaves buttons 1 to 3 open, and Star_1 of 2 whitens two stars on button 2.
PlayerPrefs.SetInt("LevelCompleted", 2);
PlayerPrefs.SetInt("Star_0", 3);
PlayerPrefs.SetInt("Star_1", 2);
PlayerPrefs.SetInt("Medal_0", 1);
PlayerPrefs.SetFloat("VolumeLevel", 0.8f);

Console.WriteLine("-- Splash");
Scenes.Splash();
Scenes.Frames(10, 0.5f);

Console.WriteLine("-- MainMenu: play");
Application.LoadLevel("LevelSelection");
// The swap happens at the end of the first frame and Start runs in the second.
Scenes.Frames(2, 0.5f);
Buttons();
Console.WriteLine("-- right");
Scenes.levelSelection.right_bttn();
Buttons();
Console.WriteLine("-- left");
Scenes.levelSelection.left_bttn();
Buttons();
Console.WriteLine("-- click 3");
// Index 2 is the button named 3_Level, so CurrentLevel prints 3 and Level1 loads.
Scenes.levelSelection.bttnDown(new BaseEventData { selectedObject = Scenes.levelSelection.btnContainer.transform.GetChild(2).gameObject });
Scenes.Frames(2, 0.5f);
Console.WriteLine("CurrentLevel " + PlayerPrefs.GetInt("CurrentLevel"));

Console.WriteLine("-- Level1: drag to aim");
gamecontroller game = Scenes.level1.GetComponent<gamecontroller>();
Scenes.Drag(200, 24, 10);
Console.WriteLine("aim " + game.arrow.transform.eulerAngles);
Scenes.level1.fireTrigger.value = 10;
Scenes.level1.fireTriggerStart = true;
for (int i = 0; i < 34; i++)
{
	Scenes.Frames(1, 1 / 32f);
	if (Scenes.level1.fire)
	{
		Console.WriteLine("arrow " + game.arrow.transform.position + " camera " + game.mainCamera.transform.position);
	}
}

static void Buttons()
{
	Transform buttons = Scenes.levelSelection.btnContainer.transform;
	for (int i = 0; i < buttons.childCount; i++)
	{
		Transform button = buttons.GetChild(i);
		if (button.gameObject.activeSelf)
		{
			// A star or medal counts when its Image is white; Scenes builds them black.
			Console.WriteLine("button " + button.GetChild(0).GetComponent<Text>().text + (button.GetComponent<Button>().interactable ? " open" : " locked") + " stars " + Enumerable.Range(0, 3).Count(j => White(button.GetChild(1).GetChild(j))) + (White(button.GetChild(2)) ? " medal" : ""));
		}
	}
}

static bool White(Transform image)
{
	return image.GetComponent<Image>().color.Equals(Color.white);
}
