/*
 * Declares nested enums for button kinds and locales; C_Locale casts indexes 0–11 to Local, so
 * member order matters.
 */
using UnityEngine;

public class C_Enums : MonoBehaviour {

	public enum ButtonType
	{
		eEmpty,
		ePlay,
		ePSV,
		eRate,
		eMoney,
		eMenu,
		eBack,
		eSound
	}
	public enum Local
	{
		ENG,
		ISP,
		ITAL,
		GER,
		POL,
		PORT,
		RUS,
		FRA,
		GRES,
		CHI,
		CHE,
		DAU,
		none

	}

}
