using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scenes, built in code as the scene files would hold them: each builder creates the
/// objects and sets the scripts' fields. Sprites and sounds are named placeholders.
/// </summary>
public static partial class Scenes
{
	public static void Register()
	{
		// Keys are the names given to SceneManager.LoadScene. Registering again overwrites them,
		// so Start can be called once per run.
		Engine.scenes["MainScene1"] = Menu;
		Engine.scenes["SceneOneOdevalka"] = Boots;
		Engine.scenes["SceneTwoRunDirty"] = Running;
		Engine.scenes["SceneThree"] = Washing;
	}

	/// <summary>An object at a world point, under parent when one is given.</summary>
	private static GameObject Make(string name, float x, float y, float z = 0, Transform parent = null, string tag = "Untagged")
	{
		var made = new GameObject(name) { tag = tag };
		// The parent is set before the position, so the given point stays a world point whatever
		// the parent is.
		made.transform.parent = parent;
		made.transform.position = new Vector3(x, y, z);
		return made;
	}

	private static BoxCollider Box(GameObject target, float width, float height)
	{
		BoxCollider box = target.AddComponent<BoxCollider>();
		box.size = new Vector3(width, height, 1);
		return box;
	}

	private static SpriteRenderer Art(GameObject target, string sprite = null)
	{
		SpriteRenderer art = target.AddComponent<SpriteRenderer>();
		// A null name leaves the renderer without a sprite. The fader and the shade only need its
		// colour.
		art.sprite = sprite == null ? null : new Sprite(sprite);
		return art;
	}

	private static void MainCamera()
	{
		Make("Main Camera", 0, 0, -10, null, "MainCamera").AddComponent<UnityEngine.Camera>();
	}

	/// <summary>The fader: opaque at first, fading 2 alpha a second; its collider blocks taps during a swap.</summary>
	private static C_Zatemnenie Fader()
	{
		// At z -5 it is nearer the camera at -10 than any other object built here, in front of the
		// home button at -4 and the rate panel at -3.
		GameObject fader = Make("Fader", 0, 0, -5);
		C_Zatemnenie fade = fader.AddComponent<C_Zatemnenie>();
		fade.msr_spriterend = Art(fader);
		fade.msr_spriterend.color = new Color(0, 0, 0, 1);
		// At 2 a second, the alpha goes from 1 to 0 in half a second.
		fade.alfa = 2;
		// 18 by 10 spans x -9..9 and y -5..5, which holds every button built here.
		fade.ms_BoxColl = Box(fader, 18, 10);
		// Off at first, so taps pass through until a swap turns it on.
		fade.ms_BoxColl.enabled = false;
		return fade;
	}

	private static C_Audio Sounds()
	{
		GameObject sounds = Make("Audio", 0, 0);
		sounds.AddComponent<AudioSource>();
		C_Audio audio = sounds.AddComponent<C_Audio>();
		audio.m_Buttons = new AudioClip("click");
		audio.m_switchScene = new AudioClip("switch scene");
		audio.m_Wrong = new AudioClip("wrong boot");
		return audio;
	}

	/// <summary>The on-screen home button at the screen's left edge, wired to its handler and the press pulse.</summary>
	private static void Home(Action handler)
	{
		// Made at x 0. c_border puts it at the left edge, where the tests tap it at (-8.5, 4).
		GameObject home = Make("Home", 0, 4, -4);
		Box(home, 1.5f, 1.5f);
		c_border border = home.AddComponent<c_border>();
		border.me_side = c_border.borderSide.left;
		border.delta = home;
		Button button = home.AddComponent<Button>();
		button.onClick.AddListener(handler);
		// Added second, so the press pulse runs after the handler.
		button.onClick.AddListener(home.AddComponent<buttonScale>().buttonClick);
	}

	/// <summary>MainScene1: the menu, its buttons, the language picker and the rate prompt above the screen.</summary>
	private static void Menu()
	{
		MainCamera();
		GameObject menu = Make("Menu", 0, 0);
		menu.AddComponent<C_Start>();
		C_MainMenu main = menu.AddComponent<C_MainMenu>();
		main.mc_zatemnenie = Fader();
		main.mc_Audio = Sounds();
		MenuButton("Play", C_Enums.ButtonType.ePlay, 0, -1, 3);
		MenuButton("Back", C_Enums.ButtonType.eBack, -7.5f, 4, 1.5f);
		MenuButton("Rate", C_Enums.ButtonType.eRate, 7.5f, -4, 1.5f);
		GameObject sound = MenuButton("Sound", C_Enums.ButtonType.eSound, 7.5f, 4, 1.5f);
		main.mc_SoundCheck = sound.AddComponent<C_SoundCheck>();
		main.mc_SoundCheck.ms_On = new Sprite("sound on");
		main.mc_SoundCheck.ms_Off = new Sprite("sound off");
		main.mc_SoundCheck.ms_SpriteRenderer = Art(sound, "sound on");

		GameObject language = Make("Language", 0, 3);
		main.mc_Locale = language.AddComponent<C_Locale>();
		GameObject flags = Make("Flags", 0, 3, 0, language.transform);
		Art(flags, "flag strip");
		main.mc_Locale.ms_lang = flags.transform;
		// Up goes into ml_Button first and down second. Each arrow is told apart by its own tag.
		main.mc_Locale.ml_Button.Add(Box(Make("ArrowUp", -2, 3, 0, null, "arrowUp"), 1, 1));
		main.mc_Locale.ml_Button.Add(Box(Make("ArrowDown", 2, 3, 0, null, "arrowDown"), 1, 1));

		// At y 12 it sits above the screen. The labels and buttons are children, so they move with
		// it.
		GameObject panel = Make("RateUs", 0, 12, -3);
		panel.AddComponent<AudioSource>();
		C_RateUs rate = main.mc_RateUs = panel.AddComponent<C_RateUs>();
		// Off until a prompt is shown. The tests expect it on and the panel at y 0 once shown.
		rate.enabled = false;
		rate.ms_RateUs = panel;
		GameObject shade = Make("Shade", 0, 0, -2);
		rate.msr_Mgla = Art(shade);
		// The shade starts fully transparent and its blocking collider starts off.
		rate.msr_Mgla.color = new Color(0, 0, 0, 0);
		rate.m_BoxCollBlock = Box(shade, 18, 10);
		rate.m_BoxCollBlock.enabled = false;
		rate.mt_Label0 = Make("Label0", 0, 13.5f, -3, panel.transform).AddComponent<TextMesh>();
		rate.mt_Label1 = Make("Label1", 0, 12.5f, -3, panel.transform).AddComponent<TextMesh>();
		foreach (string voice in new[] { "ENG", "FRA", "PORT", "RUS", "ISP" })
		{
			rate.ml_Rate.Add(new AudioClip("rate us " + voice));
		}
		foreach (string button in new[] { "Rate_Ok", "Rate_Exit" })
		{
			// The buttons sit 1.5 below the panel. With the panel at y 0, Rate_Exit is at (2,
			// -1.5). Each tag equals its name.
			GameObject made = Make(button, button == "Rate_Ok" ? -2 : 2, 10.5f, -3.5f, panel.transform, button);
			made.AddComponent<buttonScale>();
			rate.ml_buttonList.Add(Box(made, 2, 1));
		}
	}

	private static GameObject MenuButton(string name, C_Enums.ButtonType type, float x, float y, float size)
	{
		GameObject button = Make(name, x, y);
		// One size for width and height, so every menu button is square.
		Box(button, size, size);
		button.AddComponent<C_ButtonType>().me_ButtonType = type;
		return button;
	}
}
