/*
 * Fades a full-screen sprite's alpha at alfa per second. c_StartScene fades it out on entry,
 * c_EndScene fades it in and then loads a scene, and _zatemnenie fades in, swaps two GameObjects
 * and fades out. When ms_BoxColl is set, it is enabled during the swap.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class C_Zatemnenie : MonoBehaviour 
{
	public SpriteRenderer msr_spriterend;
	public float alfa;
	public BoxCollider ms_BoxColl;
	private C_MainMenu mc_meinMenu;

	public void f_Start(C_MainMenu _mainMenu)
	{
		mc_meinMenu = _mainMenu;
	}
	public void f_zatemnenie(GameObject _curent, GameObject _destination)
	{
		StartCoroutine (_zatemnenie (_curent, _destination));
	}

	private IEnumerator _zatemnenie(params object[] arg) 
	{
		GameObject _gmo1 = (GameObject)arg[0];
		GameObject _gmo2 = (GameObject)arg[1];

		if (ms_BoxColl != null) 
		{
			ms_BoxColl.enabled = true;
		}
		// Loops until alpha passes 1; with alfa 2 this takes about half a second, and alfa must be
		// positive for the loop to end.
		while (msr_spriterend.color.a <= 1) 
		{
			msr_spriterend.color = msr_spriterend.color + new Color (0, 0, 0, alfa * Time.deltaTime);
			yield return null;
		}	
		// The swap happens while the screen is fully covered.
		_gmo1.SetActive(false);
		_gmo2.SetActive(true);
		yield return null;
		while (msr_spriterend.color.a >= 0) 
		{
			msr_spriterend.color = msr_spriterend.color + new Color (0, 0, 0, -1*alfa * Time.deltaTime);
			yield return null;
		}
		if (ms_BoxColl != null) 
		{
			ms_BoxColl.enabled = false;
		}
	}

	public void f_SetBoxCollOn(bool b)
	{
		ms_BoxColl.enabled = b;
	}
		
	public void f_StarScene()
	{
		StartCoroutine ("c_StartScene");
	}
	private IEnumerator c_StartScene()
	{
		while (msr_spriterend.color.a >= 0) 
		{
			msr_spriterend.color = msr_spriterend.color + new Color (0, 0, 0, -1*alfa * Time.deltaTime);
			yield return null;
		}
	}

	public void f_EndLvl(string sceneName)
	{
		StartCoroutine (c_EndScene(sceneName));
	}
	private IEnumerator c_EndScene(string sceneName)
	{
		while (msr_spriterend.color.a <= 1) 
		{
			msr_spriterend.color = msr_spriterend.color + new Color (0, 0, 0, 1*alfa * Time.deltaTime);
			yield return null;
		}		
		UnityEngine.SceneManagement.SceneManager.LoadScene(sceneName);
	}

}
