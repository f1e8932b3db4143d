/*
 * Plays the running scene: after each run a tap at the centre starts the next, and the characters
 * pick up mud spots until the washing scene loads. The tests check that outcome, that a tap during
 * a run does nothing, and how a puddle that leaves the view is placed again.
 */
using UnityEngine;
using Xunit;

public class RunningTests
{
	[Fact]
	public void TapsUntilBothHaveTenSpotsLeadToTheWashingScene()
	{
		StringWriter output = Game.Start("SceneTwoRunDirty");
		c_MainGame game = Game.Find<c_MainGame>();
		Assert.Contains("[sound] Audio: Voises/ENG/2", output.ToString());
		// Up to 60 rounds, stopping once the script instance changes, which means the scene has
		// switched.
		for (int i = 0; i < 60 && Game.Find<c_MainGame>() == game; i++)
		{
			Game.Run("wait 5", "tap 0 0", "wait 1", "tap 0 0", "wait 1");
		}
		Assert.All(game.ml_DirtyPeppaHypo.Concat(game.ml_DirtyDjorgeHypo), spot => Assert.True(spot.activeSelf));
		Assert.Contains("[anim] First1: fall = true", output.ToString());
		Assert.Contains("[scene] SceneThree", output.ToString());
	}

	[Fact]
	public void ATapDuringARunDoesNothing()
	{
		StringWriter output = Game.Start("SceneTwoRunDirty");
		Game.Run("wait 1", "tap 0 0", "wait 0.5");
		Assert.DoesNotContain("jump", output.ToString());
		Assert.DoesNotContain("startMove", output.ToString());
	}

	[Fact]
	public void APuddleThatLeavesTheViewComesBackPastTheLast()
	{
		Game.Start("SceneTwoRunDirty");
		c_MainGame game = Game.Find<c_MainGame>();
		C_DirtyPrefab first = game.mc_Dirty.ml_DirtyPref[0];
		Game.Run("wait 5", "tap 0 0", "wait 1", "tap 0 0", "wait 1", "tap 0 0");
		// At this point the scene is either waiting for a puddle or moving the background.
		Assert.True(game.m_DirtyIsReady || game.mc_bgMove.s_Move);
		Game.Run("wait 5");
		float last = game.mc_Dirty.ml_DirtyPref.Where(p => p != first).Max(p => p.f_getPos().x);
		// The puddle comes back 35.5 units past the farthest of the others.
		Assert.Equal(last + 35.5f, first.f_getPos().x, 3);
	}
}
