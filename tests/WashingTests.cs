/*
 * Plays the washing scene by dragging the brush over mud spots and rinsing it in the bath when it
 * darkens. The tests check that washing both characters opens the doors, that a dark brush cleans
 * nothing until rinsed, and that with one character clean the scene moves on after about thirty
 * seconds.
 */
using UnityEngine;
using Xunit;

public class WashingTests
{
	private static C_WashBrush Brush => Game.Find<C_WashBrush>();
	private static SpriteRenderer BrushArt => Brush.GetComponent<SpriteRenderer>();

	/// <summary>Drags the brush from where it is to a point, then holds it there.</summary>
	private static void Move(Vector3 to, float hold = 0.5f)
	{
		// Both drag commands are built before either runs, so each starts from where the brush
		// stood when Move was called.
		Game.Run(Game.Drag(Brush.transform.position, to, 0.5f), Game.Drag(Brush.transform.position, to, hold));
	}

	/// <summary>Holds the brush on each spot until it is gone, rinsing it whenever it has gone dark.</summary>
	private static void Clean(IEnumerable<SpriteRenderer> spots)
	{
		foreach (SpriteRenderer spot in spots)
		{
			while (spot.color.a > 0)
			{
				// A red channel of 0.6 or less counts as dark; one second at the wash point brings
				// it back to white.
				if (BrushArt.color.r <= 0.6f)
				{
					Move(Brush.ms_WashPoint.position);
					Game.Run("wait 1");
					Assert.True(BrushArt.color.r >= 0.99f);
				}
				Move(spot.transform.position);
			}
		}
	}

	[Fact]
	public void WashingBothCharactersOpensTheDoorsToTheBootsScene()
	{
		StringWriter output = Game.Start("SceneThree");
		C_MainGame game = Game.Find<C_MainGame>();
		Assert.Contains("[sound] Audio: Voises/ENG/3", output.ToString());
		Clean(game.ml_DirtyRenderHypo);
		Game.Run("wait 0.1");
		Assert.True(game.ms_AnimatorPepa.GetBool("joy"));
		Assert.True(game.ms_AnimatorDjorge.GetBool("joy"));
		Assert.True(game.ms_DoorsAn.GetBool("blick"));
		// Once all spots are gone, the main music has stopped and the other source plays.
		Assert.False(game.mc_Audio.au_Main.isPlaying);
		Assert.True(game.ma_other.isPlaying);
		Assert.Contains("[sound] Audio: washing", output.ToString());
		Game.Run("tap 7.5 2.5", "wait 1");
		Assert.EndsWith("[scene] SceneOneOdevalka", output.ToString().Split('\n').Last(l => l.StartsWith("[scene]")));
	}

	[Fact]
	public void ADarkBrushFadesNothingUntilRinsed()
	{
		Game.Start("SceneThree");
		SpriteRenderer spot = Game.Find<C_MainGame>().ml_DirtyRenderHypo[0];
		// The brush is darkened by hand to the dark limit, so the spot keeps full alpha and the
		// bath blinks until the brush is rinsed.
		BrushArt.color = new Color(0.6f, 0.6f, 0.6f, 1);
		Move(spot.transform.position);
		Assert.Equal(1, spot.color.a);
		Assert.True(Brush.ms_Vanna.GetBool("blinck"));
		Move(Brush.ms_WashPoint.position);
		Game.Run("wait 1");
		Assert.False(Brush.ms_Vanna.GetBool("blinck"));
		Move(spot.transform.position, 1);
		Assert.True(spot.color.a <= 0);
	}

	[Fact]
	public void TheFirstCharacterCleanAndThirtySecondsWithoutTheDoorsLeadToTheRunningScene()
	{
		StringWriter output = Game.Start("SceneThree");
		// Only the first nine spots are cleaned; the scene switches between 29 and 31 seconds
		// later.
		Clean(Game.Find<C_MainGame>().ml_DirtyRenderHypo.Take(9));
		Game.Run("wait 29");
		Assert.DoesNotContain("[scene] SceneTwoRunDirty", output.ToString());
		Game.Run("wait 2");
		// Exactly one output line equals the switch sound.
		Assert.Single(output.ToString().Split('\n'), "[sound] Audio: switch scene");
		Assert.Contains("[scene] SceneTwoRunDirty", output.ToString());
	}
}
