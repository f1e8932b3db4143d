using System.Globalization;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts a scene as a fresh run of the example would, with its output captured.</summary>
public static class Game
{
	public static StringWriter Start(string scene, C_Enums.Local locale = C_Enums.Local.ENG, string culture = "en-US")
	{
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
		CultureInfo.CurrentUICulture = new CultureInfo(culture);
		C_MainMenu.me_Locale = C_MainMenu.me_Curent = locale;
		AudioToggle.soundOn = true;
		AudioListener.volume = 1;
		var output = new StringWriter();
		Console.SetOut(output);
		Player.Start(scene);
		return output;
	}

	/// <summary>A new run of the program: the statics start again, the stored values stay.</summary>
	public static void Relaunch()
	{
		C_MainMenu.me_Locale = C_MainMenu.me_Curent = C_Enums.Local.none;
		Player.Start("MainScene1");
	}

	public static void Run(params string[] commands)
	{
		foreach (string command in commands)
		{
			Player.Run(command);
		}
	}

	public static T Find<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectsOfType<T>().FirstOrDefault();

	public static Vector3 At(string name) => GameObject.Find(name).transform.position;

	public static string Drag(Vector3 from, Vector3 to, float seconds) =>
		FormattableString.Invariant($"drag {from.x} {from.y} {to.x} {to.y} {seconds}");
}
