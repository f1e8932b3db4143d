/*
 * Gives press feedback by scaling: buttonClick shrinks x and y to 0.93 for 0.13 s, while
 * f_ButtonDown and f_buttonUp shrink and restore the button under the caller's control.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class buttonScale : MonoBehaviour {
	void Start () 
	{
		transform.localScale = new Vector3 (1f, 1f, 1f);

	}
	IEnumerator presScele () 
	{
		transform.localScale = new Vector3 (0.93F, 0.93F, 1f);
		yield return new WaitForSeconds (0.13f);
		transform.localScale = new Vector3 (1f, 1f, 1f);
	}

	public void buttonClick () 
	{
		StartCoroutine ("presScele");
	}
	public buttonScale f_ButtonDown()
	{
		transform.localScale = new Vector3 (0.93f, 0.93f, 0.93f);
		// Returning itself lets the caller keep the button and call f_buttonUp on release.
		return this;
	}
	public void f_buttonUp()
	{
		transform.localScale = Vector3.one;
	}
}
