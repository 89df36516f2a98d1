/*
 * Exercises the Config helpers from torvatro and the tk2d demo controllers on one object named ob.
 * Config is handed object names as strings, except move_gameObject, which takes the object. The
 * tween test runs the host clock past each duration and reads the final transforms.
 */
using torvatro;
using UnityEngine;
using Xunit;
using static Layout;

public class HelperTests
{
	readonly GameObject ob;

	public HelperTests ()
	{
		Fresh ();
		// The tests read Animator, BoxCollider, tk2dButton, SpriteRenderer, ParticleSystem and
		// AudioSource from ob without adding them, so Make must supply them.
		ob = Make ("ob");
	}

	[Fact]
	public void ConfigTogglesSetsReparentsAndDragsTheNamedObject ()
	{
		Make ("parent").transform.localPosition = new Vector3 (10, 0, 0);
		Sprite sprite = new Sprite ();
		Config.animation_bool ("ob", false);
		Config.box_collider_bool ("ob", false);
		Config.btn_bool ("ob", false);
		Config.sprite_renderer_bool ("ob", false);
		Config._change_sprite ("ob", sprite);
		Config._change_layer ("ob", 4);
		Assert.False (ob.GetComponent<Animator> ().enabled || ob.GetComponent<BoxCollider> ().enabled || ob.GetComponent<tk2dButton> ().enabled || ob.GetComponent<SpriteRenderer> ().enabled);
		Assert.Same (sprite, ob.GetComponent<SpriteRenderer> ().sprite);
		Assert.Equal (4, ob.GetComponent<SpriteRenderer> ().sortingOrder);

		// z 5 is set first so the check shows that _set_position writes z 0.
		ob.transform.localPosition = new Vector3 (0, 0, 5);
		Config._set_position ("ob", 1, 2);
		Assert.Equal (new Vector3 (1, 2, 0), ob.transform.localPosition);
		// change_parent keeps the world position: with the parent at x 10, local x 1 becomes -9.
		Config.change_parent ("ob", "parent");
		Assert.Equal ("parent", ob.transform.parent.name);
		Assert.Equal (new Vector3 (-9, 2, 0), ob.transform.localPosition);

		Config.add_drag ("ob");
		// The drag target's z of 9 is dropped, leaving (3, 4, 0).
		Host.Drag (ob, new Vector3 (3, 4, 9));
		Assert.Equal (new Vector3 (3, 4, 0), ob.transform.position);
		Config._destroy_drag ("ob");
		// A frame passes before the second drag, which must no longer move ob.
		Host.Frame ();
		Host.Drag (ob, new Vector3 (7, 7, 0));
		Assert.Equal (new Vector3 (3, 4, 0), ob.transform.position);
	}

	[Fact]
	public void ConfigTweensMoveScaleAndRotateTheNamedObject_LoopsStartOverOrGoBack ()
	{
		Make ("looped");
		Config.move_obj ("ob", 1, 2, 1);
		Config.scale_obj ("ob", 2, 3, 1);
		Config.z_rotate ("ob", 90, 1);
		Config.move_obj_loop ("looped", 4, 0, 1);
		Config.scale_obj_loop ("looped", 3, 1, 1);
		Config.z_rotate_local_pingpong ("looped", 90, 1);
		// At 1.5 s the one-shot tweens are done and each loop is halfway through a cycle. The move
		// reads 2 of 4, the scale 2 between 1 and 3, and the rotation 45 of 90 degrees. Scale z
		// keeps 1.
		Host.Run (1.5f);
		Assert.Equal (new Vector3 (1, 2, 0), ob.transform.localPosition);
		Assert.Equal (new Vector3 (2, 3, 1), ob.transform.localScale);
		Assert.Equal (90, ob.transform.eulerAngles.z);
		Transform looped = GameObject.Find ("looped").transform;
		Assert.Equal (2, looped.localPosition.x, 1);
		Assert.Equal (2, looped.localScale.x, 1);
		Assert.Equal (45, looped.localEulerAngles.z, 0);

		// Single-axis tweens leave the other axes as they were: y stays 2 and x stays 2.
		Config.move_obj_x ("ob", 5, 0.5f);
		Config.scale_obj_y ("ob", 1, 0.5f);
		Config.z_rotate_local ("ob", 30, 0.5f);
		Host.Run (0.5f);
		Assert.Equal (new Vector3 (5, 2, 0), ob.transform.localPosition);
		Assert.Equal (new Vector3 (2, 1, 1), ob.transform.localScale);
		Assert.Equal (30, ob.transform.localEulerAngles.z);
		Config.move_obj_y ("ob", 6, 0.5f);
		Host.Run (0.5f);
		Assert.Equal (new Vector3 (5, 6, 0), ob.transform.localPosition);
		Config.move_gameObject (ob, -1, -1, 0.5f);
		Host.Run (0.5f);
		Assert.Equal (new Vector3 (-1, -1, 0), ob.transform.localPosition);
	}

	/// <summary>
	/// action_particle plays only on 1 and stops only on 0; play_sound stops on anything but 1.
	/// </summary>
	[Fact]
	public void ParticlesAndSoundsReadTheirFlagDifferently ()
	{
		ParticleSystem particles = ob.GetComponent<ParticleSystem> ();
		AudioSource sound = ob.GetComponent<AudioSource> ();
		Config.action_particle ("ob", 1);
		Config.action_particle ("ob", 2);
		Assert.True (particles.isPlaying);
		Config.action_particle ("ob", 0);
		Config.action_particle ("ob", 2);
		Assert.False (particles.isPlaying);

		Config.play_sound ("ob", 1);
		Assert.True (sound.isPlaying);
		Config.play_sound ("ob", 2);
		Assert.False (sound.isPlaying);
	}

	[Fact]
	public void DemoButtonsSpinAboutUpAndReloadReloadsTheLevel ()
	{
		ob.AddComponent<tk2dDemoButtonController> ();
		// One second of SpinLeft gives 4 degrees about y, half a second of SpinRight brings it
		// back to 2, and after StopSpinning another second changes nothing.
		ob.SendMessage ("SpinLeft");
		Host.Run (1);
		Assert.Equal (4, ob.transform.eulerAngles.y, 3);
		ob.SendMessage ("SpinRight");
		Host.Run (0.5f);
		ob.SendMessage ("StopSpinning");
		Host.Run (1);
		Assert.Equal (2, ob.transform.eulerAngles.y, 3);

		// Reload inside level3 loads level3 again, so loads lists it twice and the new scene has
		// its reload object.
		Host.Register ("level3", () => new GameObject ("reload").AddComponent<tk2dDemoReloadController> ());
		Host.Load ("level3");
		GameObject.Find ("reload").SendMessage ("Reload");
		Host.Frame ();
		Assert.Equal (new[] { "level3", "level3" }, Host.loads);
		Assert.NotNull (GameObject.Find ("reload"));
	}
}
