/*
 * Keeps the screen awake, opens an external page when one of three social icons is touched, and
 * sets the game's time scale to match pause and resume.
 */
using System;
using UnityEngine;

[System.Serializable]
public class socialButoesNaruto : MonoBehaviour
{
    [SerializeField] public bool paused;
    [SerializeField] public UnityEngine.GUITexture youtubeicon;
    [SerializeField] public UnityEngine.GUITexture facebookicon;
    [SerializeField] public UnityEngine.GUITexture twittericon;

    public virtual void Awake()
    {
        // The screen stays on during play.
        UnityEngine.Screen.sleepTimeout = UnityEngine.SleepTimeout.NeverSleep;
        // Lookups use exact object names; if any of the three objects is missing, Awake throws.
        this.youtubeicon = UnityEngine.GameObject.Find("socialY").guiTexture;
        this.facebookicon = UnityEngine.GameObject.Find("socialF").guiTexture;
        this.twittericon = UnityEngine.GameObject.Find("socialT").guiTexture;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        var index = 0;
        var touches = UnityEngine.Input.touches;
        // Every touch this frame is checked, and only on the frame it begins, so holding a finger
        // down does not reopen a page.
        while (index < touches.Length)
        {
            var t = touches[index];
            ++index;
            // The icon tests are independent, so a touch over overlapping icons opens each
            // matching page.
            if (t.phase == UnityEngine.TouchPhase.Began && this.youtubeicon.HitTest(t.position))
                UnityEngine.Application.OpenURL("https://www.youtube.com/user/ExampleStudioVideos/videos");
            if (t.phase == UnityEngine.TouchPhase.Began && this.facebookicon.HitTest(t.position))
                UnityEngine.Application.OpenURL("http://www.facebook.com/pages/Example-Studio/000000000000000");
            if (t.phase == UnityEngine.TouchPhase.Began && this.twittericon.HitTest(t.position))
                UnityEngine.Application.OpenURL("https://twitter.com/ExampleStudio");
        }
    }

    /// <summary>
    /// Pausing sets timeScale to 0; resuming always sets it to 1, not to the value it had before.
    /// </summary>
    public virtual void OnApplicationPause(bool pauseStatus)
    {
        this.paused = pauseStatus;
        if (this.paused)
            UnityEngine.Time.timeScale = 0f;
        else
            UnityEngine.Time.timeScale = 1f;
    }
}
