/*
 * Holds one puddle. It takes its sprite and position from C_Dirty, asks C_Dirty for a new position
 * when it leaves the camera view, and plays a splash when a shoe-tagged collider enters it.
 */
using UnityEngine;

public class C_DirtyPrefab : MonoBehaviour {


    public SpriteRenderer msr_Renderer;
    private C_Dirty mc_Dirty;

    public ParticleSystem ms_Partical;


	public C_DirtyPrefab f_Start(C_Dirty _C_Dirty)
    {
        mc_Dirty = _C_Dirty;
        // Order -25 draws the puddle behind sprites that have higher sorting orders.
        msr_Renderer.GetComponent<Renderer>().sortingOrder = -25;
        return this;

    }

    public void f_SetSprite(Sprite _sprite)
    {
        msr_Renderer.sprite = _sprite;
    }

    public void f_setPosition(Vector3 _pos)
    {
        transform.position = _pos;
    }

    void OnBecameInvisible()
    {
        mc_Dirty.f_CreateNew(this);
    }

    public Vector3 f_getPos()
    {
        return gameObject.transform.position;
    }

    void OnTriggerEnter(Collider other)
    {
		if (other.CompareTag ("shoesPeppa") && msr_Renderer.sprite!=null) {

            ms_Partical.Play();
            // The particle plays in either case, but the small-puddle sound plays only while
            // m_DirtyIsReady is false.
            if (!mc_Dirty.mc_Main.m_DirtyIsReady)
            {
                mc_Dirty.mc_Main.mc_Audio.f_SmaalPuddles();
            }
		} 
        else if (other.CompareTag("shoesDjorge") && msr_Renderer.sprite != null)
        {
            ms_Partical.Play();
            if (!mc_Dirty.mc_Main.m_DirtyIsReady)
            {
                mc_Dirty.mc_Main.mc_Audio.f_SmaalPuddles();
            }
		}
      
    }
}
