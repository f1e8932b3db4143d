using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Feeds the engine stand-in what a player does, at 30 frames a second. Points are in world units
/// and turn into screen pixels through the camera.
/// </summary>
public static class Player
{
	/// <summary>
	/// Registers the scenes, loads one and runs two frames before any command is given.
	/// </summary>
	public static void Start(string scene)
	{
		Scenes.Register();
		// Frame() skips the engine while quit is set, so a quit left over from an earlier run
		// would stall every later command.
		Engine.quit = false;
		SceneManager.LoadScene(scene);
		Engine.Frame();
		Engine.Frame();
	}

	public static void Run(string command)
	{
		string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// A word that is not a number throws FormatException, and too few numbers for a command
		// throw IndexOutOfRangeException.
		float[] n = words.Skip(1).Select(w => float.Parse(w, CultureInfo.InvariantCulture)).ToArray();
		Console.WriteLine("> " + command);
		// An empty or all-space command gives null here and does nothing.
		switch (words.FirstOrDefault())
		{
			case "tap":
				Press(n[0], n[1]);
				Release();
				break;
			case "drag":
				Press(n[0], n[1]);
				// At least one step, so a zero-second drag still reaches the end point. At 30
				// frames a second, 1 s gives 30 steps.
				int frames = Math.Max(1, (int)Math.Round(n[4] / Engine.FrameTime));
				for (int i = 1; i <= frames; i++)
				{
					// Step i sits at fraction i/frames, so the first step is already past the
					// press point and the last lands exactly on the end point.
					Point(n[0] + (n[2] - n[0]) * i / frames, n[1] + (n[3] - n[1]) * i / frames);
					Frame();
				}
				Release();
				break;
			case "escape":
				Input.escape = true;
				Frame();
				break;
			case "wait":
				// Rounds seconds to frames, so a wait shorter than half a frame runs none.
				for (int i = (int)Math.Round(n[0] / Engine.FrameTime); i > 0; i--)
				{
					Frame();
				}
				break;
			case "look":
				Look();
				break;
			case null:
				break;
			default:
				Console.WriteLine("commands: tap X Y | drag X1 Y1 X2 Y2 S | escape | wait S | look");
				break;
		}
	}

	private static void Frame()
	{
		if (!Engine.quit)
		{
			Engine.Frame();
		}
	}

	private static void Point(float x, float y)
	{
		Input.mousePosition = Camera.main.WorldToScreenPoint(new Vector3(x, y, 0));
	}

	private static void Press(float x, float y)
	{
		Point(x, y);
		Input.pressed = Input.held = true;
		Frame();
	}

	private static void Release()
	{
		Input.held = false;
		Input.released = true;
		Frame();
	}

	/// <summary>Each active object with a collider or a visible sprite: name, tag, position, sprite, colour.</summary>
	private static void Look()
	{
		// Distinct, because an object with several behaviours would otherwise be listed once per
		// behaviour.
		foreach (GameObject shown in UnityEngine.Object.FindObjectsOfType<Behaviour>().Select(b => b.gameObject).Distinct())
		{
			Collider collider = shown.GetComponent<Collider>();
			SpriteRenderer art = shown.GetComponent<SpriteRenderer>();
			// An object is listed only if it has an enabled collider or a renderer with alpha
			// above zero. A renderer without a sprite still counts.
			if ((collider == null || !collider.enabled) && (art == null || art.color.a <= 0))
			{
				continue;
			}
			string line = "  " + shown.name + (shown.tag == "Untagged" ? "" : " [" + shown.tag + "]") + " at " + shown.transform.position;
			line += art?.sprite == null ? "" : " sprite " + art.sprite.name;
			line += art == null || art.color.Equals(Color.white) ? "" : " color " + art.color;
			Console.WriteLine(line);
		}
	}
}
