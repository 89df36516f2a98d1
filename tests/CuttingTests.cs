/*
 * Runs each garment's cutting scene with the tool it should use. It checks the tint, which tool
 * appears, how the tool button starts and stops the tool, the order in which pieces can be cut,
 * and the level loaded afterwards. The constructor sets both cloth colours to one value, so every
 * body and piece is checked against it.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Layout;

public class CuttingTests
{
	static readonly Color colour = new Color (0.5f, 0, 1, 1);

	public CuttingTests ()
	{
		Fresh ();
		GameManager.Instance.cloth_color_ = GameManager.Instance.kapra_color = colour;
	}

	/// <summary>
	/// Only the chosen tool shows; its button's on and off messages run and stop it; the tool
	/// sends pieces 03, 05 and 04 off, and 02 can be cut only after 04, which ends the scene.
	/// </summary>
	static void Cut<TScene, TCollider> (string body, string spark, int tool, string on, string off, int next) where TScene : MonoBehaviour, new() where TCollider : MonoBehaviour, new()
	{
		// Tool 1 should show the machine and tool 2 the scissors once the scene has had a frame.
		GameManager.Instance.tool = tool;
		string[] pieces = { "cut-pieces_02", "cut-pieces_03", "cut-pieces_04", "cut-pieces_05" };
		TScene scene = Open<TScene> (null, pieces.Concat (new[] { body, "machine", "laser_btn", "sessior", "sessior_btn", "cutting_tool",
			"green_light", spark, "laser_s", "laser_part", "sessior_s", "sessior_part", "click_s", "spiral_part" }).ToArray ());
		GameObject cutter = GameObject.Find ("cutting_tool");
		cutter.AddComponent<TCollider> ();
		// Both tools and their buttons start hidden and off, so one showing proves the scene
		// turned it on.
		foreach (string name in new[] { "machine", "laser_btn", "sessior", "sessior_btn" }) {
			Get<SpriteRenderer> (name).enabled = Get<tk2dButton> (name).enabled = false;
		}
		// 02 starts without a working collider; touched before 04, it must stay at x 0.
		Get<BoxCollider> ("cut-pieces_02").enabled = false;
		// Tool 1 means the laser; any other value means sessior.
		string chosen = tool == 1 ? "laser" : "sessior";
		tk2dButton button = Button (chosen + "_btn", scene, off, on);
		Host.Frame ();
		Assert.All (pieces, piece => Assert.Equal (colour, Get<SpriteRenderer> (piece).color));
		Assert.Equal (colour, Get<SpriteRenderer> (body).color);
		Assert.Equal (tool == 1, Get<SpriteRenderer> ("machine").enabled);
		Assert.Equal (tool == 2, Get<SpriteRenderer> ("sessior").enabled);
		Assert.True (button.enabled);

		button.Press ();
		Assert.True (Get<Animator> ("cutting_tool").enabled && Get<AudioSource> (chosen + "_s").isPlaying);
		button.Release ();
		Assert.False (Get<Animator> ("cutting_tool").enabled || Get<AudioSource> (chosen + "_s").isPlaying);
		button.Press ();
		// 02 ignores this first touch, while 03 and 05 fly to x 8.66 and y -5.28. loadedLevel
		// stays -1, showing that no level has loaded yet.
		Host.Touch (cutter, GameObject.Find ("cut-pieces_02"));
		Host.Touch (cutter, GameObject.Find ("cut-pieces_03"));
		Host.Touch (cutter, GameObject.Find ("cut-pieces_05"));
		Host.Run (3);
		Assert.Equal (-1, Application.loadedLevel);
		Assert.Equal (8.66, GameObject.Find ("cut-pieces_03").transform.localPosition.x, 3);
		Assert.Equal (-5.28, GameObject.Find ("cut-pieces_05").transform.localPosition.y, 3);
		Assert.Equal (0, GameObject.Find ("cut-pieces_02").transform.localPosition.x);

		// Cutting 04 makes 02 cuttable. 0.9 s later the tool button is hidden and spiral_part
		// plays, and after 3 s in all the next level is loaded.
		Host.Touch (cutter, GameObject.Find ("cut-pieces_04"));
		Host.Touch (cutter, GameObject.Find ("cut-pieces_02"));
		Host.Run (0.9f);
		Assert.False (Get<SpriteRenderer> (chosen + "_btn").enabled);
		Assert.True (Get<ParticleSystem> ("spiral_part").isPlaying);
		Host.Run (2.1f);
		Assert.Equal (next, Application.loadedLevel);
	}

	[Fact]
	public void ShortShirtIsCutWithTheLaser ()
	{
		Cut<short_shirt_cutting_scene, short_shirt_cutting_collider> ("short_shirt", "spark_", 1, "laser_on", "laser_off", 6);
	}

	[Fact]
	public void LongShirtIsCutWithScissors ()
	{
		Cut<long_shirt_cutting_scene, long_shirt_cutting_collider> ("shirt_1", "spark", 2, "sessior_on", "sessior_off", 6);
	}

	[Fact]
	public void GarahaIsCutWithTheLaser ()
	{
		Cut<garaha_cutting_scene, garaha_cutting_collider> ("shape", "spark", 1, "laser_on", "laser_off", 16);
	}

	[Fact]
	public void SharahaIsCutWithTheLaser ()
	{
		// This scene's messages are spelled lasser_on and lasser_off.
		Cut<sharaha_cutting_scene, sharaha_cutting_collider> ("sharah1", "spark", 1, "lasser_on", "lasser_off", 16);
	}
}
