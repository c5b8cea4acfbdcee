/// <summary>
/// Main menu handler. Escape or a click on Quit closes the app. A click or touch on Play or Shop
/// writes 2 or 3 to NumeroDoLoad and loads NarutoLoading. LoadingNaruto reads that key to pick
/// FasedeJogo or Shop1. Pausing the application sets Time.timeScale to 0, and resuming sets it back
/// to 1.
/// </summary>
[System.Serializable]
public class MenuNaruto : UnityEngine.MonoBehaviour
{
  public UnityEngine.AudioSource soundPlay;
  public UnityEngine.AudioSource soundShop;
  public UnityEngine.GUITexture Quit;
  public bool paused;
  public UnityEngine.GUITexture Play;
  public UnityEngine.GUITexture Shop;
  public virtual void Awake()
  {
    //	Disable screen dimming
    UnityEngine.Screen.sleepTimeout = UnityEngine.SleepTimeout.NeverSleep;
  }
  // Use this for initialization
  public virtual void Start()
  {
  }
  // Update is called once per frame
  public virtual void Update()
  {
    if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
    {
      UnityEngine.Application.Quit();
    }
    if (UnityEngine.Input.GetMouseButtonDown(0) && this.Quit.HitTest(UnityEngine.Input.mousePosition))
    {
      UnityEngine.Application.Quit();
    }
    if (UnityEngine.Input.GetMouseButtonDown(0) && this.Play.HitTest(UnityEngine.Input.mousePosition))
    {
      this.soundPlay.Play();
      // Value 2 is the key LoadingNaruto maps to FasedeJogo; Shop writes 3, which maps to Shop1.
      UnityEngine.PlayerPrefs.SetInt("NumeroDoLoad", 2);
      UnityEngine.Application.LoadLevel("NarutoLoading");
    }
    if (UnityEngine.Input.GetMouseButtonDown(0) && this.Shop.HitTest(UnityEngine.Input.mousePosition))
    {
      this.soundShop.Play();
      UnityEngine.PlayerPrefs.SetInt("NumeroDoLoad", 3);
      UnityEngine.Application.LoadLevel("NarutoLoading");
    }
    // Touches repeat the Play and Shop checks but play no sound. Only touches in their Began phase
    // count, so a held finger triggers once.
    foreach (UnityEngine.Touch i in UnityEngine.Input.touches)
    {
      if ((i.phase == UnityEngine.TouchPhase.Began) && this.Play.HitTest(i.position))
      {
        UnityEngine.PlayerPrefs.SetInt("NumeroDoLoad", 2);
        UnityEngine.Application.LoadLevel("NarutoLoading");
      }
      if ((i.phase == UnityEngine.TouchPhase.Began) && this.Shop.HitTest(i.position))
      {
        UnityEngine.PlayerPrefs.SetInt("NumeroDoLoad", 3);
        UnityEngine.Application.LoadLevel("NarutoLoading");
      }
    }
  }
  public virtual void OnApplicationPause(bool pauseStatus)
  {
    this.paused = pauseStatus;
    if (this.paused)
    {
      // A timescale of 0 freezes scaled time, so delays built on WaitForSeconds elsewhere hold
      // while the app is paused.
      UnityEngine.Time.timeScale = 0f;
    }
    else
    {
      UnityEngine.Time.timeScale = 1f;
    }
  }
  public virtual void Main()
  {
  }
}
