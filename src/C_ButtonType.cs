/*
 * Shrinks a button to 0.9 scale on press, and on release restores the scale saved in Start and
 * returns the button's type.
 */
using UnityEngine;

public class C_ButtonType : MonoBehaviour {

    public C_Enums.ButtonType me_ButtonType;
    Vector3 m_Scale;
    private void Start()
    {
        m_Scale = transform.localScale;
    }
    public C_ButtonType f_StartScaleDown()
    {
        transform.localScale = new Vector3(0.9f, 0.9f, 0);
        return this;
    }
    public C_Enums.ButtonType f_StartScaleUp()
    {
        transform.localScale = m_Scale;
        return me_ButtonType;
    }

}
