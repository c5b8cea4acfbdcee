/*
 * Character selection screen that keeps one of eight slots marked and stores that slot's number in
 * PlayerPrefs. Awake marks the stored slot in Selects. Each Update resets all slot textures, marks
 * the selected ones, and casts a ray from each slot's camera toward the mouse. A click on a slot's
 * collider makes that slot the only true entry in Selects, and later frames save its number.
 */
using System;
using Boo.Lang;
using UnityScript.Lang;
using UnityEngine;

[System.Serializable]
public class testedesativeboleans : MonoBehaviour
{
    [SerializeField] public UnityEngine.AudioSource soundSelect;
    [SerializeField] public int NumeroPlayerSelecionado;
    [SerializeField] public UnityEngine.Texture selectedimg;
    [SerializeField] public UnityEngine.Texture selectimg;
    [SerializeField] public UnityEngine.GameObject SelectNJ;
    [SerializeField] public UnityEngine.GameObject SelectM;
    [SerializeField] public UnityEngine.GameObject SelectN;
    [SerializeField] public UnityEngine.GameObject SelectK;
    [SerializeField] public UnityEngine.GameObject SelectS;
    [SerializeField] public UnityEngine.GameObject SelectT;
    [SerializeField] public UnityEngine.GameObject SelectMina;
    [SerializeField] public UnityEngine.GameObject SelectIta;
    [SerializeField] public UnityEngine.Camera cam1;
    [SerializeField] public UnityEngine.Camera cam2;
    [SerializeField] public UnityEngine.Camera cam3;
    [SerializeField] public UnityEngine.Camera cam4;
    [SerializeField] public UnityEngine.Camera cam5;
    [SerializeField] public UnityEngine.Camera cam6;
    [SerializeField] public UnityEngine.Camera cam7;
    [SerializeField] public UnityEngine.Camera cam8;
    [SerializeField] public int i;
    /// <summary>
    /// One flag per slot; indices 0 to 7 are read in Update, and index 8 is only cleared by the
    /// selection loop.
    /// </summary>
    [SerializeField] public bool[] Selects;

    public testedesativeboleans()
    {
        this.Selects = new bool[9];
    }

    public virtual void Start()
    {
    }

    /// <summary>
    /// GetInt returns 0 when no value is stored, so the first slot is marked by default; a stored
    /// value outside 0 to 8 makes the array index throw.
    /// </summary>
    public virtual void Awake()
    {
        this.NumeroPlayerSelecionado = UnityEngine.PlayerPrefs.GetInt("NumPlayerSelecionado");
        this.Selects[NumeroPlayerSelecionado] = true;
    }

    public virtual void Update()
    {
        // Written every frame, so the stored number follows the selection one frame after a click.
        UnityEngine.PlayerPrefs.SetInt("NumPlayerSelecionado", this.NumeroPlayerSelecionado);
        // All eight slots start each frame unselected; the checks below mark selected slots, and
        // the click logic uses this to tell a new selection from a repeated one.
        this.SelectNJ.renderer.material.mainTexture = this.selectimg;
        this.SelectM.renderer.material.mainTexture = this.selectimg;
        this.SelectN.renderer.material.mainTexture = this.selectimg;
        this.SelectK.renderer.material.mainTexture = this.selectimg;
        this.SelectS.renderer.material.mainTexture = this.selectimg;
        this.SelectT.renderer.material.mainTexture = this.selectimg;
        this.SelectMina.renderer.material.mainTexture = this.selectimg;
        this.SelectIta.renderer.material.mainTexture = this.selectimg;
        // One hit record is shared by all eight raycasts; each cast overwrites it.
        UnityEngine.RaycastHit hit = default(UnityEngine.RaycastHit);
        // Each slot is tested with a ray from its own camera through the mouse position.
        var ray1 = cam1.ScreenPointToRay(UnityEngine.Input.mousePosition);
        var ray2 = cam2.ScreenPointToRay(UnityEngine.Input.mousePosition);
        var ray3 = cam3.ScreenPointToRay(UnityEngine.Input.mousePosition);
        var ray4 = cam4.ScreenPointToRay(UnityEngine.Input.mousePosition);
        var ray5 = cam5.ScreenPointToRay(UnityEngine.Input.mousePosition);
        var ray6 = cam6.ScreenPointToRay(UnityEngine.Input.mousePosition);
        var ray7 = cam7.ScreenPointToRay(UnityEngine.Input.mousePosition);
        var ray8 = cam8.ScreenPointToRay(UnityEngine.Input.mousePosition);
        // If more than one flag is true, NumeroPlayerSelecionado ends at the highest index.
        if (Selects[0])
        {
            this.SelectNJ.renderer.material.mainTexture = this.selectedimg;
            this.NumeroPlayerSelecionado = 0;
        }
        if (Selects[1])
        {
            this.SelectM.renderer.material.mainTexture = this.selectedimg;
            this.NumeroPlayerSelecionado = 1;
        }
        if (Selects[2])
        {
            // Index 2 maps to SelectS and index 3 to SelectN, which differs from the field order.
            this.SelectS.renderer.material.mainTexture = this.selectedimg;
            this.NumeroPlayerSelecionado = 2;
        }
        if (Selects[3])
        {
            this.SelectN.renderer.material.mainTexture = this.selectedimg;
            this.NumeroPlayerSelecionado = 3;
        }
        if (Selects[4])
        {
            this.SelectK.renderer.material.mainTexture = this.selectedimg;
            this.NumeroPlayerSelecionado = 4;
        }
        if (Selects[5])
        {
            this.SelectT.renderer.material.mainTexture = this.selectedimg;
            this.NumeroPlayerSelecionado = 5;
        }
        if (Selects[6])
        {
            this.SelectMina.renderer.material.mainTexture = this.selectedimg;
            this.NumeroPlayerSelecionado = 6;
        }
        if (Selects[7])
        {
            this.SelectIta.renderer.material.mainTexture = this.selectedimg;
            this.NumeroPlayerSelecionado = 7;
        }
        // The loop runs nine times over the same click. For a new pick of slot 0 it sets
        // Selects[0], then clears Selects[i]; at i = 0 it clears slot 0, but each later pass sets
        // it again, so only slot 0 is true when the loop ends.
        this.i = 0;
        while (this.i < 9)
        {
            // The click counts only on the frame the left button goes down, while this slot's
            // camera is active and its ray first hits the collider named for this slot.
            if (UnityEngine.Input.GetMouseButtonDown(0) && cam1.active
                                                        && UnityEngine.Physics.Raycast(ray1, out hit) && hit.collider.name
                                                        == "SelectObj0")
            {
                Selects[0] = true;
                // The texture still equals selectimg only when this slot was not already selected,
                // so clicking the current slot changes nothing and plays no sound.
                if (this.SelectNJ.renderer.material.mainTexture == this.selectimg)
                {
                    // Play is called on each of the nine passes, so the sound restarts on every
                    // pass.
                    this.soundSelect.Play();
                    // Selects[0] was set just above, so this test always passes.
                    if (Selects[0])
                        Selects[this.i] = false;
                }
            }
            if (UnityEngine.Input.GetMouseButtonDown(0) && cam2.active
                                                        && UnityEngine.Physics.Raycast(ray2, out hit) && hit.collider.name
                                                        == "SelectObj1")
            {
                Selects[1] = true;
                if (this.SelectM.renderer.material.mainTexture == this.selectimg)
                {
                    this.soundSelect.Play();
                    if (Selects[1])
                        Selects[this.i] = false;
                }
            }
            if (UnityEngine.Input.GetMouseButtonDown(0) && cam3.active
                                                        && UnityEngine.Physics.Raycast(ray3, out hit) && hit.collider.name
                                                        == "SelectObj2")
            {
                UnityEngine.Debug.Log("AAAAAAAAAAAAAAAAAAAAAAAAaaa");
                Selects[2] = true;
                if (this.SelectS.renderer.material.mainTexture == this.selectimg)
                {
                    this.soundSelect.Play();
                    if (Selects[2])
                        Selects[this.i] = false;
                }
            }
            if (UnityEngine.Input.GetMouseButtonDown(0) && cam4.active
                                                        && UnityEngine.Physics.Raycast(ray4, out hit) && hit.collider.name
                                                        == "SelectObj3")
            {
                Selects[3] = true;
                if (this.SelectN.renderer.material.mainTexture == this.selectimg)
                {
                    this.soundSelect.Play();
                    if (Selects[3])
                        Selects[this.i] = false;
                }
            }
            if (UnityEngine.Input.GetMouseButtonDown(0) && cam5.active
                                                        && UnityEngine.Physics.Raycast(ray5, out hit) && hit.collider.name
                                                        == "SelectObj4")
            {
                Selects[4] = true;
                if (this.SelectK.renderer.material.mainTexture == this.selectimg)
                {
                    this.soundSelect.Play();
                    if (Selects[4])
                        Selects[this.i] = false;
                }
            }
            if (UnityEngine.Input.GetMouseButtonDown(0) && cam6.active
                                                        && UnityEngine.Physics.Raycast(ray6, out hit) && hit.collider.name
                                                        == "SelectObj5")
            {
                Selects[5] = true;
                if (this.SelectT.renderer.material.mainTexture == this.selectimg)
                {
                    this.soundSelect.Play();
                    if (Selects[5])
                        Selects[this.i] = false;
                }
            }
            if (UnityEngine.Input.GetMouseButtonDown(0) && cam7.active
                                                        && UnityEngine.Physics.Raycast(ray7, out hit) && hit.collider.name
                                                        == "SelectObj6")
            {
                Selects[6] = true;
                if (this.SelectMina.renderer.material.mainTexture == this.selectimg)
                {
                    this.soundSelect.Play();
                    if (Selects[6])
                        Selects[this.i] = false;
                }
            }
            if (UnityEngine.Input.GetMouseButtonDown(0) && cam8.active
                                                        && UnityEngine.Physics.Raycast(ray8, out hit) && hit.collider.name
                                                        == "SelectObj7")
            {
                Selects[7] = true;
                if (this.SelectIta.renderer.material.mainTexture == this.selectimg)
                {
                    this.soundSelect.Play();
                    if (Selects[7])
                        Selects[this.i] = false;
                }
            }
            // i is a field, so its value after the loop is 9 until the next Update resets it.
            this.i++;
        }
    }
}
