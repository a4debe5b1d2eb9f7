/*
 * Drives gameplay and UI components through EngineHost frames and checks what they leave behind:
 * positions, scales, colours, spawned clones, played clips and property blocks. Each test first
 * resets EngineHost, either directly or through CameraFollow. It then builds objects with the
 * helpers below: Make sets fields on an inactive object before waking it, Prefab makes a named
 * template and Clones finds that template's copies. Time moves through Frame, RunFrames,
 * RunSeconds or RunUntil, and each assertion reads state between those calls, so the order of
 * setup, advance and check gives the timings their meaning.
 */
using System;
using System.Linq;
using CubeSpaceFree;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

public class BehaviourTests
{
	/// <summary>
	/// Pure red, green and blue with full alpha, compared by exact equality with renderer colours
	/// and property blocks.
	/// </summary>
	static readonly Color Red = new Color(1f, 0f, 0f, 1f), Green = new Color(0f, 1f, 0f, 1f), Blue = new Color(0f, 0f, 1f, 1f);

	/// <summary>
	/// The template stays in the scene under exactly this name, so Clones, which looks for the
	/// "(Clone)" suffix, never counts it.
	/// </summary>
	static GameObject Prefab(string name, params Type[] components)
	{
		GameObject go = new GameObject(name, components);
		EngineHost.RegisterResource(name, go);
		return go;
	}

	/// <summary>
	/// Instantiate appends "(Clone)" to copied names, so only copies of the named template match,
	/// and FindObjectsOfType skips inactive objects.
	/// </summary>
	static GameObject[] Clones(string name) => Object.FindObjectsOfType<Transform>().Select(t => t.gameObject).Where(g => g.name == name + "(Clone)").ToArray();

	/// <summary>
	/// The MainCamera tag makes this Camera.main. Placed at z -10 and looking along +z, it sees
	/// objects at z 0 ten units ahead. As an orthographic camera with Unity's default size of 5,
	/// its view has a half height of 5 and, on a 16:9 screen, a half width of 5·16/9, which the
	/// expected positions below rely on.
	/// </summary>
	static Camera MainCamera()
	{
		GameObject go = new GameObject("Camera");
		go.tag = "MainCamera";
		go.transform.position = new Vector3(0f, 0f, -10f);
		Camera camera = go.AddComponent<Camera>();
		camera.orthographic = true;
		return camera;
	}

	// Fields set before waking, as a scene load does.
	static T Make<T>(string name, Action<T> setup, params Type[] others) where T : Component
	{
		GameObject go = new GameObject(name, others);
		// While the object is inactive, AddComponent runs neither Awake nor OnEnable, so setup can
		// write fields first and activation then wakes the component with those values.
		go.SetActive(false);
		T c = go.AddComponent<T>();
		setup(c);
		go.SetActive(true);
		return c;
	}

	/// <summary>
	/// Uses Distance rather than checking each component, so the tolerance bounds the total offset;
	/// the actual vector becomes the failure message.
	/// </summary>
	static void Near(Vector3 expected, Vector3 actual, float tolerance = 0.01f)
	{
		Assert.True(Vector3.Distance(expected, actual) < tolerance, actual.ToString());
	}

	[Fact]
	public void WeaponController_FiresAfterDelayThenEveryFireRate()
	{
		EngineHost.Reset();
		GameObject shot = Prefab("Shot");
		Transform spawn = new GameObject("Spawn").transform;
		spawn.position = new Vector3(1f, 2f, 0f);
		AudioClip pew = AudioClip.Create("Pew", 4410, 1, 44100, false);
		Make<WeaponController>("Ship", w => { w.shot = shot; w.shotSpawn = spawn; w.delay = 0.5f; w.fireRate = 0.25f; w.GetComponent<AudioSource>().clip = pew; }, typeof(AudioSource));
		// With delay 0.5 and fireRate 0.25, shots fall at 0.5, 0.75 and 1.0 s: none by 0.45 s, one
		// by 0.55 s and three by 1.05 s, each playing the pew clip once.
		EngineHost.RunSeconds(0.45f);
		Assert.Empty(Clones("Shot"));
		EngineHost.RunSeconds(0.1f);
		Assert.Single(Clones("Shot"));
		// The first shot appears at shotSpawn's position (1, 2, 0).
		Near(spawn.position, Clones("Shot")[0].transform.position);
		EngineHost.RunSeconds(0.5f);
		Assert.Equal(3, Clones("Shot").Length);
		Assert.Equal(3, EngineHost.PlayedClips.Count(c => c == pew));
	}

	[Fact]
	public void DropObject_KeysAndButtonsDropUnderMouse()
	{
		EngineHost.Reset();
		MainCamera();
		// Four templates, Drop0 to Drop3, each with a Rigidbody2D so the applied force can be read
		// from totalForce.
		GameObject[] prefabs = Enumerable.Range(0, 4).Select(i => Prefab("Drop" + i, typeof(Rigidbody2D))).ToArray();
		Transform location = new GameObject("DropLocation").transform;
		location.position = new Vector3(-5f, 1f, 0f);
		Make<DropObject>("Dropper", d => { d.Objects = prefabs; d.DropLocation = location; d.RandomForce = 50f; });
		// On a 1920 by 1080 screen, the mouse at (1440, 540) is three quarters across and at mid
		// height. The drop is therefore expected at x = 5·16/9/2 ≈ 4.44, y 0, under the mouse
		// rather than at DropLocation.
		EngineHost.MousePosition = new Vector3(1440f, 540f, 0f);
		// Key S is expected to drop Drop1, and the GUI button "Puke" is expected to drop Drop3.
		EngineHost.PressKey(KeyCode.S);
		EngineHost.Frame();
		GameObject dropped = Assert.Single(Clones("Drop1"));
		Near(new Vector3(5f * 16f / 9f / 2f, 0f, 0f), dropped.transform.position);
		Vector2 force = dropped.GetComponent<Rigidbody2D>().totalForce;
		// The x force is expected to be exactly 1000, while y is random within ±RandomForce, that
		// is ±50.
		Assert.Equal(1000f, force.x);
		Assert.InRange(force.y, -50f, 50f);
		EngineHost.ClickGUIButton("Puke");
		EngineHost.Frame();
		Assert.Single(Clones("Drop3"));
	}

	[Fact]
	public void FollowPlayer_KeepsToTaggedPlayer()
	{
		EngineHost.Reset();
		GameObject player = new GameObject("Hero");
		player.tag = "Player";
		player.transform.position = new Vector3(3f, 4f, 0f);
		// The follower finds its target by the Player tag, not by name, and moves to position plus
		// offset: (3, 4, 0) + (0, 1, -10) = (3, 5, -10), then (-2, 1, -10) on the frame after the
		// player moves.
		FollowPlayer follow = Make<FollowPlayer>("Follower", f => f.offset = new Vector3(0f, 1f, -10f));
		EngineHost.Frame();
		Near(new Vector3(3f, 5f, -10f), follow.transform.position);
		player.transform.position = new Vector3(-2f, 0f, 0f);
		EngineHost.Frame();
		Near(new Vector3(-2f, 1f, -10f), follow.transform.position);
	}

	// A camera following "Hero" in a bounds box 100 by 30 centred at (boundsX, 15), the goal at (goalX, 0).
	static LibCameraFollow CameraFollow(float boundsX, float goalX, out GameObject player)
	{
		EngineHost.Reset();
		player = new GameObject("Hero");
		player.tag = "Player";
		BoxCollider2D bounds = new GameObject("Bounds").AddComponent<BoxCollider2D>();
		// The bounds span x from boundsX - 50 to boundsX + 50 and y from 0 to 30. With the
		// camera's half height of 5, its centre can rise at most to y 25.
		bounds.transform.position = new Vector3(boundsX, 15f, 0f);
		bounds.size = new Vector2(100f, 30f);
		LibCameraFollow follow = MainCamera().gameObject.AddComponent<LibCameraFollow>();
		follow.bounds = bounds.gameObject;
		follow.goalObject = new GameObject("Goal");
		follow.goalObject.transform.position = new Vector3(goalX, 0f, 0f);
		return follow;
	}

	[Fact]
	public void LibCameraFollow_TracksOutsideMargins()
	{
		LibCameraFollow follow = CameraFollow(0f, 0f, out GameObject player);
		Camera camera = follow.GetComponent<Camera>();
		// Camera (0.3, 5.5) and player (0.5, 6) are only 0.2 and 0.5 apart, which is expected to
		// lie inside the follow margins, so ten frames leave the camera in place.
		camera.transform.position = new Vector3(0.3f, 5.5f, -10f);
		player.transform.position = new Vector3(0.5f, 6f, 0f);
		EngineHost.RunFrames(10);
		Near(new Vector3(0.3f, 5.5f, -10f), camera.transform.position);
		// At (10, 40) the player is outside the margins. x must start moving on the first frame;
		// after 300 frames, y is held at the top limit 30 - 5 = 25 and x settles between 0.3 and
		// 0.5.
		player.transform.position = new Vector3(10f, 40f, 0f);
		EngineHost.RunFrames(1);
		Assert.True(camera.transform.position.x > 0.3f);
		EngineHost.RunFrames(300);
		Assert.Equal(25f, camera.transform.position.y, 3);
		Assert.InRange(camera.transform.position.x, 0.3f, 0.5f);
		// The screen corner (1920, 1080) projected onto the plane z = 2 lies half a view away from
		// the camera centre: x 0.5 + 5·16/9 and y 25 + 5 = 30.
		Near(new Vector3(0.5f + 5f * 16f / 9f, 30f, 2f), follow.GetWorldPositionOnPlane(new Vector3(1920f, 1080f, 0f), 2f));
	}

	[Fact]
	public void LibCameraFollow_GoalAtTheRightEdge_KeepsTheScreenInside()
	{
		Transform camera = CameraFollow(50f, 100f, out GameObject player).transform;
		// With bounds centred at 50 and 100 wide, the right edge is at 100. The view's half width
		// is about 8.89, so the camera centre may not pass about 91.11, even with the goal sitting
		// on that edge.
		float maxX = 100f - 5f * 16f / 9f;
		// Walks the player from 80 to 97 in steps of 0.5 and checks every frame, so a single
		// overshoot past maxX fails; 1e-4 absorbs float rounding.
		for (float x = 80f; x < 97.1f; x += 0.5f)
		{
			player.transform.position = new Vector3(x, 5f, 0f);
			EngineHost.Frame();
			Assert.True(camera.position.x <= maxX + 1e-4f, camera.position.ToString());
		}
		// Once the player stops, the camera must come to rest at maxX to three decimals.
		EngineHost.RunFrames(60);
		Assert.Equal(maxX, camera.position.x, 3);
	}

	[Fact]
	public void PulsationScript_PulsesAfterDelay()
	{
		EngineHost.Reset();
		// The pulse begins no earlier than delayTime 0.5, so at 0.4 s the scale is still one.
		PulsationScript pulse = Make<PulsationScript>("Block", p => { p.speed = 5f; p.delayTime = 0.5f; p.targetScale = new Vector3(0.5f, 0.5f, 1f); });
		EngineHost.RunSeconds(0.4f);
		Assert.Equal(Vector3.one, pulse.transform.localScale);
		// The first frame with x below one must already show the target scale exactly, and two
		// frames later the scale must be back to one.
		Assert.True(EngineHost.RunUntil(() => pulse.transform.localScale.x < 1f, 30));
		Assert.Equal(new Vector3(0.5f, 0.5f, 1f), pulse.transform.localScale);
		EngineHost.RunFrames(2);
		Assert.Equal(Vector3.one, pulse.transform.localScale);
		// With no delay and a target above one, the block must reach exactly 1.5 and then return
		// exactly to one, each within 90 frames.
		PulsationScript grow = Make<PulsationScript>("Grow", p => { p.speed = 5f; p.targetScale = new Vector3(1.5f, 1.5f, 1f); });
		Assert.True(EngineHost.RunUntil(() => grow.transform.localScale.x >= 1.5f, 90));
		Assert.Equal(new Vector3(1.5f, 1.5f, 1f), grow.transform.localScale);
		Assert.True(EngineHost.RunUntil(() => grow.transform.localScale.x <= 1f, 90));
		Assert.Equal(Vector3.one, grow.transform.localScale);
	}

	[Fact]
	public void PunchToScale_PunchesThenSpringsBack()
	{
		EngineHost.Reset();
		PunchToScale punch = Make<PunchToScale>("Star", p => { p.punchRatio = 1.5f; p.punchTimeInSecond = 0.2f; p.restoringTimeInSecond = 0.3f; });
		// StartPunching sets the scale at once. After 0.1 s the scale must lie strictly between 1
		// and 2; it must then pass 2.9, near punchRatio 1.5 × 2 = 3, and after another 0.5 s rest
		// exactly at (2, 2, 2).
		punch.StartPunching(new Vector3(2f, 2f, 2f));
		Assert.Equal(2f, punch.transform.localScale.x);
		EngineHost.RunSeconds(0.1f);
		Assert.InRange(punch.transform.localScale.x, 1.01f, 1.99f);
		Assert.True(EngineHost.RunUntil(() => punch.transform.localScale.x > 2.9f, 30));
		EngineHost.RunSeconds(0.5f);
		Assert.Equal(new Vector3(2f, 2f, 2f), punch.transform.localScale);
	}

	[Fact]
	public void RotationScript_RotatesFromRandomStart()
	{
		EngineHost.Reset();
		RotationScript spin = Make<RotationScript>("Wheel", r => { r.rotate = true; r.speed = new Vector3(0f, 0f, 90f); r.shouldRandomizeStartingRotation = true; });
		EngineHost.Frame();
		// At 90 degrees per second, the first frame adds 1.5 degrees, which is a 1/60 s frame.
		// Subtracting 1.5 recovers the random start, which must be a whole number of degrees.
		float start = spin.transform.localEulerAngles.z - 1.5f;
		Assert.Equal((float)Math.Round(start), start, 2);
		EngineHost.RunSeconds(1f);
		// One more second adds 90 degrees, so the angle is start + 1.5 + 90, wrapped into 0 to 360
		// by Mathf.Repeat to compare with localEulerAngles.
		Assert.Equal(Mathf.Repeat(start + 91.5f, 360f), spin.transform.localEulerAngles.z, 1);
	}

	[Fact]
	public void RandomizeStartRotation_InRange()
	{
		EngineHost.Reset();
		RandomizeStartRotation r = Make<RandomizeStartRotation>("Rock", s => { s.minRange = new Vector3(0f, 1f, -1f); s.maxRange = new Vector3(0.5f, 2f, -0.5f); });
		EngineHost.Frame();
		Quaternion q = r.transform.rotation;
		// Compares the raw quaternion fields with the ranges, and w with exactly 1, rather than
		// comparing Euler angles.
		Assert.True(q.x >= 0f && q.x <= 0.5f && q.y >= 1f && q.y <= 2f && q.z >= -1f && q.z <= -0.5f && q.w == 1f, q.ToString());
	}

	[Fact]
	public void Appear_MovesByDistanceAfterDelayAndStops()
	{
		EngineHost.Reset();
		appear a = Make<appear>("Title", s => { s.distance = new Vector3(0f, 3f, 0f); s.delay = 0.5f; s.smoothTime = 0.1f; });
		// With delay 0.5, the object is still at the origin at 0.45 s. By 2.45 s it must be within
		// 0.01 of (0, 3, 0), and after that it must not move at all.
		EngineHost.RunSeconds(0.45f);
		Near(Vector3.zero, a.transform.position, 0.0001f);
		EngineHost.RunSeconds(2f);
		Near(new Vector3(0f, 3f, 0f), a.transform.position);
		Vector3 stopped = a.transform.position;
		EngineHost.RunSeconds(0.5f);
		Assert.Equal(stopped, a.transform.position);
	}

	[Fact]
	public void RemoveAfter_DestroysAfterScaledTime()
	{
		EngineHost.Reset();
		// removeAfter counts scaled time: 0.45 s pass at scale 1 and one second at scale 0 adds
		// nothing. Another 0.1 s brings the total to 0.55 > 0.5, so the object is gone.
		VALLARIARemoveAfter r = Make<VALLARIARemoveAfter>("Spark", s => s.removeAfter = 0.5f);
		EngineHost.RunSeconds(0.45f);
		// Unity's overloaded == reports a destroyed object as null, which is how removal is
		// observed here.
		Assert.False(r == null);
		Time.timeScale = 0f;
		EngineHost.RunSeconds(1f);
		Assert.False(r == null);
		Time.timeScale = 1f;
		EngineHost.RunSeconds(0.1f);
		Assert.True(r == null);
	}

	[Fact]
	public void LightScript_Fire2RaisesThenDecays()
	{
		EngineHost.Reset();
		lightScript light = Make<lightScript>("Light", l => { });
		EngineHost.PressButton("Fire2");
		EngineHost.RunFrames(10);
		// After ten frames with Fire2 held, Sqr is expected at 0.3.
		Assert.Equal(0.3f, light.Sqr, 3);
		EngineHost.ReleaseButton("Fire2");
		// Starting just under 20 shows that, after release, Sqr still rises past 20 within two
		// frames, and the next ten frames lower it by 0.08 in total.
		light.Sqr = 19.99f;
		EngineHost.RunFrames(2);
		float top = light.Sqr;
		Assert.True(top > 20f);
		EngineHost.RunFrames(10);
		Assert.Equal(top - 0.08f, light.Sqr, 3);
		// Starting from 0.01, Sqr must reach exactly zero within three frames rather than go
		// negative.
		light.Sqr = 0.01f;
		EngineHost.RunFrames(3);
		Assert.Equal(0f, light.Sqr);
	}

	[Fact]
	public void ProjectileScript_ParticlesAndImpact()
	{
		EngineHost.Reset();
		GameObject fly = Prefab("Fly"), trail = Prefab("Trail"), impact = Prefab("Impact");
		ProjectileScript p = Make<ProjectileScript>("Bolt", s => { s.projectileParticle = fly; s.trailParticles = new[] { trail }; s.impactParticle = impact; });
		EngineHost.Frame();
		// Both the projectile particle and the trail particle must be spawned as children of the
		// projectile.
		Assert.Same(p.transform, Assert.Single(Clones("Fly")).transform.parent);
		Assert.Same(p.transform, Assert.Single(Clones("Trail")).transform.parent);
		// A collision with normal Vector3.right must spawn a single impact whose up axis points
		// along that normal.
		p.gameObject.SendMessage("OnCollisionEnter", EngineHost.MakeCollision(Vector3.right));
		GameObject burst = Assert.Single(Clones("Impact"));
		Near(Vector3.right, burst.transform.rotation * Vector3.up);
	}

	[Fact]
	public void SpriteFader_FadesOutAndInThenOut()
	{
		EngineHost.Reset();
		SpriteFaderScript fader = Make<SpriteFaderScript>("Glow", f => { f.targetSpriteRenderer = f.GetComponent<SpriteRenderer>(); f.targetColor = Red; f.tweenDuration = 0.5f; f.delayInBetween = 1f; }, typeof(SpriteRenderer));
		SpriteRenderer sprite = fader.targetSpriteRenderer;
		// FadeOut over tweenDuration 0.5 leaves alpha at 0 by 0.6 s. FadeInThenOut then fades in
		// until 0.5 s, holds red for delayInBetween 1 s until 1.5 s and fades out until 2.0 s. The
		// checks at 0.6, 1.4 and 2.2 s therefore see red, still red, then alpha 0.
		fader.FadeOut();
		EngineHost.RunSeconds(0.6f);
		Assert.Equal(0f, sprite.color.a, 3);
		fader.FadeInThenOut();
		EngineHost.RunSeconds(0.6f);
		Assert.Equal(Red, sprite.color);
		EngineHost.RunSeconds(0.8f);
		Assert.Equal(Red, sprite.color);
		EngineHost.RunSeconds(0.8f);
		Assert.Equal(0f, sprite.color.a, 3);
	}

	[Fact]
	public void SpriteTinter_TintsOwnRenderer()
	{
		EngineHost.Reset();
		SpriteTinter tinter = Make<SpriteTinter>("Tile", t => t.tweenDuration = 0.5f, typeof(SpriteRenderer));
		EngineHost.Frame();
		// Tinting from the renderer's default white (r 1) towards blue (r 0), half of the 0.5 s
		// tween must leave red strictly between 0.1 and 0.9, and 0.55 s must end exactly on blue.
		tinter.Retint(Blue);
		EngineHost.RunSeconds(0.25f);
		Assert.InRange(tinter.GetComponent<SpriteRenderer>().color.r, 0.1f, 0.9f);
		EngineHost.RunSeconds(0.3f);
		Assert.Equal(Blue, tinter.GetComponent<SpriteRenderer>().color);
	}

	[Fact]
	public void Outlines_WritePropertyBlock()
	{
		EngineHost.Reset();
		SpriteOutline outline = Make<SpriteOutline>("Hex", o => { o.color = Green; o.outlineSize = 4; }, typeof(SpriteRenderer));
		SpriteRenderer sprite = outline.GetComponent<SpriteRenderer>();
		var block = new MaterialPropertyBlock();
		sprite.GetPropertyBlock(block);
		// While enabled, the outline writes _Outline 1, _OutlineSize from outlineSize and
		// _OutlineColor; disabling it writes _Outline 0.
		Assert.Equal(new Vector2(1f, 4f), new Vector2(block.GetFloat("_Outline"), block.GetFloat("_OutlineSize")));
		Assert.Equal(Green, block.GetColor("_OutlineColor"));
		outline.enabled = false;
		sprite.GetPropertyBlock(block);
		Assert.Equal(0f, block.GetFloat("_Outline"));

		OutlineTest test = Make<OutlineTest>("Test", t => { }, typeof(SpriteRenderer));
		EngineHost.Frame();
		Slider slider = test.gameObject.AddComponent<Slider>();
		slider.value = 0.7f;
		// OnChange copies the slider's value into _OutlineThickness.
		test.OnChange(slider);
		test.GetComponent<SpriteRenderer>().GetPropertyBlock(block);
		Assert.Equal(0.7f, block.GetFloat("_OutlineThickness"));
	}

	[Fact]
	public void SliderBar_NormalizedAndRoundedPercent()
	{
		EngineHost.Reset();
		SliderBar bar = new GameObject("Bar").AddComponent<SliderBar>();
		bar.maxValue = 3f;
		bar.value = 2f;
		Assert.Equal(2f / 3f, bar.GetNormalizedValue());
		// 2 of 3 is 0.667, so the percentage must round up to 67 rather than truncate to 66.
		Assert.Equal(67, bar.GetPercentValue());
	}

	[Fact]
	public void LoadSceneOnClick_AndTestController()
	{
		EngineHost.Reset();
		// The scene change shows after one frame; TestController logs "Clicked:" followed by the
		// index.
		new GameObject("Menu").AddComponent<LoadSceneOnClick>().LoadSceneDemo5();
		EngineHost.Frame();
		Assert.Equal("5", EngineHost.ActiveScene);
		new GameObject("Test").AddComponent<TestController>().OnClick(4);
		Assert.Contains("Clicked:4", EngineHost.Logs);
	}

	[Fact]
	public void TouchControl_ShowsAndSetsFlags()
	{
		EngineHost.Reset();
		MainCamera();
		TouchControl touch = Make<TouchControl>("Touch", t => { t.guiLeft = new GameObject("L"); t.guiRight = new GameObject("R"); t.guiShoot = new GameObject("S"); t.guiJump = new GameObject("J"); });
		// With the fire button hidden, a press at x 1800 must not set doJump. The left arrow sets
		// moveLeft, and after its release a press at x 700 sets moveRight with moveLeft cleared.
		touch.ShowFireButton(false);
		EngineHost.PressKey(KeyCode.LeftArrow);
		EngineHost.Frame();
		Assert.True(touch.moveLeft);
		EngineHost.ReleaseKey(KeyCode.LeftArrow);
		EngineHost.MousePosition = new Vector3(700f, 100f, 0f);
		EngineHost.PressMouseButton(0);
		EngineHost.Frame();
		Assert.True(touch.moveRight && !touch.moveLeft);
		EngineHost.MousePosition = new Vector3(1800f, 100f, 0f);
		EngineHost.Frame();
		Assert.False(touch.doJump);
		touch.ShowFireButton(true);
		EngineHost.Frame();
		// Once the fire button is shown, the same press sets doJump and clears moveRight;
		// releasing it sets shouldStopJump and clears doJump.
		Assert.True(touch.doJump && !touch.moveRight);
		EngineHost.ReleaseMouseButton(0);
		EngineHost.Frame();
		Assert.True(touch.shouldStopJump && !touch.doJump);
		touch.Show(false);
		Assert.False(touch.guiLeft.activeSelf || touch.guiRight.activeSelf);
	}

	[Fact]
	public void Util_SizeTabletAndTouch()
	{
		EngineHost.Reset();
		Camera camera = MainCamera();
		// At 160 dpi, 1920 × 1080 pixels are 12 × 6.75 inches, with a diagonal of sqrt(144 +
		// 45.5625) ≈ 13.77. That is not a tablet at the default aspect, but a 4:3 camera aspect
		// makes it one.
		EngineHost.SetScreen(1920, 1080, 160f);
		Assert.Equal(new Vector2(12f, 6.75f), new Vector2(Util.GetDevicWidthInches(), Util.GetDevicHeightInches()));
		Assert.Equal(Mathf.Sqrt(144f + 6.75f * 6.75f), Util.GetDeviceDiagonalSizeInInches(), 3);
		Assert.False(Util.IsTablet());
		camera.aspect = 4f / 3f;
		Assert.True(Util.IsTablet());
		Util.SetTouchDetected(true);
		Assert.True(Util.IsTouchDetected());
	}

	[Fact]
	public void Util_AndroidDiagonalUsesSafeArea()
	{
		EngineHost.Reset();
		MainCamera();
		EngineHost.Platform = RuntimePlatform.Android;
		// On Android at 1280 × 800 and 320 dpi, the diagonal is expected to be sqrt(4² + 6.4²) ≈
		// 7.55 inches.
		EngineHost.SetScreen(1280, 800, 320f);
		Assert.Equal(Mathf.Sqrt(4f * 4f + 6.4f * 6.4f), Util.GetDeviceDiagonalSizeInInches(), 3);
		EngineHost.Platform = RuntimePlatform.IPhonePlayer;
		Assert.True(Util.IsIOS());
	}

	[Fact]
	public void InterstitialWaitCanvas_AwakeShows()
	{
		EngineHost.Reset();
		GameObject go = new GameObject("Wait");
		go.SetActive(false);
		Canvas canvas = go.AddComponent<Canvas>();
		// The canvas starts disabled on an inactive object, so activation shows Awake both setting
		// the static _instance and enabling the canvas.
		canvas.enabled = false;
		InterstitialWaitCanvas wait = go.AddComponent<InterstitialWaitCanvas>();
		go.SetActive(true);
		Assert.Same(wait, InterstitialWaitCanvas._instance);
		Assert.True(canvas.enabled);
	}
}
