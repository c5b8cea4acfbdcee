/*
 * Loading screen that waits one second, then opens the scene chosen by the NumeroDoLoad value in
 * PlayerPrefs: 1 loads MenuNaruto, 2 loads FasedeJogo and 3 loads Shop1. Any other value stays on
 * this screen.
 */
using System.Collections;

[System.Serializable]
public class LoadingNaruto : UnityEngine.MonoBehaviour
{
  public int NumeroDoLoading;
  public virtual void Start()
  {
    this.NumeroDoLoading = UnityEngine.PlayerPrefs.GetInt("NumeroDoLoad");
    this.StartCoroutine(this.Load());
  }
  public virtual void Update()
  {
  }
  public virtual IEnumerator Load()
  {
    yield return new UnityEngine.WaitForSeconds(1);
    if (NumeroDoLoading == 1)
    {
      UnityEngine.Application.LoadLevel("MenuNaruto");
    }
    if (NumeroDoLoading == 2)
    {
      UnityEngine.Application.LoadLevel("FasedeJogo");
    }
    if (NumeroDoLoading == 3)
    {
      UnityEngine.Application.LoadLevel("Shop1");
    }
  }
  public virtual void Main()
  {
  }
}
