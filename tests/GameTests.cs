/*
 * Each test builds one scene with Scenes, runs frames through Player, and asserts on the scripts'
 * objects or on the console lines that the stub prints for loads, drawing and sound. Logged
 * empties the captured log after every check. Each assertion therefore sees only output since the
 * previous one, and a check for an absent line still discards what came before.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// The engine is static: this one class's tests run one at a time, each from an empty scene.
public class GameTests
{
	StringWriter log = new StringWriter();

	public GameTests()
	{
		// Input, AudioListener.pause, frameCount and the Scenes fields are not reset and carry
		// over between tests.
		Player.Reset();
		Player.buildScene = Scenes.Build;
		Console.SetOut(log);
	}

	bool Logged(string line)
	{
		bool found = log.ToString().Contains(line);
		log.GetStringBuilder().Clear();
		return found;
	}

	static Transform Button(int i)
	{
		return Scenes.levelSelection.btnContainer.transform.GetChild(i);
	}

	static string Visible()
	{
		return string.Join(",", Enumerable.Range(0, 20).Where(i => Button(i).gameObject.activeSelf).Select(i => Button(i).GetChild(0).GetComponent<Text>().text));
	}

	[Fact]
	public void SplashLoadsMainMenuAfterThreeAndAHalfSeconds()
	{
		Scenes.Splash();
		// After seven frames Time.time is 3.5 and no load is logged; the eighth frame, at 4.0,
		// logs it.
		Scenes.Frames(7, 0.5f);
		Assert.False(Logged("LoadLevel MainMenu"));
		Scenes.Frames(1, 0.5f);
		Assert.True(Logged("LoadLevel MainMenu"));
	}

	[Fact]
	public void LoadingScreenCoversEachLoad()
	{
		Scenes.Splash();
		Scenes.Frames(1, 0.5f);
		Assert.False(Logged("DrawTexture"));
		Application.LoadLevel("MainMenu");
		Scenes.Frames(1, 0.5f);
		// 800x480 is the stub's fixed screen size, so the texture fills the screen. It is drawn
		// only in the frame of a load, and the second load draws it again, so the loading screen
		// outlives the first scene swap.
		Assert.True(Logged("GUI.DrawTexture loading at 0,0 size 800x480"));
		Scenes.Frames(1, 0.5f);
		Assert.False(Logged("DrawTexture"));
		Application.LoadLevel("MainMenu");
		Scenes.Frames(1, 0.5f);
		Assert.True(Logged("DrawTexture"));
	}

	[Fact]
	public void LevelSelectionShowsSavedProgress()
	{
		PlayerPrefs.SetInt("LevelCompleted", 2);
		PlayerPrefs.SetInt("Star_1", 2);
		PlayerPrefs.SetInt("Medal_0", 1);
		PlayerPrefs.SetFloat("VolumeLevel", 0.5f);
		AudioListener.pause = true;
		Scenes.LevelSelection();
		Scenes.Frames(1, 0.5f);
		// Ten buttons show per page, so the first page holds 1 to 10.
		Assert.Equal("1,2,3,4,5,6,7,8,9,10", Visible());
		for (int i = 0; i < 20; i++)
		{
			// LevelCompleted of 2 opens indexes 0 to 2, one more than the levels completed.
			Assert.Equal(i <= 2, Button(i).GetComponent<Button>().interactable);
		}
		Transform stars = Button(1).GetChild(1);
		// Star_1 of 2 whitens the first two stars of button 2, and Medal_0 whitens button 1's
		// medal; button 2 has no medal key and stays black.
		Assert.Equal(new[] { Color.white, Color.white, Color.black, Color.white, Color.black }, new[] { stars.GetChild(0), stars.GetChild(1), stars.GetChild(2), Button(0).GetChild(2), Button(1).GetChild(2) }.Select(t => t.GetComponent<Image>().color));
		AudioSource music = Scenes.levelSelection.GetComponent<AudioSource>();
		Assert.Equal(0.5f, music.volume);
		Assert.True(music.enabled);
		Assert.False(AudioListener.pause);
	}

	[Fact]
	public void PagingShowsOneHalfAtATime()
	{
		Scenes.LevelSelection();
		Scenes.Frames(1, 0.5f);
		Scenes.levelSelection.right_bttn();
		Assert.Equal("11,12,13,14,15,16,17,18,19,20", Visible());
		Scenes.levelSelection.left_bttn();
		Assert.Equal("1,2,3,4,5,6,7,8,9,10", Visible());
	}

	[Fact]
	public void PickingALevelSavesItAndLoadsLevel1()
	{
		Scenes.LevelSelection();
		// An event with no selected object must not load anything.
		Scenes.levelSelection.bttnDown(new BaseEventData());
		Assert.False(Logged("LoadLevel"));
		Scenes.levelSelection.bttnDown(new BaseEventData { selectedObject = Button(11).gameObject });
		// Index 11 is the button named 12_Level, so 12 is saved.
		Assert.Equal(12, PlayerPrefs.GetInt("CurrentLevel"));
		Assert.True(Logged("LoadLevel Level1"));
	}

	[Fact]
	public void BackAndEscapeLoadMainMenu()
	{
		Scenes.LevelSelection();
		Scenes.Frames(1, 0.5f);
		Scenes.levelSelection.LevelSelection_Back();
		Assert.True(Logged("LoadLevel MainMenu"));
		// Escape counts as pressed only in the next frame, since Player.Frame clears Input.down.
		Input.Press(KeyCode.Escape);
		Scenes.Frames(1, 0.5f);
		Assert.True(Logged("LoadLevel MainMenu"));
	}

	[Fact]
	public void LevelTakesSavedRecords()
	{
		PlayerPrefs.SetInt("record_1", 900);
		Scenes.Level1();
		Scenes.Frames(1, 0.5f);
		int[][] levelTask = Scenes.level1.GetComponent<Level>().levelTask;
		// Row 3 has no saved record and reads 0, the PlayerPrefs default.
		Assert.Equal(900, levelTask[1][4]);
		Assert.Equal(0, levelTask[3][4]);
	}

	[Fact]
	public void PanelAndGameControllShowWhatTheyName()
	{
		Scenes.Level1();
		UIHandler ui = Scenes.level1;
		ui.panel(new[] { 4, 7 });
		// Slots 4 and 7 turn on and every other slot from 1 turns off; UI[0] is null in Level1, so
		// it is skipped.
		Assert.Equal(new[] { false, false, false, true, false, false, true }, ui.UI.Skip(1).Select(s => s.activeSelf));
		ui.gameControll(0);
		Assert.False(ui.vehicleControll[0].activeSelf);
		ui.gameControll(1);
		Assert.True(ui.vehicleControll[0].activeSelf);
	}

	[Fact]
	public void DraggingTurnsTheArrowWithinItsLimits()
	{
		Scenes.Level1();
		Transform arrow = Scenes.level1.GetComponent<gamecontroller>().arrow.transform;
		Scenes.Drag(80, 24, 1);
		// 80 and 24 pixels are a tenth of the width and a twentieth of the height and give 0.4 and
		// -0.2 degrees; the far larger drag stops at -10 and 30.
		Assert.Equal(new Vector3(-0.2f, 0.4f, 0), arrow.eulerAngles);
		Scenes.Drag(3600, 2160, 2);
		Assert.Equal(new Vector3(-10, 30, 0), arrow.eulerAngles);
	}

	[Fact]
	public void StarsShowWhatWasEarned()
	{
		Scenes.Level1();
		LevelComplete complete = Scenes.level1.UI[5].GetComponent<LevelComplete>();
		complete.stateCompleted(true, false, true);
		// LevelComplete hides an unearned star by disabling its Image, while Pause deactivates the
		// star's object.
		Assert.Equal(new[] { true, false, true }, complete.star.Select(s => s.enabled));
		Pause pause = Scenes.level1.UI[3].GetComponent<Pause>();
		pause.stateCompleted(false, true, false);
		Assert.Equal(new[] { false, true, false }, pause.star.Select(s => s.gameObject.activeSelf));
	}

	[Fact]
	public void DestroyMeRemovesItsObject()
	{
		GameObject effect = new GameObject("Effect");
		effect.AddComponent<DestroyMe>().destroyMe();
		Assert.DoesNotContain(effect, Player.objects);
	}

	[Fact]
	public void FireTriggerFiresTheArrowWithTheCameraFollowing()
	{
		Scenes.Level1();
		gamecontroller game = Scenes.level1.GetComponent<gamecontroller>();
		Transform arrow = game.arrow.transform, camera = game.mainCamera.transform;
		Scenes.Drag(200, -120, 4);
		Vector3 start = arrow.position;
		float distance = (start - camera.position).magnitude;
		// With a value of 2, the first three frames leave the arrow at its start with no bow
		// sound.
		Scenes.level1.fireTrigger.value = 2;
		Scenes.level1.fireTriggerStart = true;
		Scenes.Frames(3, 1 / 32f);
		Assert.False(Logged("plays bow"));
		Assert.Equal(start, arrow.position);
		for (int i = 1; i < 4; i++)
		{
			Scenes.Frames(1, 1 / 32f);
			Vector3 sight = arrow.position - camera.position;
			// Each later frame moves the arrow by arrowSpeed/32 along forward, 1.25 units at the
			// default 40. Meanwhile the camera must close in and face the arrow along
			// camera.forward.
			Assert.True((arrow.position - start - arrow.forward * (game.arrowSpeed * i / 32)).magnitude < 0.001f);
			Assert.True(sight.magnitude < distance);
			Assert.True((sight * (1 / sight.magnitude) - camera.forward).magnitude < 0.001f);
			distance = sight.magnitude;
		}
		Assert.True(Logged("AudioSource plays bow"));
	}
}
