/*
 * Covers the two shirt-decorating scenes and the final outfit show. Decorate fills the neck, fril
 * and texture sprite arrays and three hidden colour dots through the setup callback. It then
 * checks the shirt tint, which dot shows and how the panels slide. Next sends the finishing
 * message and checks that final_dress moves off and level 11 loads. The constructor fixes
 * cloth_color_ and nalki_selection 2, and the checks in Decorate rely on both.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Layout;

public class DecorTests
{
	/// <summary>
	/// One shared set of three sprites, so Assert.Same shows which index reached which renderer.
	/// </summary>
	static readonly Sprite[] sprites = Sprites (3);

	public DecorTests ()
	{
		Fresh ();
		GameManager.Instance.cloth_color_ = new Color (0, 1, 1, 1);
		GameManager.Instance.nalki_selection = 2;
	}

	/// <summary>
	/// Awake tints the shirt and shows the chosen thread's colour dot; panel_1-3 slide in turn.
	/// </summary>
	static T Decorate<T> (string shirt, params string[] more) where T : MonoBehaviour, new()
	{
		T scene = Open<T> (s => {
			foreach (string field in new[] { "neck", "fril", "texture" }) {
				Set (s, field, sprites);
			}
			GameObject[] dots = Enumerable.Range (0, 3).Select (i => Make ("colour" + i)).ToArray ();
			Set (s, "color_dots", dots);
			foreach (GameObject dot in dots) {
				dot.SetActive (false);
			}
		}, more.Concat (new[] { shirt, "panel_1", "panel_2", "panel_3", "hit_1", "hit_2", "hit_3", "click_1", "neck_1", "fril_1", "texture_1", "final_dress" }).ToArray ());
		Assert.Equal (new Color (0, 1, 1, 1), Get<SpriteRenderer> (shirt).color);
		// Only colour2 is found, matching nalki_selection 2 as a zero-based index.
		Assert.Equal (new[] { false, false, true }, Enumerable.Range (0, 3).Select (i => GameObject.Find ("colour" + i) != null));
		// Each message raises its panel to y -1.39 and the others sit at -3.35. The order fril,
		// texture, neck checks that a raised panel drops when another comes up.
		foreach (var (message, panel) in new[] { ("fril_come", "panel_2"), ("texture_come", "panel_3"), ("neck_panel_come", "panel_1") }) {
			scene.gameObject.SendMessage (message);
			Host.Run (1.1f);
			foreach (string p in new[] { "panel_1", "panel_2", "panel_3" }) {
				Assert.Equal (p == panel ? -1.39 : -3.35, GameObject.Find (p).transform.localPosition.y, 3);
			}
		}
		return scene;
	}

	static void Next (MonoBehaviour scene, string message)
	{
		scene.gameObject.SendMessage (message);
		// final_dress must already be at x 8.39 on the same call, before any time passes; level 11
		// follows within 0.1 s.
		Assert.Equal (8.39, GameObject.Find ("final_dress").transform.localPosition.x, 3);
		Host.Run (0.1f);
		Assert.Equal (11, Application.loadedLevel);
	}

	[Fact]
	public void ShortShirtTakesTheChosenNeckFrillAndTexture ()
	{
		short_Shirt_texture scene = Decorate<short_Shirt_texture> ("short_shirt");
		// These methods index the arrays directly from 0: 1 gives sprites[1].
		scene.neck_lence_change (1);
		scene.fril_change (0);
		scene.texture_change (2);

		Assert.Same (sprites [1], Get<SpriteRenderer> ("neck_1").sprite);
		Assert.Same (sprites [0], Get<SpriteRenderer> ("fril_1").sprite);
		Assert.Same (sprites [2], Get<SpriteRenderer> ("texture_1").sprite);
		Next (scene, "next_scene");
	}

	[Fact]
	public void LongShirtSleevesFollowTheFrill ()
	{
		long_Shirt_texture scene = Decorate<long_Shirt_texture> ("shirt-1", "left_arm_lence", "right_arm_lence");
		Set (scene, "arm_lence", sprites);
		// The left sleeve starts hidden, so fril_change must both show it and set sprites[2] on
		// both sleeves.
		Get<SpriteRenderer> ("left_arm_lence").enabled = false;
		scene.fril_change (2);
		scene.neck_lence_change (0);
		scene.texture_change (1);

		Assert.Same (sprites [2], Get<SpriteRenderer> ("fril_1").sprite);
		Assert.True (Get<SpriteRenderer> ("left_arm_lence").enabled);
		Assert.Same (sprites [2], Get<SpriteRenderer> ("left_arm_lence").sprite);
		Assert.Same (sprites [2], Get<SpriteRenderer> ("right_arm_lence").sprite);
		Assert.Same (sprites [0], Get<SpriteRenderer> ("neck_1").sprite);
		Assert.Same (sprites [1], Get<SpriteRenderer> ("texture_1").sprite);
		Next (scene, "next_load");
	}

	/// <summary>
	/// The decorated shirt and the stitched trousers, kept by their own scenes through the loads,
	/// are posed; home destroys them only, clears the choice and goes to the menu.
	/// </summary>
	[Theory]
	[InlineData (1, 2, -0.39, "sharah1", "garaha")]
	[InlineData (2, 1, 0.51, "garaha", "sharah1")]
	public void OutfitShowPosesTheChosenGarmentsAndHomeClearsThem (int shirt, int pent, double dressY, string trousers, string other)
	{
		GameManager.Instance.shirt = shirt;
		GameManager.Instance.pent = pent;
		// Shirt 1 is decorated in short_Shirt_texture and other shirts in long_Shirt_texture.
		// Either way final_dress is expected to survive the later loads.
		if (shirt == 1) {
			Next (Decorate<short_Shirt_texture> ("short_shirt"), "next_scene");
		} else {
			Next (Decorate<long_Shirt_texture> ("shirt-1"), "next_load");
		}
		diwali_scene show = null;
		// When level21 loads, it gets a bg_sound object, the trouser object that was not chosen,
		// and the diwali_scene that poses the outfit.
		Host.Register ("level21", () => {
			Make ("bg_sound");
			Make (other);
			show = new GameObject ("scene").AddComponent<diwali_scene> ();
		});
		// The stitching scene holds both trousers; next_loaded should reach level 21 within 0.4 s.
		Open<stiching_scene2> (null, "garaha", "sharah1").gameObject.SendMessage ("next_loaded");
		Host.Run (0.4f);
		Assert.Equal (21, Application.loadedLevel);
		Assert.Null (GameObject.Find ("bg_sound"));
		Transform dress = GameObject.Find ("final_dress").transform, pose = GameObject.Find (trousers).transform;
		Assert.Equal (1.3, dress.localPosition.x, 1);
		// The dress height depends on the shirt: -0.39 for the short shirt, 0.51 for the long one.
		Assert.Equal (dressY, dress.localPosition.y, 3);
		Assert.Equal (-87.9, dress.localEulerAngles.z, 3);
		Assert.Equal (-1.43, pose.localPosition.y, 3);
		Assert.Equal (-87.38, pose.localEulerAngles.z, 3);
		Assert.Equal (0.3, pose.localScale.x, 3);
		// The unchosen trouser that level21 made stays untouched at x 0.
		Assert.Equal (0, GameObject.Find (other).transform.localPosition.x);

		show.homebtn ();
		Host.Run (0.1f);
		Assert.Null (GameObject.Find ("final_dress"));
		Assert.Null (GameObject.Find (trousers));
		Assert.Equal (0, GameManager.Instance.shirt + GameManager.Instance.pent);
		Assert.Equal (0, Application.loadedLevel);
	}
}
