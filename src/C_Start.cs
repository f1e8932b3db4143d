/*
 * Resets the static isPepaTransform to 1 on Awake; C_GameOne reads it.
 */
using UnityEngine;

public class C_Start : MonoBehaviour 
{
	private const string PeppaDate = "8/7/2015 18:01:00 PM";
	public static int isPepaTransform = 1;

	void Awake () 
	{
		isPepaTransform = 1;
	}	
	void Start () 
	{
	}
}
