using UnityEngine;

public class AudioToggle : MonoBehaviour
{
	/// <summary>
	/// Whether sound is on. Static, so the choice holds in every scene; C_SoundCheck follows it.
	/// </summary>
	public static bool soundOn = true;
}
