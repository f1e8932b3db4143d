/*
 * Makes a brush fade the dirt sprites it touches while growing dirtier itself. Contact with a
 * dirty collider lowers the dirt's alpha and darkens the brush. Once the brush's red channel
 * reaches 0.6, it stops cleaning and the tub animator blinks. Released within one unit of
 * ms_WashPoint, it brightens back to full and can clean again.
 */
using UnityEngine;

public class C_WashBrush : MonoBehaviour
{

	public C_Audio mc_Audio;
	public Animator ms_Animator;
    public Transform ms_WashPoint;

    bool isWashing;
	public bool m_PickUp;

public Animator ms_Vanna;



	void f_Start()
	{ 


	}

    //ÓÑÒÀÍÎÂÈ***********
  

	void Update()
	{
		f_Washing ();
	}

	#region PickUpPlace 
	public C_WashBrush f_ScaleUp(){
		m_PickUp=true;
		ms_Animator.SetBool ("blick", true);
        return this;
    }

    //PickOutPlace 
	public void f_PickOut(bool b ){
		m_PickUp=false;
		ms_Animator.SetBool ("blick",b);
	}
    //ÎÑÍÎÂÍÎÉ ÌÅÒÎÄ ÏÅÐßÀÍÈß!!!»»»»»»»»
    public void f_Move()
    {
        Vector3 worldPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

		mc_Audio.f_Washing();
        transform.position = Vector3.Lerp(transform.position, new Vector3(worldPos.x, worldPos.y, transform.position.z), Time.deltaTime * 20);

    }
	#endregion
	void OnTriggerEnter(Collider other)
	{
      // Entering contact removes alpha at 5 per second of deltaTime, against 1 per second while
      // staying. At 60 fps, that is about 0.083 on entry and then 0.017 per frame.
      Color  _color = new Color(0, 0, 0, 5);
		if (other.CompareTag ("dirty")&&!isWashing) {
			f_SetDirty ();
            other.GetComponent<SpriteRenderer>().color -= _color * Time.deltaTime;
           
            if (other.GetComponent<SpriteRenderer>().color.a <= 0)
            {
                // Disabling the collider stops any further triggers from a fully faded spot.
                other.GetComponent<BoxCollider>().enabled = false;
            }
        }
	}

	void OnTriggerStay(Collider other)
	{
       Color _color = new Color(0, 0, 0, 1);
        if (other.CompareTag ("dirty")&&!isWashing) {
			f_SetDirty ();
            other.GetComponent<SpriteRenderer>().color -= _color * Time.deltaTime;
            if (other.GetComponent<SpriteRenderer>().color.a <= 0)
            {
                other.GetComponent<BoxCollider>().enabled = false;
            }
        }
	}


	void f_SetDirty(){

		SpriteRenderer _spr = gameObject.GetComponent<SpriteRenderer> ();
        if (_spr.color.r > 0.6f)
        {
            // Darkening at 0.1 per second from full white reaches 0.6 after about four seconds of
            // contact.
            _spr.color -= new Color(0.1f, 0.1f, 0.1f, 0) * Time.deltaTime;
        }
        else {
			ms_Vanna.SetBool ("blinck", true);
			isWashing = true;
		}
	}

	void f_Washing()
	{
		if (Vector3.Distance (transform.position, ms_WashPoint.position) < 1 && !m_PickUp) {
			SpriteRenderer _spr = gameObject.GetComponent<SpriteRenderer> ();
			if (_spr.color.r < 0.99f) {
				_spr.color += new Color (0.5f, 0.5f, 0.5f, 0) * Time.deltaTime;
			} else {
				ms_Vanna.SetBool ("blinck", false);
				isWashing = false;
			}
		}
	}
}
