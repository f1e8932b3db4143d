// Stand-in of the Unity engine for running these scripts outside Unity: sound, sprites, text,
// particles and animators. What would be heard or played is printed as one line.
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length;

		public AudioClip(string name, float length = 0)
		{
			this.name = name;
			this.length = length;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		private bool playing;
		private double end;

		public bool isPlaying => playing && (loop || Engine.time < end);

		public void Play()
		{
			if (Report(clip))
			{
				playing = true;
				end = Engine.time + clip.length;
			}
		}

		public void Stop()
		{
			playing = false;
		}

		public void PlayOneShot(AudioClip clip)
		{
			Report(clip);
		}

		private bool Report(AudioClip sound)
		{
			string muted = AudioListener.volume == 0 ? " (muted)" : "";
			Console.WriteLine(sound == null ? "[sound] " + gameObject.name + ": error, no clip" : "[sound] " + gameObject.name + ": " + sound.name + (loop ? " (loop)" : "") + muted);
			return sound != null;
		}
	}

	public class Sprite : Object
	{
		public Sprite(string name)
		{
			this.name = name;
		}
	}

	public class Renderer : Behaviour
	{
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class TextMesh : Component
	{
		private string shown;

		public string text
		{
			get { return shown; }
			set
			{
				shown = value;
				Console.WriteLine("[text] " + gameObject.name + ": " + value);
			}
		}
	}

	public class ParticleSystem : Component
	{
		public void Play()
		{
			Console.WriteLine("[particles] " + gameObject.name);
		}
	}

	public class Animator : Behaviour
	{
		private readonly Dictionary<string, bool> values = new Dictionary<string, bool>();
		private readonly List<(string parameter, float delay, string method)> events = new List<(string, float, string)>();

		/// <summary>
		/// A clip's event: when the bool parameter turns true, the method is sent after the delay to the
		/// scripts on this object.
		/// </summary>
		public void AddEvent(string parameter, float delay, string method)
		{
			events.Add((parameter, delay, method));
		}

		public bool GetBool(string name) => values.GetValueOrDefault(name);

		public void SetBool(string name, bool value)
		{
			if (GetBool(name) == value)
			{
				return;
			}
			values[name] = value;
			Console.WriteLine("[anim] " + gameObject.name + ": " + name + " = " + value.ToString().ToLowerInvariant());
			foreach (var e in events.Where(e => value && e.parameter == name))
			{
				Engine.Schedule(gameObject, e.delay, () => Engine.Send(gameObject, e.method));
			}
		}
	}
}
