/*
 * Tests the hero shop and selection screens. Most tests build a component asleep, fill its fields,
 * wake it, then drive frames and clicks through Host and read results back from PlayerPrefs,
 * active flags and renderer textures. Click and BuyAndSelect hold the press, frame and release
 * order the tests depend on. Several tests reuse one hit box and rename it, so the same centre
 * click reaches a new target. All steps share global PlayerPrefs keys such as the slide position
 * and the coin balances, so each step sets the keys it depends on before it clicks.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

public class ShopTests : Scene
{
	/// <summary>
	/// Presses at the point, runs one frame with the press held, then releases, so each call makes
	/// one complete click.
	/// </summary>
	static void Click(Vector3 at)
	{
		Host.Click(at);
		Host.Frame();
		Host.Release();
	}

	// B1
	[Fact]
	public void CharacterSelectClickThroughItsCameraSelectsThatFighter()
	{
		// Kept asleep so the camera layout below is in place before the component wakes.
		testedesativeboleans t = Fill(Asleep<testedesativeboleans>("select"));
		Camera[] cams = { t.cam1, t.cam2, t.cam3, t.cam4, t.cam5, t.cam6, t.cam7, t.cam8 };
		for (int i = 0; i < 8; i++)
		{
			// The cameras sit 100 units apart on x, and only cams[3] (cam4, at x 300) is active,
			// so a click at the screen centre can reach only what lies in front of cam4.
			cams[i].transform.position = new Vector3(100f * i, 0f, 0f);
			cams[i].active = i == 3;
		}
		// SelectObj5 is given 500, matching the inactive cam6, so hitting it would mean the click
		// went through the wrong camera.
		Box("SelectObj3", 300f);
		Box("SelectObj5", 500f);
		Wake(t);
		Host.Frame();
		// Before any click, the first button already shows the selected image.
		Assert.Equal(t.selectedimg, t.SelectNJ.renderer.material.mainTexture);
		Click(Centre);
		// The sound is checked right after the click, but the saved choice and the swapped images
		// are only checked two frames later.
		Assert.True(t.soundSelect.isPlaying);
		Host.Frame(2);
		// The saved number is 3, the same index as the active camera and the SelectObj3 box.
		Assert.Equal(3, PlayerPrefs.GetInt("NumPlayerSelecionado"));
		Assert.Equal(t.selectedimg, t.SelectN.renderer.material.mainTexture);
		// Every other button must be back on the unselected image, including the one that was
		// selected at the start.
		foreach (GameObject b in new[] { t.SelectNJ, t.SelectM, t.SelectS, t.SelectK, t.SelectT, t.SelectMina, t.SelectIta })
			Assert.Equal(t.selectimg, b.renderer.material.mainTexture);
	}

	// B2
	[Fact]
	public void CarouselMovesWithWrapSwitchesCameraSavesSlideAndShowsPrice()
	{
		Scrollview s = Fill(Asleep<Scrollview>("carousel"));
		// Marks slide 2's hero as owned, so when the carousel reaches slide 2 its price label must
		// hold a single space instead of a cost.
		PlayerPrefs.SetInt("unlockPlayer2", 1);
		Wake(s);
		Host.Frame();
		// At slide 0 the carousel shows cam6 and the first hero's price, 200.
		Assert.True(s.cam6.active);
		Assert.Equal("200", s.MoedasParaAbrirPlayer1.text);
		// Right steps the slide from 0 to 1 and moves the view from cam6 to cam5.
		Click(On(s.BotaoRight));
		Host.Frame();
		Assert.True(s.cam5.active && !s.cam6.active);
		Assert.Equal(1, PlayerPrefs.GetInt("NumerodaPosDoSlideDePlayers"));
		Assert.Equal("400", s.MoedasParaAbrirPlayer2.text);
		// Two lefts from slide 1 go 1, then 0, then 7, so the position wraps below zero to the
		// last slide, which cam8 shows.
		Click(On(s.BotaoLeft));
		Click(On(s.BotaoLeft));
		Host.Frame(2);
		Assert.True(s.cam8.active);
		Assert.Equal(7, PlayerPrefs.GetInt("NumerodaPosDoSlideDePlayers"));
		// Right from slide 7 wraps forward to 0 and back to cam6.
		Click(On(s.BotaoRight));
		Host.Frame(2);
		Assert.True(s.cam6.active);
		Assert.Equal(0, PlayerPrefs.GetInt("NumerodaPosDoSlideDePlayers"));
		// Clicking a hero's own object jumps straight to that hero's slide, here 2 with cam3,
		// without stepping through the slides between.
		Click(On(s.sasuke));
		Host.Frame();
		Assert.True(s.cam3.active);
		Assert.Equal(2, PlayerPrefs.GetInt("NumerodaPosDoSlideDePlayers"));
		Assert.Equal(" ", s.MoedasParaAbrirPlayer3.text);
	}

	// B3
	[Fact]
	public void BuyingAHeroTakesCoinsOrSoulAndTooLittleBuysNothing()
	{
		// The buys below leave 50 coins and 10 soul, so slot 0 costs 200 coins and slot 6 costs 30
		// soul.
		PlayerPrefs.SetInt("Dinheiro", 250);
		PlayerPrefs.SetInt("DinheiroSoul", 40);
		CompraPlayers c = Wake(Fill(Asleep<CompraPlayers>("shop")));
		GameObject box = Box("unlockObj0");
		Host.Frame();
		// Slot 0's select button stays hidden until the slot is bought.
		Assert.False(c.Select0.active);
		Click(Centre);
		Host.Frame();
		// A buy writes 1 to the slot's unlock key, takes the price from Dinheiro, shows the select
		// button and hides the unlock button.
		Assert.Equal(1, PlayerPrefs.GetInt("unlockPlayer0"));
		Assert.Equal(50, PlayerPrefs.GetInt("Dinheiro"));
		Assert.True(c.Select0.active && !c.unlock0.active);

		// Moving the slide key and renaming the same box together point the centre click at slot
		// 1.
		PlayerPrefs.SetInt("NumerodaPosDoSlideDePlayers", 1);
		box.name = "unlockObj1";
		Host.Frame();
		Click(Centre);
		Host.Frame();
		// With 50 coins left, slot 1 stays locked and the balance is untouched.
		Assert.Equal(0, PlayerPrefs.GetInt("unlockPlayer1"));
		Assert.Equal(50, PlayerPrefs.GetInt("Dinheiro"));

		// Slot 6 is paid from DinheiroSoul, so 40 drops to 10 while the 50 coins stay the same.
		PlayerPrefs.SetInt("NumerodaPosDoSlideDePlayers", 6);
		box.name = "unlockObj6";
		Host.Frame();
		Click(Centre);
		Host.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("unlockPlayer6"));
		Assert.Equal(10, PlayerPrefs.GetInt("DinheiroSoul"));
		Assert.Equal(50, PlayerPrefs.GetInt("Dinheiro"));
		Assert.Equal(1, c.Player3);
	}

	// B4
	[Fact]
	public void DefaultHeroIsSavedOnlyWhenNoneIsUnlocked()
	{
		// With no unlock keys saved, the default number 4 is written, and it is read back with no
		// frame run in between.
		Obj("shop").AddComponent<ComecarNarutoselecionadoShop>();
		Assert.Equal(4, PlayerPrefs.GetInt("NumPlayerSelecionado"));
		PlayerPrefs.SetInt("NumPlayerSelecionado", 1);
		// Once slot 5 is owned, the saved choice 1 is left alone.
		PlayerPrefs.SetInt("unlockPlayer5", 1);
		Obj("shop").AddComponent<ComecarNarutoselecionadoShop>();
		Assert.Equal(1, PlayerPrefs.GetInt("NumPlayerSelecionado"));
		PlayerPrefs.SetInt("unlockPlayer5", 0);
		PlayerPrefs.SetInt("unlockPlayer7", 1); // only the last slot bought
		// Even with only slot 7 owned, the saved choice stays 1 and is not reset to 4.
		Obj("shop").AddComponent<ComecarNarutoselecionadoShop>();
		Assert.Equal(1, PlayerPrefs.GetInt("NumPlayerSelecionado"));
	}

	// B5
	[Fact]
	public void UnlockPanelsBuyAnAffordableHeroAndLeaveADearOneLocked()
	{
		// Prices are 100 times the slot number, so 150 coins afford only slot 1 (100), which
		// leaves 50.
		PlayerPrefs.SetInt("Dinheiro", 150);
		PlayerPrefs.SetInt("DinheiroSilver", 30);
		PlayerUnlock u = Asleep<PlayerUnlock>("unlock");
		PlayerUnlock1 u1 = u.gameObject.AddComponent<PlayerUnlock1>();
		// Both panels share one AudioSource for the unlock sound.
		u.SoundUnlock = u1.SoundUnlock = u.gameObject.AddComponent<AudioSource>();
		for (int i = 1; i <= 10; i++)
		{
			// The two panels' labels sit in separate rows, at heights 0.2 and 0.6, and step 0.08
			// across, so each click lands on only one label.
			u.Players[i] = Gui<GUIText>("P" + i, 0.08f * i, 0.2f);
			u1.Players[i] = Gui<GUIText>("Q" + i, 0.08f * i, 0.6f);
			u.PlayerPrice[i] = u1.PlayerPrice[i] = 100 * i;
		}
		Wake(u);
		Host.Frame();
		Click(On(u.Players[1]));
		Host.Frame();
		// Label 1 writes unlockPlayer0, so this panel's slots are one ahead of the unlock keys.
		Assert.Equal(1, PlayerPrefs.GetInt("unlockPlayer0"));
		Assert.Equal(50, PlayerPrefs.GetInt("Dinheiro"));
		Assert.False(u.Players[1].active);
		// Slot 2 costs 200 against the 50 left. Nothing is bought, and this is checked without
		// running a frame.
		Click(On(u.Players[2]));
		Assert.Equal(0, PlayerPrefs.GetInt("unlockPlayer1"));
		Assert.Equal(50, PlayerPrefs.GetInt("Dinheiro"));

		// PlayerUnlock1 keeps its own keys and pays slot 4 in silver
		u1.PlayerPrice[4] = 20;
		// Slot 4, repriced to 20, takes 30 silver down to 10. Slot 2 at 200 then can't be paid
		// from 10.
		Click(On(u1.Players[4]));
		Click(On(u1.Players[2]));
		Host.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("PlayerLocked4"));
		Assert.Equal(10, PlayerPrefs.GetInt("DinheiroSilver"));
		Assert.False(u1.Players[4].active);
		Assert.Equal(0, PlayerPrefs.GetInt("PlayerLocked2"));
	}

	// B6
	[Fact]
	public void OutfitShopsBuyWithSilverAndSaveTheSelectedOutfit()
	{
		// with Sage owned, the Kcm tab still shows its price on the shop's one price label
		ia shop = Fill(Obj("naruto").AddComponent<ia>());
		PlayerPrefs.SetInt("NumerodaPosDoSlideDePlayers", 3);
		PlayerPrefs.SetInt("NarutoRoupa1", 1);
		Box("roupacustom2naruto1");
		Click(Centre);
		Host.Frame();
		Assert.True(shop.MoedasParaAbrirroupanaruto1.active);
		Assert.Equal("60", shop.MoedasParaAbrirroupanaruto1.text);

		// Each outfit shop starts in a fresh scene. PlayerPrefs are not cleared here, because
		// BuyAndSelect sets the slide and silver keys itself.
		Host.Reset();
		Fill(Obj("naruto").AddComponent<ia>());
		BuyAndSelect(3, "roupaunlocknaruto2Obj3", "SelectroupanarutoKcm", 60);
		// Kcm is outfit 2, so both its owned key and the selected-outfit key hold 2.
		Assert.Equal(2, PlayerPrefs.GetInt("NarutoRoupa2"));
		Assert.Equal(2, PlayerPrefs.GetInt("NarutoRoupa"));

		Host.Reset();
		Fill(Obj("madara").AddComponent<hy>());
		BuyAndSelect(1, "roupaunlockmadara1Obj2", "Selectroupamadara1", 20);
		// The shops on the madara and kakashi objects write 1 to their first outfit's key and to
		// the selected-outfit key.
		Assert.Equal(1, PlayerPrefs.GetInt("madaraRoupa1"));
		Assert.Equal(1, PlayerPrefs.GetInt("MadaraRoupa"));

		Host.Reset();
		Fill(Obj("kakashi").AddComponent<hz>());
		BuyAndSelect(4, "roupaunlockkakashi1Obj2", "Selectroupakakashi1", 40);
		Assert.Equal(1, PlayerPrefs.GetInt("kakashiRoupa1"));
		Assert.Equal(1, PlayerPrefs.GetInt("KakashiRoupa"));
	}

	/// <summary>
	/// Runs one buy-and-select round on the outfit shop at the given slide. A click one silver
	/// short must change nothing, and a click with five over must leave exactly 5. The box is then
	/// renamed to the select target, so the same centre click selects the bought outfit.
	/// </summary>
	static void BuyAndSelect(int slide, string unlock, string select, int price)
	{
		PlayerPrefs.SetInt("NumerodaPosDoSlideDePlayers", slide);
		// For a price of 60, the balance is first set to 59, which must survive the click, then to
		// 65, which the buy must bring down to 5.
		PlayerPrefs.SetInt("DinheiroSilver", price - 1);
		GameObject box = Box(unlock);
		Host.Frame();
		Click(Centre);
		Assert.Equal(price - 1, PlayerPrefs.GetInt("DinheiroSilver"));
		PlayerPrefs.SetInt("DinheiroSilver", price + 5);
		Click(Centre);
		Assert.Equal(5, PlayerPrefs.GetInt("DinheiroSilver"));
		box.name = select;
		Click(Centre);
		Host.Frame();
	}

	// B7: the saved outfit puts its meshes and materials on the model, turns on its specials and
	// makes the second special button.
	[Theory]
	[InlineData(typeof(ChangeMeshNarutoBasic), typeof(movementnaruto), "", 0, new[] { typeof(shadowcloneattack) })]
	[InlineData(typeof(ChangeMeshNarutoSage), typeof(movementnaruto), "NarutoRoupa", 1, new[] { typeof(RasenRengan) })]
	[InlineData(typeof(ChangeMeshNarutoKcm), typeof(movementnaruto), "NarutoRoupa", 2, new[] { typeof(RasenShuriken), typeof(miniRasenShuriken) })]
	[InlineData(typeof(ChangeMeshNarutoKcm2), typeof(movementnaruto), "NarutoRoupa", 3, new[] { typeof(miniRasenShuriken) })]
	[InlineData(typeof(ChangeMeshSasukeBasic), typeof(sasukemovement), "", 0, new[] { typeof(Chidori) })]
	[InlineData(typeof(ChangeMeshSasukeAkatsuki), typeof(sasukemovement), "SasukeRoupa", 1, new[] { typeof(Chidori), typeof(Amaterasu) })]
	[InlineData(typeof(ChangeMeshSasulkeEMS), typeof(sasukemovement), "SasukeRoupa", 2, new[] { typeof(susanoochild), typeof(Amaterasu) })]
	[InlineData(typeof(ChangeMeshKakashiBasic), typeof(kakashimove), "", 0, new[] { typeof(Chidori), typeof(PakkunSummoning) })]
	[InlineData(typeof(ChangeMeshKakashiAnbu), typeof(kakashimove), "KakashiRoupa", 1, new[] { typeof(Kamui) })]
	[InlineData(typeof(ChangeMeshTobiramaBasic), typeof(tobiramamove), "", 0, new[] { typeof(SuitonSui) })]
	[InlineData(typeof(ChangeMeshMadaraNew), typeof(madaraMovement), "MadaraRoupa", 1, new Type[0])]
	[InlineData(typeof(ChangeNeJ), typeof(NejMovement), "", 0, new Type[0])]
	[InlineData(typeof(changemina), typeof(MinatMovement), "", 0, new Type[0])]
	public void SavedOutfitDressesTheHeroAndTurnsOnItsSpecials(Type outfit, Type hero, string key, int value, Type[] specials)
	{
		// Each row runs twice, first without the saved key and then with it, and the model must be
		// dressed only on the second run.
		for (int saved = 0; saved <= 1; saved++)
		{
			Host.Reset();
			PlayerPrefs.DeleteAll();
			// Rows with an empty key have no saved value to set.
			if (saved == 1 && key != "") PlayerPrefs.SetInt(key, value);
			MonoBehaviour h = Hero(hero);
			// The madaraMovement hero also gets a kit named SharinganBotaoEspecial before it
			// wakes.
			if (hero == typeof(madaraMovement)) Kit(h, "SharinganBotaoEspecial");
			Obj("Target(Clone)");
			Obj("ORG-hand_R");
			// The specials start disabled. After two frames every one must be enabled, on both
			// runs.
			foreach (Type special in specials) ((MonoBehaviour)Kit(Add(h.gameObject, special))).enabled = false;
			// The Anbu outfit also needs a disabled LightTransmission on the hero.
			if (outfit == typeof(ChangeMeshKakashiAnbu)) Kit(h.gameObject.AddComponent<LightTransmission>()).enabled = false;
			MonoBehaviour look = (MonoBehaviour)Kit(Add(h.gameObject, outfit));
			// An outfit that has a field n gets six fresh meshes, and the first of them is the
			// mark the check looks for on the model.
			FieldInfo n = outfit.GetField("n");
			Mesh[] meshes = { new Mesh(), new Mesh(), new Mesh(), new Mesh(), new Mesh(), new Mesh() };
			if (n != null) n.SetValue(look, meshes);
			Wake(h);
			Host.Frame(2);
			foreach (Type special in specials) Assert.True(((MonoBehaviour)h.GetComponent(special)).enabled);
			// An outfit that declares BotaoEspecial2gb must have made a second special button that
			// has a GUITexture.
			if (outfit.GetField("BotaoEspecial2gb") != null) Assert.NotNull(GameObject.Find("SegundoBotaoEspecial(Clone)").guiTexture);
			if (n == null) continue;
			bool dressed = false;
			// The model counts as dressed if any non-null field ending in Change has a renderer
			// with meshes[0] and the outfit's material.
			foreach (FieldInfo f in outfit.GetFields())
				if (f.Name.EndsWith("Change") && f.GetValue(look) != null)
				{
					SkinnedMeshRenderer r = ((GameObject)f.GetValue(look)).GetComponent<SkinnedMeshRenderer>();
					dressed |= r.sharedMesh == meshes[0] && r.material == outfit.GetField("material").GetValue(look);
				}
			Assert.Equal(saved == 1, dressed);
		}
	}

	[Fact]
	public void ShopFlagShowsTheOutfitWhateverIsSaved()
	{
		// With shop set, the preview dresses in the first frame with no saved key: the body gets
		// n[0] and the face gets material2.
		ChangeMeshMadaraNew look = Fill(Obj("preview").AddComponent<ChangeMeshMadaraNew>());
		look.n = new[] { new Mesh(), new Mesh(), new Mesh() };
		look.shop = true;
		Host.Frame();
		Assert.Equal(look.n[0], look.corpoChange.GetComponent<SkinnedMeshRenderer>().sharedMesh);
		Assert.Equal(look.material2, look.rostoChange.renderer.material);
	}

	// B8
	[Fact]
	public void DraggingTurnsThePreviewModelsAndAClickTogglesTheSelection()
	{
		Cam("Main Camera", 0f).tag = "MainCamera";
		GameObject model = Box("model");
		model.tag = "Player";
		AnimationSelectPlayer1 preview = model.AddComponent<AnimationSelectPlayer1>();
		preview.rotTime = 5f;
		// The drag starts on this rotate area at the screen centre.
		GUITexture area = Gui<GUITexture>("rotatearea", 0.5f, 0.5f);
		RotetSelectedMadara madara = Obj("madara").AddComponent<RotetSelectedMadara>();
		rotateselectedjiraya jiraya = Obj("jiraya").AddComponent<rotateselectedjiraya>();
		madara.gameObject.AddComponent<Animation>();
		jiraya.gameObject.AddComponent<Animation>();
		Host.Frame();
		Host.Click(Centre);
		Host.Frame();
		Assert.Equal(0f, model.transform.localEulerAngles.y, 1); // the grab itself turns nothing
		Assert.Equal(0f, jiraya.transform.localEulerAngles.y, 1);
		Host.mousePosition = new Vector3(310f, 300f, 0f); // 90 pixels left of the press
		Host.Frame();
		// A drag of 90 pixels to the left turns the model to 90 degrees and madara and jiraya to
		// 270, which is -90. That is one degree per pixel, with opposite signs.
		Assert.Equal(90f, model.transform.localEulerAngles.y, 1);
		Assert.Equal(270f, madara.transform.localEulerAngles.y, 1);
		Assert.Equal(270f, jiraya.transform.localEulerAngles.y, 1);
		Assert.True(madara.animation.IsPlaying("rigAction") && jiraya.animation.IsPlaying("rigAction_015"));
		Host.Release();
		Host.mousePosition = new Vector3(200f, 300f, 0f);
		// After release, moving the pointer again leaves the hero previews at their angle, while
		// the model eases back to its start rotation.
		Host.Run(2f);
		Assert.Equal(270f, jiraya.transform.localEulerAngles.y, 1);
		Assert.True(Quaternion.Dot(model.transform.rotation, Quaternion.identity) > 0.999f); // eased back
		Host.Click(Centre); // a second drag turns on from where the first left it
		Host.Frame();
		// The centre x is 400, since 310 was 90 to its left, so 430 is 30 to the right, and 270
		// plus 30 gives 300.
		Host.mousePosition = new Vector3(430f, 300f, 0f);
		Host.Frame();
		Host.Release();
		Host.Frame();
		Assert.Equal(300f, madara.transform.localEulerAngles.y, 1);
		Assert.Equal(300f, jiraya.transform.localEulerAngles.y, 1);

		selection pick = Fill(Obj("pick").AddComponent<selection>());
		// Each click on the pick's GUI flips select and swaps the texture between selectedimg and
		// selectimg.
		Click(On(pick.selectGUI));
		Assert.True(pick.select);
		Assert.Equal(pick.selectedimg, pick.selectGUI.texture);
		Click(On(pick.selectGUI));
		Assert.False(pick.select);
		Assert.Equal(pick.selectimg, pick.selectGUI.texture);
	}
}
