/*
 * Runs the washing scene. A tap on a g1-tagged brush picks it up, holding drags it, and releasing
 * drops it, while the brush's own triggers fade the dirt sprites. Every frame, f_isFin counts the
 * faded sprites for each character in the list chosen by C_Start.isPepaTransform. Once both are
 * clean, the door blinks, the hand shows, a looping sound starts, and a door tap loads
 * SceneOneOdevalka. Escape returns to MainScene1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class C_MainGame : MonoBehaviour
{

	
	Ray m_Ray;
	RaycastHit m_RaycastHit;

	public C_WashBrush mc_Brush;

	public C_Audio mc_Audio;

	public Animator ms_DoorsAn;
	bool isEnd;

	public Animator ms_AnimatorPepa;
	public Animator ms_AnimatorDjorge;

	bool peppaClean,djorgeClean;

	public C_Zatemnenie mc_zatemnenie;
	public AudioSource ma_other;
	public AudioClip ms_AuClipBlink;

    public List<GameObject> ml_PepaHypo=new List<GameObject>();
    public List<GameObject> ml_JoraHypo = new List<GameObject>();
    public List<SpriteRenderer> ml_DirtyRender= new List<SpriteRenderer>();
    public List<SpriteRenderer> ml_DirtyRenderHypo = new List<SpriteRenderer>();
    public GameObject hand;
    
   /// <summary>
   /// Awake fills key 0 with ml_DirtyRender and key 1 with ml_DirtyRenderHypo, so
   /// C_Start.isPepaTransform picks the dirt set of the active character variant. Any other key
   /// throws in f_isFin.
   /// </summary>
   public Dictionary<int, List<SpriteRenderer>> md_Dirty = new Dictionary<int, List<SpriteRenderer>>();

    void Awake()
    {
        md_Dirty[0] = ml_DirtyRender;
        md_Dirty[1] = ml_DirtyRenderHypo;
        f_SetChar();
        mc_Audio.f_LoadSound(3);
    }
    void f_SetChar()
    {
        // Turns on one variant of each character and rebinds both animators to it, so the joy
        // bools reach the visible model.
        int _charIndex = C_Start.isPepaTransform;
        ml_PepaHypo[_charIndex].SetActive(true);
        ml_JoraHypo[_charIndex].SetActive(true);
        ms_AnimatorPepa = ml_PepaHypo[_charIndex].GetComponent<Animator>();
        ms_AnimatorDjorge = ml_JoraHypo[_charIndex].GetComponent<Animator>();
    }

	void Start()
	{
		mc_Audio.f_PlayVoise ();
		mc_zatemnenie.f_StarScene ();
        hand.SetActive(false);
	}

	void Update()
	{
		f_Click ();
		f_SetExit();
	}
	public void GoToMainScene()
	{
        ManagerGoogle.Instance.ShowFullscreenBanner();
        mc_zatemnenie.f_EndLvl("MainScene1");
	}
	void f_Click()
	{
		f_BackToMenu ();
		if (Input.GetMouseButtonDown (0)) {
			
			m_Ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (m_Ray, out m_RaycastHit, 50)) {
				print ("p1");
                if (m_RaycastHit.collider.CompareTag ("g1")) {
					// f_ScaleUp returns the brush itself, so mc_Brush keeps it from the press
					// until the mouse-up below clears it.
					mc_Brush = m_RaycastHit.collider.GetComponent<C_WashBrush> ().f_ScaleUp ();
				}
				// Door taps do nothing until f_SetExit has set isEnd.
				if (m_RaycastHit.collider.CompareTag ("doors") && isEnd) {
					mc_Audio.f_SwitchScene ();
                    ManagerGoogle.Instance.ShowFullscreenBanner();
                    mc_zatemnenie.f_EndLvl ("SceneOneOdevalka");
				}
			}
		}
		if (Input.GetMouseButton (0) && mc_Brush != null) {
			mc_Brush.f_Move ();
		}
		if (Input.GetMouseButtonUp (0) && mc_Brush != null) {
			mc_Brush.f_PickOut (false);
			mc_Brush = null;
		}

	}
	#region isFin
    bool f_isFin()
         {
         bool isFin = false;
         int _count=0;
         int _count2 = 0;
    // Entries 0–9 feed the Peppa count and entries 10–19 the Djorge count. A sprite counts once
    // its alpha is zero or below. Example: nine of ten faded gives 9, which already passes the
    // check below, so one spot may stay.
    for (int i=0;i<10; i++)
    {
        if (md_Dirty[C_Start.isPepaTransform][i].color.a <= 0)
        {
                      _count++;
         }
         }
         for (int i = 10; i < 20; i++)
         {

             if (md_Dirty[C_Start.isPepaTransform][i].color.a <= 0)
             {
                 _count2++;
             }

         }
        if (_count >= 9)
        {
			// The 30 s timer starts on the first frame the first character is clean.
			if (!peppaClean)
			{
				f_GoAway ();
			}
            // Neither clean flag is ever cleared, so once both are set, f_isFin returns true on
            // every later frame.
            peppaClean = true;
            ms_AnimatorPepa.SetBool("joy",true);
        }
        if (_count2 >= 9)
        {
		    djorgeClean=true;
			ms_AnimatorDjorge.SetBool("joy", true);

        }

        if (djorgeClean&&peppaClean)
        {
            isFin = true;
        }
       
        return isFin;
    }
 #endregion isFin
	void f_SetExit()
	{
		if (f_isFin ()) {
			isEnd = true;
			hand.SetActive (true);
			ms_DoorsAn.SetBool ("blick", true);
			// blinkStarted makes sure the looping blink sound starts only once.
			if (!blinkStarted) {
				blinkStarted = true;

				StartCoroutine (c_StartBlinkSound ());
			}
		}

	}

	void f_BackToMenu()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{ 
			ManagerGoogle.Instance.ShowFullscreenBanner();
			mc_zatemnenie.f_EndLvl ("MainScene1");
		}
	}

	bool blinkStarted;
	void f_GoAway()
	{
		StartCoroutine ("c_End");
	}

	IEnumerator c_End()
	{
		yield return new WaitForSeconds (30);
		mc_Audio.f_SwitchScene();
        ManagerGoogle.Instance.ShowFullscreenBanner();
		mc_zatemnenie.f_EndLvl("SceneTwoRunDirty");
	}

	IEnumerator c_StartBlinkSound()
	{
		// The main track is stopped so it does not play over the looping blink clip.
		if (mc_Audio.au_Main.isPlaying) {
			mc_Audio.au_Main.Stop ();
			print ("STOP SOUND");
		}
		ma_other.clip = ms_AuClipBlink;
		ma_other.loop = true;
		ma_other.Play ();
		yield return null;
	}
}
