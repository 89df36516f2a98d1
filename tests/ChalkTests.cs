/*
 * Drives the four chalk-marking scenes on the host's simulated clock and checks the button timing,
 * the cloth tint, the dot colour and the level each one loads. Lay builds the scene objects and
 * one dot, Touch repeats contacts on that dot, and Mark walks the whole sequence for one garment.
 * The constructor calls Fresh before every test, since xUnit makes a new instance for each one.
 */
using UnityEngine;
using Xunit;
using static Layout;

public class ChalkTests
{
	public ChalkTests ()
	{
		Fresh ();
	}

	/// <summary>
	/// Puts TCollider on the chalk and lifts chalk_obj to y 2.73 so the test can see it slide to 0.
	/// Wires chalk_btn to chalk_stop and chalk_come with the button off, and returns one dot.
	/// </summary>
	static GameObject Lay<TScene, TCollider> (string cloth) where TScene : MonoBehaviour, new() where TCollider : MonoBehaviour, new()
	{
		TScene scene = Open<TScene> (null, cloth, "chalk_obj", "chalk_btn", "chalk", "chalk_s", "chalk_part", "click_s", "spiral_part");
		GameObject.Find ("chalk").AddComponent<TCollider> ();
		GameObject.Find ("chalk_obj").transform.localPosition = new Vector3 (0, 2.73f, 0);
		Button ("chalk_btn", scene, "chalk_stop", "chalk_come").enabled = false;
		GameObject dot = Make ("dot", "dotss");
		// Starting fully transparent lets the later white check prove that a touch changed the
		// dot.
		dot.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		return dot;
	}

	/// <summary>
	/// Every touch hits the same dot, so the totals below count touches, not distinct dots.
	/// </summary>
	static void Touch (GameObject dot, int times)
	{
		for (int i = 0; i < times; i++) {
			Host.Touch (GameObject.Find ("chalk"), dot);
		}
	}

	/// <summary>
	/// The chalk slides in and its button becomes usable after 2.1 s; holding the button runs the
	/// chalk; each dot touched turns white and counts, and the total ends the scene.
	/// </summary>
	static void Mark<TScene, TCollider> (string cloth, Color colour, int total, int level) where TScene : MonoBehaviour, new() where TCollider : MonoBehaviour, new()
	{
		GameObject dot = Lay<TScene, TCollider> (cloth);
		tk2dButton button = Get<tk2dButton> ("chalk_btn");
		// 2.04 s is just short of the 2.1 s at which the button should turn on, and 0.1 s more
		// passes it.
		Host.Run (2.04f);
		Assert.False (button.enabled);
		Host.Run (0.1f);
		Assert.True (button.enabled);
		Assert.Equal (0, GameObject.Find ("chalk_obj").transform.localPosition.y, 3);
		Assert.Equal (colour, Get<SpriteRenderer> (cloth).color);

		button.Press ();
		Assert.True (Get<Animator> ("chalk").enabled && Get<AudioSource> ("chalk_s").isPlaying);
		button.Release ();
		Assert.False (Get<Animator> ("chalk").enabled || Get<AudioSource> ("chalk_s").isPlaying);
		button.Press ();
		// One touch short of the total: a second later the button must still work and the dot must
		// be white.
		Touch (dot, total - 1);
		Host.Run (1);
		Assert.True (button.enabled);
		Assert.Equal (Color.white, dot.GetComponent<SpriteRenderer> ().color);
		// The last touch reaches the total, the button turns off within 0.1 s, and the next level
		// has loaded 3 s later.
		Touch (dot, 1);
		Host.Run (0.1f);
		Assert.False (button.enabled);
		Host.Run (3);
		Assert.Equal (level, Application.loadedLevel);
	}

	[Fact]
	public void ShortShirtChalkEndsAt104TouchesWhenTheChalkHasLeft ()
	{
		GameManager.Instance.cloth_color_ = new Color (1, 0, 0, 1);
		Mark<shape_making_through_chalk, chalk_collider> ("cloth_", new Color (1, 0, 0, 1), 104, 20);
	}

	[Fact]
	public void LongShirtChalkSetsShirt2AndEndsAt373Touches ()
	{
		GameManager.Instance.cloth_color_ = new Color (0, 1, 0, 1);
		Mark<long_shirt_dots_scene, long_shirt_collider> ("cloth_", new Color (0, 1, 0, 1), 373, 20);
		Assert.Equal (2, GameManager.Instance.shirt);
	}

	[Fact]
	public void GarahaChalkEndsAt150Touches ()
	{
		// Trouser scenes read kapra_color, not cloth_color_.
		GameManager.Instance.kapra_color = new Color (0, 0, 1, 1);
		Mark<garaha_dots_scene, garaha_collider> ("garaha", new Color (0, 0, 1, 1), 150, 19);
	}

	[Fact]
	public void SharahaChalkEndsAt210Touches ()
	{
		GameManager.Instance.kapra_color = new Color (1, 1, 0, 1);
		Mark<sharaha_dots_scene, sharaha_collider> ("3", new Color (1, 1, 0, 1), 210, 19);
	}

	/// <summary>
	/// chalk_collider looks at the count once a frame, so touches that pass 104 within one frame
	/// still finish.
	/// </summary>
	[Fact]
	public void ShortShirtChalkPassingItsTotalWithinAFrameStillFinishes ()
	{
		GameObject dot = Lay<shape_making_through_chalk, chalk_collider> ("cloth_");
		Host.Run (2.2f);
		// 105 touches overshoot 104 in one go, and level 20 must still load.
		Touch (dot, 105);
		Host.Run (3);

		Assert.Equal (20, Application.loadedLevel);
	}
}
