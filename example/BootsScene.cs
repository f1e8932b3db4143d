using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// SceneOneOdevalka: both variants of each character with their drop points, two boots and four
	/// slots at one z, the doors, the hand and the boot sounds.
	/// </summary>
	private static void Boots()
	{
		MainCamera();
		C_GameOne game = Make("GameOne", 0, 0).AddComponent<C_GameOne>();
		game.mc_zatemnenie = Fader();
		game.mc_Audio = Sounds();
		for (int i = 0; i < 2; i++)
		{
			game.mlHipoPepa.Add(Dressed("First" + i, -3, game.ml_PepaHipoDest));
			game.mlHipoDjorj.Add(Dressed("Second" + i, 3, game.ml_DjorgeHipoDest));
			game.ml_PlayerDest.Add(null);
		}
		for (int i = 0; i < 4; i++)
		{
			game.ml_ShoesPosition.Add(Make("Slot" + i, -6 + 4 * i, -4).transform);
		}
		for (int id = 0; id < 2; id++)
		{
			GameObject boot = Make(id == 0 ? "BootFirst" : "BootSecond", 0, -4, 0, null, "shoes");
			Box(boot, 1.5f, 1.5f);
			Art(boot);
			C_Part part = boot.AddComponent<C_Part>();
			part.m_ID = id;
			game.ml_ShoesObj.Add(boot);
			game.ml_CShoes.Add(part);
		}
		GameObject doors = Make("Doors", 7, 1, 0, null, "doors");
		Box(doors, 2, 4);
		Art(doors);
		game.ms_Doors = doors.AddComponent<Animator>();
		game.hand = Make("Hand", 7, -1.5f, 1);
		Art(game.hand);
		game.ma_other = Make("BootSounds", 0, 0).AddComponent<AudioSource>();
		game.ml_BootSound.Add(new AudioClip("doors loop", 2));
		game.ml_BootSound.Add(new AudioClip("boot on", 0.5f));
		game.ml_BootSound.Add(new AudioClip("boot voice 2", 1));
		game.ml_BootSound.Add(new AudioClip("boot voice 3", 1));
		game.m_Pepa = new AudioClip("first character's voice", 1.2f);
		game.m_Gora = new AudioClip("second character's voice", 1.2f);
		Home(game.GoToMainScene);
	}

	/// <summary>An inactive character variant with its Animator and a drop point at its feet.</summary>
	private static GameObject Dressed(string name, float x, List<Transform> dropPoints)
	{
		GameObject body = Make(name, x, 0);
		Art(body);
		body.AddComponent<Animator>();
		body.SetActive(false);
		dropPoints.Add(Make(name + " feet", x, -2, 0, body.transform).transform);
		return body;
	}
}
