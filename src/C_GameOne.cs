/*
 * Runs a drag-and-drop level. On start, each shoe is put on a distinct random slot; each frame a
 * mouse press raycasts to pick a shoe, holding drags it, and release checks it against the two
 * player destinations. A shoe dropped near the destination equal to its m_ID is hidden, sets a joy
 * animation and plays a two-clip sequence on ma_other. A wrong destination plays a wrong sound and
 * sets sorrow, which is cleared one second later. Once both flags are set, the doors blink, a
 * looping clip follows the sound sequence, and clicking the doors fades to the next scene.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class C_GameOne : MonoBehaviour 
{
	public List<GameObject> mlHipoPepa = new List<GameObject>();
	public List<GameObject> mlHipoDjorj = new List<GameObject>();

	public List<Transform> ml_PepaHipoDest = new List<Transform>();
	public List<Transform> ml_DjorgeHipoDest = new List<Transform>();

	public List<Transform> ml_PlayerDest = new List<Transform>();

	public List<GameObject> ml_ShoesObj = new List<GameObject>();
	public List<Transform> ml_ShoesPosition = new List<Transform>();
	public List<C_Part> ml_CShoes = new List<C_Part>();

	private Dictionary<int, Animator> md_PlayerAnimator = new Dictionary<int, Animator>();
	
	/// <summary>
	/// Set only by f_FindDest; the animator lookups use it, so they rely on a destination having
	/// been found first.
	/// </summary>
	private int m_PlayerDestIndex = -1;

	/// <summary>
	/// Slot indexes already handed out by f_RandomPosition, so no two shoes share a position.
	/// </summary>
	private List<int> ml_Pos = new List<int> ();

	public AudioClip m_Pepa;
    public AudioClip m_Gora;
    public Animator ms_Peppa;
	public Animator ms_Djorge;
	public Animator ms_Doors;

	public C_Zatemnenie mc_zatemnenie;
	public C_Audio mc_Audio;

	public List<AudioClip> ml_BootSound = new List<AudioClip>();

	public GameObject hand;

	private C_Part mc_Part;
	private C_Part mc_partTMP;
	private bool m_peppa;
	private bool m_djorge;

	public AudioSource ma_other;
	private void Awake()
	{
		setStart();
    }
	private void setStart()
	{
		// Selects which of the two character variants is activated and whose destinations and
		// animators are used; with 1, boot sound slots 2 and 3 are replaced by m_Gora and m_Pepa.
		int i = C_Start.isPepaTransform;

		mlHipoPepa [i].SetActive (true);
		mlHipoDjorj [i].SetActive (true);

		// ml_PlayerDest must already hold two entries; index 0 and 1 match shoe IDs 0 and 1.
		ml_PlayerDest [0] = ml_PepaHipoDest [i];
		ml_PlayerDest [1] = ml_DjorgeHipoDest [i];

		ms_Peppa = mlHipoPepa[i].GetComponent<Animator> (); 
		ms_Djorge= mlHipoDjorj[i].GetComponent<Animator> ();
		if (i == 1) 
		{
			ml_BootSound [3] = m_Pepa;
            ml_BootSound[2] = m_Gora;
		}
	}
	private void Start () 
	{
		mc_Audio.f_LoadSound (1);
		mc_zatemnenie.f_StarScene ();
		f_SetShoesPosition ();
		// Keys 0 and 1 match the destination indexes from f_FindDest; the animators were assigned
		// in Awake, before this runs.
		md_PlayerAnimator.Add (0, ms_Peppa);
		md_PlayerAnimator.Add (1, ms_Djorge);
		f_StartShoes ();
		mc_Audio.f_PlayVoise ();
		hand.SetActive (false);

        Invoke("ShowBanner", 2f);
    }

	public void GoToMainScene()
	{
		ManagerGoogle.Instance.ShowFullscreenBanner();
		mc_zatemnenie.f_EndLvl ("MainScene1");
	}

	private void ShowBanner()
    {
		ManagerGoogle.Instance.ShowSmallBanner();
	}

	private void f_StartShoes()
	{
		for (int i = 0; i < ml_CShoes.Count; i++) 
		{
			ml_CShoes [i].f_Start ();
		}
	}

	private void Update()
	{
		f_Click ();
	}
	/// <summary>
	/// Per frame, press picks, hold moves and release evaluates and then clears mc_Part, so a drag
	/// exists only between a press on a shoe and the release.
	/// </summary>
	private void f_Click()
	{
		f_BackToMenu();
		if (Input.GetMouseButtonDown (0)) 
		{
			f_GetItem();
		}

		if (Input.GetMouseButton (0) && mc_Part != null) 
		{
			mc_Part.f_Move ();
		}

		if (Input.GetMouseButtonUp (0) && mc_Part != null) 
		{
			f_canIstateInMyPlace (mc_Part);
			f_isEnd ();


			mc_Part = null;
		}
	}

	private void f_BackToMenu()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
            ManagerGoogle.Instance.ShowFullscreenBanner();
            UnityEngine.SceneManagement.SceneManager.LoadScene("MainScene1");
		}
	}
	private void f_GetItem()
	{
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		RaycastHit rayCastHit;
		if (Physics.Raycast (ray, out rayCastHit, 50)) 
		{
			if (rayCastHit.collider.CompareTag ("shoes")) 
			{
				// The returned C_Part is the dragged item until mouse release.
				mc_Part = rayCastHit.collider.GetComponent<C_Part> ().f_ScaleUp ();
			}
			if (rayCastHit.collider.CompareTag ("doors")) 
			{
				// The doors only lead on after both shoes are placed.
				if (m_peppa && m_djorge) 
				{
					mc_Audio.f_SwitchScene ();
					ManagerGoogle.Instance.ShowFullscreenBanner();
					mc_zatemnenie.f_EndLvl ("SceneTwoRunDirty");
				}

			}
		}
	}

	private void f_canIstateInMyPlace(C_Part _mc_Part)
	{
		bool isNearDest = f_FindDest (_mc_Part.f_GetPosition (), _mc_Part.m_ID);
		if (!isNearDest) 
		{
			mc_Part.f_IsInPlace (false, Vector3.zero);
		}
		else if (isNearDest && mc_Part.m_ID == m_PlayerDestIndex) 
		{
			f_SetShoes ();
			if (_mc_Part.m_ID == 0) 
			{
				// Index 3 for ID 0 and 2 for ID 1 pick the per-character second clip of
				// c_StartSound.
				StartCoroutine (c_StartSound (3));
				m_peppa = true;
			} 
			else if (_mc_Part.m_ID == 1) 
			{
				StartCoroutine (c_StartSound (2));
				m_djorge = true;
			}
		}
		else if (isNearDest && mc_Part.m_ID != m_PlayerDestIndex) 
		{
			mc_Audio.f_WrongShoues ();
			f_SetSorrow ();
		}
	}
	private void f_isEnd()
	{
		// Runs on every release after both shoes are placed, so each later release starts another
		// c_StartDoorsLoop.
		if (m_peppa && m_djorge) 
		{
			hand.SetActive (true);
			ms_Doors.SetBool ("blick", true);
			StartCoroutine (c_StartDoorsLoop ());
		}
	}

	/// <summary>
	/// If several destinations are within 2 units, the last index wins. When none is near,
	/// m_PlayerDestIndex keeps its previous value, which starts at -1.
	/// </summary>
	private bool f_FindDest(Vector3 _BootsPosition, int _id)
	{
		// Threshold in world units.
		const float dist = 2;
		bool isDest = false;
		for (int i = 0; i < ml_PlayerDest.Count; i++) 
		{
			float distance = Vector3.Distance (_BootsPosition, ml_PlayerDest [i].position);
			if (distance < dist) 
			{
				m_PlayerDestIndex = i;
				print ("dest");
				isDest = true;
			}
		}
		return isDest;
	}

	private void f_SetShoes()
	{
		mc_Part.gameObject.SetActive (false);
		mc_Part.f_SetPosition ();
		md_PlayerAnimator [m_PlayerDestIndex].SetBool ("joy", true);
	}

	private void f_SetSorrow()
	{
		md_PlayerAnimator [m_PlayerDestIndex].SetBool ("sorrow", true);
		mc_Part.f_IsInPlace (false, Vector3.zero);
		print ("123");
		StartCoroutine (_setAminPoint(false, "sorrow"));
	}
	/// <summary>
	/// Arguments are unpacked by position: arg[0] is the bool, arg[1] the animator parameter name.
	/// After one second it writes to whatever m_PlayerDestIndex holds at that moment.
	/// </summary>
	private IEnumerator _setAminPoint(params object[] arg)
	{
		bool b = (bool)arg [0];
		string s = (string)arg [1];

		yield return new WaitForSeconds (1f);
		md_PlayerAnimator [m_PlayerDestIndex].SetBool (s, b);
	}

	private void f_SetShoesPosition()
	{
		for (int i = 0; i < ml_ShoesObj.Count; i++) 
		{
			ml_ShoesObj [i].transform.position = f_RandomPosition ();
		}
	}
	/// <summary>
	/// Keeps drawing until a slot not in ml_Pos comes up, so there must be at least as many slots
	/// as shoes or the loop does not end.
	/// </summary>
	private Vector3 f_RandomPosition()
	{
		int slot = 0;
		do
		{
			slot = UnityEngine.Random.Range (0, ml_ShoesPosition.Count);
		}
		while( ml_Pos.Contains(slot));
		ml_Pos.Add (slot);
		return ml_ShoesPosition [slot].position;
	}
	/// <summary>
	/// Plays clip 1 and then the clip at index, waiting out each full length, then clears the source
	/// unless another sound has taken it. ml_BootSound needs at least four entries.
	/// </summary>
	private IEnumerator c_StartSound(int index)
	{
		ma_other.clip = ml_BootSound [1];
		ma_other.Play ();
		yield return new WaitForSeconds (ma_other.clip.length);
		ma_other.clip = ml_BootSound [index];
		ma_other.Play ();
		yield return new WaitForSeconds (ma_other.clip.length);
		if (ma_other.clip == ml_BootSound [index]) 
		{
			ma_other.clip = null;
		}
	}
	/// <summary>
	/// Waits until c_StartSound has played both clips and cleared the source, plus 0.5 s, then loops
	/// clip 0.
	/// </summary>
	private IEnumerator c_StartDoorsLoop()
	{
		while (ma_other.clip != null) 
		{
			yield return null; 
		}
		yield return new WaitForSeconds (0.5f); 
		ma_other.clip = ml_BootSound [0];
		ma_other.loop = true;
		ma_other.Play ();
	}
}
