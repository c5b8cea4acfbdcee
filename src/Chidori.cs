/*
 * Runs a special attack for the selected character (index 3, 4 or 5): an on-screen button with a
 * cooldown countdown, a charge pose, then a dash while a spawned target object follows the
 * right-hand bone. Start looks up the HUD text, the button, the bone and the player by name or
 * tag. Update shows the cooldown and then, for the selected character, acts on the anim and anim1
 * flags. A click on the button when the cooldown is zero calls targets and starts rasenShuriken,
 * which sets the cooldown and turns anim and then anim1 on and off over one-second waits. Update
 * and the coroutine share these flags, so what each frame does depends on how far the coroutine
 * has run.
 */
using System;
using System.Collections;

[Serializable]
public class Chidori : UnityEngine.MonoBehaviour
{
	public int playerselecionado;
	public UnityEngine.GameObject player;
	public UnityEngine.GameObject bone;
	public UnityEngine.GameObject target1;
	public UnityEngine.GameObject target2;
	public bool anim;
	public bool anim1;
	public UnityEngine.GameObject rasenshuriken;
	public UnityEngine.GUITexture BotaoEspecial2;
	public UnityEngine.GameObject BotaoEspecial2gb;
	public UnityEngine.GUIText timermagiaMadara;
	public UnityEngine.GameObject timermagiaMadaragb;
	public UnityEngine.Color cor2;
	public float attackTimer2;
	public float cooldown2;
	public float aa;
	public float aaa;
	public float aaaa;
	public float aaaaa;
	/// <summary>
	/// Cooldown length in seconds; rasenShuriken copies it into attackTimer2 each time the attack
	/// fires.
	/// </summary>
	public Chidori()
	{
		cooldown2 = 5f;
	}
	
	public virtual void Start()
	{
		// Each lookup needs its object to exist when Start runs, because the property access that
		// follows has nothing to read from a null result.
		timermagiaMadara = UnityEngine.GameObject.Find("TimermagiaMadara(Clone)").guiText;
		BotaoEspecial2 = UnityEngine.GameObject.Find("SegundoBotaoEspecial(Clone)").guiTexture;
		playerselecionado = UnityEngine.PlayerPrefs.GetInt("NumPlayerSelecionado");
		// The charge clip is on the higher layer, so it wins over LightBlade when both play at
		// once.
		animation["LightBladeCharge"].layer = 2;
		animation["LightBlade"].layer = 1;
		bone = UnityEngine.GameObject.Find("ORG-hand_R");
		player = UnityEngine.GameObject.FindGameObjectWithTag("Player");
	}
	
	public virtual void Update()
	{
		// Leaving the arena cancels both phases: any x outside -270..270 or any z below -315
		// clears the flags, so x = 275 stops a dash.
		if (!(player.transform.position.x <= 270))
		{
			anim = false;
			anim1 = false;
		}
		if (!(player.transform.position.x >= -270))
		{
			anim = false;
			anim1 = false;
		}
		if (!(player.transform.position.z >= -315))
		{
			anim = false;
			anim1 = false;
		}
		if (!(player.transform.position.x <= 280))
		{
			anim = false;
			anim1 = false;
		}
		// The collider is turned back on every frame, and the branches below turn it off only on
		// frames where anim or anim1 is set, so it is off only while a phase lasts.
		player.collider.enabled = true;
		// Zero means ready: the button gets the colour built from the aa..aaaaa fields and the
		// countdown text is hidden.
		if (attackTimer2 == 0)
		{
			cor2 = new UnityEngine.Color(aa, aaa, aaaa, aaaaa);
			timermagiaMadara.active = false;
		}
		// While cooling down, the text shows the time rounded to whole seconds and the button is
		// greyed out. The timer is clamped to exactly 0 so that the == 0 checks match; for example
		// 0.01 minus a 0.02 frame gives -0.01, which is set to 0.
		if (!(attackTimer2 <= 0))
		{
			timermagiaMadara.active = true;
			timermagiaMadara.text = attackTimer2.ToString("0");
			cor2 = new UnityEngine.Color(0.5f, 0.5f, 0.5f, 0.2f);
			attackTimer2 -= UnityEngine.Time.deltaTime;
			if (!(attackTimer2 >= 0))
			{
				attackTimer2 = 0;
			}
		}
		BotaoEspecial2.guiTexture.color = cor2;
		sasukemovement sasukeMove;
		movementnaruto narutoMove;
		kakashimove kakashiMove;
		UnityEngine.Vector3 sasukeTargetPosX;
		UnityEngine.Vector3 sasukeTargetPosZ;
		UnityEngine.Vector3 narutoTargetPosX;
		UnityEngine.Vector3 narutoTargetPosZ;
		UnityEngine.Vector3 kakashiTargetPosX;
		UnityEngine.Vector3 kakashiTargetPosZ;
		// The three character branches are the same except for the movement component they read.
		// Each frame, each branch looks up that component and re-finds target2 by name.
		if (playerselecionado == 3)
		{
			sasukeMove = (sasukemovement)GetComponent(typeof(sasukemovement));
			target2 = UnityEngine.GameObject.Find("Target(Clone)");
			// Charge phase: the character is held still and its collider is turned off.
			if (anim)
			{
				animation.CrossFade("LightBladeCharge");
				sasukeMove.moveSpeed = 0;
				player.collider.enabled = false;
			}
			// Dash phase: target2 takes the bone's x, z and rotation but keeps its own y. This
			// object then moves forward at 130 units per second.
			if (anim1)
			{
				sasukeTargetPosX = target2.transform.position;
				sasukeTargetPosX.x = bone.transform.position.x;
				target2.transform.position = sasukeTargetPosX;
				sasukeTargetPosZ = target2.transform.position;
				sasukeTargetPosZ.z = bone.transform.position.z;
				target2.transform.position = sasukeTargetPosZ;
				target2.transform.rotation = bone.transform.rotation;
				player.collider.enabled = false;
				animation.Play("LightBlade");
				transform.Translate(UnityEngine.Vector3.forward * UnityEngine.Time.deltaTime * 130);
				sasukeMove.moveSpeed = 0;
			}
			// Fires only on the frame of the press, only inside the button, and only when the
			// cooldown is exactly 0.
			if (UnityEngine.Input.GetMouseButtonDown(0) && BotaoEspecial2.HitTest(UnityEngine.Input.mousePosition) && attackTimer2 == 0)
			{
				sasukeMove.TocandoGUIs();
				targets();
				StartCoroutine(rasenShuriken());
			}
		}
		if (playerselecionado == 4)
		{
			narutoMove = (movementnaruto)GetComponent(typeof(movementnaruto));
			target2 = UnityEngine.GameObject.Find("Target(Clone)");
			if (anim)
			{
				animation.CrossFade("LightBladeCharge");
				narutoMove.moveSpeed = 0;
				player.collider.enabled = false;
			}
			if (anim1)
			{
				narutoTargetPosX = target2.transform.position;
				narutoTargetPosX.x = bone.transform.position.x;
				target2.transform.position = narutoTargetPosX;
				narutoTargetPosZ = target2.transform.position;
				narutoTargetPosZ.z = bone.transform.position.z;
				target2.transform.position = narutoTargetPosZ;
				target2.transform.rotation = bone.transform.rotation;
				player.collider.enabled = false;
				animation.Play("LightBlade");
				transform.Translate(UnityEngine.Vector3.forward * UnityEngine.Time.deltaTime * 130);
				narutoMove.moveSpeed = 0;
			}
			if (UnityEngine.Input.GetMouseButtonDown(0) && BotaoEspecial2.HitTest(UnityEngine.Input.mousePosition) && attackTimer2 == 0)
			{
				narutoMove.TocandoGUIs();
				targets();
				StartCoroutine(rasenShuriken());
			}
		}
		if (playerselecionado == 5)
		{
			kakashiMove = (kakashimove)GetComponent(typeof(kakashimove));
			target2 = UnityEngine.GameObject.Find("Target(Clone)");
			if (anim)
			{
				animation.CrossFade("LightBladeCharge");
				kakashiMove.moveSpeed = 0;
				player.collider.enabled = false;
			}
			if (anim1)
			{
				kakashiTargetPosX = target2.transform.position;
				kakashiTargetPosX.x = bone.transform.position.x;
				target2.transform.position = kakashiTargetPosX;
				kakashiTargetPosZ = target2.transform.position;
				kakashiTargetPosZ.z = bone.transform.position.z;
				target2.transform.position = kakashiTargetPosZ;
				target2.transform.rotation = bone.transform.rotation;
				player.collider.enabled = false;
				animation.Play("LightBlade");
				transform.Translate(UnityEngine.Vector3.forward * UnityEngine.Time.deltaTime * 130);
				kakashiMove.moveSpeed = 0;
			}
			if (UnityEngine.Input.GetMouseButtonDown(0) && BotaoEspecial2.HitTest(UnityEngine.Input.mousePosition) && attackTimer2 == 0)
			{
				kakashiMove.TocandoGUIs();
				targets();
				StartCoroutine(rasenShuriken());
			}
		}
	}
	
	/// <summary>
	/// Starts the charge phase and spawns target1 at the player's x and z, at height 5, facing as
	/// the player does.
	/// </summary>
	public virtual void targets()
	{
		anim = true;
		UnityEngine.Object.Instantiate(target1, new UnityEngine.Vector3(player.transform.position.x, 5, player.transform.position.z), player.transform.rotation);
	}
	
	/// <summary>
	/// Timeline: at t=0 the cooldown is set to 5. At t=1 the player is pushed forward, the
	/// projectile appears at target2's x and z at height 5 facing as the player does, and the
	/// charge ends. At t=2 the dash starts, and at t=3 it ends and the projectile is destroyed. The
	/// spawn needs the target2 that Update found.
	/// </summary>
	public virtual IEnumerator rasenShuriken()
	{
		attackTimer2 = cooldown2;
		yield return new UnityEngine.WaitForSeconds(1);
		player.rigidbody.AddForce(player.transform.forward * 10000);
		UnityEngine.GameObject clone1 = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(rasenshuriken, new UnityEngine.Vector3(target2.transform.position.x, 5, target2.transform.position.z), target2.transform.rotation);
		clone1.transform.rotation = player.transform.rotation;
		anim = false;
		yield return new UnityEngine.WaitForSeconds(1);
		anim1 = true;
		clone1.transform.rotation = player.transform.rotation;
		yield return new UnityEngine.WaitForSeconds(1);
		anim1 = false;
		UnityEngine.Object.Destroy(clone1.gameObject);
	}
}
