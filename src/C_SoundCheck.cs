/*
 * Mirrors the static AudioToggle.soundOn onto the global AudioListener volume every frame;
 * f_soundCheck flips the flag and swaps the toggle sprite.
 */
using UnityEngine;

public class C_SoundCheck : MonoBehaviour 
{
	public SpriteRenderer ms_SpriteRenderer;
	public Sprite ms_On;
	public Sprite ms_Off;

	private bool sound = true;

	private void Update()
	{
		sound = AudioToggle.soundOn;
		if (sound) 
		{
			AudioListener.volume = 1f;
		}
		if (!sound) 
		{
			AudioListener.volume = 0f;
		}
	}

	public void f_soundCheck()
	{
		sound = !sound;
		AudioToggle.soundOn = sound;
		if (sound) 
		{
			AudioListener.volume =  1f;
			ms_SpriteRenderer.sprite = ms_On;
		}
		if (!sound) 
		{
			ms_SpriteRenderer.sprite = ms_Off;
		}

	}
}
