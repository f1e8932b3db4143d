/*
 * Makes a part draggable. f_Start records its position and scale, f_ScaleUp enlarges it unless it
 * is already placed, and f_Move eases it toward the pointer. f_IsInPlace then either slides it
 * back to the start or animates it onto a destination and deactivates it; the bool passed by the
 * caller decides which. Once the part is placed, m_SetInPlace blocks any further pickup.
 */
using System.Collections;
using UnityEngine;
public class C_Part : MonoBehaviour
{

    #region Fields
    public int m_ID;//јйдишк

    private bool m_SetInPlace;

    Vector3 m_startPos;
    Vector3 m_startScale;
    Vector3 m_DestScale;
    #endregion Fields
    //”—“јЌќ¬ »*************
    #region Properties
    public bool s_SetInPlace
    {
        get { return m_SetInPlace; }
        set { m_SetInPlace = value; }
    }
    public Vector3 s_DestScale
    {
        get { return m_DestScale; }
        set { m_DestScale = value; }
    }
    #endregion Properties
    //«јѕ”—« “ќјЌƒ≈–ј***********
    //1_StartSet стартова€ инициализаци€**********
    public void f_Start()
    {
        // This must run before the part is returned, since f_returnToStartPos and f_SetPosition
        // aim at these values, which are zero vectors until then.
        m_startPos = transform.position;
        m_startScale = transform.localScale;

    }
    //2_ChangeLayer смена сло€
    void f_ChangeLayer(bool b)
    {
    }
    //3_ScaleUp  смена размера объекта
    public C_Part f_ScaleUp()
    {
        if (m_SetInPlace)
        {
            return null;
        }
        f_ChangeLayer(true);
        transform.localScale = new Vector3(1.4f, 1.4f, 0);

        return this;
    }
    //4_DragPart перетаскивание запчасти****
    public void f_Move()
    {
        Vector3 worldPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // Lerp by deltaTime*10 covers about a sixth of the gap per frame at 60 fps, so the part
        // trails the pointer while z is kept.
        transform.position = Vector3.Lerp(transform.position, new Vector3(worldPos.x, worldPos.y, transform.position.z), Time.deltaTime * 10);

    }
    //5_isInPllay есть ли деталь на месте шаблона ***********
    public void f_IsInPlace(bool _isPutOnDest, Vector3 _dest)
    {
        if (!_isPutOnDest)
        {
            f_returnToStartPos();
        }
        else if (_isPutOnDest)
        {
            f_putOnDestPalce(_dest);
        }
    }
    //6_returnToStartPos вернуть запчасть на место ************
    public void f_returnToStartPos()
    {

        transform.localScale = new Vector3(1, 1, 1);
        StartCoroutine(_returnToStart());

    }
    //7_PUT TO DEST PLACE вернуть запчатсть на шаблон*************
    public void f_putOnDestPalce(Vector3 _destination)
    {
        StartCoroutine(_putToDestPlace(_destination));
        // Set at once rather than when the slide ends, so f_ScaleUp refuses a pickup during the
        // animation.
        m_SetInPlace = true;
    }
    //———ѕ»—ќ  ¬—≈’  ќ–”“»Ќ = ¬ј∆Ќј !!!!!!!!******************************
    #region Curutine
    //ѕ¬ќƒ—“јЌ ƒ≈“јЋ» Ќј ћ≈—“ќ
    IEnumerator _returnToStart()
    {
        // The loop ends within 0.1 units, so the part may rest slightly off m_startPos.
        while (Mathf.Abs(Vector3.Distance(m_startPos, transform.position)) > 0.1f)
        {
            transform.localScale = Vector3.MoveTowards(transform.localScale, m_startScale, Time.deltaTime * 3);
            transform.position = Vector3.MoveTowards(transform.position, m_startPos, Time.deltaTime * 9);
            yield return null;
        }
        f_ChangeLayer(false);
    }
    //ѕ»—  ќ–”“»Ќ ѕ»—  ќ–”“»Ќ = ¬ј∆Ќј !!! нельз€ минимаизровать!!!*********
    IEnumerator _putToDestPlace(params object[] arg)
    {
        print("dest");
        Vector3 _destination = (Vector3)arg[0];
        // Loops until the part reaches the destination exactly, moving at 4 units per second and
        // scaling toward m_DestScale at 6. It breaks early if scale x is exactly 0.6 while the
        // part is still more than 0.099 away. Either way, the part is then deactivated.
        while (Vector3.Distance(transform.position, _destination) != 0)
        {
            transform.localScale = Vector3.MoveTowards(transform.localScale, m_DestScale, Time.deltaTime * 6);
            transform.position = Vector3.MoveTowards(transform.position, _destination, Time.deltaTime * 4);
            if (Vector3.Distance(transform.position, _destination) > 0.099f)
            {
                if (transform.localScale.x == 0.6f)
                {
                    break;
                }
            }
            yield return null;
        }
        this.gameObject.SetActive(false);
        yield return null;
    }

    public Vector3 f_GetPosition()
    {
        return transform.position;
    }

    public void f_SetPosition()
    {
        transform.position = m_startPos;
        transform.localScale = m_startScale;
    }
    #endregion Curutine
}
