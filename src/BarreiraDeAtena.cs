/// <summary>
/// A destructible barrier whose integer strength drops by one on every collision, spawning a hit
/// effect at the contact point each time. Every frame, the texture tiling is set from the current
/// strength. Once strength reaches zero or below, a break effect is spawned and the object is
/// destroyed. On wake, physics collisions between layer 17 and layers 9, 11 and 13 are switched
/// off.
/// </summary>
[System.Serializable()]
public class BarreiraDeAtena : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject Barreiracolisaoefeito;
    public int Barreira;
    public UnityEngine.GameObject Barreirabreak;
    public UnityEngine.Material myMaterial;
    public UnityEngine.Transform myTransform;
    public UnityEngine.Vector3 destinationPosition;
    #pragma warning disable 169
    public virtual void Awake()
    {
        // These calls change the global layer-collision matrix, so they affect every object on
        // these layers, not only this one.
        UnityEngine.Physics.IgnoreLayerCollision(17, 9, true);
        UnityEngine.Physics.IgnoreLayerCollision(17, 11, true);
        UnityEngine.Physics.IgnoreLayerCollision(17, 13, true);
    }

    
    public virtual void Start()
    {
        myTransform = this.transform;
        destinationPosition = myTransform.position;
    }

    
    public virtual void Update()
    {
        float distance = 0;
        UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
        UnityEngine.Vector3 target = ray.GetPoint(distance);
        UnityEngine.Quaternion desiredRotation = UnityEngine.Quaternion.LookRotation(target - this.transform.position);
        // Tiling changes only at exactly 8, 4 and 1; any other strength keeps the last scale set.
        if (this.Barreira == 8)
        {
            this.myMaterial.mainTextureScale = new UnityEngine.Vector2(2, 2);
            this.renderer.material = myMaterial;
        }
        
        if (this.Barreira == 4)
            this.renderer.material.mainTextureScale = new UnityEngine.Vector2(3, 2);
        
        if (this.Barreira == 1)
            this.renderer.material.mainTextureScale = new UnityEngine.Vector2(5, 2);
        
        // Destroy happens at the end of this frame, so the break effect spawns once; hits landing
        // together may take the strength below zero.
        if (this.Barreira <= 0)
        {
            UnityEngine.Object.Instantiate(this.Barreirabreak, this.transform.position, this.transform.rotation);
            UnityEngine.Object.Destroy(this.gameObject);
        }
        
    }

    
    public virtual void OnCollisionEnter(UnityEngine.Collision collision)
    {
        // Any collider counts as a hit, so a barrier starting at 8 breaks on the frame after its
        // eighth hit.
        --this.Barreira;
        UnityEngine.ContactPoint contact = collision.contacts[0];
        // Aligns the effect's up axis with the surface normal at the first contact.
        UnityEngine.Quaternion rot = UnityEngine.Quaternion.FromToRotation(UnityEngine.Vector3.up, contact.normal);
        UnityEngine.Vector3 pos = contact.point;
        UnityEngine.Object.Instantiate(this.Barreiracolisaoefeito, pos, rot);
    }

    
    public virtual void Main()
    {
    }

}
