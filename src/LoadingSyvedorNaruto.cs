using System.Collections;

[System.Serializable]
public class LoadingSyvedorNaruto : UnityEngine.MonoBehaviour
{
  // Use this for initialization
  public virtual void Start()
  {
    this.StartCoroutine(this.Load());
  }
  // Update is called once per frame
  public virtual void Update()
  {
  }
  public virtual IEnumerator Load()
  {
    // One-second splash screen, then back to the menu.
    yield return new UnityEngine.WaitForSeconds(1);
    UnityEngine.Application.LoadLevel("MenuNaruto");
  }
  public virtual void Main()
  {
  }
}
