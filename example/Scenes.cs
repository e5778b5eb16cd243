/*
 * Builds each scene's objects for the stub player. Build picks a builder by level name and is
 * installed as Player.buildScene, so a load runs it at the end of a frame; other names, such as
 * MainMenu, build nothing. The builders keep the LevelSelection and UIHandler they add in static
 * fields for the host and tests. Those fields still hold the old scene's script until that scene
 * is built again. Frames and Drag advance time and feed mouse input through Player and Input.
 */
using UnityEngine;
using UnityEngine.UI;

// Builds what each scene would hold, the scripts' fields wired as the editor would, with blank placeholders for art and sound.
public static class Scenes
{
	public static LevelSelection levelSelection;
	public static UIHandler level1;

	public static void Build(string level)
	{
		switch (level)
		{
			case "Splash": Splash(); break;
			case "LevelSelection": LevelSelection(); break;
			case "Level1": Level1(); break;
		}
	}

	public static void Frames(int count, float dt)
	{
		for (int i = 0; i < count; i++)
		{
			Player.Frame(dt);
		}
	}

	// The player drags the mouse by x, y with the left button held
	public static void Drag(float x, float y, int frames)
	{
		// The start is the centre of the stub's 800x480 screen; the first frame sees the press
		// there, and only later frames see the moved position.
		Input.mousePosition = new Vector3(400, 240, 0);
		Input.Hold(0);
		Frames(1, 1 / 32f);
		Input.mousePosition = new Vector3(400 + x, 240 + y, 0);
		Frames(frames, 1 / 32f);
		// Release comes after the last frame, so every given frame sees the button held.
		Input.Release(0);
	}

	static GameObject Child(GameObject parent, string name)
	{
		GameObject child = new GameObject(name);
		child.transform.SetParent(parent.transform);
		return child;
	}

	static Image[] Stars(GameObject parent)
	{
		Image[] stars = new Image[3];
		for (int j = 0; j < 3; j++)
		{
			stars[j] = Child(parent, "Star").AddComponent<Image>();
			stars[j].color = Color.black;
		}
		return stars;
	}

	public static void Splash()
	{
		new GameObject("Splash").AddComponent<Splash>();
		new GameObject("LoadingScreen").AddComponent<LoadingScreen>().loadingTexture = new Texture { name = "loading" };
	}

	public static void LevelSelection()
	{
		GameObject screen = new GameObject("LevelSelection");
		AudioSource music = screen.AddComponent<AudioSource>();
		music.clip = new AudioClip { name = "music" };
		// It starts disabled; the tests expect it enabled after the first frame.
		music.enabled = false;
		levelSelection = screen.AddComponent<LevelSelection>();
		GameObject buttons = new GameObject("Buttons");
		// Each of the 20 buttons gets its children in the order Label, Stars, Medal, which
		// GetChild(0), (1) and (2) in the host and tests rely on.
		levelSelection.btnContainer = buttons.AddComponent<Image>();
		for (int i = 0; i < 20; i++)
		{
			GameObject button = Child(buttons, (i + 1) + "_Level");
			button.AddComponent<Button>();
			Child(button, "Label").AddComponent<Text>();
			Stars(Child(button, "Stars"));
			Child(button, "Medal").AddComponent<Image>().color = Color.black;
		}
	}

	// UI[0], the loading screen, is the Splash scene's.
	public static void Level1()
	{
		GameObject ui = new GameObject("UI");
		level1 = ui.AddComponent<UIHandler>();
		gamecontroller game = ui.AddComponent<gamecontroller>();
		ui.AddComponent<Level>();
		level1.UI = new GameObject[8];
		for (int i = 1; i < 8; i++)
		{
			level1.UI[i] = new GameObject("Screen" + i);
		}
		// Pause sits in UI[3] and LevelComplete in UI[5], each with its own three stars.
		level1.UI[3].AddComponent<Pause>().star = Stars(level1.UI[3]);
		level1.UI[5].AddComponent<LevelComplete>().star = Stars(level1.UI[5]);
		level1.vehicleControll = new GameObject[] { new GameObject("Controls") };
		level1.fireTrigger = new GameObject("FireTrigger").AddComponent<Slider>();
		game.sound = new GameObject("Sound").AddComponent<Sound>();
		game.sound.bow = new AudioClip { name = "bow" };
		game.sound.hit = new AudioClip { name = "hit" };
		game.arrow = new GameObject("Arrow");
		game.arrow.transform.position = new Vector3(0, 1, 0);
		GameObject camera = new GameObject("Main Camera");
		camera.transform.position = new Vector3(0, 2, -5);
		game.mainCamera = camera.AddComponent<FollowArrow>();
		// The one camera object carries both FollowArrow and the Camera that rotate is given.
		game.arrow.AddComponent<rotate>().MainCamera = camera.AddComponent<Camera>();
	}
}
