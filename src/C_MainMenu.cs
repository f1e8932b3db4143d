using UnityEngine;

/// <summary>
/// Menu scene controller and the program's start. The first opening in a run takes the device
/// language and counts the launch; every opening places the flag and fades the scene in. A release
/// on a menu button acts on the button's type, and Escape works as the back button.
/// </summary>
public class C_MainMenu : MonoBehaviour
{
	public static C_Enums.Local me_Locale = C_Enums.Local.none;
	public static C_Enums.Local me_Curent = C_Enums.Local.none;

	public C_Locale mc_Locale;
	public C_RateUs mc_RateUs;
	public C_Zatemnenie mc_zatemnenie;
	public C_Audio mc_Audio;
	public C_SoundCheck mc_SoundCheck;

	private C_ButtonType mc_ButtonType;

	private void Start()
	{
		// me_Curent is static, so it is still none only on the first opening in a run.
		if (me_Curent == C_Enums.Local.none)
		{
			me_Locale = me_Curent = C_Locale.f_GetLang();
			mc_RateUs.f_Start();
		}
		me_Locale = me_Curent;
		mc_Locale.f_Start();
		mc_zatemnenie.f_Start(this);
		mc_zatemnenie.f_StarScene();
	}
	private void Update()
	{
		f_Click();
	}
	private void f_Click()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			mc_RateUs.f_ShowAtempt();
		}
		if (Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit rayHit;
			if (Physics.Raycast(ray, out rayHit, 50) && rayHit.collider.GetComponent<C_ButtonType>() != null)
			{
				mc_ButtonType = rayHit.collider.GetComponent<C_ButtonType>().f_StartScaleDown();
			}
		}
		if (Input.GetMouseButtonUp(0) && mc_ButtonType != null)
		{
			f_ButtonAction(mc_ButtonType.f_StartScaleUp());
			mc_ButtonType = null;
		}
	}
	/// <summary>
	/// The other button types have no action.
	/// </summary>
	private void f_ButtonAction(C_Enums.ButtonType _type)
	{
		mc_Audio.f_ClickButton();
		if (_type == C_Enums.ButtonType.ePlay)
		{
			mc_zatemnenie.f_EndLvl("SceneOneOdevalka");
		}
		else if (_type == C_Enums.ButtonType.eSound)
		{
			mc_SoundCheck.f_soundCheck();
		}
		else if (_type == C_Enums.ButtonType.eRate)
		{
			C_RateUs.f_IsWillRate();
			Application.OpenURL(C_RateUs.k_StoreUrl);
		}
		else if (_type == C_Enums.ButtonType.eBack)
		{
			mc_RateUs.f_ShowAtempt();
		}
	}
}
