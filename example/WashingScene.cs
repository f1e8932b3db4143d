using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// SceneThree: both variants of each character with twenty dirt spots a variant (ten on each
	/// character), the brush, the bath and its wash point, the doors and the music.
	/// </summary>
	private static void Washing()
	{
		MainCamera();
		C_MainGame game = Make("WashGame", 0, 0).AddComponent<C_MainGame>();
		game.mc_zatemnenie = Fader();
		game.mc_Audio = Sounds();
		game.mc_Audio.m_Washing = new AudioClip("washing", 1);
		game.mc_Audio.au_Main = Make("Music", 0, 0).AddComponent<AudioSource>();
		game.mc_Audio.au_Main.clip = new AudioClip("music");
		game.mc_Audio.au_Main.loop = true;
		game.mc_Audio.au_Main.Play();
		for (int i = 0; i < 2; i++)
		{
			List<SpriteRenderer> spots = i == 0 ? game.ml_DirtyRender : game.ml_DirtyRenderHypo;
			game.ml_PepaHypo.Add(Dirty("First" + i, -4.5f, spots));
			game.ml_JoraHypo.Add(Dirty("Second" + i, 1.5f, spots));
		}

		GameObject bath = Make("Bath", 6.5f, -2.5f, 1);
		Art(bath);
		GameObject brush = Make("Brush", 6.5f, -4, -0.5f, null, "g1");
		Box(brush, 0.8f, 0.8f);
		Art(brush);
		C_WashBrush wash = brush.AddComponent<C_WashBrush>();
		wash.mc_Audio = game.mc_Audio;
		wash.ms_Animator = brush.AddComponent<Animator>();
		wash.ms_Vanna = bath.AddComponent<Animator>();
		wash.ms_WashPoint = Make("WashPoint", 6.5f, -2.5f, -0.5f).transform;

		GameObject doors = Make("Doors", 7.5f, 2.5f, 0, null, "doors");
		Box(doors, 2, 3);
		Art(doors);
		game.ms_DoorsAn = doors.AddComponent<Animator>();
		game.hand = Make("Hand", 7.5f, 0.5f, 1);
		Art(game.hand);
		game.ma_other = Make("DoorSounds", 0, 0).AddComponent<AudioSource>();
		game.ms_AuClipBlink = new AudioClip("doors blink");
		Home(game.GoToMainScene);
	}

	/// <summary>An inactive character variant with its Animator and ten dirt spots, 0.8 apart.</summary>
	private static GameObject Dirty(string name, float x, List<SpriteRenderer> spots)
	{
		GameObject body = Make(name, x, 0, 0.5f);
		Art(body);
		body.AddComponent<Animator>();
		for (int k = 0; k < 10; k++)
		{
			GameObject spot = Make(name + " spot" + k, x - 1.6f + 0.8f * (k % 5), 0.6f - 1.2f * (k / 5), 0, body.transform, "dirty");
			Box(spot, 0.5f, 0.5f);
			spots.Add(Art(spot));
		}
		body.SetActive(false);
		return body;
	}
}
