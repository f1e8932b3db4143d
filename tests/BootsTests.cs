/*
 * Plays the boots scene through the Game helpers and checks it by the lines printed to the
 * captured console and by the scene scripts' fields. Each test starts a scene with fresh stored
 * values, feeds it player commands (drag, wait, tap, escape) and checks the result. The tests
 * cover a correct placement of both boots, a wrong or missed drop, and leaving each scene by
 * escape or the home button.
 */
using UnityEngine;
using Xunit;

public class BootsTests
{
	/// <summary>
	/// Drop points under the two characters' feet; the second test shows that the first boot
	/// dropped at secondFeet lands on character 1.
	/// </summary>
	private static readonly Vector3 firstFeet = new Vector3(-3, -2, 0), secondFeet = new Vector3(3, -2, 0);

	[Fact]
	public void BothBootsPlacedOpenTheDoorsToTheRunningScene()
	{
		StringWriter output = Game.Start("SceneOneOdevalka");
		Assert.NotEqual(Game.At("BootFirst"), Game.At("BootSecond"));
		Game.Run(Game.Drag(Game.At("BootFirst"), firstFeet, 1), Game.Drag(Game.At("BootSecond"), secondFeet, 1), "wait 1.2");
		// The two drags take 2 s in all, so the doors' loop has not started 1.2 s after the second
		// drop but has by 3.2 s.
		Assert.DoesNotContain("doors loop", output.ToString());
		Game.Run("wait 2");
		Assert.Null(GameObject.Find("BootFirst"));
		Assert.Null(GameObject.Find("BootSecond"));
		Assert.NotNull(GameObject.Find("Hand"));
		Assert.True(Game.Find<C_GameOne>().ms_Doors.GetBool("blick"));
		Assert.Contains("[sound] BootSounds: doors loop (loop)", output.ToString());
		// The loop plays on ma_other with the first clip of ml_BootSound.
		Assert.Same(Game.Find<C_GameOne>().ml_BootSound[0], Game.Find<C_GameOne>().ma_other.clip);
		Game.Run("tap 7 1");
		// The switch sound and the banner are printed one right after the other, a second before
		// the next scene loads.
		Assert.Contains("[sound] Audio: switch scene\n[ads] fullscreen banner", output.ToString());
		Game.Run("wait 1");
		Assert.Contains("[scene] SceneTwoRunDirty", output.ToString());
	}

	[Fact]
	public void ABootDroppedOnTheOtherCharacterOrAwayFliesBack()
	{
		StringWriter output = Game.Start("SceneOneOdevalka");
		Vector3 start = Game.At("BootFirst");
		// Half a second after the wrong drop, character 1 is sorrowful; a second later the sorrow
		// is over and the boot is back within 0.1 units of its start.
		Game.Run(Game.Drag(start, secondFeet, 1), "wait 0.5");
		Assert.True(Game.Find<C_GameOne>().mlHipoDjorj[1].GetComponent<Animator>().GetBool("sorrow"));
		Assert.Contains("[sound] Audio: wrong boot", output.ToString());
		Game.Run("wait 1");
		Assert.False(Game.Find<C_GameOne>().mlHipoDjorj[1].GetComponent<Animator>().GetBool("sorrow"));
		Assert.True(Vector3.Distance(start, Game.At("BootFirst")) <= 0.1f);

		// A drop far from both characters' feet also sends the boot back and gives no joy to
		// anyone.
		Game.Run(Game.Drag(start, new Vector3(0, 3, 0), 1), "wait 1.5");
		Assert.True(Vector3.Distance(start, Game.At("BootFirst")) <= 0.1f);
		Assert.DoesNotContain("joy", output.ToString());
	}

	[Theory]
	[InlineData("SceneOneOdevalka", "escape", "MainScene1")]
	[InlineData("SceneOneOdevalka", "tap -8.5 4", "MainScene1")]
	[InlineData("SceneTwoRunDirty", "escape", "SceneOneOdevalka")]
	[InlineData("SceneTwoRunDirty", "tap -8.5 4", "SceneOneOdevalka")]
	[InlineData("SceneThree", "escape", "MainScene1")]
	[InlineData("SceneThree", "tap -8.5 4", "MainScene1")]
	public void EscapeAndTheHomeButtonLeaveTheScene(string scene, string command, string target)
	{
		StringWriter output = Game.Start(scene);
		Game.Run("wait 1", command, "wait 1");
		Assert.Contains("[ads] fullscreen banner", output.ToString());
		// Only the last scene line is checked, because the output can also hold lines naming
		// earlier scenes.
		Assert.EndsWith("[scene] " + target, output.ToString().Split('\n').Last(l => l.StartsWith("[scene]")));
	}
}
