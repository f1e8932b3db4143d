/*
 * Forwards f_SetDirty to c_MainGame, which shows the next dirt spot on the second character.
 */
using UnityEngine;

public class C_DjorgeControl : MonoBehaviour {
    
    public c_MainGame mc_main;  

    public void f_SetDirty()
    {
        mc_main.f_SetDirtyDjorge();
    }

}
