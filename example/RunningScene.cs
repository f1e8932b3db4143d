using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// SceneTwoRunDirty: both variants of each character, with ten inactive dirt spots and a shoe
	/// collider at the feet; the scrolling background and stairs; the puddle prefab and the row's
	/// parent at the characters' x; a screen-wide collider for taps.
	/// </summary>
	private static void Running()
	{
		MainCamera();
		c_MainGame game = Make("RunGame", 0, 0).AddComponent<c_MainGame>();
		game.mc_zatemn = Fader();
		game.mc_Audio = Sounds();
		for (int i = 1; i <= 3; i++)
		{
			game.mc_Audio.ml_Sound.Add(new AudioClip("large puddle " + i));
		}
		game.mc_Audio.m_SmallPuddles = new AudioClip("small puddle");
		game.mc_Audio.m_SmilePuddles = new AudioClip("smile");
		for (int i = 0; i < 2; i++)
		{
			GameObject first = Runner("First" + i, -4.5f, "shoesPeppa", i == 0 ? game.ml_DirtyPeppa : game.ml_DirtyPeppaHypo);
			C_PepaControl control = first.AddComponent<C_PepaControl>();
			control.mc_main = game;
			Animator animator = first.GetComponent<Animator>();
			animator.AddEvent("jump", 0.5f, "fSetJumpCount");
			animator.AddEvent("fall", 1, "f_LoadLevel");
			animator.AddEvent("stop", 0.3f, "f_StartSmile");
			game.ml_PEpaHypo.Add(first);
			game.ml_GoraHypo.Add(Runner("Second" + i, -1.5f, "shoesDjorge", i == 0 ? game.ml_DirtyDjorge : game.ml_DirtyDjorgeHypo));
		}

		game.mc_bgMove = Make("Scroller", 0, 0).AddComponent<C_BGMove>();
		game.mc_bgMove.ms_BgAll = Make("Background", 0, 0, 5).transform;
		game.mc_bgMove.ms_Stairs = Make("Stairs", 0, 0, 4).transform;
		Art(game.mc_bgMove.ms_BgAll.gameObject);
		Art(game.mc_bgMove.ms_Stairs.gameObject);

		GameObject puddle = Make("Puddle", 0, 0);
		puddle.transform.localScale = new Vector3(7, 1, 1);
		C_DirtyPrefab prefab = puddle.AddComponent<C_DirtyPrefab>();
		prefab.msr_Renderer = Art(puddle);
		prefab.ms_Partical = puddle.AddComponent<ParticleSystem>();
		Box(puddle, 1, 1);
		Engine.MakePrefab(puddle);
		game.mc_Dirty = Make("Dirt", 0, 0).AddComponent<C_Dirty>();
		game.mc_Dirty.ms_DirtyPrefab = puddle;
		game.mc_Dirty.ms_Dirtyparent = Make("Puddles", -3, -3.2f).transform;
		foreach (string sprite in new[] { "puddle A", "puddle B", "puddle C" })
		{
			game.mc_Dirty.ml_DirtySprite.Add(new Sprite(sprite));
		}

		Box(Make("Screen", 0, 0, -2, null, "pres_screen"), 18, 10);
		game.hand = Make("Hand", -3, 2, -1);
		Art(game.hand);
		game.hand.SetActive(false);
		Home(game.GoToSceneOneOdevalka);
	}

	/// <summary>An inactive character variant with its Animator, shoe collider and ten hidden dirt spots.</summary>
	private static GameObject Runner(string name, float x, string shoeTag, List<GameObject> spots)
	{
		GameObject body = Make(name, x, -1);
		Art(body);
		body.AddComponent<Animator>();
		Box(Make(name + " shoes", x, -3, 0, body.transform, shoeTag), 1, 0.5f);
		for (int k = 0; k < 10; k++)
		{
			GameObject spot = Make(name + " spot" + k, x - 0.8f + 0.4f * (k % 5), -0.5f + 0.5f * (k / 5), -0.1f, body.transform);
			Art(spot);
			spot.SetActive(false);
			spots.Add(spot);
		}
		body.SetActive(false);
		return body;
	}
}
