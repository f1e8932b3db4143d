/*
 * Counts launches in PlayerPrefs and shows a rate prompt only when the count is 2 and the player
 * is not marked as rating; otherwise f_ShowAtempt quits the application. f_Start sets the
 * localized labels and sound, then increments the launch counter. When shown, the prompt slides to
 * y 0 while an overlay fades in; the Ok collider opens the store page and the Exit collider quits.
 * Button presses shrink the hit buttonScale on mouse down and restore it on mouse up.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class C_RateUs : MonoBehaviour 
{
	public const string k_Rate = "RateUs";
	public const string k_RateButton = "RateButton";
	public const string k_StoreUrl = "market://details?id=com.example.game";

	private AudioClip ms_CurentRateSound;

	private Ray m_ray;
	private RaycastHit m_RayCastHit;

	public BoxCollider 	m_BoxCollBlock;
	public SpriteRenderer msr_Mgla;
    public List<AudioClip> ml_Rate  = new List<AudioClip>(); 
	public GameObject ms_RateUs;

	public TextMesh mt_Label0;
	public TextMesh mt_Label1;

	/// <summary>
	/// Kept from press to release so the same button is restored on mouse up.
	/// </summary>
	private buttonScale mc_ButtonScale;

	private bool m_buttonRateIsPress;

	public List<BoxCollider> ml_buttonList = new List<BoxCollider>();

	public void f_Start () 
	{
		f_setTheLabel();
		f_setStartRate();
	}
	private void Update()
	{
		f_Click ();
	}
	private void f_Click()
	{
		if (Input.GetMouseButtonDown (0)) 
		{
			m_ray = Camera.main.ScreenPointToRay (Input.mousePosition);

			if (Physics.Raycast (m_ray, out m_RayCastHit, 50)) 
			{
				if (m_RayCastHit.collider.CompareTag ("Rate_Ok")) 
				{
					mc_ButtonScale = m_RayCastHit.collider.GetComponent<buttonScale>().f_ButtonDown();
					m_buttonRateIsPress = true;
					Application.OpenURL (k_StoreUrl);
				}
				if (m_RayCastHit.collider.CompareTag ("Rate_Exit")) 
				{
					mc_ButtonScale = m_RayCastHit.collider.GetComponent<buttonScale>().f_ButtonDown();
					m_buttonRateIsPress = true;
					Application.Quit ();
				}
			}
		}
		// The flag makes sure mc_ButtonScale was set by a press before it is restored.
		if (Input.GetMouseButtonUp (0) && m_buttonRateIsPress) {			
			mc_ButtonScale.f_buttonUp ();
			m_buttonRateIsPress = false;
		}
	}

	private void f_setTheLabel()
	{	
		// Every locale except none has a branch; none leaves the labels and sound unchanged. Only
		// RUS, FRA, ISP and PORT pick clips other than index 0, so ml_Rate needs at least five
		// entries.
		if (C_MainMenu.me_Locale == C_Enums.Local.RUS) 
		{
			mt_Label0.text = "Тебе Понравилась игра?!";
			mt_Label1.text = "Оцени её!!!";
			ms_CurentRateSound = ml_Rate[3];
		} 
		else if (C_MainMenu.me_Locale == C_Enums.Local.ENG) 
		{
			mt_Label0.text = "Did you like the game?!";
			mt_Label1.text = "Please, rate it!!!";
			ms_CurentRateSound = ml_Rate[0];

		}
		else if (C_MainMenu.me_Locale == C_Enums.Local.CHE) 
		{
			mt_Label0.text = "Líbila se vám hra ?!";
			mt_Label1.text = "Prosím, hodnotit ji !!!";
			ms_CurentRateSound = ml_Rate[0];
		}
		else if (C_MainMenu.me_Locale == C_Enums.Local.CHI) 
		{
			print("chi");
			mt_Label0.text = "你喜歡的遊戲？!";
			mt_Label1.text = "請評分！";
			ms_CurentRateSound = ml_Rate[0];

		}
		else if (C_MainMenu.me_Locale == C_Enums.Local.DAU) 
		{
			mt_Label0.text = "Kunne du lide spillet ?!";
			mt_Label1.text = "Please, bedømme det !!!";
			ms_CurentRateSound = ml_Rate[0];

		}
		else if (C_MainMenu.me_Locale == C_Enums.Local.FRA) 
		{
			mt_Label0.text = "Avez-vous aimé le jeu ?!";
			mt_Label1.text = "Se il vous plaît, noter !!!";
			ms_CurentRateSound = ml_Rate[1];

		}
		else if (C_MainMenu.me_Locale == C_Enums.Local.GER) 
		{
			mt_Label0.text = "Hat Dir das Spiel ?!";
			mt_Label1.text = "Bitte bewerten Sie es !!!";
			ms_CurentRateSound = ml_Rate[0];

		}
		else if (C_MainMenu.me_Locale == C_Enums.Local.GRES) 
		{
			mt_Label0.text = "Μήπως σας αρέσει το παιχνίδι ?!";
			mt_Label1.text = "Παρακαλώ, να το αξιολογήσουν !!!";
			ms_CurentRateSound = ml_Rate[0];

		}
		else if (C_MainMenu.me_Locale == C_Enums.Local.ISP) 
		{
			mt_Label0.text = "¿Te gustó el juego ?!";
			mt_Label1.text = "Por favor, clasificaría !!!!!!";
			ms_CurentRateSound = ml_Rate[4];

		}
		else if (C_MainMenu.me_Locale == C_Enums.Local.ITAL)
		{
			mt_Label0.text = "Ti è piaciuto il gioco ?!";
			mt_Label1.text = "Per favore, vota it !!!";
			ms_CurentRateSound = ml_Rate[0];

		}
		else if (C_MainMenu.me_Locale == C_Enums.Local.POL) 
		{
			mt_Label0.text = "Czy lubisz gry ?!";
			mt_Label1.text = "Proszę, oceń go !!!";
			ms_CurentRateSound = ml_Rate[0];

		}
		else if (C_MainMenu.me_Locale == C_Enums.Local.PORT) 
		{
			mt_Label0.text = "Você gostou do jogo ?!";
			mt_Label1.text = "Por favor, avaliá-lo !!!";
			ms_CurentRateSound = ml_Rate[2];

		}


	}
	/// <summary>
	/// Disables both buttons and enables the blocking collider before animating; m_BoxCollBlock
	/// stays enabled afterwards. With false, the buttons are re-enabled right away.
	/// </summary>
	private IEnumerator _Mgla(bool _MglaSwich)
	{
		f_setTheLabel();
		GetComponent<AudioSource>().PlayOneShot(ms_CurentRateSound);
		ml_buttonList[0].enabled = false;
		ml_buttonList[1].enabled = false;
		m_BoxCollBlock.enabled = true;
		if (_MglaSwich) 
		{
			while (ms_RateUs.transform.position.y != 0) 
			{
				// Alpha rises by one per second while the prompt moves at 10 units per second;
				// from y 5, the move takes half a second and alpha gains about 0.5.
				msr_Mgla.color += new Color (0,0,0,1*Time.deltaTime);
				ms_RateUs.transform.position = Vector3.MoveTowards (ms_RateUs.transform.position, new Vector3 (0, 0, ms_RateUs.transform.position.z), Time.deltaTime * 10);
				yield return null;
			}
		}
		ml_buttonList[0].enabled = true;
		ml_buttonList[1].enabled = true;
	}
	public static void f_setStartRate()
	{
		// A missing key reads as -1, so the first run stores 0 and the next block raises it to 1;
		// the second launch stores 2.
		if (f_GetKey (k_Rate) < 0) 
		{
			f_SetKey (k_Rate, 0);
		}
		if (f_GetKey (k_Rate) >= 0) 
		{
			int kRate = f_GetKey (k_Rate);
			kRate++;
			f_SetKey (k_Rate, kRate);
		}

		print (f_GetKey(k_Rate));
	}
	public static void f_IsWillRate()
	{
		// 666 is the marker that f_ShowAtempt checks for.
		f_SetKey (k_RateButton, 666);
	}
	public void f_ShowAtempt()
	{
		// Only a count of exactly 2 shows the prompt; at 1, or 3 and above, the application quits
		// instead.
		if (f_GetKey (k_Rate) == 2 && f_GetKey(k_RateButton) != 666) 
		{
			print ("show");
			// Enables C_RateUs on ms_RateUs so its Update handles the Ok and Exit clicks.
			ms_RateUs.GetComponent<C_RateUs> ().enabled = true;
			StartCoroutine (_Mgla (true));

		}
		else 
		{
			Application.Quit ();
		}
	}

	public static int f_SetKey(string _key, int _value)
	{
		PlayerPrefs.SetInt(_key, _value);
		return _value;
	}
	public static int f_GetKey(string _key)
	{
		// -1 stands for an absent key; callers treat any negative value as unset.
		if (PlayerPrefs.HasKey (_key)) 
		{
			return PlayerPrefs.GetInt (_key);
		} 
		else 
		{
			return  -1;
		}
	
	}
}
