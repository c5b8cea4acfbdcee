/*
 * Tests the special attacks, their colliders and the kunai buttons on hero objects. Rig and
 * Outfitted build a hero with a saved hero number and the second-button and timer objects, add the
 * special, and wake the hero. The tests then press buttons with Tap, advance frames or seconds,
 * and find or count spawned clones by name. Theory rows pair each special with a hero number it
 * serves and, where set, one it does not. For the second number, nothing must fire and the
 * cooldown must stay at zero.
 */
using System;
using UnityEngine;
using Xunit;

public class SpecialTests : Scene
{
	// A special on its hero as the stage makes them: the hero's number saved, the outfit's second
	// button and timer made, the hero's own special cancelled as the outfit does, and the marker.
	static MonoBehaviour Rig(Type special, Type hero, int number)
	{
		MonoBehaviour h = Outfitted(hero, number);
		System.Reflection.FieldInfo cancel = hero.GetField("Cancelado");
		if (cancel != null) cancel.SetValue(h, true);
		// Rows with itachiMovement still get a disabled BlackFlames, unless BlackFlames is the
		// special under test.
		if (hero == typeof(itachiMovement) && special != typeof(BlackFlames)) h.gameObject.AddComponent<BlackFlames>().enabled = false;
		// Places the target off the origin, at (5,0,5).
		Obj("Target(Clone)").transform.position = new Vector3(5f, 0f, 5f);
		Obj("ORG-hand_R");
		MonoBehaviour s = (MonoBehaviour)Kit(Add(h.gameObject, special));
		Wake(h);
		Host.Frame();
		return s;
	}

	// The hero with its number saved, and the second button and timer its outfit makes.
	static MonoBehaviour Outfitted(Type hero, int number)
	{
		PlayerPrefs.SetInt("NumPlayerSelecionado", number);
		MonoBehaviour h = Hero(hero);
		Gui<GUITexture>("SegundoBotaoEspecial(Clone)", 0.9f, 0.3f);
		Gui<GUIText>("TimermagiaMadara(Clone)", 0.9f, 0.4f);
		return h;
	}

	static GUITexture Button(bool second)
	{
		// The first special button is found by its BotaoEspecial tag, and the second by its clone
		// name.
		return second ? GameObject.Find("SegundoBotaoEspecial(Clone)").guiTexture : GameObject.FindGameObjectWithTag("BotaoEspecial").guiTexture;
	}

	/// <summary>
	/// Reads attackTimer2 for specials on the second button and attackTimer for those on the first.
	/// </summary>
	static float Timer(MonoBehaviour s, bool second) { return (float)s.GetType().GetField(second ? "attackTimer2" : "attackTimer").GetValue(s); }

	// E1 to E11
	[Theory]
	[InlineData(typeof(Amaterasu), typeof(sasukemovement), 3, 5, false, "rasenshuriken(Clone)", true)]
	[InlineData(typeof(Chidori), typeof(kakashimove), 5, 8, true, "rasenshuriken(Clone)", true)]
	[InlineData(typeof(BlackFlames), typeof(itachiMovement), 8, 6, true, "rasenshuriken1(Clone)", true)]
	[InlineData(typeof(dr), typeof(MinatMovement), 7, 8, true, "rasenshuriken1(Clone)", true)]
	[InlineData(typeof(Kamui), typeof(kakashimove), 5, 3, true, "rasenshuriken(Clone)", false)]
	[InlineData(typeof(PakkunSummoning), typeof(movementnaruto), 4, 3, false, "rasenshuriken1(Clone)", true)]
	[InlineData(typeof(SuitonSui), typeof(tobiramamove), 6, 5, true, "rasenshuriken(Clone)", true)]
	[InlineData(typeof(susanoochild), typeof(movementnaruto), 4, 5, true, "rasenshuriken(Clone)", false)]
	[InlineData(typeof(katonIta), typeof(itachiMovement), 8, 4, true, "rasenshuriken(Clone)", true)]
	[InlineData(typeof(RasenShuriken), typeof(movementnaruto), 4, 0, false, "rasenshuriken(Clone)", true)]
	[InlineData(typeof(miniRasenShuriken), typeof(movementnaruto), 4, 0, true, "rasenshuriken(Clone)", true)]
	[InlineData(typeof(RasenRengan), typeof(movementnaruto), 4, 0, true, "rasenshuriken(Clone)", true)]
	[InlineData(typeof(shadowcloneattack), typeof(movementnaruto), 4, 0, true, "rasenshuriken(Clone)", true)]
	public void SpecialFiresFromItsButtonForTheHeroesItServes(Type special, Type hero, int served, int other, bool second, string shot, bool pushed)
	{
		// Rows with other set to 0 check only the served hero.
		if (other != 0)
		{
			// With a hero number the special does not serve, a tap fires nothing over 2.5 seconds
			// and the cooldown never starts.
			MonoBehaviour idle = Rig(special, hero, other);
			Tap(Button(second));
			Host.Run(2.5f);
			Assert.Equal(0, Host.Count(shot));
			Assert.Equal(0f, Timer(idle, second));
			Host.Reset();
			PlayerPrefs.DeleteAll();
		}
		MonoBehaviour s = Rig(special, hero, served);
		Tap(Button(second));
		Host.Frame();
		// Just after the tap, the cooldown is 5 less at most one frame.
		Assert.InRange(Timer(s, second), 4.9f, 5f);
		// The tap also leaves a target1 marker.
		Assert.NotNull(GameObject.Find("target1(Clone)"));
		bool seen = false, moved = false;
		// Over 125 frames the loop looks for the shot's clone and for either the shot or the hero
		// going faster than 10. The Kamui and susanoochild rows expect no such push.
		for (int i = 0; i < 125; i++)
		{
			Host.Frame();
			GameObject shotObject = GameObject.Find(shot);
			seen |= shotObject != null;
			moved |= (shotObject != null && shotObject.rigidbody.velocity.magnitude > 10f) || s.rigidbody.velocity.magnitude > 10f;
		}
		Assert.True(seen);
		Assert.Equal(pushed, moved);
		// By the end, roughly 2.5 seconds of the 5-second cooldown remain.
		Assert.InRange(Timer(s, second), 2.3f, 2.6f);
	}

	[Fact]
	public void SpecialCollidersAndThrownStarsDestroyTheEnemyTheyTouch()
	{
		// The hand is at (7,0,9), so colliders that ride on the hand can be told apart by
		// position.
		Obj("ORG-hand_R").transform.position = new Vector3(7f, 0f, 9f);
		Type[] kinds = { typeof(amaterasucollider), typeof(miniamaterasu), typeof(ShurikenPlayer), typeof(Kunay), typeof(FuumaShirikenplayer), typeof(blackflamecollider), typeof(LightTransmisionCollider), typeof(PakkunCollider), typeof(SuitonSuiCollider), typeof(chidoriCollider), typeof(KamuiCollider) };
		// Objects from earlier kinds are not removed, so the later counts and finds see all of
		// them.
		foreach (Type kind in kinds)
		{
			GameObject attack = Tagged(kind.Name, "Untagged");
			Fill(Add(attack, kind));
			GameObject enemy = Tagged("enemy", "Enemy"), rock = Tagged("rock", "Untagged");
			enemy.transform.position = new Vector3(0f, 0f, 30f);
			Host.Frame();
			// Each attack touches a plain rock first and then an Enemy-tagged object, and only the
			// tagged one is destroyed.
			Host.Collide(attack, rock);
			Host.Collide(attack, enemy);
			Host.Frame();
			Assert.False(enemy);
			Assert.True(rock);
			// The amaterasu pieces and the thrown stars are used up on the hit. The other
			// colliders, except chidori and Kamui, keep moving.
			if (kind == typeof(amaterasucollider) || kind == typeof(miniamaterasu) || kind == typeof(ShurikenPlayer) || kind == typeof(Kunay) || kind == typeof(FuumaShirikenplayer))
				Assert.False(attack); // spent on one enemy
			else if (kind != typeof(chidoriCollider) && kind != typeof(KamuiCollider))
				Assert.True(attack.rigidbody.velocity.magnitude > 0f); // pushed on
		}
		// Three miniamaterasus clones exist in all, placed where the enemy stood, at (0,0,30).
		Assert.Equal(3, Host.Count("miniamaterasus(Clone)"));
		Assert.Equal(new Vector3(0f, 0f, 30f), GameObject.Find("miniamaterasus(Clone)").transform.position);
		Vector3 chidori = GameObject.Find("chidoriCollider").transform.position;
		Assert.True(chidori.x == 7f && chidori.z == 9f); // rides on the hand
		Assert.InRange(GameObject.Find("SuitonSuiCollider").transform.position.z, 5f, 20f); // flows ahead for its first second

		// Renamed to kakashiLightTransmision1 beside a kakashiLightTransmision2. Within 1.5
		// seconds two smoke clones appear and the first object is gone.
		GameObject.Find("LightTransmisionCollider").name = "kakashiLightTransmision1";
		Obj("kakashiLightTransmision2");
		Host.Run(1.5f);
		Assert.Equal(2, Host.Count("fumaca(Clone)"));
		Assert.Null(GameObject.Find("kakashiLightTransmision1"));
	}

	[Fact]
	public void WaterRayDestroysTheEnemyAheadOnceItOpens()
	{
		SuitonSuiRaycollider ray = Fill(Tagged("ray", "Untagged").AddComponent<SuitonSuiRaycollider>());
		GameObject enemy = Tagged("enemy", "Enemy");
		enemy.transform.position = new Vector3(0f, 0f, 50f);
		// The ray waits: an enemy 50 ahead survives 0.4 seconds and is gone by 0.6, leaving smoke
		// where it stood.
		Host.Run(0.4f);
		Assert.True(enemy);
		Host.Run(0.2f);
		Assert.False(enemy);
		Assert.Equal(new Vector3(0f, 0f, 50f), GameObject.Find("fumaca(Clone)").transform.position);
	}

	[Fact]
	public void PakkunBouncesOffTheWallsAndAnimates()
	{
		PakkunCollider pakkun = Tagged("pakkun", "Untagged").AddComponent<PakkunCollider>();
		pakkun.gameObject.AddComponent<Animation>();
		pakkun.gameObject.AddComponent<Pakkunanimation>();
		// A GroundedUp wall turns a run of z 40 backwards, and the model turns to face that way. A
		// GroundedDown wall then turns it forward again.
		pakkun.rigidbody.mass = 10f;
		pakkun.rigidbody.velocity = new Vector3(0f, 0f, 40f);
		Host.Frame();
		Host.Collide(pakkun.gameObject, Tagged("wall", "GroundedUp"));
		Assert.True(pakkun.rigidbody.velocity.z < 0f);
		Host.Frame();
		Assert.True(pakkun.transform.forward.z < -0.9f); // faces where it runs
		Host.Collide(pakkun.gameObject, Tagged("wall", "GroundedDown"));
		Assert.True(pakkun.rigidbody.velocity.z > 0f);
		Assert.True(pakkun.animation.IsPlaying("ArmatureAction_001"));
	}

	// The kunai button and its counter, as prefabs found by their "(Clone)" names.
	static Component Kunai(Type script, Type hero, int number)
	{
		MonoBehaviour h = Outfitted(hero, number);
		// The kunai script gets its button kit and its counter prefab before the hero wakes.
		Component kunai = Kit(Add(h.gameObject, script), "ShurikenBotao");
		Prefab<GUIText>(kunai, "TimerShurikengb", "TimerShuriken");
		Wake(h);
		Host.Frame();
		return kunai;
	}

	static void Throw(GUIElement button)
	{
		Tap(button);
		Host.Frame();
	}

	// E12
	[Theory]
	[InlineData(typeof(JogarShurikenNew), typeof(movementnaruto), 4)]
	[InlineData(typeof(JogarShurikenmadara), typeof(HashiramaMoviment), 9)]
	public void KunaiButtonThrowsOneKunaiPerTapWhileTheCountLasts(Type script, Type hero, int number)
	{
		Component kunai = Kunai(script, hero, number);
		GUITexture button = GameObject.Find("ShurikenBotao(Clone)").guiTexture;
		GUIText counter = GameObject.Find("TimerShuriken(Clone)").guiText;
		// The counter starts at 5.
		Assert.Equal("5", counter.text);
		Throw(button);
		Host.Frame();
		Assert.Equal("4", counter.text);
		// A tap on the button is marked on the hero through tocandoemGUIs.
		Assert.True((bool)hero.GetField("tocandoemGUIs").GetValue(kunai.GetComponent(hero)));
		// The kunai is not out on the frames right after the tap. Within one second it is, at
		// height 5 and faster than 100.
		Assert.Equal(0, Host.Count("shuriken(Clone)"));
		Host.Run(1f);
		GameObject thrown = GameObject.Find("shuriken(Clone)");
		Assert.Equal(5f, thrown.transform.position.y);
		Assert.True(thrown.rigidbody.velocity.magnitude > 100f);
		// Five more taps follow the first: four of them fire and the one at zero does not, which
		// gives 5 kunai and a counter of 0.
		for (int i = 0; i < 5; i++) Throw(button);
		Host.Run(1.2f);
		Assert.Equal("0", counter.text);
		Assert.Equal(5, Host.Count("shuriken(Clone)"));
	}

	[Theory]
	[InlineData(typeof(JogarShurikenjiraya), typeof(jirayiamovement))]
	[InlineData(typeof(JogarShurikenkakashi), typeof(kakashimove))]
	[InlineData(typeof(JogarShurikennaruto), typeof(movementnaruto))]
	[InlineData(typeof(JogarShurikensasuke), typeof(sasukemovement))]
	[InlineData(typeof(JogarShurikentobirama), typeof(tobiramamove))]
	public void HeroKunaiButtonThrowsWithoutACount(Type script, Type hero)
	{
		// Hero number 0 and seven taps give seven kunai, so these scripts keep no count.
		Kunai(script, hero, 0);
		GUITexture button = GameObject.Find("ShurikenBotao(Clone)").guiTexture;
		for (int i = 0; i < 7; i++) Throw(button);
		Host.Run(1.1f);
		Assert.Equal(7, Host.Count("shuriken(Clone)"));
	}

	// E6, with the Anbu outfit that switches it on while Kamui holds
	[Fact]
	public void LightTransmissionFiresWhileKamuiHolds()
	{
		PlayerPrefs.SetInt("NumPlayerSelecionado", 5);
		kakashimove kakashi = Hero<kakashimove>();
		Obj("Target(Clone)").transform.position = new Vector3(5f, 0f, 5f);
		// The Anbu outfit must switch Kamui on while LightTransmission stays off and the hero is
		// not Cancelado.
		ChangeMeshKakashiAnbu anbu = Kit(kakashi.gameObject.AddComponent<ChangeMeshKakashiAnbu>());
		anbu.n = new[] { new Mesh(), new Mesh(), new Mesh() };
		Kamui kamui = Kit(kakashi.gameObject.AddComponent<Kamui>());
		kamui.enabled = false;
		LightTransmission light = kakashi.gameObject.AddComponent<LightTransmission>();
		light.rasenshuriken = Tagged("light", "Untagged");
		Kit(light);
		Wake(kakashi);
		Host.Frame(2);
		Assert.True(kamui.enabled);
		Assert.False(light.enabled || kakashi.Cancelado);
		// The second button starts Kamui. After 1.1 seconds anim1 holds, LightTransmission is on,
		// the hero is Cancelado and a rasenshuriken clone exists.
		Tap(GameObject.Find("SegundoBotaoEspecial(Clone)").guiTexture);
		Host.Run(1.1f);
		Assert.True(kamui.anim1 && light.enabled && kakashi.Cancelado);
		Assert.NotNull(GameObject.Find("rasenshuriken(Clone)"));
		// While Kamui holds, the main button starts LightTransmission's cooldown and leaves the
		// hero's own at 0.
		Tap(GameObject.FindGameObjectWithTag("BotaoEspecial").guiTexture);
		Host.Frame();
		Assert.InRange(light.attackTimer, 4.9f, 5f);
		Assert.Equal(0f, kakashi.attackTimer);
		Host.Run(1.05f);
		// About a second later, the light shot flies faster than 100 and smoke appears.
		Assert.True(GameObject.Find("light(Clone)").rigidbody.velocity.magnitude > 100f);
		Assert.NotNull(GameObject.Find("fumaca(Clone)"));
		// After ten more seconds Kamui ends and all three flags are off again.
		Host.Run(10f);
		Assert.False(kamui.anim1 || light.enabled || kakashi.Cancelado);
	}

	// E6 on Naruto, with no outfit keeping its timer text on
	[Fact]
	public void LightTransmissionFiresForNaruto()
	{
		LightTransmission light = (LightTransmission)Rig(typeof(LightTransmission), typeof(movementnaruto), 4);
		// With no outfit on movementnaruto, the timer text turns on and shows 5 when the special
		// fires.
		Host.Frame(3);
		Tap(Button(false));
		Host.Frame(2);
		Assert.InRange(light.attackTimer, 4.9f, 5f);
		Assert.True(light.timermagia.active);
		Assert.Equal("5", light.timermagia.text);
		Host.Run(1.1f);
		// A second tap 1.1 seconds into the cooldown fires nothing, leaving one shot and one
		// marker in all.
		Tap(Button(false));
		Host.Run(1.1f);
		Assert.Equal(1, Host.Count("rasenshuriken(Clone)"));
		Assert.Equal(1, Host.Count("target1(Clone)"));
	}

	// B7's Itachi look: his awakening swaps the fire special for the black flames
	[Fact]
	public void ItachiAwakeningSwapsKatonForBlackFlames()
	{
		PlayerPrefs.SetInt("NumPlayerSelecionado", 8);
		itachiMovement itachi = Hero<itachiMovement>();
		katonIta katon = Kit(itachi.gameObject.AddComponent<katonIta>());
		BlackFlames flames = Kit(itachi.gameObject.AddComponent<BlackFlames>());
		itachi.gameObject.AddComponent<changeskilita>();
		Wake(itachi);
		Host.Frame(2);
		// Before the tap, katon is on and the black flames are off. One tap on the main button
		// swaps them.
		Assert.True(katon.enabled);
		Assert.False(flames.enabled);
		Tap(GameObject.FindGameObjectWithTag("BotaoEspecial").guiTexture);
		Host.Frame(2);
		Assert.True(flames.enabled);
		Assert.False(katon.enabled);
	}
}
