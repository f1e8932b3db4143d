/*
 * Plays the game's sound effects through the AudioSource on the same GameObject. Most methods fire
 * one clip with PlayOneShot, so these sounds can overlap, while f_Washing sets the source's own
 * clip. f_LoadSound must run before f_PlayVoise, because it fills m_AudioClip from Resources using
 * the locale string captured when the component is created.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class C_Audio : MonoBehaviour 
{
	public AudioClip m_AudioClip;
	public AudioSource au_Main;
	public AudioClip m_switchScene;
	public AudioClip m_Wrong;
    public List<AudioClip> ml_Sound = new List<AudioClip>();
    public AudioClip m_SmilePuddles;
	public AudioClip m_SmallPuddles;
	public AudioClip m_Buttons;
	public AudioClip m_Washing;

	private int m_SoundIndex;

    public Dictionary<C_Enums.Local, List<AudioClip>> md_Voises = new Dictionary<C_Enums.Local, List<AudioClip>>();

    /// <summary>
    /// Computed once in the field initializer, so a later change to C_MainMenu.me_Locale does not
    /// change the path used by f_LoadSound.
    /// </summary>
    private string Lang = C_MainMenu.me_Locale.ToString();

	public void f_LoadSound(int GameType)
	{
		// For GameType 1 with locale ENG, the path is "Voises/ENG/1".
		m_AudioClip = Resources.Load<AudioClip> ("Voises/" + Lang + "/" + GameType);
	}
	public void f_PlayVoise()
	{
		GetComponent<AudioSource> ().PlayOneShot (m_AudioClip);
	}
	public void f_ClickButton()
	{
		GetComponent<AudioSource> ().PlayOneShot (m_Buttons);
	}
	public void f_WrongShoues()
	{
		GetComponent<AudioSource> ().PlayOneShot (m_Wrong);
	}
	public void f_SwitchScene()
	{
		GetComponent<AudioSource> ().PlayOneShot (m_switchScene);
	}
	public void f_LargePuddles()
    {
		// Steps through ml_Sound in order and wraps, so with three clips the calls play 0, 1, 2,
		// 0. The list needs at least one clip.
		GetComponent<AudioSource> ().PlayOneShot (ml_Sound[m_SoundIndex]);
		m_SoundIndex++;
		if (m_SoundIndex >= ml_Sound.Count) 
		{
			m_SoundIndex = 0;
		}
	}
	public void f_SmilePuddles()
	{
		GetComponent<AudioSource> ().PlayOneShot (m_SmilePuddles);
	}
	public void f_TrueShues()
	{

	}
	public void f_SmaalPuddles()
	{
		GetComponent<AudioSource> ().PlayOneShot (m_SmallPuddles);
	}
	public void f_Washing()
	{
		GetComponent<AudioSource> ().clip = m_Washing;
		// Play is only called when the source is idle, so repeated calls during playback do not
		// restart it.
		if (!GetComponent<AudioSource> ().isPlaying) 
		{
			GetComponent<AudioSource> ().Play ();
		}
	}
}
