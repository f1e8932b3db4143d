/*
 * Scrolls a background and a stair strip to the left while s_Move is set, on each
 * f_MovaSceneAllTime call from its owner. Each one snaps back to x=0 once it passes its wrap
 * point, so the scroll loops.
 */
using UnityEngine;

public class C_BGMove : MonoBehaviour {

    public Transform ms_BgAll;
    public Transform ms_Stairs;
    private float m_speedX=-0.5f;
    private float m_destYStairs;
    private float m_destYBG;
    private bool m_Move;

    #region Properties
    public float s_speedX
    {
        get { return m_speedX; }
        set { m_speedX = value; }
    }
    public bool s_Move
    {
        get { return m_Move; }
        set { m_Move = value; }
    }
    #endregion

    public void f_MovaSceneAllTime()
    {
        if (m_Move)
        {
            // At the default speed of -0.5, the background moves -2.5 units per second and the
            // stairs -0.5.
            ms_BgAll.position += new Vector3(m_speedX*5, 0, 0) * Time.deltaTime;
            ms_Stairs.position += new Vector3(m_speedX, 0, 0) * Time.deltaTime;
        }
			
        if (ms_Stairs.position.x <= -15.42f)
        {
            ms_Stairs.position = new Vector3(0, 0, ms_Stairs.position.z);
        }
        if (ms_BgAll.position.x <= -18.7f)
        {
            ms_BgAll.position = new Vector3(0, 0, ms_BgAll.position.z);
        }
    }
}
