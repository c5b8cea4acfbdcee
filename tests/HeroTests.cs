/*
 * Runs each hero controller through a staged scene: Hero builds the stage and a sleeping player,
 * Kit and Fill give it prefabs and fields, Wake activates it, and Host steps frames and game time
 * while the input lists are filled and later cleared. Plays is the shared scenario behind most
 * hero facts, and its named arguments set the expected money, whether there is a special, whether
 * life is saved, and whether hearts heal. The other facts each cover one special, a collider
 * script or a summon. Many of them count or find spawned objects by their "(Clone)" names.
 */
using UnityEngine;
using Xunit;

public class HeroTests : Scene
{
	/// <summary>
	/// Type.GetField(name) only finds public fields. A misspelt or non-public name therefore
	/// returns null, and the call throws instead of failing an assert.
	/// </summary>
	static object Get(object o, string field) { return o.GetType().GetField(field).GetValue(o); }
	static void Set(object o, string field, object v) { o.GetType().GetField(field).SetValue(o, v); }

	// What every controller does: walk to the pointed spot, the special with its cooldown, life
	// kept in 0..3 and saved, pickups, freezing, the GUI lock, and defeat at 0 life.
	static void Plays(MonoBehaviour hero, int soul = 1, int silver = 1, int coins = 2, bool special = true, bool savesLife = true, bool hearts = true)
	{
		// Hero returns the player inactive, so nothing in it runs until this Wake.
		Wake(hero);
		Host.Run(3.1f); // the stage starts with GUI touches locked for 3 s
		GameObject h = hero.gameObject;
		// Over projects a ground spot through the stage camera, which sits 50 up looking down, so
		// (20, 0) lands right of the screen centre.
		Host.mousePosition = Over(20f, 0f);
		// Fire3 is held for a single frame only, so the hero has to keep walking on its own toward
		// the stored destination.
		Host.buttonsHeld.Add("Fire3");
		Host.Frame();
		Host.buttonsHeld.Clear();
		Assert.True(h.transform.forward.x > 0.99f);
		Host.Run(1f);
		// After one second the hero may stop a little short of x = 20, so anything from 17 to 20
		// counts as arrived.
		Assert.InRange(h.transform.position.x, 17f, 20f);
		Assert.Equal(0f, (float)Get(hero, "moveSpeed"));

		// SendMessage reaches every script on the hero. One hit takes life from 3 to 2.
		h.SendMessage("MenosVida");
		Assert.Equal(2, (int)Get(hero, "vida"));
		Host.Run(0.8f); // the knockback
		// The older controller (savesLife false) never writes VIDA.
		if (savesLife) Assert.Equal(2, PlayerPrefs.GetInt("VIDA"));
		// The heart carries tag Untagged, so a pickup can only recognise it by its name, Heart.
		// Each coin is tagged with its own name.
		Host.Collide(h, Tagged("Heart", "Untagged"));
		foreach (string coin in new[] { "Coinbronze", "Coinprata", "Coinouro" })
			Host.Collide(h, Tagged(coin, coin));
		Host.Frame();
		Assert.Equal(hearts ? 3 : 2, (int)Get(hero, "vida"));
		// Comparing against a GameObject uses its bool conversion: a picked-up heart is destroyed
		// and Find returns null.
		Assert.Equal(!hearts, GameObject.Find("Heart"));
		// Expected counts per currency come from the arguments. The defaults expect 1, 1 and 2,
		// while Jiraiya expects 0 soul and 4 coins.
		Assert.Equal(new[] { soul, silver, coins }, new[] { PlayerPrefs.GetInt("DinheiroSoul"), PlayerPrefs.GetInt("DinheiroSilver"), PlayerPrefs.GetInt("Dinheiro") });
		// A second heart at full life must leave life at 3, which is the cap.
		Host.Collide(h, Tagged("Heart", "Untagged"));
		Host.Frame();
		Assert.Equal(hearts ? 3 : 2, (int)Get(hero, "vida"));

		Vector3 before = h.transform.position;
		// Touching a Gelo-tagged object freezes the hero, so five frames of Fire3 toward (-20, 0)
		// must not move it at all.
		Host.Collide(h, Tagged("ice", "Gelo"));
		Host.mousePosition = Over(-20f, 0f);
		Host.buttonsHeld.Add("Fire3");
		Host.Frame(5);
		Assert.Equal(before, h.transform.position);
		// Liberado clears the freeze. The input is then released before the second of walking, so
		// the hero does not head for -20 afterwards.
		h.SendMessage("Liberado");
		Assert.False((bool)Get(hero, "congelado"));
		Host.buttonsHeld.Clear();
		Host.Run(1f);

		// TocandoGUIs locks the pointer. The stored destination, read before the lock, must
		// survive five frames of Fire3 aimed elsewhere.
		object aim = Get(hero, "destinationPosition");
		Host.mousePosition = Over(20f, 10f);
		h.SendMessage("TocandoGUIs");
		Host.buttonsHeld.Add("Fire3");
		Host.Frame(5);
		Host.buttonsHeld.Clear();
		Assert.Equal(aim, Get(hero, "destinationPosition"));

		if (special)
		{
			Host.Run(0.6f);
			GUITexture button = GameObject.FindGameObjectWithTag("BotaoEspecial").guiTexture;
			// Tap clicks at the button's centre converted to screen pixels.
			Tap(button);
			Host.Frame();
			float timer = (float)Get(hero, "attackTimer");
			// The cooldown starts at 5 and one frame has already elapsed, hence 4.9 to 5.
			Assert.InRange(timer, 4.9f, 5f);
			Host.Frame();
			GUIText shown = (GUIText)Get(hero, "timermagia");
			Assert.True(shown.active);
			// The cooldown text reads "5" although the timer is just under 5.
			Assert.Equal("5", shown.text);
			Host.Run(1f);
			// A tap during the cooldown must not restart it: one more second brings the timer to
			// 3.8..4, not back to 5.
			Tap(button);
			Host.Frame();
			Assert.InRange((float)Get(hero, "attackTimer"), 3.8f, 4f);
			// Sixteen more seconds take the timer well past zero, and it must stop at exactly 0
			// rather than go negative.
			Host.Run(16f);
			Assert.Equal(0f, (float)Get(hero, "attackTimer"));
		}

		while ((int)Get(hero, "vida") > 0) h.SendMessage("MenosVida");
		Host.Frame();
		// youFailed belongs to the Derrota game-over script that Stage created.
		Assert.True(GameObject.Find("youFailed").active);
		Host.Run(0.6f);
		// Within 0.6 s the hero object is destroyed, which Unity's bool conversion reports as
		// false.
		Assert.False(h);
	}

	// D4
	[Fact]
	public void NarutoPlays()
	{
		// Default arguments: special on, life saved, hearts heal, money 1, 1, 2.
		Plays(Hero<movementnaruto>());
	}

	// D4: a healing barrier gives Naruto back one life, once
	[Fact]
	public void NarutoHealsInABarrier()
	{
		movementnaruto naruto = Wake(Hero<movementnaruto>());
		// Life is lowered first so that a heal can be seen.
		naruto.vida = 2;
		Host.Frame();
		// Staying in a GroundedUp-tagged trigger must not heal.
		Host.Trigger(naruto.gameObject, Tagged("wall", "GroundedUp"), "OnTriggerStay");
		Assert.Equal(2, naruto.vida);
		GameObject barrier = Tagged("barrier", "Barreira");
		// Three frames inside one barrier still give a single life (2 → 3) and a single
		// recuperaeffect clone.
		for (int i = 0; i < 3; i++)
		{
			Host.Trigger(naruto.gameObject, barrier, "OnTriggerStay");
			Host.Frame();
		}
		Assert.Equal(3, naruto.vida);
		Assert.Equal(1, Host.Count("recuperaeffect(Clone)"));
	}

	// D1
	[Fact]
	public void NejiPlays() { Plays(Hero<NejMovement>(), special: false); }

	// D2
	[Fact]
	public void MadaraPlays() { Plays(Kit(Hero<madaraMovement>(), "SharinganBotaoEspecial")); }

	// D3
	[Fact]
	public void SasukePlays() { Plays(Hero<sasukemovement>()); }

	// D5
	[Fact]
	public void KakashiPlays() { Plays(Hero<kakashimove>()); }

	// D6
	[Fact]
	public void TobiramaPlays() { Plays(Hero<tobiramamove>()); }

	// D7
	[Fact]
	public void MinatoPlays() { Plays(Hero<MinatMovement>()); }

	// D8
	[Fact]
	public void ItachiPlays()
	{
		itachiMovement itachi = Hero<itachiMovement>();
		// The BlackFlames component is disabled so its own Update stays off while the controller
		// can still reach it.
		itachi.gameObject.AddComponent<BlackFlames>().enabled = false;
		Plays(itachi);
	}

	// D9
	[Fact]
	public void JiraiyaPlays() { Plays(Hero<jirayiamovement>(), soul: 0, coins: 4); }

	// D10
	[Fact]
	public void PainPlays() { Plays(Kit(Hero<PainMoveset>(), "SharinganBotaoEspecial")); }

	// D11
	[Fact]
	public void OlderControllerPlays() { Plays(Hero<move>(), soul: 0, silver: 0, coins: 6, savesLife: false, hearts: false); }

	// Slowed (Lentidao), a hero runs at half speed and, standing, stays still.
	[Theory]
	[InlineData(typeof(NejMovement), 37.5f)]
	[InlineData(typeof(madaraMovement), 37.5f)]
	[InlineData(typeof(sasukemovement), 37.5f)]
	[InlineData(typeof(movementnaruto), 37.5f)]
	[InlineData(typeof(kakashimove), 37.5f)]
	[InlineData(typeof(tobiramamove), 37.5f)]
	[InlineData(typeof(MinatMovement), 37.5f)]
	[InlineData(typeof(itachiMovement), 37.5f)]
	[InlineData(typeof(jirayiamovement), 37.5f)]
	[InlineData(typeof(PainMoveset), 37.5f)]
	[InlineData(typeof(move), 75f)]
	public void SlowedHeroRunsAtHalfSpeed(System.Type kind, float slow)
	{
		MonoBehaviour hero = Hero(kind);
		// This is the same set-up the matching Plays facts use.
		if (kind == typeof(madaraMovement) || kind == typeof(PainMoveset)) Kit(hero, "SharinganBotaoEspecial");
		if (kind == typeof(itachiMovement)) hero.gameObject.AddComponent<BlackFlames>().enabled = false;
		Wake(hero);
		Host.Run(3.1f);
		hero.SendMessage("Lentidao");
		Host.Frame();
		// Slowed but standing still, the speed reads 0.
		Assert.Equal(0f, (float)Get(hero, "moveSpeed"));
		// The spot at x = 100 is out of reach in one second, so the hero is still running when
		// speed and position are read.
		Host.mousePosition = Over(100f, 0f);
		Host.buttonsHeld.Add("Fire3");
		Host.Frame();
		Host.buttonsHeld.Clear();
		Host.Run(1f);
		Assert.Equal(slow, (float)Get(hero, "moveSpeed"));
		// For 37.5 the hero must be between 33.75 and 39.375 along x after one second.
		Assert.InRange(hero.transform.position.x, slow * 0.9f, slow * 1.05f);
	}

	// D7: a hit near the destination keeps Minato's collider off for the knockback
	[Fact]
	public void MinatoKeepsHisColliderOffThroughTheKnockback()
	{
		MinatMovement minato = Wake(Hero<MinatMovement>());
		Host.Frame();
		minato.SendMessage("MenosVida");
		// At 0.5 s the collider is still off. By 0.75 s it is back on.
		Host.Run(0.5f);
		Assert.False(minato.collider.enabled);
		Host.Run(0.25f);
		Assert.True(minato.collider.enabled);
	}

	/// <summary>
	/// Holds the button for the given time, then releases. One more frame lets the release be read.
	/// </summary>
	static void Press(GUIElement button, float seconds)
	{
		Tap(button);
		Host.Run(seconds);
		Host.Release();
		Host.Frame();
	}

	static GUITexture Special() { return GameObject.FindGameObjectWithTag("BotaoEspecial").guiTexture; }

	[Fact]
	public void NejiChargeFiresRotJutsuOrDismantlingByHowLongTheButtonIsHeld()
	{
		NejMovement neji = Hero<NejMovement>();
		Wake(neji);
		Host.Frame();
		// A 2 s hold gives a 10 s cooldown and the air palm shot, with no dismantling and no palm
		// effect.
		Press(Special(), 2f);
		Assert.Equal(10f, neji.attackTimer, 1);
		Host.Run(1.05f);
		GameObject air = GameObject.Find("AirpalmJutsuColisor(Clone)");
		Assert.True(air.rigidbody.velocity.magnitude > 50f);
		Assert.Null(GameObject.Find("dismantlingJutsuColisor(Clone)"));
		Assert.False(neji.rasenganeffect1.active);
		Host.Run(9f);
		Press(Special(), 2f); // the charge starts again from 0
		Host.Run(1.05f);
		Assert.Null(GameObject.Find("dismantlingJutsuColisor(Clone)"));
		// The first air palm clone is still present, so two exist.
		Assert.Equal(2, Host.Count("AirpalmJutsuColisor(Clone)"));
		Host.Run(9f);
		Press(Special(), 0.3f); // a short press strikes with the palms
		Host.Run(0.75f);
		Assert.NotNull(GameObject.Find("rasenganColisor(Clone)"));

		// A fresh scene for the long hold, so the earlier clones do not count.
		Host.Reset();
		neji = Hero<NejMovement>();
		Wake(neji);
		Host.Frame();
		// A 3.5 s hold gives a 5 s cooldown and the dismantling shot instead.
		Press(Special(), 3.5f);
		Assert.Equal(5f, neji.attackTimer, 1);
		Host.Run(1.05f);
		Assert.NotNull(GameObject.Find("dismantlingJutsuColisor(Clone)"));
		Assert.Null(GameObject.Find("AirpalmJutsuColisor(Clone)"));
	}

	[Fact]
	public void MadaraSusanooLastsFifteenSecondsAndShieldsHim()
	{
		// Kit runs a second time so that BotaoEspecial2gb gets a prefab named
		// SharinganBotaoEspecial.
		madaraMovement madara = Kit(Hero<madaraMovement>(), "SharinganBotaoEspecial");
		Wake(madara);
		Host.Frame();
		Tap(Special());
		Host.Frame();
		Assert.True(madara.susanomodo);
		madara.SendMessage("MenosVida");
		// In Susanoo a hit leaves life at 3.
		Assert.Equal(3, madara.vida);
		Tap(madara.BotaoEspecial2);
		Host.Run(1.6f);
		// The second button in Susanoo yields four slash2 clones within 1.6 s.
		Assert.Equal(4, Host.Count("slash2(Clone)"));
		// After 15.4 s of running Susanoo is still on, and by 15.6 s it is off.
		Host.Run(13.8f);
		Assert.True(madara.susanomodo);
		Host.Run(0.2f);
		Assert.False(madara.susanomodo);
		Host.Run(5f);
		// Outside Susanoo the same button throws one katon instead.
		Tap(madara.BotaoEspecial2);
		Host.Run(1.6f);
		Assert.Equal(1, Host.Count("katon(Clone)"));
	}

	[Fact]
	public void SasukeSusanooLastsSevenSecondsAndStrikesOnContact()
	{
		sasukemovement sasuke = Hero<sasukemovement>();
		Wake(sasuke);
		Host.Frame();
		Tap(Special());
		Host.Frame();
		Assert.True(sasuke.susanomodo && sasuke.susanoo.active);
		sasuke.SendMessage("MenosVida");
		Assert.Equal(3, sasuke.vida);
		// Contact with an Enemy-tagged object during Susanoo spawns one impact collider within
		// 0.75 s.
		Host.Collide(sasuke.gameObject, Tagged("enemy", "Enemy"));
		Host.Run(0.75f);
		Assert.Equal(1, Host.Count("impacteffectColisor(Clone)"));
		// Still on after 6.85 s, off by 7.05 s. After that, hits cost life again.
		Host.Run(6.1f);
		Assert.True(sasuke.susanomodo);
		Host.Run(0.2f);
		Assert.False(sasuke.susanomodo || sasuke.susanoo.active);
		sasuke.SendMessage("MenosVida");
		Assert.Equal(2, sasuke.vida);
	}

	[Fact]
	public void MinatoAwakeningTeleportsToEachPressedSpot()
	{
		MinatMovement minato = Hero<MinatMovement>();
		Wake(minato);
		// The stage's 3 s GUI lock has to pass before the pointer counts.
		Host.Run(3.1f);
		Tap(Special());
		Host.Frame();
		Assert.True(minato.awakening);
		Host.Run(0.6f);
		Host.mousePosition = Over(0f, 100f);
		// buttonsDown models a single press rather than a hold. Each press spawns one
		// hiraishieffect.
		Host.buttonsDown.Add("Fire3");
		Host.Frame();
		Assert.Equal(1, Host.Count("hiraishieffect(Clone)"));
		Host.Frame(2);
		Assert.False(minato.minat2.active);
		Host.Run(0.2f);
		// After 0.2 s Minato stands at z 97..100, under the pressed spot.
		Assert.InRange(minato.transform.position.z, 97f, 100f);
		Assert.True(minato.minat1.active);
		Host.Run(10f);
		Assert.False(minato.awakening);
	}

	[Fact]
	public void ItachiAwakeningSummonsTheCrowsAndDropsHisColliderForSixteenSeconds()
	{
		itachiMovement itachi = Hero<itachiMovement>();
		// The flames are kept so the counter can be read later. They stay disabled, as in
		// ItachiPlays.
		BlackFlames flames = itachi.gameObject.AddComponent<BlackFlames>();
		flames.enabled = false;
		Wake(itachi);
		Host.Frame();
		Tap(Special());
		Host.Frame(2);
		Assert.True(itachi.corvoawakening);
		Assert.False(itachi.collider.enabled);
		Assert.Equal(5, flames.blackflamescontador);
		Host.Run(1f);
		// The Genjutsu clone sits 50 above the ground, at the camera's height.
		Assert.Equal(50f, GameObject.Find("Genjutsu(Clone)").transform.position.y);
		Assert.NotNull(GameObject.Find("corvoswaken(Clone)"));
		// After 16 s in all, the awakening ends and the collider is back on.
		Host.Run(15f);
		Assert.False(itachi.corvoawakening);
		Assert.True(itachi.collider.enabled);
	}

	[Fact]
	public void PainSecondButtonRaisesTheForestOrInBuddhaModeThrowsTheHand()
	{
		PainMoveset pain = Kit(Hero<PainMoveset>(), "SharinganBotaoEspecial");
		Wake(pain);
		Host.Frame();
		Tap(pain.BotaoEspecial2);
		Host.Frame();
		// The second button's own timer starts at 5.
		Assert.Equal(5f, pain.attackTimer2, 1);
		Host.Run(1.65f);
		// After 1.65 s the forest rises at Pain's position.
		Assert.Equal(pain.transform.position, GameObject.Find("EmergeForest(Clone)").transform.position);
		Host.Run(4f);
		// Budamodo is set directly to reach the other branch.
		pain.Budamodo = true;
		Tap(pain.BotaoEspecial2);
		Host.Run(1.05f);
		Assert.True(GameObject.Find("Bashotenin(Clone)").rigidbody.velocity.magnitude > 100f);
	}

	[Fact]
	public void AttackCollidersDestroyTheEnemyTheyTouchAndSpareTheRest()
	{
		// Each kind sits on an object named after it, which lets the later Find calls locate the
		// attacks by type name.
		System.Type[] kinds = { typeof(nejAtkCollider), typeof(windcollisor), typeof(mizudeppou), typeof(dismantlingCollider), typeof(Goukami), typeof(lightBlade), typeof(KakashiLightCollider), typeof(KakachiGanchocollider), typeof(madarasusanoocolisor), typeof(Susanoo), typeof(rasengan), typeof(suiton), typeof(suitonjutsu), typeof(corvocolider), typeof(corvoslash) };
		foreach (System.Type kind in kinds)
		{
			GameObject attack = Tagged(kind.Name, "Untagged");
			Fill(Add(attack, kind));
			// The rock has the default tag, so it stands for anything that is not an enemy.
			GameObject enemy = Tagged("enemy", "Enemy"), rock = Tagged("rock", "Untagged");
			Host.Frame();
			Host.Collide(attack, rock);
			Host.Frame();
			// Touching the rock must leave both objects alive.
			Assert.True(attack && rock);
			Host.Collide(attack, enemy);
			Host.Frame();
			Assert.False(enemy);
			Assert.True(rock);
			// Three kinds are consumed by one enemy, three push on at speed, and the rest only
			// need the enemy gone.
			if (kind == typeof(nejAtkCollider) || kind == typeof(windcollisor) || kind == typeof(mizudeppou))
				Assert.False(attack); // one enemy each
			else if (kind == typeof(dismantlingCollider) || kind == typeof(Goukami) || kind == typeof(lightBlade))
				Assert.True(attack.rigidbody.velocity.z > 50f); // pushed on through the enemies
		}
		// The loop's objects share one scene, so these checks see every attack at once.
		Host.Run(0.5f);
		Assert.Equal(2, Host.Count("fumaca(Clone)")); // Kakashi's two blades leave smoke and go
		Assert.Null(GameObject.Find("KakashiLightCollider"));
		Assert.Null(GameObject.Find("KakachiGanchocollider"));
		Assert.True(GameObject.Find("suitonjutsu").transform.localScale.x > 10f); // grows 30 a second
	}

	[Fact]
	public void SummonsAndProjectilesRunTheirCourse()
	{
		zigzagthunderbest zig = Obj("zig").AddComponent<zigzagthunderbest>();
		// A one-second cooldown; the asserts below expect the sides to switch at 0.35 s and again
		// by 0.6 s.
		zig.cooldown = 1f;
		corvooo crow = Obj("crow").AddComponent<corvooo>();
		chakrahandeffect hand = Obj("hand").AddComponent<chakrahandeffect>();
		hand.target = Obj("hero");
		// The hand starts 4 from the hero at the origin, which is the radius it keeps.
		hand.transform.position = new Vector3(4f, 0f, 0f);
		beastanim beast = Obj("beast").AddComponent<beastanim>();
		beast.gameObject.AddComponent<Animation>();
		// Both path scripts stay asleep until their arrays hold the same four paths and targets.
		SixPath six = Fill(Asleep<SixPath>("six"));
		PathsAtk paths = Fill(Asleep<PathsAtk>("paths"));
		for (int i = 0; i < 4; i++)
		{
			six.paths[i] = paths.paths[i] = Tagged("path" + i, "Untagged");
			six.target[i] = paths.target[i] = Obj("target" + i);
		}
		Wake(six);
		Wake(paths);
		Host.Frame();
		// The first frame spawns one effect per path and launches every path clone forward.
		Assert.Equal(4, Host.Count("effect(Clone)"));
		for (int i = 0; i < 4; i++) Assert.True(GameObject.Find("path" + i + "(Clone)").rigidbody.velocity.z > 100f);
		Host.Run(0.35f);
		Assert.True(zig.right && !zig.left);
		Host.Run(0.25f);
		Assert.True(zig.left && !zig.right);
		Assert.True(beast.animation.IsPlaying("ArmatureAction"));
		Assert.Equal(7f, beast.animation["ArmatureAction"].speed);
		// Eight path clones in all by 0.6 s.
		Assert.Equal(8, Host.Count("path0(Clone)") + Host.Count("path1(Clone)") + Host.Count("path2(Clone)") + Host.Count("path3(Clone)"));
		Assert.False(six.effect1.active);
		Host.Run(1f);
		// After 1.6 s the crow's scale is about 1.6.
		Assert.InRange(crow.transform.localScale.x, 1.55f, 1.65f);
		Assert.Equal(4f, hand.transform.position.magnitude, 3); // the chakra hand circles the hero
		Assert.True(Vector3.Distance(hand.transform.position, new Vector3(4f, 0f, 0f)) > 1f);
		Assert.True(six.effect1.active);
		// Only the first of the path objects is still alive, and it is moving.
		Assert.True(six.pathss[0] && !six.pathss[1] && !six.pathss[3]);
		Assert.True(six.pathss[0].rigidbody.velocity.z > 50f);

		Pathatk path = Fill(Tagged("Pathatk", "Untagged").AddComponent<Pathatk>());
		path.rigidbody.velocity = Vector3.forward;
		Host.Collide(path.gameObject, Tagged("enemy", "Enemy"));
		// On contact with an enemy the path stops at once and spawns pathsAttack. Attack follows
		// within 0.12 s, and the path is destroyed.
		Assert.Equal(Vector3.zero, path.rigidbody.velocity);
		Assert.NotNull(GameObject.Find("pathsAttack(Clone)"));
		Host.Run(0.12f);
		Assert.NotNull(GameObject.Find("Attack(Clone)"));
		Assert.False(path);
	}

	[Fact]
	public void NejiAwakenRushesAndSendsItsShotFromTheTarget()
	{
		NejMovement neji = Hero<NejMovement>();
		// Kit with its default argument gives the awaken script a second button of its own.
		NejAwaken awaken = Kit(neji.gameObject.AddComponent<NejAwaken>());
		// The awaken script finds its target by this clone name.
		GameObject target = Obj("Target(Clone)");
		target.transform.position = new Vector3(3f, 1f, 4f);
		Wake(neji);
		Host.Frame();
		Tap(awaken.BotaoEspecial2);
		Host.Frame();
		// The marker clone appears 5 above the ground.
		Assert.Equal(5f, GameObject.Find("target1(Clone)").transform.position.y);
		// The rush locks the pointer and sets Neji's speed to 0.7.
		Assert.True(neji.tocandoemGUIs);
		Host.Frame();
		Assert.Equal(0.7f, neji.moveSpeed, 2);
		Host.Run(0.6f);
		// After 0.6 s the shot appears exactly at the target's position, the animation flag is
		// off, and the cooldown is above 4.
		Assert.Equal(target.transform.position, GameObject.Find("rasenshuriken(Clone)").transform.position);
		Assert.False(awaken.anim);
		Assert.True(awaken.attackTimer2 > 4f);
	}
}
