using System;
using UnityEngine;
using Xunit;

public class EnemyTests : Scene
{
	// An enemy as its spawner makes it: tagged Enemy, its rigidbody, collider and animation, one
	// life, a speed of 20, its coin prefab, and the Player-tagged hero 50 units ahead.
	static MonoBehaviour Ninja(Type kind)
	{
		Tagged("hero", "Player").transform.position = new Vector3(0f, 0f, 50f);
		Obj("targetKamui");
		GameObject o = Tagged("ninja", "Enemy");
		o.SetActive(false);
		o.AddComponent<Animation>();
		MonoBehaviour ninja = (MonoBehaviour)Fill(Add(o, kind));
		kind.GetField("myTransform").SetValue(ninja, o.transform);
		kind.GetField("inimigovida").SetValue(ninja, 1);
		kind.GetField("moveSpeed").SetValue(ninja, 20f);
		kind.GetField("EspCoinPrefabs").SetValue(ninja, new[] { Host.Prefab("coin") });
		return Wake(ninja);
	}

	static GameObject Zone(string name)
	{
		GameObject z = Obj(name);
		z.AddComponent<Collider>().isTrigger = true;
		return z;
	}

	// F1, the shared template
	[Fact]
	public void NinjaWakesChasesTheHeroBouncesOffWallsAndDiesToAPlayerAttack()
	{
		PlayerPrefs.SetInt("inimigosmortos", 4);
		movementninjafolha ninja = (movementninjafolha)Ninja(typeof(movementninjafolha));
		Assert.False(ninja.collider.enabled);
		Host.Run(0.9f);
		Assert.False(ninja.collider.enabled);
		Host.Run(0.15f);
		Assert.True(ninja.collider.enabled);
		Assert.Equal(new Vector3(0f, 0f, 50f), ninja.destinationPosition);

		Host.Trigger(ninja.gameObject, Zone("AreaNinjasMoverProPlayer"));
		Host.Run(0.6f);
		Vector3 v = ninja.rigidbody.velocity;
		Assert.True(v.z > 10f && Mathf.Abs(v.x) < 0.01f); // heads for the hero
		Assert.True(ninja.transform.position.z > 0f);
		Assert.True(ninja.transform.forward.z > 0.99f);

		Host.Collide(ninja.gameObject, Tagged("wall", "GroundedUp"));
		Host.Frame();
		Assert.True(ninja.rigidbody.velocity.z < -10f); // turned back

		Host.Trigger(ninja.gameObject, Zone("AreaNinjasJutsus"));
		Host.Run(1.05f);
		Assert.True(GameObject.Find("katon(Clone)").rigidbody.velocity.magnitude > 10f);

		Host.Collide(ninja.gameObject, Tagged("rasengan", "PlayersAtaqueColisor"));
		Assert.Equal(5, PlayerPrefs.GetInt("inimigosmortos"));
		Assert.NotNull(GameObject.Find("explosaoninja(Clone)"));
		Assert.NotNull(GameObject.Find("coin(Clone)"));
		Host.Frame();
		Assert.False(ninja);
	}

	// F1, each enemy's own attack from its zone (attacks that roll a die are tried until they come)
	[Theory]
	[InlineData(typeof(movementninjaKabuto), "AreaNinjasJutsus", "fuuton(Clone)")]
	[InlineData(typeof(movementninjaKabuto), "AreaNinjasFisicos", "AttackZetsu(Clone)")]
	[InlineData(typeof(NinjaInvokeMovement), "AreaNinjasJutsus", "fuuton(Clone)")]
	[InlineData(typeof(movementninjaAreia), "AreaNinjasJutsus", "fuuton(Clone)")]
	[InlineData(typeof(movementninjamist), "AreaNinjasJutsus", "suiton(Clone)")]
	[InlineData(typeof(movementninjarock), "AreaNinjasJutsus", "doton(Clone)")]
	[InlineData(typeof(moventninjaclound), "AreaNinjasJutsus", "raiton(Clone)")]
	[InlineData(typeof(movementninjaObito), "AreaNinjasJutsus", "kamuizone(Clone)")]
	[InlineData(typeof(movementninjaObito), "AreaNinjasFisicos", "AttackZetsu(Clone)")]
	[InlineData(typeof(movementZetsu), "AreaNinjasFisicos", "AttackZetsu(Clone)")]
	[InlineData(typeof(MuMovement), "AreaNinjasJutsus", "fuuton(Clone)")]
	[InlineData(typeof(MuMovement), "AreaNinjasFisicos", "AttackZetsu(Clone)")]
	public void EnemyAttacksFromItsZone(Type kind, string zone, string attack)
	{
		MonoBehaviour ninja = Ninja(kind);
		Host.Run(1.05f);
		GameObject area = Zone(zone);
		for (int i = 0; i < 30 && Host.Count(attack) == 0; i++)
		{
			if (kind == typeof(movementninjaObito) || kind == typeof(movementninjaKabuto) || kind == typeof(MuMovement))
				Host.Trigger(ninja.gameObject, Zone("AreaNinjasJutsus")); // rolls the die that the strike reads
			Host.Trigger(ninja.gameObject, area);
			Host.Run(1.6f);
		}
		Assert.NotEqual(0, Host.Count(attack));
		Host.Collide(ninja.gameObject, Tagged("blade", "PlayersAtaqueColisor"));
		Assert.Equal(1, PlayerPrefs.GetInt("inimigosmortos"));
		Host.Frame();
		Assert.False(ninja);
	}

	[Fact]
	public void MeleeEnemiesStrikeWhenTheyReachTheHero()
	{
		NinjaInvokeMovement invoke = (NinjaInvokeMovement)Ninja(typeof(NinjaInvokeMovement));
		Host.Run(1.05f);
		Host.Trigger(invoke.gameObject, Zone("AreaNinjasFisicos"));
		Host.Frame();
		Assert.True(invoke.atacando && invoke.animation.IsPlaying("Rasengan"));
		Host.Run(1.1f);
		Assert.False(invoke.atacando);

		Jokymovement joky = (Jokymovement)Ninja(typeof(Jokymovement));
		Host.Run(1.05f);
		Host.Trigger(joky.gameObject, Zone("AreaNinjasFisicos"));
		Assert.True(joky.atacando);
		Host.Collide(joky.gameObject, GameObject.Find("hero"));
		Host.Run(5.1f);
		Assert.False(joky.atacando);
		Assert.Equal(new Vector3(0f, 0f, 50f), joky.destinationPosition);
	}
}
