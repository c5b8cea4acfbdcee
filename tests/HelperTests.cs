/*
 * xUnit scenarios for helper behaviours: a radar, an off-screen pointer, per-enemy edge markers,
 * tilt control, a double-tap dash, screen wrap, a follower, a timed destroy and spinning rocks.
 * Each test adds one behaviour under the LookingDown camera where needed, sets its fields, drives
 * it with Host frames, runs, clicks or accelerometer values, and checks world, screen or viewport
 * positions.
 */
using UnityEngine;
using Xunit;

public class HelperTests : Scene
{
	static Camera LookingDown()
	{
		Camera cam = Cam("Main Camera", 0f);
		cam.tag = "MainCamera";
		// Placed 50 units above the origin and turned 90 degrees about x, the camera looks
		// straight down, so world +x is screen right, world +z is screen up and the ground lies 50
		// units ahead.
		cam.transform.position = new Vector3(0f, 50f, 0f);
		cam.transform.rotation = Quaternion.Euler(90f, 0f, 0f);
		return cam;
	}

	// G1
	[Fact]
	public void RadarMarksAndListsTheTaggedObjectsInRange()
	{
		Camera cam = LookingDown();
		NewBehaviourScript radar = cam.gameObject.AddComponent<NewBehaviourScript>();
		radar.multiplier = 100f;
		radar.range = 60;
		radar.TargetTags = new[] { "Enemy" };
		radar.TargetTexture = new[] { new Texture() };
		// The near object (x=10) is about 51 units from the camera and the bare one (z=20) about
		// 54, both within range 60; the far one is out of range, and the coin's tag is not a
		// target.
		GameObject near = Obj("near", "Enemy"), far = Obj("far", "Enemy"), other = Obj("coin", "Coinouro");
		near.transform.position = new Vector3(10f, 0f, 0f);
		far.transform.position = new Vector3(0f, 0f, 500f);
		foreach (GameObject o in new[] { near, far, other }) o.AddComponent<Renderer>();
		Obj("bare", "Enemy").transform.position = new Vector3(0f, 0f, 20f); // no renderer: listed, not drawn
		Host.Frame();
		Assert.Single(Host.drawn);
		Rect mark = Host.drawn[0].Key;
		Vector3 screen = cam.WorldToScreenPoint(near.transform.position);
		Assert.Equal(screen.x, mark.x + mark.width / 2f, 2);
		Assert.Equal(Screen.height - screen.y, mark.y + mark.height / 2f, 2);
		// The mark is centred on near's screen point, with y flipped to count from the top, and
		// its width is multiplier over distance: 100 / 51 ≈ 1.96.
		Assert.Equal(100f / Vector3.Distance(cam.transform.position, near.transform.position), mark.width, 3);
		Assert.Contains("near", Host.boxes[0]);
		Assert.Contains("bare", Host.boxes[0]);
		Assert.DoesNotContain("far", Host.boxes[0]);
		Assert.DoesNotContain("coin", Host.boxes[0]);
	}

	[Fact]
	public void OffScreenIndicatorSitsAtTheEdgeTowardTheTargetAndHidesWhenItIsOnScreen()
	{
		LookingDown();
		GameObject target = Obj("target");
		NewBehaviourScript2 pointer = Obj("pointer").AddComponent<NewBehaviourScript2>();
		pointer.gameObject.AddComponent<Renderer>();
		pointer.goToTrack = target;
		// A target 500 units to the right is off screen, so the pointer must show at viewport
		// (0.96, 0.5); at x=5 the target is on screen and the pointer must hide.
		target.transform.position = new Vector3(500f, 0f, 0f);
		Host.Frame();
		Assert.True(pointer.renderer.enabled);
		Vector3 at = Camera.main.WorldToViewportPoint(pointer.transform.position);
		Assert.Equal(0.96f, at.x, 3);
		Assert.Equal(0.5f, at.y, 3);
		target.transform.position = new Vector3(5f, 0f, 0f);
		Host.Frame();
		Assert.False(pointer.renderer.enabled);
	}

	[Fact]
	public void EachEnemyGetsOneMarkerAtTheEdgeWhileItIsOffScreen()
	{
		LookingDown();
		GameObject icon = Host.Prefab("icon");
		icon.tag = "Marker";
		icon.AddComponent<Renderer>();
		NewBehaviourScript1 markers = Obj("markers").AddComponent<NewBehaviourScript1>();
		markers.prefabicons = icon.transform;
		markers.TargetTags = new[] { "Marker" };
		markers.TargetTagsa = new[] { "Enemy" };
		markers.inimigos = markers.pointers = new GameObject[0];
		GameObject far = Obj("far", "Enemy"), near = Obj("near", "Enemy");
		far.transform.position = new Vector3(500f, 0f, 0f);
		near.transform.position = new Vector3(5f, 0f, 0f);
		// Exactly one marker per enemy is expected. FindGameObjectsWithTag keeps Host.objects
		// order, and the test expects shown[0] to be at the right edge (the far enemy's marker)
		// and shown[1] hidden.
		Host.Frame(10);
		GameObject[] shown = GameObject.FindGameObjectsWithTag("Marker");
		Assert.Equal(2, shown.Length);
		Vector3 at = Camera.main.WorldToViewportPoint(shown[0].transform.position);
		Assert.Equal(0.99f, at.x, 3);
		Assert.Equal(0.5f, at.y, 3);
		Assert.True(shown[0].renderer.enabled);
		Assert.False(shown[1].renderer.enabled);
	}

	// G2
	[Fact]
	public void TiltMovesTheObjectAndAShakeSpinsIt()
	{
		AccelerometroTeste tilt = Obj("tilt").AddComponent<AccelerometroTeste>();
		// Four frames at (0.5, -0.25, 0) must bring the object to exactly (1, 0, 2) without
		// starting a spin.
		Host.acceleration = new Vector3(0.5f, -0.25f, 0f);
		Host.Frame(4);
		Assert.Equal(new Vector3(1f, 0f, 2f), tilt.transform.position);
		Assert.False(tilt.roata);
		// One strong reading followed by a still frame sets roata; the spin must pass 20 degrees
		// on y within 0.5 s and must be over by 1.1 s.
		Host.acceleration = new Vector3(2f, 1f, 0f);
		Host.Frame();
		Host.acceleration = Vector3.zero;
		Host.Frame();
		Assert.True(tilt.roata);
		Host.Run(0.5f);
		Assert.True(tilt.transform.eulerAngles.y > 20f);
		Host.Run(0.6f);
		Assert.False(tilt.roata);
	}

	// G3
	[Fact]
	public void TwoClicksInTimeDashOneDoesNot()
	{
		LookingDown();
		DoisToquesEsquiva dash = Obj("hero").AddComponent<DoisToquesEsquiva>();
		dash.gameObject.AddComponent<Animation>();
		dash.f = 0.3f;
		Host.Run(1f);
		Vector3 spot = Over(30f, 0f);
		// Clicks 0.5 s apart must leave the hero at x=0, while clicks 0.1 s apart start a dash
		// that reaches x 26 to 30 within 0.5 s.
		Host.Click(spot);
		Host.Frame();
		Host.Run(0.5f);
		Host.Click(spot);
		Host.Frame();
		Host.Run(0.5f);
		Assert.Equal(0f, dash.transform.position.x);
		Host.Click(spot);
		Host.Frame();
		Host.Run(0.1f);
		Host.Click(spot);
		Host.Frame();
		Assert.True(dash.moveresquiva);
		Host.Run(0.5f);
		Assert.InRange(dash.transform.position.x, 26f, 30f);
		Assert.True(dash.animation.IsPlaying("Correndo"));
	}

	// G4
	[Fact]
	public void ScreenWrapFollowAndTimedDestroy()
	{
		Camera cam = LookingDown();
		loopdetela wrap = Obj("ship").AddComponent<loopdetela>();
		wrap.num5 = 5f;
		// This is the world x of the right screen border on the ground plane, 50 units from the
		// camera.
		float edge = cam.ScreenToWorldPoint(new Vector3(Screen.width, 0f, 50f)).x;
		wrap.transform.position = new Vector3(edge + 4f, 0f, 0f);
		// With num5 at 5, an object 4 beyond the edge stays put, while one 6 beyond wraps to 5
		// beyond the opposite edge; the same holds from the left.
		Host.Frame();
		Assert.Equal(edge + 4f, wrap.transform.position.x, 3);
		wrap.transform.position = new Vector3(edge + 6f, 0f, 0f);
		Host.Frame();
		Assert.Equal(-edge - 5f, wrap.transform.position.x, 3);
		wrap.transform.position = new Vector3(-edge - 6f, 0f, 0f);
		Host.Frame();
		Assert.Equal(edge + 5f, wrap.transform.position.x, 3);

		GameObject hero = Obj("hero", "Player");
		parentiador follower = Obj("follower").AddComponent<parentiador>();
		hero.transform.position = new Vector3(3f, 0f, 7f);
		Host.Frame();
		Assert.Equal(hero.transform.position, follower.transform.position);
		// After the hero is destroyed, the follower must keep its last position (3, 0, 7).
		Object.Destroy(hero);
		Host.Frame(2);
		Assert.Equal(new Vector3(3f, 0f, 7f), follower.transform.position);

		DESTROYobjectsTime timed = Obj("smoke").AddComponent<DESTROYobjectsTime>();
		timed.tempopradestruir = 1f;
		// The smoke must still exist at 0.95 s and be gone by 1.05 s.
		Host.Run(0.95f);
		Assert.True(timed);
		Host.Run(0.1f);
		Assert.False(timed);
	}

	[Fact]
	public void AwakenedRocksSpinAndCrushEnemies()
	{
		rotaterocksawaken rocks = Obj("rocks").AddComponent<rotaterocksawaken>();
		rocks.rotforcey = 2;
		// A rotforcey of 2 over ten frames gives 20 degrees about y, 2 per frame.
		Host.Frame(10);
		Assert.Equal(20f, rocks.transform.eulerAngles.y, 2);
		awakenrockscollider crush = Tagged("rock", "Untagged").AddComponent<awakenrockscollider>();
		GameObject enemy = Tagged("enemy", "Enemy"), wall = Tagged("wall", "GroundedUp");
		// Only the Enemy-tagged object may be destroyed, and layers 19 and 14 must end up ignoring
		// each other; the stub stores that pair under one key whatever the order of the two
		// layers.
		Host.Collide(crush.gameObject, wall);
		Host.Collide(crush.gameObject, enemy);
		Host.Frame();
		Assert.False(enemy);
		Assert.True(wall && crush);
		Assert.True(Physics.GetIgnoreLayerCollision(19, 14));
	}
}
