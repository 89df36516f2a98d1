/*
 * Runs the stitching scenes and their dot colliders. Stitch builds a scene with spool sprites,
 * three thread colours and hidden dots, then goes through the player's setup: the thread button
 * slides in and is tapped, thread 2 is picked, the needle comes down and the machine starts. Sew
 * touches dots against lower-part, which carries the collider, and each test counts the touches
 * needed before next_btn appears. The constructor fixes both cloth colours and nalki_selection 2.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Layout;

public class StitchTests
{
	/// <summary>
	/// Pure red, green and blue, so a dot's colour shows which thread index was applied.
	/// </summary>
	static readonly Color32[] threads = { new Color32 (255, 0, 0, 255), new Color32 (0, 255, 0, 255), new Color32 (0, 0, 255, 255) };
	static readonly Sprite[] spools = Sprites (3);

	public StitchTests ()
	{
		Fresh ();
		GameManager.Instance.cloth_color_ = GameManager.Instance.kapra_color = new Color (1, 0, 1, 1);
		GameManager.Instance.nalki_selection = 2;
	}

	/// <summary>
	/// Lays out a stitching scene with the named dots, brings the thread, picks thread 2 and starts
	/// the machine.
	/// </summary>
	static T Stitch<T, TCollider> (string colours, string[] dots, params string[] garments) where T : MonoBehaviour, new() where TCollider : MonoBehaviour, new()
	{
		T scene = Open<T> (s => {
			Set (s, "nalki", spools);
			Set (s, colours, threads);
			foreach (string dot in dots) {
				Make (dot, "dotss").GetComponent<SpriteRenderer> ().enabled = false;
			}
		}, garments.Concat (new[] { "thread_btn", "hit_1", "hit_2", "cd", "nalki_dhaga", "dhaga", "hand", "scroll_on", "lower-part",
			"needle", "off-bar", "green-bar", "machine_s", "next_btn" }).ToArray ());
		GameObject.Find ("lower-part").AddComponent<TCollider> ();
		// The collider and the start button begin off; after machine_start the collider must be
		// on.
		Get<BoxCollider> ("lower-part").enabled = Get<tk2dButton> ("scroll_on").enabled = false;
		Get<SpriteRenderer> ("next_btn").enabled = Get<tk2dButton> ("next_btn").enabled = false;
		Button ("thread_btn", scene, "thread_come");
		Button ("scroll_on", scene, "machine_start");
		Host.Frame ();
		// One frame in, nalki_selection reads 0 although the constructor set 2.
		Assert.Equal (0, GameManager.Instance.nalki_selection);
		Host.Run (1.6f);
		Assert.Equal (3.14, GameObject.Find ("thread_btn").transform.localPosition.x, 3);

		Get<tk2dButton> ("thread_btn").Tap ();
		Assert.False (Get<SpriteRenderer> ("thread_btn").enabled);
		// nalki_button 2 gives spool 1 and thread 1 and stores 1: the message is one-based and the
		// stored value zero-based.
		scene.gameObject.SendMessage ("nalki_button", 2);
		Assert.Same (spools [1], Get<SpriteRenderer> ("nalki_dhaga").sprite);
		Assert.Equal ((Color)threads [1], Get<SpriteRenderer> ("dhaga").color);
		Assert.Equal (1, GameManager.Instance.nalki_selection);
		scene.gameObject.SendMessage ("move_down");
		// 1.1 s lets the needle come down before the machine is started.
		Host.Run (1.1f);
		Get<tk2dButton> ("scroll_on").Tap ();
		Host.Run (0.2f);
		Assert.True (Get<BoxCollider> ("lower-part").enabled && Get<AudioSource> ("machine_s").isPlaying);
		return scene;
	}

	static void Sew (string[] dots, int count)
	{
		foreach (string dot in dots.Take (count)) {
			Host.Touch (GameObject.Find ("lower-part"), GameObject.Find (dot));
		}
		// 0.2 s after the touches, the collider has had time to react.
		Host.Run (0.2f);
	}

	[Fact]
	public void LongShirtIsStitchedAt263DotsThenGoesToDecorating ()
	{
		GameManager.Instance.shirt = 2;
		// 265 dots for a target of 263, so running out of dots cannot be what ends the stitching.
		string[] dots = Enumerable.Range (0, 265).Select (i => "dot_0 (" + i + ")").ToArray ();
		stiching_scene scene = Stitch<stiching_scene, short_shirt_stiching_collider> ("stich_color", dots, "short_shirt", "long_shirt");
		// Shirt 2 keeps long_shirt, tints it, and removes short_shirt.
		Assert.Null (GameObject.Find ("short_shirt"));
		Assert.Equal (new Color (1, 0, 1, 1), Get<SpriteRenderer> ("long_shirt").color);
		Assert.All (dots, dot => Assert.Equal ((Color)threads [1], Get<SpriteRenderer> (dot).color));

		Sew (dots, 262);
		Assert.False (Get<SpriteRenderer> ("next_btn").enabled);
		Sew (dots.Skip (262).ToArray (), 1);
		// Dots start hidden, so dots[0] showing proves that a touched dot is turned on.
		Assert.True (Get<SpriteRenderer> ("next_btn").enabled && Get<SpriteRenderer> (dots [0]).enabled);
		Button ("next_btn", scene, "next_loading").Tap ();
		Host.Run (0.1f);
		Assert.Equal (10, Application.loadedLevel);
	}

	[Fact]
	public void GarahaIsStitchedAt135DotsAndKeptThroughTheLoadToTheOutfitShow ()
	{
		GameManager.Instance.shirt = 1;
		GameManager.Instance.pent = 1;
		string[] dots = Enumerable.Range (0, 141).Select (i => "dot_2(" + i + ")").ToArray ();
		// The dot (n) set is laid out too but never touched; only dot_2 counts toward 135.
		stiching_scene2 scene = Stitch<stiching_scene2, short_shirt_stiching_collider2> ("dhaga_color", dots.Concat (Enumerable.Range (0, 95).Select (i => "dot (" + i + ")")).ToArray (), "garaha", "sharah1");
		Assert.Null (GameObject.Find ("sharah1"));
		Assert.Equal (new Color (1, 0, 1, 1), Get<SpriteRenderer> ("garaha").color);
		Assert.All (dots, dot => Assert.Equal ((Color)threads [1], Get<SpriteRenderer> (dot).color));

		Sew (dots, 134);
		Assert.False (Get<SpriteRenderer> ("next_btn").enabled);
		Sew (dots.Skip (134).ToArray (), 1);
		Assert.True (Get<tk2dButton> ("next_btn").enabled);
		Button ("next_btn", scene, "next_loaded").Tap ();
		Host.Run (0.4f);
		Assert.Equal (21, Application.loadedLevel);
		// garaha is still found after the load and has moved to x 8.39, so it was kept.
		Assert.Equal (8.39, GameObject.Find ("garaha").transform.localPosition.x, 3);
	}

	/// <summary>
	/// A dot counts once, and next_btn shows only at the garment's own target; shirt 1 loads its
	/// decorating scene at once instead.
	/// </summary>
	[Theory]
	[InlineData (false, 1, 94)]
	[InlineData (false, 3, 139)]
	[InlineData (false, 4, 166)]
	[InlineData (true, 2, 165)]
	public void StitchDotsCountOnceAndFinishAtTheGarmentsTarget (bool trousers, int garment, int target)
	{
		GameManager.Instance.shirt = trousers ? 0 : garment;
		GameManager.Instance.pent = trousers ? garment : 0;
		// Sew touches d0 once and then d0 to d(target-2) again; for 94 that is 93 distinct dots,
		// so the repeat on d0 must not count. The last dot then makes 94.
		string[] dots = Enumerable.Range (0, target).Select (i => "d" + i).ToArray ();
		// The collider runs on its own, and its object is renamed lower-part because Sew finds the
		// collider by that name.
		MonoBehaviour collider = trousers ? Open<short_shirt_stiching_collider2> (null, "next_btn") : Open<short_shirt_stiching_collider> (null, "next_btn");
		collider.gameObject.name = "lower-part";
		collider.gameObject.AddComponent<BoxCollider> ();
		foreach (string dot in dots) {
			Make (dot, "dotss");
		}
		Get<SpriteRenderer> ("next_btn").enabled = false;

		Sew (dots, 1);
		Sew (dots, target - 1);
		Assert.False (Get<SpriteRenderer> ("next_btn").enabled);
		Sew (dots.Skip (target - 1).ToArray (), 1);
		// Shirt 1 loads short_shirt_texture straight away instead of showing next_btn.
		if (garment == 1 && !trousers) {
			Assert.Equal ("short_shirt_texture", Host.loads.Last ());
		} else {
			Assert.True (Get<SpriteRenderer> ("next_btn").enabled);
		}
	}
}
