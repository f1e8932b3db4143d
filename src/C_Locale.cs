/*
 * Lets the player step through the twelve locales with up and down arrow colliders. Each step
 * moves a flag strip so the chosen locale's flag lines up, and writes the choice to
 * C_MainMenu.me_Locale and me_Curent. f_Start must run first: it builds the index-to-offset table
 * and reads the current locale, and until then LangIndex is -1 and both arrows are ignored.
 * f_GetLang maps the device language to a locale, using ENG for anything not listed.
 */
using UnityEngine;
using System.Collections.Generic;

public class C_Locale : MonoBehaviour 
{	
	
	public Transform ms_lang; 
	private int LangIndex = -1;
	public List<BoxCollider> ml_Button = new List<BoxCollider>();
	public Dictionary<C_Enums.Local, float> md_FlagPos = new Dictionary<C_Enums.Local, float>  ();
	public void f_Start () 
	{
		for (int i = 0; i < 12; i++) 
		{
			// Each locale sits 1.8 units below the previous one; index 2 (ITAL) gets -3.6.
			md_FlagPos.Add ((C_Enums.Local)i, i*-1.8f);
		}
		f_SetLangFlag ();
		LangIndex = (int)C_MainMenu.me_Locale;
	}
	private void Update()
	{
		f_Click();
	}
	private void f_Click()
	{
		if (Input.GetMouseButtonDown(0)) 
		{
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit rayHit;
			if (Physics.Raycast (ray, out rayHit, 50)) 
			{
				// The arrow checks keep LangIndex within 0–11: up needs at least 1 and down needs
				// at most 10.
				if (rayHit.collider.CompareTag ("arrowUp") && LangIndex>=1) 
				{
					LangIndex--;
					c_Up (LangIndex);
					print (LangIndex);
				}
				if (rayHit.collider.CompareTag ("arrowDown") && LangIndex >= 0 && LangIndex<11) 
				{
					LangIndex++;
					c_Up (LangIndex);
				}
			}
		}
	}

	public static C_Enums.Local f_GetLang()
	{
		if (Application.systemLanguage == SystemLanguage.French) 
		{
			return C_Enums.Local.FRA;
		}
		else if (Application.systemLanguage == SystemLanguage.German) 
		{
			return C_Enums.Local.GER;
		}
		else if (Application.systemLanguage == SystemLanguage.Polish ) 
		{
			return C_Enums.Local.POL;
		}
		else if (Application.systemLanguage == SystemLanguage.Portuguese) 
		{
			return C_Enums.Local.PORT;
		}
		else if (Application.systemLanguage == SystemLanguage.Russian) 
		{
			return C_Enums.Local.RUS;
		}
		else if (Application.systemLanguage == SystemLanguage.Ukrainian) 
		{
			// Ukrainian, like Belarusian below, falls back to RUS.
			return C_Enums.Local.RUS;
		}
		else if (Application.systemLanguage == SystemLanguage.Belarusian) 
		{
			return C_Enums.Local.RUS;
		}
		else if (Application.systemLanguage == SystemLanguage.Spanish ) 
		{
			return C_Enums.Local.ISP;
		}
		else if (Application.systemLanguage == SystemLanguage.Italian ) 
		{
			return C_Enums.Local.ITAL;
		}
		else if (Application.systemLanguage == SystemLanguage.Greek ) 
		{
			return C_Enums.Local.GRES;
		}
		else if (Application.systemLanguage == SystemLanguage.Chinese ) 
		{
			return C_Enums.Local.CHI;
		}
		else if (Application.systemLanguage == SystemLanguage.Czech) 
		{
			return C_Enums.Local.CHE;
		}
		else if (Application.systemLanguage == SystemLanguage.Dutch) 
		{
			return C_Enums.Local.DAU;
		}
		else 
		{
			return C_Enums.Local.ENG;
		}

	}
	private void f_SetLangFlag()
	{
		// me_Locale must be one of the 12 keys, because none has no entry; x is reset to 0 and z
		// is taken from the world position.
		ms_lang.localPosition = new Vector3 ( 0, md_FlagPos[C_MainMenu.me_Locale], ms_lang.position.z);
	}
	public void c_Up(int i)
	{
		print ("starCur");
		ms_lang.localPosition = new Vector3 ( ms_lang.localPosition.x, md_FlagPos[(C_Enums.Local)i], ms_lang.localPosition.z);
		ml_Button [0].enabled = false;
		ml_Button [1].enabled = false;
		// Both static locale fields are written so other screens read the new choice.
		C_MainMenu.me_Locale = (C_Enums.Local)i;
		C_MainMenu.me_Curent = C_MainMenu.me_Locale;
		ml_Button [0].enabled = true;
		ml_Button [1].enabled = true;
	}
}
