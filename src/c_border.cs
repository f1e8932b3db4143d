/*
 * Places an object at a screen edge on Start, using the world position of the screen's bottom-left
 * corner. m_right mirrors m_left around x 0, so it matches the right edge only when the camera is
 * centred at x 0. The off-scene sides keep the start distance to delta beyond the edge.
 */
using UnityEngine;

public class c_border : MonoBehaviour 
{
	public enum borderSide
	{
		left,
		right,
		center,
		leftOffScene,
		rightOffScene
	}
	public borderSide me_side;
	public GameObject delta;
	private float deltaX;

	private float m_left;
	private float m_right;
void Start () 
	{
		Vector3 bottomLeft = Camera.main.ScreenToWorldPoint (  Vector3.zero);
		m_left = bottomLeft.x;
		m_right = - m_left ;
		deltaX = Mathf.Abs(gameObject.transform.position.x - delta.transform.position.x);
		if (me_side == borderSide.left) 
		{
			transform.position = new Vector3 (bottomLeft.x, transform.position.y, transform.position.z);
		}
		else
		{	
			transform.position = new Vector3 (bottomLeft.x * -1, transform.position.y, transform.position.z);
		}
		// The left/else placement runs first; center, leftOffScene and rightOffScene then
		// overwrite x.
		if (me_side == borderSide.center) 
		{
			transform.position = new Vector3 (Camera.main.transform.position.x, Camera.main.transform.position.y, transform.position.z);
		}
		if (me_side == borderSide.leftOffScene) 
		{
			// With the edge at -5 and delta 1.5 away, the object goes to -6.5.
			transform.position = new Vector3 (m_left - deltaX, transform.position.y, transform.position.z);
		}

		if (me_side == borderSide.rightOffScene) 
		{
			transform.position = new Vector3 (m_right + deltaX, transform.position.y, transform.position.z);
		}

	}
}
