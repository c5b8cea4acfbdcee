/*
 * Destroys its own GameObject when this component is destroyed. Start, Update and Main do nothing.
 */
using System;
using MonoBehaviour = UnityEngine.MonoBehaviour;
using UnityObject = UnityEngine.Object;

[Serializable]
public class DestruiraoLodear : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnDestroy()
    {
        UnityObject.Destroy(this.gameObject);
    }

    public virtual void Main()
    {
    }
}
