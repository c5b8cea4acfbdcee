/*
 * Hides the failure object and resets the time scale when the scene loads. Perdeu, run as a
 * coroutine, shows that object, waits three seconds and slows time to half. In survival mode it
 * then restores normal speed and loads a fixed scene.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GameOverNaruto : MonoBehaviour
{
    public GameObject youFailed;
    public bool mission;
    public bool Survival;

    public virtual void Awake()
    {
        this.youFailed.active = false;
        // Time scale carries over between scene loads, so it is reset to 1 here.
        Time.timeScale = 1F;
    }

    public virtual void Update()
    {
    }

    public virtual IEnumerator Perdeu()
    {
        this.youFailed.active = true;
        // This wait counts in scaled time, at whatever time scale is in effect.
        yield return new WaitForSeconds(3f);
        Time.timeScale = 0.5f;
        if (Survival)
        {
            Time.timeScale = 1F;
        }
        if (Survival)
        {
            Application.LoadLevel("NarutoLoadingAD");
        }
    }

    public virtual void Main()
    {
    }
}
