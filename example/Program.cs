// The start. Unity is the host that loads the game's scripts; here this program does its part
// through the engine stand-in: it lays out the menu scene and the loading scene, starts at the
// menu, taps play and runs frames until level 1 has loaded.
using System;
using UnityEngine;

Host.SetBuildOrder ("main_scene", "selection_scene", "LoadingScene");
Host.Register ("main_scene", () => {
	GameObject menu = new GameObject ("menu");
	menu.AddComponent<main_scene> ();
	new GameObject ("hit_1").AddComponent<ParticleSystem> ();
	tk2dButton play = new GameObject ("play_btn").AddComponent<tk2dButton> ();
	play.targetObject = menu;
	play.releasedMessage = "play_fun";
});
Host.Register ("LoadingScene", () => new GameObject ("loading").AddComponent<LoadingScene> ());

Host.Load ("main_scene");
Host.Frame ();
Console.WriteLine ("Tapping play");
GameObject.Find ("play_btn").GetComponent<tk2dButton> ().Tap ();
for (int frame = 0; frame < 100 && Application.loadedLevel != 1; frame++) {
	Host.Frame ();
}
Console.WriteLine ("Levels loaded: " + string.Join (" -> ", Host.loads));
return Application.loadedLevel == 1 ? 0 : 1;
