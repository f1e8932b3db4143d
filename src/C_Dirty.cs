/*
 * Spawns five puddle objects under a parent, gives each a random sprite and places them in
 * 35.5-unit steps ahead of the parent. On request it moves the parent one such step to the left. A
 * puddle that leaves the camera view is moved one step past the farthest slot, so the row never
 * runs out. When a step ends, the coroutine hands control back to c_MainGame: it picks a jump
 * count, stops the run and lets taps through again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_Dirty : MonoBehaviour {

    public GameObject ms_DirtyPrefab;
    public Transform ms_Dirtyparent;
    public List<Sprite> ml_DirtySprite = new List<Sprite>();
    public List<C_DirtyPrefab> ml_DirtyPref = new List<C_DirtyPrefab>();
    private Vector3 m_Pos;
    private float lastPosX;
    [HideInInspector]public c_MainGame mc_Main;

    bool m_isMove=true;

    #region Properties
    public bool s_isMove
    {
        get { return m_isMove; }
        set { m_isMove = value; }
    }
    #endregion

    public void f_Start(c_MainGame mc_Main)
    {
        f_CreateDirty();
        f_SetDirty();
        this.mc_Main = mc_Main;
        
    }

    void f_CreateDirty()
    {
        for (int i = 0; i < 5; i++)
        {
            GameObject Go = Instantiate(ms_DirtyPrefab, ms_Dirtyparent.position, Quaternion.identity) as GameObject;
            Go.transform.parent = ms_Dirtyparent;
            ml_DirtyPref.Add(Go.GetComponent<C_DirtyPrefab>().f_Start(this));
        }

    }

    void f_SetDirty()
    {
        for (int i = 0; i < ml_DirtyPref.Count; i++)
        {
            ml_DirtyPref[i].f_SetSprite(ml_DirtySprite[Random.Range(0, ml_DirtySprite.Count)]);
            ml_DirtyPref[i].f_setPosition(f_SetPosition());
        }
    }

    public void f_CreateNew(C_DirtyPrefab mc_DPrefab )
    {
        mc_DPrefab.f_setPosition(f_SetPosition());
    }

	Vector3 f_SetPosition()
    {
        // Offsets build up from zero. The first five puddles land at +35.5, +71, +106.5, +142 and
        // +177.5 from the parent, and each recycled puddle goes one step beyond the last.
        lastPosX += 35.5f;
        return new Vector3(ms_Dirtyparent.position.x + lastPosX, ms_Dirtyparent.position.y, ms_Dirtyparent.position.z);
    }

    #region DirtyMove
    public void f_StartMove()
    {
        if (m_isMove)
        {
            m_isMove = false;
            m_Pos = new Vector3(ms_Dirtyparent.position.x-35.5f, ms_Dirtyparent.position.y, ms_Dirtyparent.position.z);
            StartCoroutine(c_DirtyMove());
        }
    }
IEnumerator c_DirtyMove()
{
    // The exact comparison ends the loop because MoveTowards returns the target itself once it is
    // within the step distance.
    while (ms_Dirtyparent.position.x != m_Pos.x)
    {
        ms_Dirtyparent.transform.position = Vector3.MoveTowards(ms_Dirtyparent.transform.position, m_Pos, Time.deltaTime * 8);
        yield return null;
    }
    mc_Main.m_RandonJumpCount= Random.Range(1,3);
    mc_Main.f_StopMove();
    mc_Main.m_DirtyIsReady = true;
    mc_Main.mc_bgMove.s_Move = false;
    m_isMove = true;
    mc_Main.m_CanTouch = true;
}

#endregion
}
