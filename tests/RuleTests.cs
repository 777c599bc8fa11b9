// The rules and branches the jobs rest on that the job tests do not take.
using UnityEngine;
using Xunit;

public partial class GameTests
{
	[Fact]
	public void EarlyPressesAreIgnoredAndTheFirstPressHolds()
	{
		// A 1 s wait before presses count and a 1 s delay before the level changes.
		var toMain = new GameObject("Title").AddComponent<ToMain>();
		toMain.TimeEnableButton = 1;
		toMain.TimeOfChange = 1;
		toMain.source = new GameObject("Sound");
		var sound = toMain.source.AddComponent<AudioSource>();
		new GameObject("GameClear").AddComponent<ToTitle>().TimeOfChange = 1;
		// At 0.25 s this press falls inside the 1 s wait, so nothing plays and no level is asked
		// for.
		Input.Press("J");
		Engine.Frame(0.25f);
		Assert.Equal(0, sound.playCount);
		Assert.Null(Application.requestedLevel);
		// Three more quarter-second frames bring the clock to 1 s.
		Engine.Frame(0.25f, 3);
		Input.Press("J");
		Engine.Frame(0.25f);		// 1.25 s: both take it
		// ToTitle on GameClear also reads J, so Title is asked for first.
		Assert.Equal("Title", Application.requestedLevel);
		Input.Press("J");
		Engine.Frame(0.25f, 5);		// a later press neither replays nor restarts the wait
		Assert.Equal(1, sound.playCount);
		// Five frames reach 2.5 s, past the press at 1.25 s plus the 1 s TimeOfChange, so Main
		// replaces Title and the sound has played once.
		Assert.Equal("Main", Application.requestedLevel);
	}

	[Fact]
	public void NoAmmunitionFiresNothingAndBulletsSpareThePlayer()
	{
		var player = new GameObject("Player") { tag = "Player" };
		var health = player.AddComponent<Health>();
		var shot = player.AddComponent<PlayerShot>();
		shot.muzzle = player.transform;
		shot.bullet = new GameObject("Bullet");
		shot.bullet.AddComponent<Rigidbody>();
		shot.bullet.AddComponent<BulletController>();
		// No ammunition is ever given to the shot, so pressing Fire1 spawns no clone.
		Input.Press("Fire1");
		Engine.Frame();
		Assert.Null(GameObject.Find("Bullet(Clone)"));
		// The bullet strikes the player's own collider, yet life stays at 3.
		shot.bullet.SendMessage("OnCollisionEnter", new Collision(player.AddComponent<Collider>()));
		Assert.Equal(3, health.life);
	}

	[Fact]
	public void OnlyThePlayerTriggers()
	{
		var player = Player();
		var stranger = new GameObject("Stranger");
		stranger.AddComponent<Collider>();
		var goal = new GameObject("Goal").AddComponent<ToGameClear>();
		goal.PlayerObject = player;
		var crystal = new GameObject("Crystal");
		crystal.AddComponent<CrystalController>();
		var health = stranger.AddComponent<Health>();
		var attack = new GameObject("EnemyAttack");
		attack.AddComponent<EnemyAttack>();
		// The stranger has a collider and Health but is not the player, so none of the three areas
		// reacts.
		foreach (var area in new[] { goal.gameObject, crystal, attack })
			Enter(area, stranger);
		Engine.Frame();
		Assert.Null(Application.requestedLevel);
		Assert.NotNull(GameObject.Find("Crystal"));
		Assert.Equal(3, health.life);
	}

	[Fact]
	public void TouchCountsLeftAtZeroActOnTheFirstTouch()
	{
		var player = Player();
		var touch = new GameObject("TouchAndMove").AddComponent<TouchAndMove>();
		touch.PlayerObject = player;
		// One object is both the mover and the destroy target, so its disappearance shows the
		// touch acted.
		touch.MoveingObject = touch.DestroyTarget = new GameObject("Target");
		var sound = new GameObject("SoundArea").AddComponent<sound>();
		sound.PlayerObject = player;
		sound.source = sound.gameObject;
		var source = sound.gameObject.AddComponent<AudioSource>();
		Engine.Frame();
		Enter(touch.gameObject, player);
		Enter(sound.gameObject, player);
		// Two 0.1 s frames give both areas time to act on the first touch.
		Engine.Frame(0.1f, 2);
		Assert.Null(GameObject.Find("Target"));
		Assert.Equal(1, source.playCount);
	}
}
