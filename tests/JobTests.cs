// One test a job of ../shared/JOBS.md: each builds the objects a scene would hold, with their
// Inspector values, runs frames on the engine stand-in and feeds the contacts and input.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]	// the engine's state is static

public partial class GameTests
{
	public GameTests() { Engine.Reset(); }

	static GameObject Player(string name = "Player")
	{
		var player = new GameObject(name) { tag = "Player" };
		player.AddComponent<CharacterController>();
		return player;
	}

	// The contact the engine would report to area's scripts
	static void Enter(GameObject area, GameObject who, string message = "OnTriggerEnter")
	{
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
		Engine.Frame(0.25f, 5);
		Assert.Equal(("PRESS ANY BUTTON", 1280 / 40), (text.text, text.fontSize));
		Assert.Equal(Mathf.Abs(Mathf.Sin(1.25f * Mathf.PI / 2)), text.color.a, 4);
		Input.Press("Space");
		Engine.Frame(0.25f, 6);		// pressed at 1.5, 1.25 s gone
		Assert.Equal(1, sound.playCount);
		Assert.Equal("Main", Application.requestedLevel);
		Input.mousePosition = new Vector3(150, Screen.height - 110, 0);
		Input.Press("Fire1");
		Engine.Frame();
		Assert.Contains("ぼたんがおされました", Debug.logs);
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
		Engine.Frame();
		Enter(key.gameObject, player);
		Assert.Equal(new Vector3(0, 3, 5), door.transform.position);
		Enter(area, player);
		Assert.Equal(new Vector3(0, 0, 5), door.transform.position);
		Assert.DoesNotContain("SendMessage Close has no receiver!", Debug.logs);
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
		Assert.True(SwitchOfLight.haveLight && SwitchOfLight.isLightOn && SwitchOfLight.TurnOnLight);
		Assert.Null(GameObject.Find("LightPickup"));
		Enter(auto, player);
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
}
