// The host's part: builds the three scenes the scripts name from the project's components, with their
// Inspector values set here, runs frames on the engine stand-in, feeds input and contacts, and prints
// what happens. Every level load is asked for by the scripts themselves.
using UnityEngine;

// Title: TitleGUI shows the text, ToMain waits for a press and then loads Main
Engine.Reset();
var title = new GameObject("Title");
var titleText = title.AddComponent<GUIText>();
title.AddComponent<TitleGUI>();
var toMain = title.AddComponent<ToMain>();
toMain.TimeEnableButton = 1;
toMain.TimeOfChange = 1;
toMain.source = new GameObject("TitleSound");
toMain.source.AddComponent<AudioSource>();
Engine.Frame(0.25f, 6);
Console.WriteLine($"[Title] \"{titleText.text}\" size {titleText.fontSize}, alpha {titleText.color.a:0.00}; Space pressed");
Input.Press("Space");
while (Application.requestedLevel == null) Engine.Frame(0.25f);
Console.WriteLine($"[Title] sound played {toMain.source.audio.playCount}x, level loaded: {Application.requestedLevel}");

// Main: the player walks forward into a crystal and then the goal
Engine.Reset();
var player = new GameObject("Player") { tag = "Player" };
var body = player.AddComponent<CharacterController>();
player.AddComponent<Animator>();
player.AddComponent<AudioSource>();
player.AddComponent<Player_Controller>();
player.AddComponent<Health>();
player.AddComponent<PlayerCrystal>();
var effect = new GameObject("GetEffect");
effect.transform.position = new Vector3(0, -10, 0);
var crystal = new GameObject("Crystal");
crystal.transform.position = new Vector3(0, 0, 3);
crystal.AddComponent<CrystalController>().getEffect = effect;
var goal = new GameObject("Goal");
goal.transform.position = new Vector3(0, 0, 6);
var toGameClear = goal.AddComponent<ToGameClear>();
toGameClear.PlayerObject = player;
toGameClear.EvenTime = 1;
var ui = new GameObject("SourceUI");
var crystalText = ui.AddComponent<GUIText>();
ui.AddComponent<SourceUI>();
Input.SetAxis("Vertical", 1);
var touched = new List<GameObject>();
while (Application.requestedLevel == null)
{
	Engine.Frame(0.1f);
	foreach (var area in new[] { crystal, goal })
		if (!touched.Contains(area) && Vector3.Distance(area.transform.position, player.transform.position) < 0.5f)
		{
			touched.Add(area);
			Console.WriteLine($"[Main] t={Time.time:0.0} player at {player.transform.position} touches {area.name}, \"{crystalText.text}\"");
			area.SendMessage("OnTriggerEnter", body);
		}
}
Console.WriteLine($"[Main] t={Time.time:0.0} \"{crystalText.text}\", level loaded: {Application.requestedLevel}");

// GameClear: ToTitle takes J after its wait and loads Title
Engine.Reset();
var clear = new GameObject("GameClear");
clear.AddComponent<ToTitle>().TimeOfChange = 1;
Engine.Frame(0.25f, 6);
Console.WriteLine("[GameClear] J pressed");
Input.Press("J");
Engine.Frame(0.25f);
Console.WriteLine($"[GameClear] level loaded: {Application.requestedLevel}");
