/*
 * Drives the main menu from a launch with no chosen locale and checks the language, the flag
 * strip, the sound and rate buttons, quitting and the stored launch counter. Launch makes the menu
 * choose a locale from the given culture, and Game.Relaunch keeps the stored values, so the second
 * launch sees a counter of 2.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Starts with locale none so the menu must derive it from the culture; the wait lets the menu
	/// finish starting.
	/// </summary>
	private static StringWriter Launch(string culture = "en-US")
	{
		StringWriter output = Game.Start("MainScene1", C_Enums.Local.none, culture);
		Game.Run("wait 1");
		return output;
	}

	[Fact]
	public void LaunchTakesTheMachineLanguagePlacesTheFlagAndCountsOnceARun()
	{
		Launch("de-DE");
		Assert.Equal(C_Enums.Local.GER, C_MainMenu.me_Locale);
		// Each language step moves the flag strip 1.8 units down: ISP is at -1.8, ITAL at -3.6,
		// GER at -5.4.
		Assert.Equal(-5.4f, Game.Find<C_Locale>().ms_lang.localPosition.y, 3);
		Assert.Equal(1, C_RateUs.f_GetKey(C_RateUs.k_Rate));

		// Play, then escape back to the menu: the locale stays and the counter is still 1, so it
		// counts once per run, not per menu load.
		Game.Run("wait 1", "tap 0 -1", "wait 2", "escape", "wait 0.5");
		Assert.NotNull(Game.Find<C_MainMenu>());
		Assert.Equal(C_Enums.Local.GER, C_MainMenu.me_Locale);
		Assert.Equal(1, C_RateUs.f_GetKey(C_RateUs.k_Rate));
	}

	[Fact]
	public void PlayFadesToTheBootsScene()
	{
		StringWriter output = Launch();
		Game.Run("tap 0 -1", "wait 1");
		Assert.Contains("[scene] SceneOneOdevalka", output.ToString());
		Assert.NotNull(Game.Find<C_GameOne>());
	}

	[Fact]
	public void ArrowsChangeTheLanguageAndTheFlag()
	{
		Launch();
		Transform flags = Game.Find<C_Locale>().ms_lang;
		// From ENG, two taps on the right arrow reach ITAL and one on the left goes back to ISP.
		Game.Run("tap 2 3", "tap 2 3");
		Assert.Equal(C_Enums.Local.ITAL, C_MainMenu.me_Locale);
		Assert.Equal(C_Enums.Local.ITAL, C_MainMenu.me_Curent);
		Assert.Equal(-3.6f, flags.localPosition.y, 3);
		Game.Run("tap -2 3");
		Assert.Equal(C_Enums.Local.ISP, C_MainMenu.me_Locale);
		Assert.Equal(-1.8f, flags.localPosition.y, 3);
	}

	[Fact]
	public void SoundButtonMutesAndUnmutes()
	{
		Launch();
		C_SoundCheck sound = Game.Find<C_SoundCheck>();
		Game.Run("tap 7.5 4", "wait 0.1");
		Assert.False(AudioToggle.soundOn);
		Assert.Equal(0, AudioListener.volume);
		Assert.Same(sound.ms_Off, sound.ms_SpriteRenderer.sprite);
		Game.Run("tap 7.5 4", "wait 0.1");
		Assert.True(AudioToggle.soundOn);
		Assert.Equal(1, AudioListener.volume);
		Assert.Same(sound.ms_On, sound.ms_SpriteRenderer.sprite);
	}

	[Fact]
	public void RateButtonStoresItsMarkAndOpensTheStore()
	{
		StringWriter output = Launch();
		Game.Run("tap 7.5 -4");
		Assert.Equal(666, C_RateUs.f_GetKey(C_RateUs.k_RateButton));
		Assert.Contains("[url] " + C_RateUs.k_StoreUrl, output.ToString());
	}

	[Fact]
	public void BackQuitsOnTheFirstLaunchAndEscapeAsksForARatingInTheChosenLanguageOnTheSecond()
	{
		StringWriter output = Launch();
		// On the first launch the back button quits at once.
		Game.Run("tap -7.5 4");
		Assert.True(Engine.quit);

		Game.Relaunch();
		// Choosing ISP before escape makes the rating panel, its label and its voice Spanish.
		Game.Run("wait 1", "tap 2 3", "escape", "wait 2");
		Assert.False(Engine.quit);
		C_RateUs rate = Game.Find<C_RateUs>();
		Assert.True(rate.enabled);
		Assert.Equal(0, rate.ms_RateUs.transform.position.y);
		Assert.Equal("¿Te gustó el juego ?!", rate.mt_Label0.text);
		Assert.EndsWith("[sound] RateUs: rate us ISP", output.ToString().Split('\n').First(l => l.Contains("RateUs:")).Trim());
		Game.Run("tap 2 -1.5");
		Assert.True(Engine.quit);
	}

	[Theory]
	[InlineData("fr-FR", C_Enums.Local.FRA)]
	[InlineData("uk-UA", C_Enums.Local.RUS)]
	[InlineData("be-BY", C_Enums.Local.RUS)]
	[InlineData("nl-NL", C_Enums.Local.DAU)]
	[InlineData("zh-CN", C_Enums.Local.CHI)]
	[InlineData("ja-JP", C_Enums.Local.ENG)]
	public void DeviceLanguageMapsToALocale(string culture, C_Enums.Local expected)
	{
		System.Globalization.CultureInfo.CurrentUICulture = new System.Globalization.CultureInfo(culture);
		// f_GetLang reads CurrentUICulture: Ukrainian and Belarusian give RUS, and an unmapped
		// language such as Japanese gives ENG.
		Assert.Equal(expected, C_Locale.f_GetLang());
	}

	[Fact]
	public void LaunchCounterStartsFromAMissingKey()
	{
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
		// A missing key reads as -1, yet the first call stores 1, and each later call adds one.
		Assert.Equal(-1, C_RateUs.f_GetKey(C_RateUs.k_Rate));
		C_RateUs.f_setStartRate();
		Assert.Equal(1, C_RateUs.f_GetKey(C_RateUs.k_Rate));
		C_RateUs.f_setStartRate();
		Assert.Equal(2, C_RateUs.f_GetKey(C_RateUs.k_Rate));
	}
}
