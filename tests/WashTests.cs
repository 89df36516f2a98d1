/*
 * Runs the shirt and trouser pressing scenes through one shared wash sequence and checks each
 * stage as it goes: which buttons are enabled, whether the drops show, the sound and the level
 * loaded at the end. Each fact sets a colour on GameManager.Instance that Wash expects on cloth_
 * after the first frame.
 */
using UnityEngine;
using Xunit;
using static Layout;

public class WashTests
{
	public WashTests ()
	{
		// xUnit creates a new instance for every fact, so Fresh runs before each test.
		Fresh ();
	}

	/// <summary>
	/// Shower, machine (12.5 s), iron and pressing (7.5 s), each step enabling the next button;
	/// the machine reveals the drops and the iron hides them.
	/// </summary>
	static void Wash<T> (string hint, Color cloth, int next) where T : MonoBehaviour, new()
	{
		T scene = Open<T> (null, "cloth_", "hit_1", "hit_2", "showring_btn", "machine", "on", hint, "shower_part", "spray_s",
			"pressing_btn", "iron", "iron_btn", "hand_2", "steam_part", "iron_s", "lights", "shading_layer", "red", "green",
			"yellow", "click_s", "spiral_part");
		GameObject drop = Make ("drop", "drops");
		// Drop and hint start hidden, so the later asserts prove the scene turns them on.
		drop.GetComponent<SpriteRenderer> ().enabled = Get<SpriteRenderer> (hint).enabled = false;
		GameObject machine = GameObject.Find ("machine"), iron = GameObject.Find ("iron");
		machine.AddComponent<shower_collider> ();
		iron.AddComponent<shower_collider> ();
		// Colliders and later buttons start disabled, so each step must enable the next.
		machine.GetComponent<BoxCollider> ().enabled = iron.GetComponent<BoxCollider> ().enabled = false;
		foreach (string button in new[] { "on", "pressing_btn", "iron_btn" }) {
			Get<tk2dButton> (button).enabled = false;
		}
		Button ("showring_btn", scene, "shower_come");
		Button ("on", scene, "machine_on");
		Button ("pressing_btn", scene, "iron_come");
		Button ("iron_btn", scene, "start_iron");
		Host.Frame ();
		Assert.Equal (cloth, Get<SpriteRenderer> ("cloth_").color);

		Get<tk2dButton> ("showring_btn").Tap ();
		Host.Run (3.1f);
		Assert.True (Get<tk2dButton> ("on").enabled && Get<SpriteRenderer> (hint).enabled);
		Assert.Equal (1.31, machine.transform.localPosition.y, 3);
		Get<tk2dButton> ("on").Tap ();
		Host.Touch (machine, drop);
		Assert.True (drop.GetComponent<SpriteRenderer> ().enabled);
		// Still off at 13.5 s but on by 14.1 s, which brackets when pressing_btn comes on.
		Host.Run (13.5f);
		Assert.False (Get<tk2dButton> ("pressing_btn").enabled);
		Host.Run (0.6f);
		Assert.True (Get<tk2dButton> ("pressing_btn").enabled);
		Assert.False (Get<AudioSource> ("spray_s").isPlaying);

		Get<tk2dButton> ("pressing_btn").Tap ();
		Host.Run (2.1f);
		Get<tk2dButton> ("iron_btn").Tap ();
		Host.Touch (iron, drop);
		Assert.False (drop.GetComponent<SpriteRenderer> ().enabled);
		// iron_s still plays at 7.4 s and has stopped by 7.6 s, bracketing the 7.5 s pressing.
		Host.Run (7.4f);
		Assert.True (Get<AudioSource> ("iron_s").isPlaying);
		Host.Run (0.2f);
		Assert.False (Get<SpriteRenderer> ("red").enabled || Get<AudioSource> ("iron_s").isPlaying);
		Host.Run (2.2f);
		Assert.Equal (next, Application.loadedLevel);
	}

	[Fact]
	public void ShirtClothIsWashedAndIroned ()
	{
		// Must equal the colour that Wash asserts on cloth_.
		GameManager.Instance.cloth_color_ = new Color (1, 0, 0, 1);
		Wash<pressing_scene> ("hand_1", new Color (1, 0, 0, 1), 3);
	}

	[Fact]
	public void TrouserClothIsWashedAndIroned ()
	{
		GameManager.Instance.kapra_color = new Color (0, 0, 1, 1);
		Wash<pressing_scene2> ("hand", new Color (0, 0, 1, 1), 13);
	}
}
