/*
 * xUnit scenarios for enemies, their attacks, Atena, the barrier, a meteor, an ice block and
 * pickups. Each test builds objects through the Scene helpers, sets the public fields a behaviour
 * reads, and only then wakes it. Host then drives time with Frame and Run and delivers Trigger and
 * Collide events. The assertions read velocities, animation state, the PlayerPrefs kill count,
 * hero lives and whether objects still exist, and a Host.Frame always sits between a kill and the
 * check that the object is gone.
 */
using System;
using UnityEngine;
using Xunit;

public class EnemyTests : Scene
{
	// An enemy as its spawner makes it: tagged Enemy, its rigidbody, collider and animation, one
	// life, a speed of 20, its coin prefab, and the Player-tagged hero 50 units ahead.
	static MonoBehaviour Ninja(Type kind)
	{
		// The hero stands 50 units up the z axis, and the first test expects the woken enemy's
		// destinationPosition to be exactly this point.
		Tagged("hero", "Player").transform.position = new Vector3(0f, 0f, 50f);
		Obj("targetKamui");
		GameObject o = Tagged("ninja", "Enemy");
		// The object is switched off before components are added, because GameObject.AddComponent
		// calls Host.Wake only for an object active in the hierarchy; the enemy therefore stays
		// unwoken until Wake(ninja), after its fields are set.
		o.SetActive(false);
		o.AddComponent<Animation>();
		MonoBehaviour ninja = (MonoBehaviour)Fill(Add(o, kind));
		// The kind is known only at run time, so its fields are set by reflection; every kind
		// passed in must declare public fields with exactly these names, or GetField gives null
		// and SetValue throws.
		kind.GetField("myTransform").SetValue(ninja, o.transform);
		kind.GetField("inimigovida").SetValue(ninja, 1);
		kind.GetField("moveSpeed").SetValue(ninja, 20f);
		// The tests later count this prefab's copies under the name coin(Clone).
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
		// The saved kill count starts at 4, so the kill below must raise it to 5.
		PlayerPrefs.SetInt("inimigosmortos", 4);
		movementninjafolha ninja = (movementninjafolha)Ninja(typeof(movementninjafolha));
		// The collider starts off and must come on between 0.9 s and 1.05 s after waking; the
		// later tests also run 1.05 s before any trigger or strike.
		Assert.False(ninja.collider.enabled);
		Host.Run(0.9f);
		Assert.False(ninja.collider.enabled);
		Host.Run(0.15f);
		Assert.True(ninja.collider.enabled);
		Assert.Equal(new Vector3(0f, 0f, 50f), ninja.destinationPosition);

		// With the hero straight ahead on z, 0.6 s in the chase zone must give a velocity above 10
		// along +z with almost no x part, and the enemy must face +z.
		Host.Trigger(ninja.gameObject, Zone("AreaNinjasMoverProPlayer"));
		Host.Run(0.6f);
		Vector3 v = ninja.rigidbody.velocity;
		Assert.True(v.z > 10f && Mathf.Abs(v.x) < 0.01f); // heads for the hero
		Assert.True(ninja.transform.position.z > 0f);
		Assert.True(ninja.transform.forward.z > 0.99f);

		// Touching a GroundedUp-tagged wall must reverse the chase within one frame, to a z
		// velocity below -10.
		Host.Collide(ninja.gameObject, Tagged("wall", "GroundedUp"));
		Host.Frame();
		Assert.True(ninja.rigidbody.velocity.z < -10f); // turned back

		Host.Trigger(ninja.gameObject, Zone("AreaNinjasJutsus"));
		Host.Run(1.05f);
		Assert.True(GameObject.Find("katon(Clone)").rigidbody.velocity.magnitude > 10f);

		// The kill shows before any frame: the count goes from 4 to 5 and the explosion copy
		// exists. After the next frame the enemy is gone and exactly one coin has dropped.
		Host.Collide(ninja.gameObject, Tagged("rasengan", "PlayersAtaqueColisor"));
		Assert.Equal(5, PlayerPrefs.GetInt("inimigosmortos"));
		Assert.NotNull(GameObject.Find("explosaoninja(Clone)"));
		Host.Frame();
		Assert.False(ninja);
		Assert.Equal(1, Host.Count("coin(Clone)"));
	}

	// Two enemies struck in one physics step, after both read the saved count, both count.
	[Theory]
	[InlineData(typeof(movementninjafolha))]
	[InlineData(typeof(movementninjaAreia))]
	[InlineData(typeof(movementZetsu))]
	[InlineData(typeof(movementninjaObito))]
	[InlineData(typeof(movementninjarock))]
	[InlineData(typeof(movementninjamist))]
	[InlineData(typeof(moventninjaclound))]
	[InlineData(typeof(NinjaInvokeMovement))]
	public void TwoKillsInOneStepBothCount(Type kind)
	{
		// Two kills delivered with no frame between them must take 4 to 6; writing back a count
		// read before the other kill would give 5.
		PlayerPrefs.SetInt("inimigosmortos", 4);
		MonoBehaviour a = Ninja(kind), b = Ninja(kind);
		Host.Run(1.05f);
		Host.Collide(a.gameObject, Tagged("blade", "PlayersAtaqueColisor"));
		Host.Collide(b.gameObject, Tagged("blade", "PlayersAtaqueColisor"));
		Assert.Equal(6, PlayerPrefs.GetInt("inimigosmortos"));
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
		// The loop makes up to 30 tries of 1.6 s each, at most 48 s of simulated time, and stops
		// once a copy of the expected attack exists.
		for (int i = 0; i < 30 && Host.Count(attack) == 0; i++)
		{
			if (kind == typeof(movementninjaObito) || kind == typeof(movementninjaKabuto) || kind == typeof(MuMovement))
				Host.Trigger(ninja.gameObject, Zone("AreaNinjasJutsus")); // rolls the die that the strike reads
			Host.Trigger(ninja.gameObject, area);
			Host.Run(1.6f);
		}
		Assert.NotEqual(0, Host.Count(attack));
		Host.Collide(ninja.gameObject, Tagged("blade", "PlayersAtaqueColisor"));
		// This test sets no count, so the expected 1 holds only if no kill count is left over from
		// an earlier test.
		Assert.Equal(1, PlayerPrefs.GetInt("inimigosmortos"));
		Host.Frame();
		Assert.False(ninja);
		Assert.Equal(1, Host.Count("coin(Clone)"));
	}

	[Fact]
	public void MeleeEnemiesStrikeWhenTheyReachTheHero()
	{
		NinjaInvokeMovement invoke = (NinjaInvokeMovement)Ninja(typeof(NinjaInvokeMovement));
		Host.Run(1.05f);
		Host.Trigger(invoke.gameObject, Zone("AreaNinjasFisicos"));
		// The summoned enemy needs one frame after entering the physical zone to be attacking with
		// its Rasengan animation, and it must have stopped 1.1 s later.
		Host.Frame();
		Assert.True(invoke.atacando && invoke.animation.IsPlaying("Rasengan"));
		Host.Run(1.1f);
		Assert.False(invoke.atacando);

		Jokymovement joky = (Jokymovement)Ninja(typeof(Jokymovement));
		Host.Run(1.05f);
		Host.Trigger(joky.gameObject, Zone("AreaNinjasFisicos"));
		// This enemy must be attacking right after the trigger, with no frame in between.
		Assert.True(joky.atacando);
		Host.Collide(joky.gameObject, GameObject.Find("hero"));
		// After touching the hero and 5.1 s, the attack must be over and the destination must be
		// back on the hero at (0, 0, 50).
		Host.Run(5.1f);
		Assert.False(joky.atacando);
		Assert.Equal(new Vector3(0f, 0f, 50f), joky.destinationPosition);
		Host.Collide(joky.gameObject, Tagged("blade", "PlayersAtaqueColisor"));
		Host.Frame();
		// Only one coin exists because the summoned enemy above was never killed.
		Assert.Equal(1, Host.Count("coin(Clone)"));
	}

	// F2
	[Theory]
	[InlineData(typeof(NinjaJutsu), "AreaNinjasJutsus")]
	[InlineData(typeof(zetsukunai), "AreaNinjasArmas")]
	public void ThrowersThrowTheirFuumaInRange(Type kind, string zone)
	{
		MonoBehaviour ninja = Ninja(kind);
		Host.Run(1.05f);
		// The ternary enters the other zone first; the test expects no throw from it within 1.1 s.
		Host.Trigger(ninja.gameObject, Zone("AreaNinjasJutsus" == zone ? "AreaNinjasArmas" : "AreaNinjasJutsus"));
		Host.Run(1.1f);
		Assert.Equal(0, Host.Count("fuuma(Clone)"));
		Host.Trigger(ninja.gameObject, Zone(zone));
		// No fuuma copy exists 0.9 s after entering the right zone, and by 1.1 s one is flying
		// faster than 100, so the throw falls between the two.
		Host.Run(0.9f);
		Assert.Equal(0, Host.Count("fuuma(Clone)"));
		Host.Run(0.2f);
		Assert.True(GameObject.Find("fuuma(Clone)").rigidbody.velocity.magnitude > 100f);
	}

	// F3
	[Fact]
	public void EnemyHeadsForAtenaLosesLifeOnTheHeroAndCountsItsDeath()
	{
		PlayerPrefs.SetInt("QuantEnemies", 1);
		// The counter is built asleep, filled and then woken, in the same order Ninja uses; after
		// the death its enemiesmortos must be 1.
		Contarinimigos count = Wake(Fill(Asleep<Contarinimigos>("voceganhou")));
		// Atena stands 15 units along +x, and one frame at moveSpeed 5 must turn the enemy to face
		// +x.
		Tagged("Atena", "Atena").transform.position = new Vector3(15f, 0f, 0f);
		GameObject hero = Tagged("hero", "Player");
		GameObject o = Tagged("enemy", "Enemy");
		o.SetActive(false);
		o.AddComponent<Animation>();
		enemy e = Fill(o.AddComponent<enemy>());
		e.myTransform = o.transform;
		e.inimigovida = 1;
		e.EspCoinPrefabs = new[] { Host.Prefab("coin") };
		e.moveSpeed = 5f;
		Wake(e);
		Host.Frame();
		Assert.True(o.transform.forward.x > 0.99f);
		Host.Frame(2); // close to Atena: it attacks, and the walk does not replace the attack
		Assert.True(e.animation.IsPlaying("rigAction_006") && !e.animation.IsPlaying("rigAction_007"));
		// The collider stays off while the attack plays and must be back on 3.05 s later.
		Assert.False(e.collider.enabled);
		Host.Run(3.05f);
		Assert.True(e.collider.enabled);
		// After touching the hero the enemy still exists at 0.25 s and is gone by 0.35 s, leaving
		// a coin and one counted death.
		Host.Collide(o, hero);
		Host.Run(0.25f);
		Assert.True(e);
		Host.Run(0.1f);
		Assert.False(e);
		Assert.NotNull(GameObject.Find("coin(Clone)"));
		Assert.Equal(1, count.enemiesmortos);
	}

	// F4: every enemy attack that touches the hero takes one of its lives
	[Fact]
	public void EnemyAttacksTakeALifeFromTheHero()
	{
		tobiramamove hero = Hero<tobiramamove>();
		Wake(hero);
		Obj("targetKamui");
		// Every kind in this list must declare a public field named Player, or the GetField check
		// in the loop throws.
		Type[] kinds = { typeof(katon), typeof(fuuton), typeof(doton), typeof(raiton), typeof(fuuma), typeof(snakeCollider), typeof(ChkrahandCollider), typeof(estacasmokutonCollider), typeof(Zetsuattack), typeof(DismatilingMCollider), typeof(d), typeof(Kamuiatract), typeof(AtaquesEspeciais), typeof(AtaqueEspecialcosmo) };
		foreach (Type kind in kinds)
		{
			// Lives are reset to 3 for each kind. A hit on the untagged rock must cost nothing,
			// and a hit on the hero must cost exactly one, at once.
			hero.vida = 3;
			GameObject attack = Tagged(kind.Name, "Untagged");
			attack.AddComponent<Animation>();
			Component c = Fill(Add(attack, kind));
			if (kind.GetField("Player").FieldType == typeof(Transform)) kind.GetField("Player").SetValue(c, null); // a prefab holds no hero
			Host.Frame();
			Host.Collide(attack, Tagged("rock", "Untagged"));
			Host.Frame();
			Assert.Equal(3, hero.vida);
			Host.Collide(attack, hero.gameObject);
			Assert.Equal(2, hero.vida);
			// 0.8 s after the hit every attack object is gone except the raiton, whose collider is
			// checked after the loop.
			Host.Run(0.8f);
			Assert.Equal(kind == typeof(raiton), (bool)attack);
		}
		// These are side effects left by some of the attacks, among them a congelar copy placed at
		// height 10.
		Assert.False(GameObject.Find("raiton").collider.enabled);
		Assert.NotNull(GameObject.Find("explosion(Clone)"));
		Assert.Equal(10f, GameObject.Find("congelar(Clone)").transform.position.y);
		Assert.NotNull(GameObject.Find("espasaoespecialataque(Clone)"));
	}

	[Fact]
	public void KamuiZoneDrawsTheHeroInOnceItReachesHim()
	{
		GameObject hero = Tagged("hero", "Player");
		hero.transform.position = new Vector3(6f, 0f, 0f);
		Obj("targetKamui").transform.position = new Vector3(0f, 0f, 0f);
		Kamuiatract zone = Tagged("zone", "Untagged").AddComponent<Kamuiatract>();
		zone.a = 10;
		zone.layer = -1;
		zone.atracao = 20;
		// The hero starts 6 units out on x with targetKamui at the origin; the test asserts ab
		// after two frames, and 0.1 s later the hero must have moved toward the origin.
		Host.Frame(2);
		Assert.True(zone.ab);
		Host.Run(0.1f);
		Assert.True(hero.transform.position.x < 6f);
	}

	// F5
	[Fact]
	public void AtenaFallsTwoSecondsAfterAHit()
	{
		GameOverNaruto derrota = Asleep<GameOverNaruto>("Derrota");
		derrota.youFailed = Obj("youFailed");
		Wake(derrota);
		Atena atena = Fill(Tagged("Atena", "Atena").AddComponent<Atena>());
		atena.gameObject.AddComponent<Animation>();
		atena.Derrota = derrota.gameObject;
		Host.Frame();
		Assert.True(atena.animation.IsPlaying("rigAction"));
		// After a hit from an Enemy-tagged object, youFailed must still be off at 1.9 s and on by
		// 2.05 s, with Atena destroyed and its explosion copy made.
		Host.Collide(atena.gameObject, Tagged("enemy", "Enemy"));
		Host.Run(1.9f);
		Assert.False(derrota.youFailed.active);
		Host.Run(0.15f);
		Assert.True(derrota.youFailed.active);
		Assert.NotNull(GameObject.Find("AtenaCosmoesplosao(Clone)"));
		Assert.False(atena);
	}

	[Fact]
	public void BarrierLosesStrengthPerHitAndBreaksAtZero()
	{
		Cam("Main Camera", 0f).tag = "MainCamera";
		BarreiraDeAtena barrier = Fill(Tagged("barrier", "Untagged").AddComponent<BarreiraDeAtena>());
		barrier.gameObject.AddComponent<Renderer>();
		// From a strength of 9, the first hit must give 8, myMaterial with a texture scale of 2 on
		// x, and one hit effect.
		barrier.Barreira = 9;
		Host.Collide(barrier.gameObject, Tagged("enemy", "Enemy"));
		Host.Frame();
		Assert.Equal(8, barrier.Barreira);
		Assert.Equal(barrier.myMaterial, barrier.renderer.material);
		Assert.Equal(2f, barrier.renderer.material.mainTextureScale.x);
		Assert.Equal(1, Host.Count("Barreiracolisaoefeito(Clone)"));
		// Seven more hits in one step leave a strength of 1 (9 minus 8) and a texture scale of 5.
		for (int i = 0; i < 7; i++) Host.Collide(barrier.gameObject, Tagged("enemy", "Enemy"));
		Host.Frame();
		Assert.Equal(5f, barrier.renderer.material.mainTextureScale.x);
		Host.Collide(barrier.gameObject, Tagged("enemy", "Enemy")); // two hits land in one step
		Host.Collide(barrier.gameObject, Tagged("enemy", "Enemy"));
		// From a strength of 1, these two hits must destroy the barrier and leave a break effect.
		Host.Frame();
		Assert.False(barrier);
		Assert.NotNull(GameObject.Find("Barreirabreak(Clone)"));
	}

	[Fact]
	public void MeteorDestroysTheKindsItNames()
	{
		// The meteor dies on every hit and destroys each target except the Player-tagged one; five
		// explosions from six hits mean the Player hit makes none.
		foreach (string tag in new[] { "Enemy", "Enemy2", "Enemy3", "especiasdafase", "Gelo", "Player" })
		{
			Meteoro meteor = Fill(Tagged("meteor", "Untagged").AddComponent<Meteoro>());
			GameObject target = Tagged(tag, tag);
			Host.Collide(meteor.gameObject, target);
			Host.Frame();
			Assert.False(meteor);
			Assert.Equal(tag == "Player", (bool)target);
		}
		Assert.Equal(5, Host.Count("esploasometeoro(Clone)"));
	}

	[Fact]
	public void ThreeTapsOnTheIceBlockFreeTheHero()
	{
		Cam("Main Camera", 0f).tag = "MainCamera";
		movementnaruto hero = Hero<movementnaruto>();
		Wake(hero);
		GameObject ice = Box("ice");
		ice.tag = "Gelo";
		blocogelo block = Fill(ice.AddComponent<blocogelo>());
		// The Gelo-tagged block must freeze the hero at the moment they touch.
		Host.Collide(hero.gameObject, ice);
		Assert.True(hero.congelado);
		// Each tap is a click at the screen centre followed by a frame, and two taps must leave
		// Gelovida at 1.
		for (int i = 0; i < 2; i++)
		{
			Host.Click(Centre);
			Host.Frame();
		}
		Assert.Equal(1, block.Gelovida);
		// A click at (10, 10), away from the centre, must leave the hero frozen and the block in
		// place.
		Host.Click(new Vector3(10f, 10f, 0f));
		Host.Frame();
		Assert.True(hero.congelado && block);
		Host.Click(Centre);
		Host.Frame();
		Assert.False(hero.congelado);
		Assert.False(block);
		Assert.NotNull(GameObject.Find("icebreak(Clone)"));
	}

	// F6
	[Fact]
	public void PickupsMakeTheirEffectWhenTheHeroTouchesThem()
	{
		Heart heart = Fill(Tagged("Heart", "Untagged").AddComponent<Heart>());
		Coins coin = Fill(Tagged("coin", "Coinouro").AddComponent<Coins>());
		GameObject hero = Tagged("hero", "Player");
		// Enemy touches must make no effect copy, and each touch by the Player-tagged hero must
		// make exactly one, with no frame needed.
		Host.Collide(heart.gameObject, Tagged("enemy", "Enemy"));
		Host.Collide(coin.gameObject, Tagged("enemy", "Enemy"));
		Assert.Equal(0, Host.Count("efeitopegarheart(Clone)") + Host.Count("efeitopegarmoeda(Clone)"));
		Host.Collide(heart.gameObject, hero);
		Host.Collide(coin.gameObject, hero);
		Assert.Equal(1, Host.Count("efeitopegarheart(Clone)"));
		Assert.Equal(1, Host.Count("efeitopegarmoeda(Clone)"));
	}
}
