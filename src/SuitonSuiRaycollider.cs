/*
 * Once half a second has passed since Start, casts a 100-unit ray forward each frame and replaces
 * an Enemy-tagged object it hits with a fumaca instance.
 */
using System;
using System.Collections;
using Boo.Lang;
using UnityScript.Lang;
using UnityEngine;

[System.Serializable]
public class SuitonSuiRaycollider : MonoBehaviour
{
    [SerializeField] public UnityEngine.GameObject fumaca;
    [SerializeField] public bool ray;

    public virtual void Start()
    {
        // esperar turns the ray on after 0.5 seconds.
        this.StartCoroutine(esperar());
    }

    public virtual void Update()
    {
        UnityEngine.RaycastHit hit = default(UnityEngine.RaycastHit);
        // Only the nearest hit is returned, so a non-enemy collider in front hides any enemy
        // behind it.
        if (ray == true && UnityEngine.Physics.Raycast(transform.position, transform.forward, out hit, 100))
        {
            if (hit.transform.tag == "Enemy")
            {
                // The effect spawns at the enemy's position and rotation before the enemy is
                // destroyed.
                UnityEngine.Object.Instantiate(this.fumaca, hit.transform.position, hit.transform.rotation);
                UnityEngine.Object.Destroy(hit.transform.gameObject);
            }
        }
    }

    public virtual IEnumerator esperar()
    {
        yield return new UnityEngine.WaitForSeconds(0.5f);
        this.ray = true;
    }
}
