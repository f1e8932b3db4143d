/*
 * Each fSetJumpCount call counts one jump, plays the large-puddle sound and re-enables taps. When
 * the count reaches the random target while m_DirtyIsReady is set, it adds a dirt spot to each
 * character, resets the counters and clears m_DirtyIsReady, so the next tap starts a new run step.
 */
using UnityEngine;

public class C_PepaControl : MonoBehaviour {

    public c_MainGame mc_main;

    public void fSetJumpCount()
    {
        mc_main.m_curentJumoCount++;
        mc_main.mc_Audio.f_LargePuddles();
        mc_main.m_CanTouch = true;
        print("ensanimation");
        print(mc_main.m_curentJumoCount+"<>"+mc_main.m_RandonJumpCount);
        if (mc_main.m_curentJumoCount >= mc_main.m_RandonJumpCount&&mc_main.m_DirtyIsReady)
        {
            mc_main.m_RandonJumpCount = 0;
            mc_main.m_curentJumoCount = 0;
            mc_main.f_SetDirtyPeppa();
            mc_main.f_SetDirtyDjorge();
            mc_main.mc_Dirty.s_isMove = true;
            mc_main.m_JumpCount = 0;
            mc_main.m_CanTouch = true;
            mc_main.m_DirtyIsReady = false;

        }
    }

    public void f_LoadLevel()
    {
        mc_main.m_DirtyIsReady = true;
        mc_main.f_LoadScene();
    }

    public void f_StartSmile()
    {
        mc_main.f_setSmileVoise();
    }
    
}
