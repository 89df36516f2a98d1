/*
 * Checks the selection carousels, the garment and trouser choices and the cutting-tool choice.
 * Each test opens a scene, sends it the messages its buttons would send, advances the host clock,
 * and then reads GameManager and the loaded level. Carousel fills the scene's selection field with
 * one object per panel and starts with back_btn off, as at the first panel. Tap waits 0.6 s after
 * each tap so that one slide ends before the next begins.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Layout;

public class ChoiceTests
{
	/// <summary>
	/// Red steps by 40 (i 2 gives 80), so the stored colour shows which index was picked.
	/// </summary>
	static readonly Color32[] cloths = Enumerable.Range (0, 6).Select (i => new Color32 ((byte)(i * 40), 10, 20, 255)).ToArray ();

	public ChoiceTests ()
	{
		Fresh ();
	}

	static T Carousel<T> (int panels) where T : MonoBehaviour, new()
	{
		T scene = Open<T> (s => {
			Set (s, "selection", Enumerable.Range (0, panels).Select (i => Make ("panel" + i)).ToArray ());
			Get<tk2dButton> ("back_btn").enabled = false;
		}, "next_btn", "back_btn", "hit_1");
		Host.Frame ();
		return scene;
	}

	static void Tap (string button, int times = 1)
	{
		for (int i = 0; i < times; i++) {
			Get<tk2dButton> (button).Tap ();
			Host.Run (0.6f);
		}
	}

	[Fact]
	public void ClothColourCarouselStopsAtItsEnds_AndTheChosenColourIsStored ()
	{
		selection_scene scene = Carousel<selection_scene> (6);
		Button ("next_btn", scene, "next_thread");
		Button ("back_btn", scene, "previous_thread");
		Set (scene, "cloth_color", cloths);

		// With six panels, five taps reach panel5 at x 0 and the sixth finds next off. Next is
		// then at alpha 0.5 and back is on.
		Tap ("next_btn", 6);
		Assert.Equal (0, GameObject.Find ("panel5").transform.localPosition.x, 3);
		Assert.False (Get<tk2dButton> ("next_btn").enabled);
		Assert.Equal (0.5f, Get<SpriteRenderer> ("next_btn").color.a);
		Assert.True (Get<tk2dButton> ("back_btn").enabled);

		Tap ("back_btn", 6);
		Assert.Equal (0, GameObject.Find ("panel0").transform.localPosition.x, 3);
		// Once panel0 is back at 0, panel1 sits one step right at 6.02.
		Assert.Equal (6.02, GameObject.Find ("panel1").transform.localPosition.x, 3);
		Assert.False (Get<tk2dButton> ("back_btn").enabled);
		Assert.Equal (0.5f, Get<SpriteRenderer> ("back_btn").color.a);
		Assert.True (Get<tk2dButton> ("next_btn").enabled);
		Assert.Equal (1f, Get<SpriteRenderer> ("next_btn").color.a);

		// btn_fun 3 stores count 3 and picks cloths[2], so the argument is one-based.
		scene.gameObject.SendMessage ("btn_fun", 3);
		Host.Run (0.1f);
		Assert.Equal (3, GameManager.Instance.count);
		Assert.Equal ((Color)cloths [2], GameManager.Instance.cloth_color_);
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void TrouserClothColourGoesToKapraColour ()
	{
		selection_scene2 scene = Carousel<selection_scene2> (6);
		Set (scene, "cloth_color", cloths);
		// Same one-based rule: 6 gives cloths[5], stored as kapra_color, and this scene loads
		// level 12 instead of 2.
		scene.gameObject.SendMessage ("btn_fun", 6);
		Host.Run (0.1f);

		Assert.Equal (6, GameManager.Instance.count);
		Assert.Equal ((Color)cloths [5], GameManager.Instance.kapra_color);
		Assert.Equal (12, Application.loadedLevel);
	}

	[Fact]
	public void GarmentCarouselHasTwoPanels ()
	{
		selection_shirt scene = Carousel<selection_shirt> (2);
		Button ("next_btn", scene, "move_next");
		Button ("back_btn", scene, "move_back");

		Tap ("next_btn", 2);
		// In this two-panel carousel the last panel stops at x 0.1, not 0.
		Assert.Equal (0.1, GameObject.Find ("panel1").transform.localPosition.x, 3);
		Assert.False (Get<tk2dButton> ("next_btn").enabled);
		Assert.True (Get<tk2dButton> ("back_btn").enabled);
		Tap ("back_btn", 2);
		Assert.Equal (0, GameObject.Find ("panel0").transform.localPosition.x, 3);
		Assert.False (Get<tk2dButton> ("back_btn").enabled);
		Assert.True (Get<tk2dButton> ("next_btn").enabled);
	}

	[Theory]
	[InlineData (false, "short_shirt_select", 1, 4)]
	[InlineData (false, "long_shirt_select", 2, 8)]
	[InlineData (false, "garaha_select", 3, 14)]
	[InlineData (false, "sharaha_select", 4, 17)]
	[InlineData (true, "garaha_select", 1, 14)]
	[InlineData (true, "sharaha_select", 2, 17)]
	public void GarmentAndTrouserChoicesStoreTheChoiceAndLoadItsChalkScene (bool trousers, string choice, int chosen, int level)
	{
		// The message name alone picks the garment. Trousers number their choices from 1 again, so
		// garaha is 3 as a shirt choice and 1 as a trouser choice.
		MonoBehaviour scene = trousers ? Carousel<selection_pent> (2) : Carousel<selection_shirt> (2);
		scene.gameObject.SendMessage (choice);
		Host.Run (0.6f);

		Assert.Equal (chosen, trousers ? GameManager.Instance.pent : GameManager.Instance.shirt);
		Assert.Equal (level, Application.loadedLevel);
	}

	/// <summary>
	/// cutting_tool_selection checks shirt before pent, the same way for either tool.
	/// </summary>
	[Theory]
	[InlineData (false, "laser_machine", 1, 2, 1, 5)]
	[InlineData (false, "laser_machine", 2, 0, 1, 9)]
	[InlineData (false, "laser_machine", 0, 1, 1, 15)]
	[InlineData (false, "sessior", 2, 1, 2, 9)]
	[InlineData (false, "sessior", 0, 2, 2, 18)]
	[InlineData (true, "sessior", 1, 1, 2, 15)]
	[InlineData (true, "laser_machine", 0, 2, 1, 18)]
	public void CuttingToolChoiceSetsToolAndLoadsTheGarmentsCuttingScene (bool trousers, string tool, int shirt, int pent, int chosen, int level)
	{
		// A non-zero shirt wins even when pent is set: shirt 1 with pent 2 loads 5, and only shirt
		// 0 lets pent decide (pent 1 gives 15, pent 2 gives 18). Laser stores tool 1 and sessior
		// stores 2.
		GameManager.Instance.shirt = shirt;
		GameManager.Instance.pent = pent;
		MonoBehaviour scene = trousers ? Open<cutting_tool_selection2> (null) : Open<cutting_tool_selection> (null);
		scene.gameObject.SendMessage (tool);
		Host.Run (0.1f);

		Assert.Equal (chosen, GameManager.Instance.tool);
		Assert.Equal (level, Application.loadedLevel);
	}
}
