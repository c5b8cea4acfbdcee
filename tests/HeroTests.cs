using UnityEngine;
using Xunit;

public class HeroTests : Scene
{
	static object Get(object o, string field) { return o.GetType().GetField(field).GetValue(o); }
	static void Set(object o, string field, object v) { o.GetType().GetField(field).SetValue(o, v); }

	// What every controller does: walk to the pointed spot, the special with its cooldown, life
	// kept in 0..3 and saved, pickups, freezing, the GUI lock, and defeat at 0 life.
	static void Plays(MonoBehaviour hero, int soul = 1, int silver = 1, int coins = 2, bool special = true, bool savesLife = true, bool hearts = true)
	{
		Set(hero, "vida", 3);
		Wake(hero);
		Host.Run(3.1f); // the stage starts with GUI touches locked for 3 s
		GameObject h = hero.gameObject;
		Host.mousePosition = Over(20f, 0f);
		Host.buttonsHeld.Add("Fire3");
		Host.Frame();
		Host.buttonsHeld.Clear();
		Assert.True(h.transform.forward.x > 0.99f);
		Host.Run(1f);
		Assert.InRange(h.transform.position.x, 17f, 20f);
		Assert.Equal(0f, (float)Get(hero, "moveSpeed"));

		h.SendMessage("MenosVida");
		Assert.Equal(2, (int)Get(hero, "vida"));
		Host.Run(0.8f); // the knockback
		if (savesLife) Assert.Equal(2, PlayerPrefs.GetInt("VIDA"));
		Host.Collide(h, Tagged("Heart", "Untagged"));
		foreach (string coin in new[] { "Coinbronze", "Coinprata", "Coinouro" })
			Host.Collide(h, Tagged(coin, coin));
		Host.Frame();
		Assert.Equal(hearts ? 3 : 2, (int)Get(hero, "vida"));
		Assert.Equal(!hearts, GameObject.Find("Heart"));
		Assert.Equal(new[] { soul, silver, coins }, new[] { PlayerPrefs.GetInt("DinheiroSoul"), PlayerPrefs.GetInt("DinheiroSilver"), PlayerPrefs.GetInt("Dinheiro") });
		Host.Collide(h, Tagged("Heart", "Untagged"));
		Host.Frame();
		Assert.Equal(hearts ? 3 : 2, (int)Get(hero, "vida"));

		Vector3 before = h.transform.position;
		Host.Collide(h, Tagged("ice", "Gelo"));
		Host.mousePosition = Over(-20f, 0f);
		Host.buttonsHeld.Add("Fire3");
		Host.Frame(5);
		Assert.Equal(before, h.transform.position);
		h.SendMessage("Liberado");
		Assert.False((bool)Get(hero, "congelado"));
		Host.buttonsHeld.Clear();
		Host.Run(1f);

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
			Tap(button);
			Host.Frame();
			float timer = (float)Get(hero, "attackTimer");
			Assert.InRange(timer, 4.9f, 5f);
			Host.Frame();
			GUIText shown = (GUIText)Get(hero, "timermagia");
			Assert.True(shown.active);
			Assert.Equal("5", shown.text);
			Host.Run(1f);
			Tap(button);
			Host.Frame();
			Assert.InRange((float)Get(hero, "attackTimer"), 3.8f, 4f);
			Host.Run(16f);
			Assert.Equal(0f, (float)Get(hero, "attackTimer"));
		}

		while ((int)Get(hero, "vida") > 0) h.SendMessage("MenosVida");
		Host.Frame();
		Assert.True(GameObject.Find("youFailed").active);
		Host.Run(0.6f);
		Assert.False(h);
	}

	// D4
	[Fact]
	public void NarutoPlays()
	{
		Plays(Hero<movementnaruto>());
	}

	// The second special button and its timer, as prefabs that a script instantiates and finds by
	// their "(Clone)" names.
	static T SecondButton<T>(T script, string button = "SegundoBotaoEspecial") where T : MonoBehaviour
	{
		GameObject b = Host.Prefab(button), t = Host.Prefab("TimermagiaMadara");
		b.transform.localScale = t.transform.localScale = new Vector3(0.05f, 0.05f, 1f);
		b.AddComponent<GUITexture>();
		t.AddComponent<GUIText>();
		Set(script, "BotaoEspecial2gb", b);
		Set(script, "timermagiaMadaragb", t);
		return script;
	}

	// D1
	[Fact]
	public void NejiPlays() { Plays(Hero<NejMovement>(), special: false); }

	// D2
	[Fact]
	public void MadaraPlays() { Plays(SecondButton(Hero<madaraMovement>(), "SharinganBotaoEspecial")); }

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
		itachi.gameObject.AddComponent<BlackFlames>().enabled = false;
		Plays(itachi);
	}

	// D9
	[Fact]
	public void JiraiyaPlays() { Plays(SecondButton(Hero<jirayiamovement>()), soul: 0, coins: 4); }

	// D10
	[Fact]
	public void PainPlays() { Plays(SecondButton(Hero<PainMoveset>(), "SharinganBotaoEspecial")); }

	// D11
	[Fact]
	public void OlderControllerPlays() { Plays(Hero<move>(), soul: 0, silver: 0, coins: 6, savesLife: false, hearts: false); }
}
