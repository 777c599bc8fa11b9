// One test a job of ../shared/JOBS.md: each builds the objects a scene would hold, with their
// Inspector values, runs frames on the engine stand-in and feeds the contacts and input.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]	// the engine's state is static

public partial class GameTests
{
	/// <summary>
	/// xUnit builds a new GameTests for each test, so every test starts from an empty scene with
	/// Time.time 0, no input and no requested level.
	/// </summary>
	public GameTests() { Engine.Reset(); }

	/// <summary>
	/// The CharacterController is a Collider, so Enter finds it through
	/// GetComponent&lt;Collider&gt;, which matches subclasses.
	/// </summary>
	static GameObject Player(string name = "Player")
	{
		var player = new GameObject(name) { tag = "Player" };
		player.AddComponent<CharacterController>();
		return player;
	}

	// The contact the engine would report to area's scripts
	static void Enter(GameObject area, GameObject who, string message = "OnTriggerEnter")
	{
		// DontRequireReceiver keeps a contact that no script handles from adding a "has no
		// receiver" line to Debug.logs; the message reaches only an active area, and handlers
		// without a parameter are called without the collider.
		area.SendMessage(message, who.GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
	}

	[Fact]
	public void TitleScreenPulsesThenLoadsMainAfterAPress()
	{
		var title = new GameObject("Title");
		var text = title.AddComponent<GUIText>();
		title.AddComponent<TitleGUI>();
		title.AddComponent<ToMainGUI>();
		var toMain = title.AddComponent<ToMain>();
		toMain.TimeEnableButton = 1;
		toMain.TimeOfChange = 1;
		toMain.source = new GameObject("Sound");
		var sound = toMain.source.AddComponent<AudioSource>();
		// Five frames of 0.25 s bring Time.time to 1.25, the value in the expected alpha
		// |sin(1.25·π/2)|.
		Engine.Frame(0.25f, 5);
		// The expected size is the 1280-pixel Screen.width divided by 40, which is 32.
		Assert.Equal(("PRESS ANY BUTTON", 1280 / 40), (text.text, text.fontSize));
		Assert.Equal(Mathf.Abs(Mathf.Sin(1.25f * Mathf.PI / 2)), text.color.a, 4);
		// Press makes Space down only in the next frame, since every Frame ends with
		// Input.EndFrame clearing it, and held until a Release, which never comes here.
		Input.Press("Space");
		Engine.Frame(0.25f, 6);		// pressed at 1.5, 1.25 s gone
		Assert.Equal(1, sound.playCount);
		Assert.Equal("Main", Application.requestedLevel);
		// GUI.Button counts y from the top, so this mouse point is (150, 110) in GUI terms, 720 −
		// (720 − 110); Fire1 down in the next frame makes a button over that point report a click,
		// and the expected log line follows.
		Input.mousePosition = new Vector3(150, Screen.height - 110, 0);
		Input.Press("Fire1");
		Engine.Frame();
		Assert.Contains("ぼたんがおされました", Debug.logs);
	}

	[Fact]
	public void GoalLoadsGameClearAfterEvenTime()
	{
		var player = Player();
		var goal = new GameObject("Goal").AddComponent<ToGameClear>();
		goal.PlayerObject = player;
		goal.EvenTime = 1;
		Engine.Frame(0.25f);
		Enter(goal.gameObject, player);
		// The contact comes at 0.25; nothing may be loaded by 1.0, and GameClear must be requested
		// in the frame ending at 1.25, one EvenTime after the contact.
		Engine.Frame(0.25f, 3);
		Assert.Null(Application.requestedLevel);
		Engine.Frame(0.25f);
		Assert.Equal("GameClear", Application.requestedLevel);
	}

	[Fact]
	public void GameClearGoesBackToTitleByButtonOrKey()
	{
		var gui = new GameObject("ToTitleGUI").AddComponent<ToTitleGUI>();
		gui.TimeOfChange = 1;
		Engine.Frame(0.25f, 5);
		// That is x 1040 and y 145 from the bottom; the log check below expects this bottom-based
		// 145 after "y", not the GUI y of 575.
		Input.mousePosition = new Vector3(Screen.width / 2 + 400, Screen.height / 2 - 215, 0);	// the right button
		Input.Press("Fire1");
		Engine.Frame(0.25f);
		Assert.Equal("Title", Application.requestedLevel);
		Assert.Contains("y" + (Screen.height / 2 - 215), Debug.logs);

		// Reset clears the requested level, so the second half proves ToTitle on its own.
		Engine.Reset();
		new GameObject("ToTitle").AddComponent<ToTitle>().TimeOfChange = 1;
		// Time reaches 1.25, past TimeOfChange 1, before J goes down.
		Engine.Frame(0.25f, 5);
		Input.Press("J");
		Engine.Frame(0.25f);
		Assert.Equal("Title", Application.requestedLevel);
	}

	[Fact]
	public void PlayerWalksTurnsStrafesJumpsAndPushes()
	{
		var player = Player();
		var animator = player.AddComponent<Animator>();
		var steps = player.AddComponent<AudioSource>();
		player.AddComponent<Player_Controller>().WalkTime = 0.5f;
		Input.SetAxis("Vertical", 1);
		Engine.Frame(0.25f, 5);		// lands on the floor, then walks four frames
		// Four walking frames of 0.25 s ending at z 3 give 3 units a second, the same number Speed
		// must hold.
		Assert.Equal(3, player.transform.position.z, 3);
		Assert.Equal(3f, animator.GetFloat("Speed"));
		// With WalkTime 0.5 and one second of walking, two footstep plays are expected.
		Assert.Equal(2, steps.playCount);
		Input.SetAxis("Vertical", 0);
		Engine.Frame(0.25f);		// keys released: the walk stops
		Assert.Equal(0f, animator.GetFloat("Speed"));
		Input.SetAxis("Horizontal", 1);
		Engine.Frame(0.25f, 90);		// a degree a frame
		Assert.Equal(90, player.transform.eulerAngles.y, 2);
		Input.Press("LeftShift");
		Engine.Frame(0.25f, 4);		// strafes right, now along -z
		// z falls 0.75 a frame, from 3 back to 0, the walking speed again.
		Assert.Equal(0, player.transform.position.z, 3);
		Input.Release("LeftShift");
		Input.SetAxis("Horizontal", 0);
		// Jump with no axis input must lift y above 0 in one frame; CharacterController.Move
		// otherwise pins a body at or below the floor to y 0.
		Input.Press("Jump");
		Engine.Frame(0.25f);
		Assert.True(player.transform.position.y > 0);
		var box = new GameObject("Box") { tag = "CanPush" };
		var body = box.AddComponent<Rigidbody>();
		player.SendMessage("OnControllerColliderHit", new ControllerColliderHit(box.AddComponent<Collider>()));
		Assert.Equal(10 * 0.02f, body.velocity.x, 3);
	}

	[Fact]
	public void EnemyAttackHurtsKnocksBackAndKillsThePlayer()
	{
		var player = Player();
		var animator = player.AddComponent<Animator>();
		player.AddComponent<AudioSource>();
		var controller = player.AddComponent<Player_Controller>();
		var health = player.AddComponent<Health>();
		var fade = new GameObject("Fade");
		var screen = fade.AddComponent<GUITexture>();
		fade.AddComponent<FadeController>();
		var ui = new GameObject("HealthUI");
		ui.AddComponent<PlayerHealthUI>();
		var icons = new GameObject[2];
		for (int i = 0; i < icons.Length; i++)
		{
			icons[i] = new GameObject("Icon");
			icons[i].AddComponent<GUITexture>();
			// Setting parent adds each icon to the UI transform's children list, where
			// GetComponentsInChildren and childCount look.
			icons[i].transform.parent = ui.transform;
		}
		var attack = new GameObject("EnemyAttack");
		attack.AddComponent<EnemyAttack>();
		Engine.Frame(0.25f);
		Assert.Equal(2, health.life);		// one life a child icon
		Assert.Equal(51f, icons[1].guiTexture.pixelInset.x);
		Enter(attack, player);
		Assert.Equal(1, health.life);
		Assert.True(animator.GetBool("Knockback"));
		// The test plays the engine's part: with this state set, IsName("Base Layer.Knockback") on
		// GetCurrentAnimatorStateInfo is true from the next frame on.
		animator.state = "Base Layer.Knockback";
		Engine.Frame(0.25f);
		Assert.False(animator.GetBool("Knockback"));
		Assert.Equal((true, false), (icons[0].activeSelf, icons[1].activeSelf));
		Enter(attack, player);		// at 0.5 s: life 0
		Assert.False(controller.enabled);
		// Five frames from 0.5 reach 1.75; three more reach 2.5, where the reload is expected.
		Engine.Frame(0.25f, 5);		// fading red from 1.5 s
		Assert.Equal(new Color(1, 0, 0, 0.5f), screen.color);
		Assert.Null(Application.requestedLevel);
		Engine.Frame(0.25f, 3);
		// LoadLevel(int) stores a boxed int, so the level is compared with 0, not with a name.
		Assert.Equal(0, Application.requestedLevel);
	}

	[Fact]
	public void DeathZoneFadesOutAndReloads()
	{
		var player = Player();
		player.AddComponent<Animator>();
		player.AddComponent<AudioSource>();
		player.AddComponent<Player_Controller>();
		var fade = new GameObject("Fade");
		var screen = fade.AddComponent<GUITexture>();
		fade.AddComponent<FadeController>();
		var zone = new GameObject("DeathZone");
		zone.AddComponent<DeathZone>();
		Engine.Frame(0.25f);
		Assert.Equal(new Color(1, 1, 1, 0.75f), screen.color);	// fading in from white
		Enter(zone, player);
		// One frame after the contact at 0.25 the screen must be red at half alpha; the reload of
		// level 0 must wait until 1.25, not 1.0.
		Engine.Frame(0.25f);
		Assert.Equal(new Color(1, 0, 0, 0.5f), screen.color);
		Engine.Frame(0.25f, 2);
		Assert.Null(Application.requestedLevel);
		Engine.Frame(0.25f);
		Assert.Equal(0, Application.requestedLevel);
	}

	[Fact]
	public void ShotBulletFliesDamagesAndIsRemoved()
	{
		var player = new GameObject("Player") { tag = "Player" };
		var shot = player.AddComponent<PlayerShot>();
		shot.bulletNUM = 1;
		// The prototype stays in the scene as an active object named Bullet, and Instantiate names
		// the copy Bullet(Clone), which is how the test finds it.
		shot.muzzle = new GameObject("Muzzle").transform;
		shot.muzzle.position = new Vector3(0, 1, 1);
		shot.bullet = new GameObject("Bullet");
		shot.bullet.AddComponent<Rigidbody>();
		shot.bullet.AddComponent<BulletController>();
		var enemy = new GameObject("Enemy");
		enemy.AddComponent<Animator>();
		enemy.AddComponent<AudioSource>();
		enemy.AddComponent<EnemyController>();
		enemy.AddComponent<Health>().life = 1;
		Input.Press("Fire1");
		Engine.Frame(0.25f);
		// The clone joins Engine.objects during Update, after the frame took its list of scripts,
		// so its scripts first run next frame; the body pass lists objects afresh and already
		// moves it.
		var bullet = GameObject.Find("Bullet(Clone)");
		Assert.Equal(new Vector3(0, 1, 1.5f), bullet.transform.position);	// 100 along forward for one step
		Assert.Equal(0, shot.bulletNUM);
		bullet.SendMessage("OnCollisionEnter", new Collision(enemy.AddComponent<Collider>()));
		// The enemy must be gone within three frames (t 1.0) while the bullet lasts exactly one
		// frame longer, until 1.25.
		Engine.Frame(0.25f, 3);
		Assert.Null(GameObject.Find("Enemy"));
		Assert.NotNull(GameObject.Find("Bullet(Clone)"));
		Engine.Frame(0.25f);
		Assert.Null(GameObject.Find("Bullet(Clone)"));
	}

	[Fact]
	public void AmmunitionBoxRefillsAndStatusShowsIt()
	{
		var player = Player("Player 1");
		player.AddComponent<Animator>();
		player.AddComponent<AudioSource>();
		player.AddComponent<Player_Controller>();
		var shot = player.AddComponent<PlayerShot>();
		shot.bulletNUM = 3;
		var box = new GameObject("AmmoBox");
		var pickup = box.AddComponent<AudioSource>();
		var contena = box.AddComponent<BulletContena>();
		// A fresh clip, so the check below can compare the AudioSource's clip by reference.
		contena.audioClip = new AudioClip();
		contena.contenaObj = new GameObject("Ammo");
		var ammo = new GameObject("AmmoUI");
		var ammoText = ammo.AddComponent<GUIText>();
		var ammoStatus = ammo.AddComponent<Status>();
		ammoStatus.player = player;
		ammoStatus.isShot = true;
		var life = new GameObject("LifeUI");
		var lifeText = life.AddComponent<GUIText>();
		var lifeStatus = life.AddComponent<Status>();
		lifeStatus.player = player;
		lifeStatus.isLife = true;
		Engine.Frame(0.25f);
		Enter(box, player);
		Engine.Frame(0.25f);
		// Ten more than the 3 set above; the Ammo object goes in the frame after the contact, the
		// box one frame later.
		Assert.Equal(13, shot.bulletNUM);
		Assert.Equal((1, contena.audioClip), (pickup.playCount, pickup.clip));
		Assert.Null(GameObject.Find("Ammo"));
		Assert.NotNull(GameObject.Find("AmmoBox"));
		Engine.Frame(0.25f);
		Assert.Null(GameObject.Find("AmmoBox"));
		// 1280 / 30 is 42 in integer division.
		Assert.Equal(("Bullet NUM  :: 13", 1280 / 30), (ammoText.text, ammoText.fontSize));
		Assert.Equal("Player Life :: 3", lifeText.text);
	}

	[Fact]
	public void CrystalIsCountedShownAndLeavesItsEffect()
	{
		var player = Player();
		var crystals = player.AddComponent<PlayerCrystal>();
		var ui = new GameObject("SourceUI");
		var text = ui.AddComponent<GUIText>();
		ui.AddComponent<SourceUI>();
		var crystal = new GameObject("Crystal");
		crystal.transform.position = new Vector3(1, 0, 2);
		crystal.AddComponent<CrystalController>().getEffect = new GameObject("Effect");
		Engine.Frame(0.25f);
		Enter(crystal, player);
		Engine.Frame(0.25f);
		Assert.Equal(1, crystals.crystal);
		Assert.Equal("Crystal :: 1", text.text);
		Assert.Null(GameObject.Find("Crystal"));
		// Instantiate here copies the prototype's own position, the origin, so (1,0,2) shows the
		// copy was placed at the crystal afterwards; three more frames, to 1.25, must remove it.
		Assert.Equal(new Vector3(1, 0, 2), GameObject.Find("Effect(Clone)").transform.position);
		Engine.Frame(0.25f, 3);
		Assert.Null(GameObject.Find("Effect(Clone)"));
	}

	[Fact]
	public void CameraFollowsFromBehindOrAbove()
	{
		var target = new GameObject("Player");
		target.transform.position = new Vector3(1, 0, 5);
		var cam = new GameObject("Camera");
		cam.AddComponent<Cam2>().target = target.transform;
		// The target is at (1,0,5) and the expected camera at (1,2,1), 4 behind and 2 up, looking
		// at it: forward.y = −2/√(2² + 4²) = −2/√20.
		Engine.Frame();
		Assert.Equal(new Vector3(1, 2, 1), cam.transform.position);
		Assert.Equal(-2 / (float)System.Math.Sqrt(20), cam.transform.forward.y, 3);
		// Fire2 stays held from here on; the camera must then sit 2 straight above the target.
		Input.Press("Fire2");
		Engine.Frame();
		Assert.Equal(new Vector3(1, 2, 5), cam.transform.position);
		Assert.Equal(-1, cam.transform.forward.y, 3);		// looking down at the target
	}

	[Fact]
	public void EnemyWandersTurnsAtWallsAndChasesThePlayer()
	{
		var player = Player();
		player.transform.position = new Vector3(4, 0, 0);
		var enemy = new GameObject("Enemy");
		enemy.AddComponent<Rigidbody>();
		var animator = enemy.AddComponent<Animator>();
		var voice = enemy.AddComponent<AudioSource>();
		enemy.AddComponent<EnemyController>().IdleTime = 1;
		var search = new GameObject("Search").AddComponent<SearchObject>();
		search.messageTarget = enemy;
		search.message = "FindPlayer";
		// Time is 1.0 after four frames; z must equal one 0.25 s frame at 1.5 units a second.
		Engine.Frame(0.25f, 4);
		Assert.Equal(1.5f * 0.25f, enemy.transform.position.z, 4);
		Assert.True(animator.GetBool("WalkFlag"));
		var wall = new GameObject("Wall") { tag = "Wall" };
		// The wall reaches the enemy directly: z must drop 0.5, from 0.375 to −0.125, and the walk
		// flag clear.
		enemy.SendMessage("OnCollisionEnter", new Collision(wall.AddComponent<Collider>()));
		Assert.False(animator.GetBool("WalkFlag"));
		Assert.Equal(1.5f * 0.25f - 0.5f, enemy.transform.position.z, 4);
		Assert.Equal(1, Mathf.Abs(enemy.transform.forward.x), 3);		// turned 90 degrees either way
		// Each round reports the player staying in the search area, whose messageTarget and
		// message are set to pass FindPlayer to the enemy; after 1.25 s more the enemy must be
		// within 0.5 of the player at (4,0,0), facing +x.
		for (int i = 0; i < 5; i++)
		{
			Enter(search.gameObject, player, "OnTriggerStay");
			Engine.Frame(0.25f);
		}
		Assert.True(Vector3.Distance(player.transform.position, enemy.transform.position) < 0.5f);
		Assert.Equal(1, enemy.transform.forward.x, 1);
		Assert.True(animator.GetBool("Find"));
		Assert.Equal(1, voice.playCount);		// after 0.82 s of chasing
		Enter(search.gameObject, player, "OnTriggerExit");
		Assert.False(animator.GetBool("Find"));
	}

	[Fact]
	public void CardKeyStartsActionsFlipsObjectsAndGoes()
	{
		var player = Player();
		var blood = new GameObject("Blood");
		var blink = blood.AddComponent<BllodApperScript>();
		var bloodRenderer = blood.AddComponent<Renderer>();
		var shown = new GameObject("Shown");
		var hidden = new GameObject("Hidden");
		hidden.SetActive(false);
		var exitLight = new GameObject("ExitLight").AddComponent<ExitLight>();
		exitLight.gameObject.AddComponent<AudioSource>();
		exitLight.LightTarget = exitLight.gameObject;
		exitLight.lightBool = true;
		var key = new GameObject("CardKey").AddComponent<GetCardkeyActions_CS>();
		// ApperObj pairs an active and an inactive object; each must have its active state
		// flipped.
		key.ActionObj = new[] { blood, exitLight.gameObject };
		key.ApperObj = new[] { shown, hidden };
		// The contact comes before any frame, so no script here has had Start yet.
		Enter(key.gameObject, player);
		Engine.Frame();
		Assert.False(exitLight.lightBool);
		Assert.True(blink.flag);
		Assert.False(bloodRenderer.enabled);		// blood blinks, staying active
		Engine.Frame();
		Assert.True(bloodRenderer.enabled && blood.activeSelf);
		Assert.Equal((false, true), (shown.activeSelf, hidden.activeSelf));
		Assert.Null(GameObject.Find("CardKey"));
	}

	[Fact]
	public void DoorOpensByCardKeyAndClosesInTheArea()
	{
		var player = Player();
		var door = new GameObject("Door");
		door.transform.position = new Vector3(0, 0, 5);
		door.AddComponent<MoveDoor>().openOffset = new Vector3(0, 3, 0);
		var key = new GameObject("CardKey").AddComponent<GetCardkeyActions_CS>();
		key.ActionObj = new[] { door };
		key.ApperObj = new GameObject[0];
		var area = new GameObject("DoorCloseArea");
		area.AddComponent<DoorCloseArea>().MoveDoorTarget = door;
		// This frame runs MoveDoor.Start, which records (0,0,5) as closePosition; without it
		// closePosition would still be the zero vector and the key would open the door to (0,3,0).
		Engine.Frame();
		Enter(key.gameObject, player);
		Assert.Equal(new Vector3(0, 3, 5), door.transform.position);
		Enter(area, player);
		Assert.Equal(new Vector3(0, 0, 5), door.transform.position);
		Assert.DoesNotContain("SendMessage Close has no receiver!", Debug.logs);
	}

	[Fact]
	public void StartAreaSendsTheGhostAndTheFallingHeads()
	{
		var player = Player();
		player.transform.position = new Vector3(5, 0, 0);
		var blood = new GameObject("Blood");
		blood.SetActive(false);
		var ghost = new GameObject("Ghost");
		var ghostSound = ghost.AddComponent<AudioSource>();
		var head = ghost.AddComponent<HorrorHeadDestroy>();
		head.Blood = blood;
		head.destroySounds = new AudioClip();
		var touched = new GameObject("TouchedGhost");		// never started: hits on touch alone
		var touchedSound = touched.AddComponent<AudioSource>();
		touched.AddComponent<HorrorHeadDestroy>().Blood = blood;
		var area = new GameObject("StartFlagArea");
		area.AddComponent<StartFlagArea>().startTarget = ghost;
		var lateHeads = new GameObject("LateHeads");		// started before ActionStart reaches it
		var lateHeadsSound = lateHeads.AddComponent<AudioSource>();
		lateHeads.AddComponent<FallingHeadsDestroy>().clip = new AudioClip();
		// One 0.125 s frame starts the scripts made so far; Heads and HeadsArea are made after it,
		// so they have not started when the contacts arrive.
		Engine.Frame(0.125f);
		var heads = new GameObject("Heads");
		var headsSound = heads.AddComponent<AudioSource>();
		heads.AddComponent<FallingHeadsDestroy>().clip = new AudioClip();
		var headsArea = new GameObject("HeadsArea");
		headsArea.AddComponent<StartFlagArea>().startTarget = heads;
		Enter(area, player);
		Enter(headsArea, player);		// before the heads' first frame
		lateHeads.SendMessage("ActionStart");
		Assert.Equal((true, 1), (ghostSound.loop, ghostSound.playCount));
		Engine.Frame(0.125f, 3);		// 1.25 along +X a frame, near the player at 3.75
		Assert.Null(GameObject.Find("StartFlagArea"));
		Assert.Equal((2, head.destroySounds), (ghostSound.playCount, ghostSound.clip));
		Assert.True(blood.activeSelf);
		Assert.Equal((1, 1), (headsSound.playCount, lateHeadsSound.playCount));
		Enter(touched, player);
		// Time goes from 0.5 to 0.875.
		Engine.Frame(0.125f, 3);
		Assert.Null(GameObject.Find("Ghost"));
		Assert.Null(GameObject.Find("TouchedGhost"));
		Assert.Equal(1, touchedSound.playCount);
	}

	[Fact]
	public void ExitLightShinesFlickersAndGoesOff()
	{
		var player = Player();
		var lights = new GameObject("Lights");
		var lamp = new GameObject("Lamp").AddComponent<Light>();
		lamp.transform.parent = lights.transform;
		var exit = new GameObject("ExitLight");
		var noise = exit.AddComponent<AudioSource>();
		var exitLight = exit.AddComponent<ExitLight>();
		// The Light sits on a child of LightTarget, not on LightTarget itself.
		exitLight.LightTarget = lights;
		exitLight.lightBool = true;
		var search = new GameObject("PlayerSearch").AddComponent<PlayerSearch>();
		search.LightTarget = exit;
		search.message = "OnFlash";
		Engine.Frame(0.5f);
		Assert.Equal(0.5f, lamp.intensity);
		Enter(search.gameObject, player);
		Engine.Frame(0.5f);		// the first odd second starts
		bool dark = false;
		// Forty 0.02 s frames cover 1.0 to 1.8 s; dark records whether any one of them left the
		// intensity at exactly 0, so the test does not depend on which frame that is.
		for (int i = 0; i < 40; i++)
		{
			Engine.Frame(0.02f);
			dark |= lamp.intensity == 0;
		}
		Assert.True(dark);
		Enter(exit, player);
		Enter(exit, player);		// already off: no second noise
		Engine.Frame();
		Assert.Equal(0, lamp.intensity);
		Assert.Equal(1, noise.playCount);
	}

	[Fact]
	public void FlashlightIsPickedUpFlickeredAndTakenAway()
	{
		var player = Player();
		var pickup = new GameObject("LightPickup");
		var turnOn = pickup.AddComponent<TurnOnLight>();
		turnOn.PlayerObject = player;
		turnOn.DestroyTarget = pickup;
		var lamp = new GameObject("Flashlight").AddComponent<Light>();
		var auto = new GameObject("AutoLightOff");
		auto.AddComponent<autolightOff>().targetLight = new[] { lamp };
		var turnOff = new GameObject("LightOff").AddComponent<TurnOffLight>();
		turnOff.PlayerObject = player;
		turnOff.audioSource = turnOff.gameObject.AddComponent<AudioSource>();
		Engine.Frame();
		Enter(pickup, player);
		Engine.Frame();
		// SwitchOfLight's fields are static and Engine.Reset does not touch them, so they keep
		// their values from one test to the next.
		Assert.True(SwitchOfLight.haveLight && SwitchOfLight.isLightOn && SwitchOfLight.TurnOnLight);
		Assert.Null(GameObject.Find("LightPickup"));
		Enter(auto, player);
		// From here the lamp must flip each 0.1 s frame: off, then on.
		Engine.Frame();
		Assert.False(lamp.enabled);
		Engine.Frame();
		Assert.True(lamp.enabled);
		Engine.Frame(0.1f, 19);		// 20 frames and one more flip
		Assert.False(lamp.enabled);
		Assert.Null(GameObject.Find("AutoLightOff"));
		Enter(turnOff.gameObject, player);
		Assert.False(SwitchOfLight.haveLight || SwitchOfLight.isLightOn);
		Assert.Equal(1, turnOff.audioSource.playCount);
	}

	[Fact]
	public void TouchCountersActOnTheSetTouchOnly()
	{
		var player = Player();
		var mover = new GameObject("Mover");
		var touch = new GameObject("TouchAndMove").AddComponent<TouchAndMove>();
		touch.PlayerObject = player;
		touch.MoveingObject = mover;
		touch.DestroyTarget = new GameObject("Target");
		touch.SetTouchCounter = 2;
		touch.MoveLimit = 2;
		touch.direction = new Vector3(0, 0, 4);
		var sound = new GameObject("SoundArea").AddComponent<sound>();
		sound.PlayerObject = player;
		sound.source = new GameObject("Source");
		var source = sound.source.AddComponent<AudioSource>();
		sound.touchCounterSet = 2;
		Engine.Frame(0.25f);
		// Each round gives one contact to each counter and runs three 0.25 s frames; with both
		// counters set to 2, nothing may happen on the first contact, and the third contact must
		// change nothing further.
		for (int touches = 1; touches <= 3; touches++)
		{
			Enter(touch.gameObject, player);
			Enter(sound.gameObject, player);
			Engine.Frame(0.25f, 3);
			Assert.Equal(touches < 2 ? 0 : 2, mover.transform.position.z, 4);	// two frames of 0.25 * 4
			Assert.Equal(touches < 2 ? 0 : 1, source.playCount);
			Assert.Equal(touches < 2, GameObject.Find("Target") != null);
		}
	}

	[Fact]
	public void SwitchesToggleAndPushBlocksEnable()
	{
		var player = Player();
		var target = new GameObject("Target");
		var button = new GameObject("Switch");
		button.AddComponent<SwichEvent>().target = target;
		// No frame runs in this test, so no Start has run; the checks rest on the contact handlers
		// alone.
		Enter(button, player);
		Assert.False(target.activeSelf);
		Enter(button, player);
		Assert.True(target.activeSelf);
		var gate = new GameObject("Gate");
		gate.SetActive(false);
		var storage = new GameObject("Storage");
		storage.AddComponent<StrageEvent>().target = gate;
		var block = new GameObject("Block") { tag = "PushBlock" };
		block.AddComponent<Collider>();
		// The player is tagged Player and must leave the gate off; the block, tagged PushBlock,
		// carries its own Collider so that Enter can pass one.
		Enter(storage, player);
		Assert.False(gate.activeSelf);
		Enter(storage, block);
		Assert.True(gate.activeSelf);
	}

	[Fact]
	public void RemovalScriptsRemoveTheirTargets()
	{
		var player = Player();
		var chained = new GameObject("Chained");
		chained.AddComponent<ChainDelete>().target = new GameObject("ChainTarget");
		var rock = new GameObject("Rock");
		rock.AddComponent<Collider>();
		var area = new GameObject("DestroyArea");
		area.AddComponent<DestroyObj>().destroyTarget = rock;
		var hit = new GameObject("HitSample");
		hit.AddComponent<HitSample>();
		// The destroy is due at Time.time 0; the first Frame removes Chained and calls
		// ChainDelete's OnDestroy, and since the destroy loop looks again after each removal, a
		// Destroy asked for there at no delay is carried out in the same frame.
		Object.Destroy(chained);
		Enter(area, player);
		// Here the area is touched by the player and HitSample by the rock, and neither may remove
		// anything; the roles swap below.
		Enter(hit, rock);
		Engine.Frame();
		Assert.Null(GameObject.Find("ChainTarget"));
		Assert.NotNull(GameObject.Find("Rock"));
		Assert.NotNull(GameObject.Find("HitSample"));
		Enter(area, rock);
		Enter(hit, player);
		Engine.Frame();
		Assert.Null(GameObject.Find("Rock"));
		Assert.Null(GameObject.Find("HitSample"));
		Assert.Equal(2, Debug.logs.FindAll(l => l == "aaa").Count);
	}

	[Fact]
	public void DecorationsTurnAndBob()
	{
		var spin = new GameObject("Spin");
		spin.AddComponent<SimpleRotate2>().rotateAngle = 180;
		var turn = new GameObject("Turn");
		turn.AddComponent<SimpleRotation1>();
		var bob = new GameObject("Bob");
		bob.transform.position = new Vector3(0, 1, 0);
		bob.AddComponent<SimpleUpDown1>();
		// After one 0.25 s frame, rotateAngle 180 gives 45 degrees, and the bob is expected at 1 +
		// 2·sin(0.25), with Time.time 0.25.
		Engine.Frame(0.25f);
		Assert.Equal(45, spin.transform.eulerAngles.y, 3);
		Assert.Equal(90, turn.transform.eulerAngles.y, 3);
		Assert.Equal(1 + Mathf.Sin(0.25f) * 2, bob.transform.position.y, 4);
	}

	[Fact]
	public void GUITexturesArePlacedAndBlink()
	{
		var fill = new GameObject("Fill").AddComponent<GUITexScript>();
		fill.gameObject.AddComponent<GUITexture>();
		fill.drawFillScreen = true;
		fill.Blinling = true;
		var cell = new GameObject("Cell").AddComponent<GUITexScript>();
		cell.gameObject.AddComponent<GUITexture>();
		cell.ratioScreen = true;
		(cell.ratioW, cell.ratioH, cell.SizeW, cell.SizeH, cell.ratioPosX, cell.ratioPosY) = (4, 2, 1, 1, 2, 1);
		var pixels = new GameObject("Pixels").AddComponent<GUITexScript>();
		pixels.gameObject.AddComponent<GUITexture>();
		(pixels.posX, pixels.posY, pixels.W, pixels.H) = (10, 20, 30, 40);
		Engine.Frame(0.25f, 14);		// 3.5 s: the peak of the 7 s cycle
		Assert.Equal(new Rect(0, 0, 1280, 720), fill.guiTexture.pixelInset);
		Assert.Equal(new Rect(480, 180, 320, 360), cell.guiTexture.pixelInset);
		Assert.Equal(new Rect(10, 20, 30, 40), pixels.guiTexture.pixelInset);
		Assert.Equal(1 / 3f, fill.guiTexture.color.a, 4);
	}
}
