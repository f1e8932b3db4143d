/*
 * Drives the running scene. Taps on the pres_screen collider alternate between two actions:
 * starting a run step, which scrolls the background and puddles and pulses the run animation, and
 * making both characters jump once C_Dirty reports the step finished. After a random number of
 * jumps, C_PepaControl shows one more dirt spot on each character. When both characters reach the
 * last of their ten spots, f_Fin stops the scroll and triggers a fall, and
 * C_PepaControl.f_LoadLevel leads on to SceneThree. m_CanTouch gates taps between actions.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class c_MainGame : MonoBehaviour
{
    public Animator ms_PeppaAnimator;
    public Animator ms_DjorgeAnimator;

    public C_Dirty mc_Dirty;
    public C_BGMove mc_bgMove;
    public C_Zatemnenie mc_zatemn;
    public C_Audio mc_Audio;

    public List<GameObject> ml_PEpaHypo = new List<GameObject>();
    public List<GameObject> ml_GoraHypo = new List<GameObject>();
    public GameObject hand;
   
    /// <summary>
    /// Start fills these with keys 0 and 1. md_Animator maps the keys to the two characters,
    /// md_TransNameMove to run0 and run1, and md_TransNameJump to fall (0) and jump (1).
    /// </summary>
    Dictionary<int, Animator> md_Animator = new Dictionary<int, Animator>();
    Dictionary<int, string> md_TransNameMove = new Dictionary<int, string>();
    Dictionary<int, string> md_TransNameJump = new Dictionary<int, string>();

    bool m_FirstTouch;
    [HideInInspector]public int m_DirtypeppaCount;
    [HideInInspector]public int m_DjorgeDyrtyCount;
    bool m_isPepaDirty,m_isDjorgeDirty;
    
    public bool  m_DirtyIsReady;
    public int m_JumpCount;
    [HideInInspector]public int m_curentRunIndex;
    [HideInInspector]public int m_countOfJump;

    public List<GameObject> ml_DirtyPeppa = new List<GameObject>();
    public List<GameObject> ml_DirtyDjorge = new List<GameObject>();
    public List<GameObject> ml_DirtyPeppaHypo = new List<GameObject>();
    public List<GameObject> ml_DirtyDjorgeHypo = new List<GameObject>();
    /// <summary>
    /// Key 0 holds the first character's dirt spots and key 1 the second's. f_SetChar picks the
    /// plain or Hypo lists by C_Start.isPepaTransform; any other index leaves the dictionary empty.
    /// </summary>
    public Dictionary<int, List<GameObject>> md_DirtySpots = new Dictionary<int, List<GameObject>>();
    [HideInInspector]public int m_countOfRun = 1;

    bool m_GoFalling;
    [HideInInspector]public int m_curentJumoCount;
    /// <summary>
    /// C_Dirty picks this target as Random.Range(1,3), so it is 1 or 2, since the int upper bound
    /// is exclusive.
    /// </summary>
    [HideInInspector]public int m_RandonJumpCount;
    [HideInInspector]
    public bool m_CanTouch = true;


    void Awake()
    {
        f_SetChar();
        mc_Audio.f_LoadSound(2);
    }
    void f_SetChar()
    {
        int _charIndex = C_Start.isPepaTransform;
        ml_PEpaHypo[_charIndex].SetActive(true);
        ml_GoraHypo[_charIndex].SetActive(true);
        ms_PeppaAnimator = ml_PEpaHypo[_charIndex].GetComponent<Animator>();
        ms_DjorgeAnimator = ml_GoraHypo[_charIndex].GetComponent<Animator>();

        
        if (_charIndex == 0)
        {
            md_DirtySpots[0] = ml_DirtyPeppa;
            md_DirtySpots[1] = ml_DirtyDjorge;
        }
        else if (_charIndex == 1)
        {
            md_DirtySpots[0] = ml_DirtyPeppaHypo;
            md_DirtySpots[1] = ml_DirtyDjorgeHypo;
        }



    }
    void Start()
    {
        mc_zatemn.f_StarScene();
        mc_Dirty.f_Start(this);
        md_Animator.Add(0,  ms_PeppaAnimator);
		md_Animator.Add(1,  ms_DjorgeAnimator);

        md_TransNameMove.Add(0, "run0");
        md_TransNameMove.Add(1, "run1");
        md_TransNameJump.Add(0, "fall");
        md_TransNameJump.Add(1, "jump");

		mc_Audio.f_PlayVoise ();

        m_countOfRun = 1;
        // Taps stay off during the first run step until C_Dirty's coroutine turns them back on
        // when the step ends.
        m_CanTouch = false;
        mc_bgMove.s_Move = true;
        mc_Dirty.f_StartMove();
        f_isMove(true);
	}

    void Update()
    {
        f_Click();
        mc_bgMove.f_MovaSceneAllTime();
        f_Fin();
    }

	void f_BackToMenu()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
            ManagerGoogle.Instance.ShowFullscreenBanner();
			mc_zatemn.f_EndLvl ("SceneOneOdevalka");
		}
	}

	public void GoToSceneOneOdevalka()
	{
        ManagerGoogle.Instance.ShowFullscreenBanner();
		mc_zatemn.f_EndLvl ("SceneOneOdevalka");
	}
    void f_Click()
    {
		f_BackToMenu ();
        if (Input.GetMouseButtonDown(0))
        {
            Ray _ray;
            RaycastHit _rayCast;
            _ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            if (Physics.Raycast(_ray, out _rayCast, 50))
            {
                if (_rayCast.collider.CompareTag("pres_screen")&&m_CanTouch )
                {
                    // m_DirtyIsReady is set when a step ends and cleared by C_PepaControl after
                    // enough jumps. So a tap jumps at a stop and otherwise starts the next step.
                    if (m_DirtyIsReady)
                    {
                        f_PlayerJump();
                    }
                    else
                    {
                        print("startMove");
                        m_CanTouch = false;
                        mc_bgMove.s_Move = true;
                        
                        mc_Dirty.f_StartMove();
                        f_isMove(true);
                        
                    }
                  
                }
            }
        }
    }
    bool f_FirstTouch()
    {
        if (!m_FirstTouch)
        {
            m_FirstTouch = true;
            return true;
        }
        return false;
    }

 
    /// <summary>
    /// Taps are locked here until C_PepaControl.fSetJumpCount re-enables them.
    /// </summary>
    void f_PlayerJump()
    {
        hand.SetActive(false);
        m_CanTouch = false;
        int _index=0;
            // m_GoFalling is set only in f_Fin, so normal taps always use "jump".
            if (m_GoFalling)
                _index=0;
            else if (!m_GoFalling)
                _index=1;
        
		f_PepaJump(_index);
		f_DjorgeJump(_index);
        
    }

	public void f_setSmileVoise()
	{
		mc_Audio.f_SmilePuddles ();
	}

    void f_PepaJump(int index)
    {
        ms_PeppaAnimator.SetBool(md_TransNameJump[index], true);
  
    }

    void f_DjorgeJump(int index)
    {
        ms_DjorgeAnimator.SetBool(md_TransNameJump[index], true);
        // After 0.05 s, both animators have the jump bool cleared, so the parameter acts as a
        // brief pulse. The fall bool set through f_Fin is not reset here.
        StartCoroutine(c_SetBool(false));
    }

    IEnumerator c_SetBool(bool b)
    {
        yield return new WaitForSeconds(0.05f);
        md_Animator[0].SetBool(md_TransNameJump[1], b);
        md_Animator[1].SetBool(md_TransNameJump[1], b);

    }
    
    #region SCENE_CONTROLER
    public void f_StopMove()
    {
        hand.SetActive(true);
        ms_PeppaAnimator.SetBool("stop", true);
        ms_DjorgeAnimator.SetBool("stop", true);
        // The stop bool is cleared 0.1 s later, pulsing it like the jump bool.
        Invoke("f_BackDeffStop", 0.1f);
       
    }

    void f_BackDeffStop()
    {
        ms_PeppaAnimator.SetBool("stop", false);
        ms_DjorgeAnimator.SetBool("stop", false);
    }

    public void f_isMove(bool b)
    {
        print(m_countOfRun);
        ms_PeppaAnimator.SetBool(md_TransNameMove[m_countOfRun], b);
        ms_DjorgeAnimator.SetBool(md_TransNameMove[m_countOfRun], b);
        m_curentRunIndex = m_countOfRun;
        // The counter wraps back to 1 whenever it reaches 2. After Start sets it to 1, every pulse
        // uses run1.
        m_countOfRun++;
        if (m_countOfRun >= 2)
        {
            m_countOfRun = 1;
        }

        // f_setBack clears the same run bool 0.2 s later through m_curentRunIndex, because
        // m_countOfRun has already advanced.
        Invoke("f_setBack", 0.2f);
    }

    void f_setBack()
    {
        ms_PeppaAnimator.SetBool(md_TransNameMove[m_curentRunIndex], false);
        ms_DjorgeAnimator.SetBool(md_TransNameMove[m_curentRunIndex], false);
    }
    #endregion SCENE_CONTROLER
    #region DIRTY
    public void f_SetDirtyDjorge()
    {
        // Shows the spot at the current index, then advances the index up to 9. The tenth call
        // shows spot 9 and sets the done flag; later calls show spot 9 again.
        md_DirtySpots[1][m_DjorgeDyrtyCount].SetActive(true);
        if (m_DjorgeDyrtyCount < 9)
        {
            m_DjorgeDyrtyCount++;
        }
        else
        {   
            m_isDjorgeDirty = true;
        }
    }

    public void f_SetDirtyPeppa()
    {
        md_DirtySpots[0][m_DirtypeppaCount].SetActive(true);
        if (m_DirtypeppaCount < 9)
        {
            m_DirtypeppaCount++;
        }
        else
        {
            m_isPepaDirty = true;
        }
    }

    public void f_Fin()
    {
        // Nothing here clears these flags, so once both are set, every frame repeats the stop and
        // the fall jump.
        if (m_isPepaDirty && m_isDjorgeDirty)
        {
            mc_bgMove.s_Move = false;
            f_isMove(false);
            mc_Dirty.s_isMove = false;
            f_StopMove();
            m_GoFalling = true;
            f_PlayerJump();
            print("stop");
        }
    }
    #endregion DIRTY

    public void f_LoadScene()
    {
		mc_Audio.f_SwitchScene ();
        ManagerGoogle.Instance.ShowFullscreenBanner();
        mc_zatemn.f_EndLvl("SceneThree");
    }
}
