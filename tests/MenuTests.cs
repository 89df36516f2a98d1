/*
 * Tests the menu flow: play through the loading scene, the loading scene itself, the Escape quit
 * dialog, the back button, and the background music. Host records level loads, opened links and
 * quitting, and the tests read those records. Each test starts from Fresh.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Layout;

public class MenuTests
{
	public MenuTests ()
	{
		Fresh ();
	}

	[Fact]
	public void PlayLoadsTheClothColourThroughTheLoadingScene_AndStorePagesOpen ()
	{
		main_scene menu = Open<main_scene> (null, "hit_1", "play_btn");
		Host.Frame ();
		// Both store links open before play, so openedUrls ends with exactly two entries.
		menu.gameObject.SendMessage ("rate_us_fun");
		menu.gameObject.SendMessage ("more_games_fun");
		// The tap fires hit_1's particles at once. Within 0.1 s SceneNumber is 1 and the loads go
		// through LoadingScene to level1.
		Button ("play_btn", menu, "play_fun").Tap ();
		Assert.True (Get<ParticleSystem> ("hit_1").isPlaying);
		Host.Run (0.1f);

		Assert.Equal (1, LoadingScene.SceneNumber);
		Assert.Equal (new[] { "test", "LoadingScene", "level1" }, Host.loads);
		Assert.Equal (2, Host.openedUrls.Count);
		Assert.All (Host.openedUrls, url => Assert.StartsWith ("https://play.google.com/store/apps/", url));
	}

	[Fact]
	public void LoadingSceneLoadsTheLevelWhoseBuildIndexIsSceneNumber ()
	{
		// SceneNumber is static, so the value set here is what the loading scene reads.
		LoadingScene.SceneNumber = 7;
		Host.Load ("LoadingScene");
		Host.Frame ();

		Assert.Equal (7, Application.loadedLevel);
	}

	[Fact]
	public void EscapeShowsOneTintedQuitDialog_NoRestoresTheMenu_ButtonsActAndClick ()
	{
		Color[] tints = { new Color (1, 0, 0, 1), new Color (0, 1, 0, 1), new Color (0, 0, 1, 1), new Color (1, 1, 0, 1), new Color (0, 1, 1, 1), new Color (1, 0, 1, 1), new Color (0, 0, 0, 1) };
		AudioClip click = new AudioClip ();
		ExitPopUp exit = Open<ExitPopUp> (e => {
			e.ExitPopBg = GameObject.Find ("popup");
			e.ExitPopBg.AddComponent<Image> ();
			e.playOfMainPage = GameObject.Find ("play");
			e.rateOfMainPage = GameObject.Find ("rate");
			e.buttonAudioSource = Get<AudioSource> ("popup");
			e.buttonClickSound = click;
			e.RateUs_Android = "rate-url";
			e.MoreFun_Android = "more-url";
			e.arrayOfColors = tints;
		}, "popup", "play", "rate");
		Host.Frame ();
		Assert.False (exit.ExitPopBg.activeSelf);

		// One frame with Escape held opens the dialog. Its tint is read at once and must be
		// unchanged 0.5 s later: one colour per opening.
		Host.Hold (KeyCode.Escape);
		Host.Frame ();
		Color tint = exit.ExitPopBg.GetComponent<Image> ().color;
		Host.Run (0.5f);
		Assert.Contains (tint, tints);
		Assert.Equal (tint, exit.ExitPopBg.GetComponent<Image> ().color);
		Assert.True (exit.ExitPopBg.activeSelf);
		Assert.False (exit.playOfMainPage.activeSelf || exit.rateOfMainPage.activeSelf);

		Host.Release (KeyCode.Escape);
		// NoButton resets the tint to white, hides the dialog and shows play and rate again.
		exit.NoButton ();
		Assert.Equal (Color.white, exit.ExitPopBg.GetComponent<Image> ().color);
		Assert.False (exit.ExitPopBg.activeSelf);
		Assert.True (exit.playOfMainPage.activeSelf && exit.rateOfMainPage.activeSelf);

		exit.rateButton ();
		exit.moreFunButton ();
		// Rate and more open their Android links in that order, Yes quits, and the click sound is
		// the last one-shot played.
		exit.YesButton ();
		Assert.Equal (new[] { "rate-url", "more-url" }, Host.openedUrls);
		Assert.True (Host.quit);
		Assert.Same (click, exit.buttonAudioSource.lastOneShot);
	}

	[Fact]
	public void EscapeDestroysTheMusicAndLoadsGoToScene ()
	{
		// goToScene "level0" is expected to end at loadedLevel 0.
		Open<BackButton> (b => b.goToScene = "level0", "bg_sound");
		GameObject.Find ("bg_sound").AddComponent<BgSoundScript> ();
		Host.Frame ();
		Host.Hold (KeyCode.Escape);
		Host.Frame ();

		Assert.Null (GameObject.Find ("bg_sound"));
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void MusicSurvivesLevelLoadsUntilTheOutfitShow ()
	{
		Open<BgSoundScript> (null).gameObject.name = "bg_sound";
		Host.Register ("level21", () => new GameObject ("show").AddComponent<diwali_scene> ());
		Host.Frame ();
		// Loading level 3 keeps the music; level 21's diwali_scene removes it within 0.04 s.
		Application.LoadLevel (3);
		Host.Frame ();
		Assert.NotNull (GameObject.Find ("bg_sound"));

		Application.LoadLevel (21);
		Host.Run (0.04f);
		Assert.Null (GameObject.Find ("bg_sound"));
	}
}
